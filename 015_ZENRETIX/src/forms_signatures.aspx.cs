/*
 * Lists, for one selected form, every contact and student pair with their signature state,
 * narrowed by grade and advisor and sorted by a chosen order. Staff can export the list as CSV,
 * and in a pop-up window they can record paper signatures or declines, or read each pair's update
 * log. Page_Load fills the form, grade and advisor dropdowns once. LoadFormData then passes the
 * form row from GetFormsDataTable to GetContactsDataTable, which builds SQL from the form's stored
 * filter plus the page filters and the sort. The distinct contacts are kept in view state so the
 * window buttons can preselect the first one. LoadConactFormData binds that contact's rows into
 * the window, and btn_save_Click reads the window's dropdowns back to insert or update signature
 * rows and append log entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIXGlobalFunctions;
using PrireTia;
using GalmeNia;
using TelmeLio;
using Telerik.Web.UI;
using NorleTro;
using ZENRETIXDateTime;
using System.Data;
using System.Text;
using ZENRETIXConnection_thread_safe;

public partial class forms_signatures : System.Web.UI.Page
{
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    protected Label lbl_forms;
    protected DropDownList ddl_forms;
    protected Label lbl_grade;
    protected DropDownList ddl_grade;
    protected PlaceHolder ph_advisor;
    protected Label lbl_advisor;
    protected DropDownList ddl_advisor;
    protected Label lbl_sort_by;
    protected RadioButtonList rbl_sort;
    protected Button btn_print;
    protected Button btn_export;
    protected Panel pnl_data;
    protected Label lbl_form_name;
    protected Label lbl_form_name_data;
    protected Label lbl_form_filter_display;
    protected Label lbl_form_filter_display_data;
    protected Label lbl_signature_deadline_date;
    protected Label lbl_signature_deadline_date_data;
    protected Label lbl_contact_signature_required;
    protected Label lbl_contact_signature_required_data;
    /// <summary>
    /// Holds the raw IsContactSignatureRequired column value. The label above it gets the Yes/No
    /// text that GetFormsDataTable computes in SQL.
    /// </summary>
    protected Label lbl_contact_signature_required_data_TF;
    protected Label lbl_contact_single_signature;
    protected Label lbl_contact_single_signature_data;
    protected Label lbl_student_signature_required;
    protected Label lbl_student_signature_required_data;
    protected Label lbl_student_signature_required_data_TF;
    protected Repeater rpt_contacts;
    protected RadWindow DLB_recordPaperSignatures;
    protected UpdatePanel up_recordPaperSignatures;
    protected HiddenField hdn_displayMode;
    protected Label lbl_find;
    protected RadComboBox wc_contacts;
    protected Button btn_save;
    protected Button btn_close;
    protected Button btn_showRecordPaper;
    protected Button btn_showUpdateLog;
    protected Repeater rpt_recordPaper;
    protected HyperLink hpl_RecordPaperSig;
    protected HyperLink hpl_ViewUpdateLog;
    /// <summary>
    /// Distinct FamRefNum/ContactName pairs from the current listing, stored in ViewState so they
    /// survive postbacks. GetFamRefNum reads its first row to preselect a contact in the pop-up
    /// window. LoadFormData writes it only when a form is selected, so without a form the last
    /// stored table stays.
    /// </summary>
    private DataTable contactTable
    {
        get
        {
            // Before LoadFormData has stored a table, the getter returns null instead of casting.
            if (this.ViewState["ContactTable"] == null)
            {
                return null;
            }
            else
            {
                return (DataTable)this.ViewState["ContactTable"];
            }
        }
        set
        {
            this.ViewState["ContactTable"] = value;
        }
    }

    /// <summary>
    /// All dropdown loading and the first bind happen only on the initial request; later requests
    /// rely on view state and the event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postback triggers
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);
        // Post Back
        if (!Page.IsPostBack)
        {
            // Users whose AttendancePriv equals 3 are sent to the not-authorized page. The default
            // Redirect ends the response, so nothing below runs for them.
            if (CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 3)
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            // "C" selects the contact-name ordering in GetContactsDataTable's sort switch.
            rbl_sort.SelectedValue = "C";

            // Forms, grades and advisors must be bound before LoadFormData, because
            // GetContactsDataTable reads the selected values of all three dropdowns.
            LoadForms();

            LoadGrades();

            // District/Building Specific
            if ( Lic_Specs.LoggedIntoDistrict() )
                ph_advisor.Visible = false;
            else
            {
                ph_advisor.Visible = true;
                LoadAdvisors();
            }

            LoadFormData();

            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Lists the forms of the current building, ordered by name. The building number is left-padded
    /// to three digits to match BuildingNumber, so "7" becomes "007".
    /// </summary>
    protected void LoadForms()
    {
        string formsTable = SqlTableDefinitions.GetAYearTablename("Forms");

        string buildingNumberAsString = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

        string sqlQuery = "SELECT FormID AS FormID , FormName FROM " + formsTable + " WHERE BuildingNumber = '" + buildingNumberAsString + "' ORDER BY FormName;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        ddl_forms.DataValueField = "FormID";
        ddl_forms.DataTextField = "FormName";
        ddl_forms.DataSource = dt;
        ddl_forms.DataBind();
        
        // Both window links are enabled only when the building has at least one form. This
        // assignment sets both links from the same row-count test.
        hpl_RecordPaperSig.Enabled = hpl_ViewUpdateLog.Enabled = (dt.Rows.Count > 0);
    }

    /// <summary>
    /// Refreshes the form header labels and the contacts repeater for the selected form. It also
    /// enables the filters, print and export when a form is selected and disables them when none
    /// is. With no form selected, the labels and repeater keep their previous content.
    /// </summary>
    protected void LoadFormData()
    {
        if (ddl_forms.SelectedValue != "")
        {
            // get form data
            DataTable dt_form = GetFormsDataTable(); ;
            
            // form name
            lbl_form_name_data.Text = dt_form.Rows[0]["FormName"].ToString();
            
            // contact signatures required
            lbl_contact_signature_required_data.Text = dt_form.Rows[0]["IsContactSignatureRequiredDisplay"].ToString();
            // The raw flag sits beside the Yes/No text computed in SQL. GetFormsDataTable must
            // return a row for the chosen FormID, because every label here reads Rows[0].
            lbl_contact_signature_required_data_TF.Text = dt_form.Rows[0]["IsContactSignatureRequired"].ToString();

            lbl_contact_single_signature_data.Text = dt_form.Rows[0]["IsContactSingleSignatureDisplay"].ToString();
            
            // student signatures required
            lbl_student_signature_required_data.Text = dt_form.Rows[0]["IsStudentSignatureRequiredDisplay"].ToString();
            lbl_student_signature_required_data_TF.Text = dt_form.Rows[0]["IsStudentSignatureRequired"].ToString();

            // signature deadline date
            lbl_signature_deadline_date_data.Text = dt_form.Rows[0]["SignatureDeadlineDate"].ToString();

            // contact data
            DataTable dt_contacts = GetContactsDataTable(dt_form, "");

            // The listing has one row per contact and student pair, so a contact with two students
            // appears twice. ToTable(true, ...) collapses those two rows into one
            // FamRefNum/ContactName pair.
            contactTable = dt_contacts.DefaultView.ToTable(true, "FamRefNum", "ContactName");

            // The repeater gets the full pair rows, not the distinct contacts, so each student of
            // a contact is listed.
            rpt_contacts.DataSource = dt_contacts;
            rpt_contacts.DataBind();

            // enable controls
            rbl_sort.Enabled = true;
            ddl_advisor.Enabled = true;
            ddl_grade.Enabled = true;
            btn_print.Enabled = true;
            btn_export.Enabled = true;
        }
        else
        {
            // disable controls
            rbl_sort.Enabled = false;
            ddl_advisor.Enabled = false;
            ddl_grade.Enabled = false;
            btn_print.Enabled = false;
            btn_export.Enabled = false;
        }
    }

    /// <summary>
    /// Runs once per repeater item after its bound labels are filled. The contact half and the
    /// student half follow the same rules: they act only when the signature-date label has text.
    /// Then the image is shown if signature data exists, the paper label follows the paper flag,
    /// and a decline hides the paper label.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // controls
            Label lbl_contact_signature_date;
            Label lbl_contact_declined;
            Label lbl_contact_paper_signature;
            Image image_contact_signature;

            Label lbl_student_signature_date;
            Label lbl_student_declined;
            Label lbl_student_paper_signature;
            Image image_student_signature;

            // contact
            lbl_contact_signature_date = (Label)e.Item.FindControl("lbl_contact_signature_date");
            lbl_contact_declined = (Label)e.Item.FindControl("lbl_contact_declined");
            lbl_contact_paper_signature = (Label)e.Item.FindControl("lbl_contact_paper_signature");
            image_contact_signature = (Image)e.Item.FindControl("image_contact_signature");
            
            // An empty date label means no signature has been captured for this side. The image
            // and the declined label are then hidden, and the paper label keeps its markup
            // default.
            if (lbl_contact_signature_date.Text != "")
            {
                DataRowView drv = (DataRowView)e.Item.DataItem;
                
                // if contact signature bytes are not null, show image
                if (!Convert.IsDBNull(drv["ContactSignature"]))
                {
                    // The column's bytes are read as Latin-1 and re-encoded as UTF-8, and the
                    // resulting text is put after a PNG data-URL prefix. The column is therefore
                    // expected to hold base64 text, and those ASCII characters keep the same byte
                    // values through the conversion.
                    byte[] bytes = (byte[])drv["ContactSignature"];
                    bytes = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytes);

                    image_contact_signature.ImageUrl = "data:image/png;base64," + Encoding.UTF8.GetString(bytes);
                    image_contact_signature.Visible = true;
                }
                else
                {
                    image_contact_signature.Visible = false;
                }

                // paper signature
                
                if (Convert.ToBoolean(drv["ContactPaperSignature"]))
                {
                    lbl_contact_paper_signature.Visible = true;
                }
                else
                {
                    lbl_contact_paper_signature.Visible = false;
                }

                // signature declined
                if (Convert.ToBoolean(drv["ContactDeclined"]))
                {
                    lbl_contact_declined.Visible = true;
                    lbl_contact_paper_signature.Visible = false;
                }
                else
                {
                    lbl_contact_declined.Visible = false;
                }
            }
            else
            {
                image_contact_signature.Visible = false;
                lbl_contact_declined.Visible = false;
            }

            // student
            lbl_student_signature_date = (Label)e.Item.FindControl("lbl_student_signature_date");
            lbl_student_declined = (Label)e.Item.FindControl("lbl_student_declined");
            lbl_student_paper_signature = (Label)e.Item.FindControl("lbl_student_paper_signature");
            image_student_signature = (Image)e.Item.FindControl("image_student_signature");

            // Same rules as the contact half, using the student columns and controls.
            if (lbl_student_signature_date.Text != "")
            {
                DataRowView drv = (DataRowView)e.Item.DataItem;

                // if student signature bytes are not null, show image
                if (!Convert.IsDBNull(drv["StudentSignature"]))
                {
                    byte[] bytes = (byte[])drv["StudentSignature"];
                    bytes = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytes);

                    image_student_signature.ImageUrl = "data:image/png;base64," + Encoding.UTF8.GetString(bytes);
                    image_student_signature.Visible = true;
                }
                else
                {
                    image_student_signature.Visible = false;
                }

                // paper signature
                if (Convert.ToBoolean(drv["StudentPaperSignature"]))
                {
                    lbl_student_paper_signature.Visible = true;
                }
                else
                {
                    lbl_student_paper_signature.Visible = false;
                }
                
                // signature declined
                if (Convert.ToBoolean(drv["StudentDeclined"]))
                {
                    lbl_student_declined.Visible = true;
                    // As with contacts, a declined student hides the paper label that
                    // btn_save_Click also set for paper declines.
                    lbl_student_paper_signature.Visible = false;
                }
                else
                {
                    lbl_student_declined.Visible = false;
                }
            }
            else
            {
                image_student_signature.Visible = false;
                lbl_student_declined.Visible = false;
            }
        }

        // no contact data move lbl_no_data to top
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data =  (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;
            }
        }
    }
    /// <summary>
    /// A student-only variant of the image logic above. It casts StudentSignature straight to
    /// bytes, so it expects that column to be non-null whenever the date label has text.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // controls
            Label lbl_student_signature_date;
            Image image_student_signature;

            lbl_student_signature_date = (Label)e.Item.FindControl("lbl_student_signature_date");
            image_student_signature = (Image)e.Item.FindControl("image_student_signature");

            if (lbl_student_signature_date.Text != "")
            {
                // data object
                DataRowView drv = (DataRowView)e.Item.DataItem;
                
                // get bytes and convert to utf
                byte[] bytes = (byte[])drv["StudentSignature"];
                bytes = Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytes);

                image_student_signature.ImageUrl = "data:image/png;base64," + Encoding.UTF8.GetString(bytes);
                image_student_signature.Visible = true;
            }
            else
            {
                image_student_signature.Visible = false;
            }
        }
    }
    /// <summary>
    /// A new form starts again from contact-name order and rebinds the listing.
    /// </summary>
    protected void ddl_forms_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        rbl_sort.SelectedValue = "C";
        LoadFormData();
        update_panel_main.Update();
    }
    /// <summary>
    /// A new advisor resets the sort to contact-name order before rebinding, as for the form and
    /// grade dropdowns.
    /// </summary>
    protected void ddl_advisor_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        rbl_sort.SelectedValue = "C";
        LoadFormData();
        update_panel_main.Update();
    }
    /// <summary>
    /// A new grade resets the sort to contact-name order before rebinding, as for the form and
    /// advisor dropdowns.
    /// </summary>
    protected void ddl_grade_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        rbl_sort.SelectedValue = "C";
        LoadFormData();
        update_panel_main.Update();

    }
    /// <summary>
    /// Exports the same rows the listing shows, using the current grade, advisor and sort. When no
    /// form is selected, an empty DataTable with no columns is exported. The file name, comma
    /// delimiter, zero header-row count and table go through Session to Common.ExportFile_To_Text.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // datatable
        DataTable dt_export = new DataTable();

        // get form data
        if (ddl_forms.SelectedValue != "")
        {
            dt_export = GetContactsDataTable(GetFormsDataTable(), "");
        }

        // setup export session
        Session["ExportFileName"] = "FormsSignatures.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        Session["ExportFileDataTable"] = dt_export;

        // Export file
        Common.ExportFile_To_Text();

    }
    /// <summary>
    /// A sort change rebinds with the newly chosen order and does not reset it, unlike the dropdown
    /// handlers.
    /// </summary>
    protected void rbl_sort_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadFormData();
        update_panel_main.Update();
    }

    // advisors independent of building
    protected void LoadAdvisors()
    {
        // lic_Number is parsed to an int here, so a value such as "007" becomes 7 for
        // Student.LoadAdvisors.
        int teacherBuilding = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        DataTable dt_advisors = Student.LoadAdvisors(teacherBuilding);
        ddl_advisor.DataTextField = "Teacher";
        ddl_advisor.DataValueField = "TeacherNumber";
        ddl_advisor.DataSource = dt_advisors;
        ddl_advisor.DataBind();
        // The first advisor entry is preselected. GetContactsDataTable treats the values "-", ""
        // and "0" as no advisor filter.
        ddl_advisor.SelectedIndex = 0;
    }

    // independent of building
    protected void LoadGrades()
    {
        // At district level the grade list covers the whole district, otherwise the current
        // building. Pre-K is included either way.
        DataTable dt_grade_level = new DataTable();

        bool IncludePreK = true;

        // get grade levels
        if (Lic_Specs.LoggedIntoDistrict())
            dt_grade_level = Student.LoadGradesAllDistrict(IncludePreK);
        else
            dt_grade_level = Student.LoadGradesAllBuilding(IncludePreK);

        // Bind grade levels to dropdown
        ddl_grade.DataTextField = "Grade";
        ddl_grade.DataValueField = "GradeNumber";
        ddl_grade.DataSource = dt_grade_level;
        ddl_grade.DataBind();

        // Insert all grades at 0
        ddl_grade.Items.Insert(0, new ListItem("All", "All"));

        // Select all grades
        ddl_grade.SelectedIndex = 0;
    }

    /// <summary>
    /// Returns the first contact of the current listing. contactTable must have been stored by
    /// LoadFormData with at least one row, or Rows[0] fails.
    /// </summary>
    protected string GetFamRefNum()
    {
        return contactTable.Rows[0]["FamRefNum"].ToString();
    }

    // combo box events
    protected void wc_contacts_ValueChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string ComboBoxSelected = wc_contacts.SelectedValue;

        if (ComboBoxSelected != "")
        {
            // clear combo box displayed text
            wc_contacts.Text = "";

            // focus on combo box
            wc_contacts.Focus();

            // load data
            LoadConactFormData(ComboBoxSelected);
        }
    }

    /// <summary>
    /// Builds the search-box items from typed text. The text goes through StringCleaner twice and
    /// is wrapped into a LIKE on the contact's last or first name. The condition starts with AND
    /// because GetContactsDataTable always emits a WHERE clause before appending it. For example,
    /// "smi" becomes " AND (c.LastName LIKE '%smi%' OR c.FirstName LIKE '%smi%')".
    /// </summary>
    protected void wc_contacts_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        // get input and clean (same to previous code)
        string strCleaned = Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));

        // expression for contact list
        string expression = " AND (c.LastName LIKE '%" + strCleaned + "%' OR c.FirstName LIKE '%" + strCleaned + "%')";

        // get data
        DataTable dt_contacts = GetContactsDataTable(GetFormsDataTable(), expression);

        // remove duplicates
        DataTable distinctRows = dt_contacts.DefaultView.ToTable(true, "FamRefNum", "ContactName");

        // bind to combo box
        wc_contacts.DataSource = distinctRows;
        wc_contacts.DataValueField = "FamRefNum";
        wc_contacts.DataTextField = "ContactName";
        wc_contacts.DataBind();
    }
    
    // window
    protected void btn_close_Click(object sender, EventArgs e)
    {
        // Rebinds the main listing so signatures saved in the window appear once it closes.
        LoadFormData();
        update_panel_main.Update();
    }

    /// <summary>
    /// Loads every member student linked to one contact (RecordType 1, grade not 98), each with
    /// this form's signature row if one exists. The LEFT JOIN returns null signature columns when
    /// no row exists. Unlike GetContactsDataTable, it applies none of the form's stored filters,
    /// does not join StuContactRefOther, and also returns StuRefNum and UpdateLog for the window's
    /// hidden fields and logs.
    /// </summary>
    protected void LoadConactFormData(string famRefNum)
    {
        // get univariant data 
        string formSignaturesTable = SqlTableDefinitions.GetAYearTablename("FormSignatures");
        string ContactsTable = "Contacts";
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRefTable = "StuContactRef";
        string KindergartenGroupsTable = "static_kindergartengroups";
        // Uses the three-digit padded building number, for example "007". GetContactsDataTable
        // uses the unpadded int instead.
        string buildingNumberAsString = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

        // district filter
        string districtFilter = "";
        if (!Lic_Specs.LoggedIntoDistrict())
            districtFilter = "AND s.DBbuildingnumber = " + buildingNumberAsString + " ";

        // combine strings
        string sqlQuery = "SELECT c.FamRefNum , CONCAT(c.FirstName, ' ', c.LastName) AS ContactName , fs.ContactSignature , fs.ContactDeclined , fs.ContactPaperSignature , DATE_FORMAT(fs.ContactSignatureDate, '%m/%d/%Y') AS ContactSignatureDate , CONCAT(s.Lastname, ', ', s.FirstName, ' - Grade:  ', (CASE WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END)) AS StudentNameGrade , s.StuRefNum, fs.StudentSignature , fs.StudentDeclined , fs.StudentPaperSignature , DATE_FORMAT(fs.StudentSignatureDate, '%m/%d/%Y') AS StudentSignatureDate , fs.UpdateLog FROM " + ContactsTable + " c JOIN " + StuContactRefTable + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 JOIN " + StudentsTable + " s ON s.StuRefNum = scr.StuRefNum AND s.Grade <> 98 AND s.IsMember = 1 " + districtFilter + "LEFT JOIN " + KindergartenGroupsTable + " x ON s.KindergartenGroup = x.KindergartenGroupType LEFT JOIN " + formSignaturesTable + " fs ON c.FamRefNum = fs.FamRefNum AND s.StuRefNum = fs.StuRefNum AND fs.FormID = " + ddl_forms.SelectedValue + " WHERE c.FamRefNum = " + Convert.ToInt64(famRefNum).ToString() + " ;";

        // executee query
        DataTable dt_recordPaper = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        
        rpt_recordPaper.DataSource = dt_recordPaper;
        rpt_recordPaper.DataBind();

        // The window's own update panel must be refreshed so the rebound rows appear without
        // reloading the main panel.
        up_recordPaperSignatures.Update();
    }

    /// <summary>
    /// Binds each window row for the mode chosen in hdn_displayMode. "RecordPaper" shows the
    /// signed/declined dropdowns and the save button. "UpdateLog" shows the split log entries. The
    /// header label follows the same mode. Any other mode value leaves visibility at the markup
    /// defaults.
    /// </summary>
    protected void rpt_record_paper_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // radcombobox header
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_headerType = (Label)e.Item.FindControl("lbl_headerType");

            // update log/digital signature mode
            if (hdn_displayMode.Value == "RecordPaper")
                lbl_headerType.Text = "Signature";

            // update log mode
            if (hdn_displayMode.Value == "UpdateLog")
                lbl_headerType.Text = "Update Log";
        }

        // Dropdown indexes reflect the current state: 0 means nothing on file, 1 means signed
        // (image or paper), 2 means declined. btn_save_Click reads the selected value back, where
        // "-1" means no change and the value itself becomes the Declined column.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // data object
            DataRowView drv = e.Item.DataItem as DataRowView;

            // controls
            DropDownList ddl_contact = (DropDownList)e.Item.FindControl("ddl_signedOrDeclinedContact");
            DropDownList ddl_student = (DropDownList)e.Item.FindControl("ddl_signedOrDeclinedStudent");
            Repeater rpt_updateLogData = (Repeater)e.Item.FindControl("rpt_updateLogData");
            Label lbl_studentddl = (Label)e.Item.FindControl("lbl_studentddl");
            Label lbl_contactddl = (Label)e.Item.FindControl("lbl_contactddl");

            // contact 
            bool declined = false;
            bool paperSignature = false;

            // When the contact has no signature row, the LEFT JOIN gives nulls, and those count as
            // false here.
            if (!Convert.IsDBNull(drv.Row["ContactDeclined"]))
                declined = Convert.ToBoolean(drv.Row["ContactDeclined"]);

            if (!Convert.IsDBNull(drv.Row["ContactPaperSignature"]))
                paperSignature = Convert.ToBoolean(drv.Row["ContactPaperSignature"]);

            // Declined wins over any signature. For example, ContactDeclined 1 with an image
            // present gives index 2. No decline plus an image or a paper flag gives 1, and nothing
            // on file gives 0.
            if (declined)
                ddl_contact.SelectedIndex = 2;
            else if (!Convert.IsDBNull(drv.Row["ContactSignature"]) || paperSignature) // if image exist or paper signature recorded
                ddl_contact.SelectedIndex = 1;
            else
                ddl_contact.SelectedIndex = 0;


            // student 
            declined = paperSignature = false;

            if (!Convert.IsDBNull(drv.Row["StudentDeclined"]))
                declined = Convert.ToBoolean(drv.Row["StudentDeclined"]);

            if (!Convert.IsDBNull(drv.Row["StudentPaperSignature"]))
                paperSignature = Convert.ToBoolean(drv.Row["StudentPaperSignature"]);

            if (declined)
                ddl_student.SelectedIndex = 2;
            else if (!Convert.IsDBNull(drv.Row["StudentSignature"]) || paperSignature) // if image exist or paper signature recorded
                ddl_student.SelectedIndex = 1;
            else
                ddl_student.SelectedIndex = 0;

            // update logs
            string[] UpdateLogSplit = drv.Row["UpdateLog"].ToString().Split(';');
            rpt_updateLogData.DataSource = UpdateLogSplit;
            rpt_updateLogData.DataBind();

            // record paper mode
            if (hdn_displayMode.Value == "RecordPaper")
            {
                rpt_updateLogData.Visible  = false;
                // btn_save belongs to the page, not the item, so every item sets it to the same
                // value for the current mode.
                lbl_studentddl.Visible = ddl_student.Visible = lbl_contactddl.Visible = ddl_contact.Visible = btn_save.Visible = true;
            }

            // update log mode
            if (hdn_displayMode.Value == "UpdateLog")
            {
                rpt_updateLogData.Visible = true;
                lbl_studentddl.Visible = ddl_student.Visible = lbl_contactddl.Visible = ddl_contact.Visible = btn_save.Visible = false;
            }
        }
    }

    /// <summary>
    /// Saves each window row separately. It reads the existing signature row, then chooses between
    /// an INSERT (nothing on file for either side) and UPDATEs of that row (something on file). The
    /// batch ends with an UPDATE that writes the combined log, and it is run in one call. All rows
    /// register their alert under the same key and type. Duplicate registrations are ignored, so
    /// the alert from the first row processed is the one shown.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // tables
        string formsTable = SqlTableDefinitions.GetAYearTablename("Forms");
        string formSignaturesTable = SqlTableDefinitions.GetAYearTablename("FormSignatures");

        // loop through items 
        for (int i = 0; i < rpt_recordPaper.Items.Count; i++)
        {
            // controls
            DropDownList ddl_contact = (DropDownList)rpt_recordPaper.Items[i].FindControl("ddl_signedOrDeclinedContact");
            DropDownList ddl_student = (DropDownList)rpt_recordPaper.Items[i].FindControl("ddl_signedOrDeclinedStudent");
            HiddenField hdn_sturefnum = (HiddenField)rpt_recordPaper.Items[i].FindControl("hdn_sturefnum");
            HiddenField hdn_famrefnum = (HiddenField)rpt_recordPaper.Items[i].FindControl("hdn_famrefnum");

            // record keys
            string famRefNum = Convert.ToInt64(hdn_famrefnum.Value).ToString();
            string stuRefNum = Convert.ToInt64(hdn_sturefnum.Value).ToString();

            // get existing data

            DataTable dt_existingSignature = DataAccess.RunSqlQuerywithDataTable("SELECT f.FormID, fs.ContactSignature, IFNULL(fs.ContactDeclined, 0) AS ContactDeclined, IFNULL(fs.ContactPaperSignature, 0) AS ContactPaperSignature, fs.StudentSignature, IFNULL(fs.StudentDeclined, 0) AS StudentDeclined, IFNULL(fs.StudentPaperSignature, 0) AS StudentPaperSignature, IFNULL(fs.UpdateLog, '') AS UpdateLog FROM " + formsTable + " f LEFT JOIN " + formSignaturesTable + " fs ON f.FormID = fs.FormID AND fs.FamRefNum = " + famRefNum + " AND fs.StuRefNum = " + stuRefNum + " WHERE f.FormID = " + ddl_forms.SelectedValue + ";");

            // set existing results
            string contactSignature = dt_existingSignature.Rows[0]["ContactSignature"].ToString();
            string studentSignature = dt_existingSignature.Rows[0]["StudentSignature"].ToString();
            bool contactDeclined = Convert.ToBoolean(dt_existingSignature.Rows[0]["ContactDeclined"]);
            bool studentDeclined = Convert.ToBoolean(dt_existingSignature.Rows[0]["StudentDeclined"]);
            bool contactPaperSignature = Convert.ToBoolean(dt_existingSignature.Rows[0]["ContactPaperSignature"]);
            bool studentPaperSignature = Convert.ToBoolean(dt_existingSignature.Rows[0]["StudentPaperSignature"]);

            
            string sqlStatement = "";
            string UpdateLog = "";

            // council decision - if no digital signature exist and no paperes exist - insert record and be done
            if ((contactSignature == "") && (studentSignature == "") && (contactDeclined == false) && (studentDeclined == false) && (contactPaperSignature == false) && (studentPaperSignature == false))
            {
                
                // both have values selected
                if ((ddl_contact.SelectedValue != "-1") && (ddl_student.SelectedValue != "-1"))
                {
                    // Both sides are recorded on paper. The chosen value goes into the Declined
                    // column, the paper flag is set to 1 and the image to NULL. For example,
                    // contact "1" and student "0" store ContactDeclined 1 and StudentDeclined 0,
                    // with both paper flags 1. UpdateLog starts as '' and is filled by the final
                    // UPDATE.
                    sqlStatement = "INSERT INTO " + formSignaturesTable + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog) VALUES (" + ddl_forms.SelectedValue + ", " + famRefNum + ", " + stuRefNum + ", NULL, " + ddl_contact.SelectedValue + ", 1, NOW(), NULL, " + ddl_student.SelectedValue + ", 1, NOW(), '');";

                    // update log
                    UpdateLog = UpdateLog + GetUpdateLog("contact", ddl_contact.SelectedValue);
                    UpdateLog = UpdateLog + GetUpdateLog("student", ddl_student.SelectedValue);

                }

                // contact only 
                else if (ddl_contact.SelectedValue != "-1")
                {
                    // Contact only: the student side is stored as not declined, with paper flag 0,
                    // but still gets NOW() as its date.
                    sqlStatement = "INSERT INTO " + formSignaturesTable + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog) VALUES (" + ddl_forms.SelectedValue + ", " + famRefNum + ", " + stuRefNum + ", NULL, " + ddl_contact.SelectedValue + ", 1, NOW(), NULL, 0, 0, NOW(), '');";

                    // update log
                    UpdateLog = UpdateLog + GetUpdateLog("contact", ddl_contact.SelectedValue);
                }

                // student only
                else if (ddl_student.SelectedValue != "-1")
                {
                    // Student only: the contact side is stored as not declined, with paper flag 0,
                    // but still gets NOW() as its date.
                    sqlStatement = "INSERT INTO " + formSignaturesTable + " (FormID, FamRefNum, StuRefNum, ContactSignature, ContactDeclined, ContactPaperSignature, ContactSignatureDate, StudentSignature, StudentDeclined, StudentPaperSignature, StudentSignatureDate, UpdateLog) VALUES (" + ddl_forms.SelectedValue + ", " + famRefNum + ", " + stuRefNum + ", NULL, 0, 0, NOW(), NULL, " + ddl_student.SelectedValue + ", 1, NOW(), '');";

                    // update log
                    UpdateLog = UpdateLog + GetUpdateLog("student", ddl_student.SelectedValue);
                }
            }

            // existing logs and signatures
            else
            {
                // get log
                if (dt_existingSignature.Rows[0]["UpdateLog"].ToString().Length > 0)
                    UpdateLog = Common_thread_safe.StringCleaner(dt_existingSignature.Rows[0]["UpdateLog"].ToString()) + "; ";

                // contact
                if (ddl_contact.SelectedValue != "-1")
                {
                    // Recording on paper replaces any digital signature with NULL, resets the date
                    // to now, stores the chosen decline value and marks the paper flag.
                    sqlStatement = sqlStatement + " UPDATE " + formSignaturesTable + " SET ContactSignature = NULL , ContactSignatureDate = NOW() , ContactDeclined = " + ddl_contact.SelectedValue + " ,  ContactPaperSignature = 1 WHERE FormID = " + ddl_forms.SelectedValue + " AND FamRefNum = " + famRefNum + " AND StuRefNum = " + stuRefNum + ";";

                    // update log
                    UpdateLog = UpdateLog + GetUpdateLog("contact", ddl_contact.SelectedValue);
                }

                // student
                if (ddl_student.SelectedValue != "-1")
                {
                    // Same replacement for the student side. Each side is updated only when its
                    // dropdown is not "-1".
                    sqlStatement = sqlStatement + " UPDATE " + formSignaturesTable + " SET StudentSignature = NULL , StudentSignatureDate = NOW() , StudentDeclined = " + ddl_student.SelectedValue + " , StudentPaperSignature = 1 WHERE FormID = " + ddl_forms.SelectedValue + " AND FamRefNum = " + famRefNum + " AND StuRefNum = " + stuRefNum + ";";

                    // update log
                    UpdateLog = UpdateLog + GetUpdateLog("student", ddl_student.SelectedValue);
                }
            }

            // execute query
            if (sqlStatement != "")
            {
                // remove trailing separator
                UpdateLog = UpdateLog.Remove(UpdateLog.Length - 2, 2);

                // more SQL
                sqlStatement = sqlStatement + " UPDATE " + formSignaturesTable + " SET UpdateLog = '" + UpdateLog + "' WHERE FormID = " + ddl_forms.SelectedValue + " AND FamRefNum = " + famRefNum + " AND StuRefNum = " + stuRefNum + ";"; 

                DataAccess.RunNonQueryTransaction(sqlStatement);

                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('Paper signatures recorded.'); </script>", false);
            }
            else
            {
                // Reached when both dropdowns are "-1". With the shared script key, this message
                // appears only if no earlier row already registered an alert.
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('Error. Paper signatures were not recorded.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Builds one log entry for the given side. "0" is written as "signed" and "1" as "declined";
    /// any other value is written unchanged. Session["currUserObject"] must hold a
    /// CurrentUserSettings object for the user name. The entry ends with "; ", which btn_save_Click
    /// trims after the last one.
    /// </summary>
    protected string GetUpdateLog(string studentOrContact, string declinedOrSigned)
    {
        switch (declinedOrSigned)
        { 
            case "0" : 
                declinedOrSigned = "signed";
                break;
            case "1" :
                declinedOrSigned = "declined";
                break;
        }

        string UpdateLog = "[(TIMESTAMP: " + DateTime.Now.ToString() + ") " + Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName) + " changed the " + studentOrContact + " signature to " + declinedOrSigned + " on-file through ZENRETIX Office.]; ";

        return UpdateLog;
    }

    /// <summary>
    /// The mode must be set before loading, because rpt_record_paper_ItemDataBound reads
    /// hdn_displayMode during binding. The first contact of the current listing is preselected and
    /// loaded.
    /// </summary>
    protected void btn_showUpdateLog_Click(object sender, EventArgs e)
    {
        hdn_displayMode.Value = "UpdateLog";

        // select record
        wc_contacts.SelectedValue = GetFamRefNum();

        // load data
        LoadConactFormData(GetFamRefNum());
    }

   

    /// <summary>
    /// Same as the update-log button, but sets "RecordPaper" mode so the dropdowns and the save
    /// button are shown.
    /// </summary>
    protected void btn_showRecordPaper_Click(object sender, EventArgs e)
    {
        hdn_displayMode.Value = "RecordPaper";

        // select record
        wc_contacts.SelectedValue = GetFamRefNum();

        // load data
        LoadConactFormData(GetFamRefNum());
    }
    /// <summary>
    /// Builds and runs the listing query for the selected form. It joins contacts to member
    /// students through StuContactRef (RecordType 1) and requires a StuContactRefOther row. It
    /// left-joins kindergarten descriptions and this form's signatures. It then adds the form's
    /// stored filter, the grade and advisor conditions, the caller's expression and the chosen
    /// ORDER BY. It returns an empty table when no form is selected.
    /// </summary>
    protected DataTable GetContactsDataTable(DataTable dt_form, string expression)
    {
        // get univariant data 
        string formSignaturesTable = SqlTableDefinitions.GetAYearTablename("FormSignatures");
        string ContactsTable = "Contacts";
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRefTable = "StuContactRef";
        string KindergartenGroupsTable = "static_kindergartengroups";
        string StuContactRefTableOther = "StuContactRefOther";
        int intBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string FormID = ddl_forms.SelectedValue;
        
        // only continue if form exists
        if (FormID != "")
        {
            // data points
            string districtFilter = "";
            string orderBy = "";
            string filters = "";
            string join = "";
            string display = "";

            // building filter
            if (!Lic_Specs.LoggedIntoDistrict())
                districtFilter = "AND s.DBbuildingnumber = " + intBuildingNumber.ToString() + " ";

            // filters
            string gradeFilter = dt_form.Rows[0]["GradeFilter"].ToString();
            string studentFilter = dt_form.Rows[0]["StudentFilter"].ToString();
            string courseFilter = dt_form.Rows[0]["CourseFilter"].ToString();
            string advisorFilter = dt_form.Rows[0]["AdvisorFilter"].ToString();
            string activityFilter = dt_form.Rows[0]["ActivityFilter"].ToString();


            // grades
            if (gradeFilter != "")
            {
                filters = gradeFilter;
                display = "By Grade";
            }

            // random students
            if (studentFilter != "")
            {
                filters = studentFilter;
                display = "By Random Students";
            }

            // course
            if (courseFilter != "")
            {
                // tables
                string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                string CourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", intBuildingNumber);

                filters = courseFilter;
                // Links students to their scheduled course sections so a course filter can refer
                // to the cs and sg aliases.
                join = "JOIN " + ScheduleGradesTable + " sg " + "ON sg.StuRefNum = s.StuRefNum " + "JOIN " + CourseSectionsTable + " cs " + "ON cs.CourseNum = sg.Courses " + "AND cs.SectionID = sg.Sections ";
                display = "By Courses";
            }

            // advisor
            if (advisorFilter != "")
            {
                filters = advisorFilter;
                display = "By Advisor";
            }

            // activity
            if (activityFilter != "")
            {
                // vars
                short intSelectedYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                // tables
                string StudentActivitiesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", intBuildingNumber);
                string ActivitiesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", 0);

                // rename column
                activityFilter = activityFilter.Replace("ad.AutoSequenceID", "sas.ActivityCodeSequenceID");

                filters = activityFilter;
                join = "JOIN " + StudentActivitiesTable + " sas ON s.StuRefNum = sas.StuRefNum AND sas.Year = " + intSelectedYear.ToString() + " ";
                display = "By Activity";
            }

            // name display
            lbl_form_filter_display_data.Text = display;

            // grades/ kindergarten grades
            string strGradeFilter = "";
            string GradeSelected = ddl_grade.SelectedValue;
            if (GradeSelected != "All")
            {

                // kindergarten is a string
                if (GradeSelected.Contains("K"))
                {
                    // extract grade number after "K#" 
                    string getGradeRight = GradeSelected.Substring(1, 1);

                    strGradeFilter = strGradeFilter + "AND s.Grade = 0 AND s.KindergartenGroup = " + getGradeRight + " ";
                }
                else
                {
                    strGradeFilter = strGradeFilter + "AND s.Grade = " + GradeSelected + " ";
                }
            }

            // advisors
            string strAdvisorFilter = "";
            string AdvisorSelected = ddl_advisor.SelectedValue;
            // The values "-", "" and "0" mean no advisor chosen. Otherwise a student matches if
            // the advisor is in either homeroom column.
            if (AdvisorSelected != "-" && AdvisorSelected != "" && AdvisorSelected != "0")
            {
                strAdvisorFilter = "AND (s.HomeRoom = " + AdvisorSelected + " OR s.HomeRoom2 = " + AdvisorSelected + ") ";
            }
            
            // main query
            string sqlQuery = "SELECT DISTINCT c.FamRefNum , CONCAT(c.FirstName, ' ', c.LastName) AS ContactName , fs.ContactSignature , fs.ContactDeclined , fs.ContactPaperSignature , DATE_FORMAT(fs.ContactSignatureDate, '%m/%d/%Y') AS ContactSignatureDate , CONCAT(s.Lastname, ', ', s.FirstName, ' - Grade:  ', (CASE WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END)) AS StudentNameGrade ," +
                                        " fs.StudentSignature , fs.StudentDeclined , fs.StudentPaperSignature  , DATE_FORMAT(fs.StudentSignatureDate, '%m/%d/%Y') AS StudentSignatureDate " +
                                        "FROM " + ContactsTable + " c " +
                                        "JOIN " + StuContactRefTable + " scr " +
                                        "ON c.FamRefNum = scr.FamRefNum " +
                                        "AND scr.RecordType = 1 " +
                                        "JOIN " + StudentsTable + " s " +
                                        "ON s.StuRefNum = scr.StuRefNum " +
                                        "AND s.Grade <> 98 " +
                                        "AND s.IsMember = 1 " + districtFilter +
                                        "JOIN " + StuContactRefTableOther + " scro " +
                                        "ON s.StuRefNum = scro.StuRefNum " +
                                        "LEFT JOIN " + KindergartenGroupsTable + " x " +
                                        "ON s.KindergartenGroup = x.KindergartenGroupType " +
                                        "LEFT JOIN " + formSignaturesTable + " fs " +
                                        "ON c.FamRefNum = fs.FamRefNum " +
                                        "AND s.StuRefNum = fs.StuRefNum " +
                                        "AND fs.FormID = " + FormID + " " + join;

            // A WHERE clause is always emitted, with "1 = 1" when there is no stored filter. This
            // lets the grade, advisor and caller conditions all start with AND.
            if (filters != "")
            {
                sqlQuery = sqlQuery + "WHERE " + filters + " " + strGradeFilter + strAdvisorFilter;
            }
            else
            {
                sqlQuery = sqlQuery + "WHERE 1 = 1 " + strGradeFilter + strAdvisorFilter;
            }

            // sort
            switch (rbl_sort.SelectedValue)
            {
                case "C":
                    orderBy = "ORDER BY c.LastName, c.FirstName, s.Grade DESC, s.LastName, s.FirstName, fs.ContactSignature DESC, fs.ContactPaperSignature DESC, fs.ContactDeclined DESC;";
                    break;
                case "ST":
                    orderBy = "ORDER BY s.LastName, s.FirstName, c.LastName, c.FirstName, fs.ContactSignature DESC, fs.ContactPaperSignature DESC, fs.ContactDeclined DESC;";
                    break;
                case "S":
                    orderBy = "ORDER BY fs.ContactSignature DESC, fs.ContactPaperSignature DESC, fs.ContactDeclined DESC, c.LastName, c.FirstName, s.Grade DESC, s.LastName, s.FirstName;";
                    break;
            }

            // The caller's expression must come before ORDER BY, because the orderBy text ends the
            // statement with a semicolon.
            sqlQuery = sqlQuery + expression + orderBy;

            // runquery
            return DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        }
        else
        {
            // With no form selected, an empty table with no columns is returned. Callers that
            // index Rows[0] need a form selected.
            return new DataTable();
        }
    }

    /// <summary>
    /// Returns the selected form's row. Yes/No display columns are computed from the three flags,
    /// the deadline is formatted mm/dd/yyyy, missing instructions become 'N/A', and the five stored
    /// filter fragments are included.
    /// </summary>
    protected DataTable GetFormsDataTable()
    {
        // get univariant data 
        string formsTable = SqlTableDefinitions.GetAYearTablename("Forms");
        string FormID = ddl_forms.SelectedValue;

        // only continue if form exists
        if (FormID != "")
        {
            // get form data
            return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT FormID , FormName , ContentType , FormData , IsContactSignatureRequired , IsContactSingleSignature , IsStudentSignatureRequired , (CASE WHEN IsContactSignatureRequired = 1 THEN 'Yes' ELSE 'No' END) IsContactSignatureRequiredDisplay , (CASE WHEN IsContactSingleSignature = 1 THEN 'Yes' ELSE 'No' END) IsContactSingleSignatureDisplay , (CASE WHEN IsStudentSignatureRequired = 1 THEN 'Yes' ELSE 'No' END) IsStudentSignatureRequiredDisplay , DATE_FORMAT(SignatureDeadlineDate, '%m/%d/%Y') AS SignatureDeadlineDate , IFNULL(FormInstructions, 'N/A') AS FormInstructions , GradeFilter , StudentFilter , CourseFilter , AdvisorFilter , ActivityFilter FROM " + formsTable + " WHERE FormID = " + FormID + ";");
        }

        // Reached only when no form is selected. The result has no columns or rows.
        return new DataTable();
    }
}
