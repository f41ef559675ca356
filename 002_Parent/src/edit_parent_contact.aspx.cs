/*
 * Lets a signed-in parent view and edit the family's contact record: title, name, address, up to
 * eight emails, and eight phones with their messaging flags. Saving does not change the live
 * contact data; it stores a submission for the school office to review. Page_Load reads the family
 * number from session and runs CheckAccess, which decides between hidden, read-only and editable
 * modes. It then binds the lookup lists and calls LoadContactInfo, which shows the newest pending
 * submission in preference to the live record. btn_save_Click turns the form into SQL literals and
 * either overwrites the family's newest submission row or inserts a first one, then reloads the
 * form so the pending notice appears. The SMS checkbox handler and the message-language list act
 * at once, without a save.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.OleDb;
using System.Data.SqlClient;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;

using System.Drawing.Imaging;

using System.Net.Mail;


using RestSharp;
using RestSharp.Authenticators;

using TelmeLio;
using LantaVo;
using PrireTia;
using GalmeNia;
using TalveLia;
using Telerik.Web.UI;

public partial class edit_parent_contact : System.Web.UI.Page
{
    #region "Fields"
    /// <summary>
    /// Family reference number for the current request. It is an instance field, so it starts empty
    /// on every request. Page_Load must refill it from session before btn_save_Click or
    /// ddl_MSG_Lang_SelectedIndexChanged, both of which run later, build SQL with it.
    /// </summary>
    private string FamRefNum = "";

    /// <summary>
    /// Language code stored in view state so it survives postbacks. It is written only on the first
    /// load and returns an empty string before that. The save alert and the pending notice treat an
    /// empty code like any other non-Spanish code and use English.
    /// </summary>
    public string parent_language
    {
        get
        {
            if (ViewState["parent_language"] != null)
            {
                return (string)ViewState["parent_language"];
            }
            return string.Empty;
        }
        set
        {
            ViewState["parent_language"] = value;
        }
    }

    /// <summary>
    /// Picks the mobile or desktop master page for each request. This has to happen in PreInit,
    /// because ASP.NET rejects a MasterPageFile change once the page's controls have been
    /// initialized.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
        {
            this.Page.MasterPageFile = "~/Mobile.master";
        }
        else
        {
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so that the click and change handlers, which
        // fire after Page_Load, see the family number. With no number in session the page skips
        // all binding and loading.
        FamRefNum = Convert.ToString(LantaVo.Parent.GetSessionObj("FamRefNum"));
        if ((FamRefNum == null) || (FamRefNum == ""))
        {
            return;
        }

        // First request only. The lists, label texts and field values set here are carried across
        // later postbacks by view state, so they are not rebuilt on each save or checkbox change.
        if (!Page.IsPostBack)
        {
            FamRefNum = Convert.ToString(LantaVo.Parent.GetSessionObj("FamRefNum"));
            if (FamRefNum == null || FamRefNum == "")
            {
                return;
            }

            // CheckAccess shows or hides the editable area and disables inputs according to the
            // admin settings. When parent info is turned off, none of the lists or contact values
            // below are loaded.
            if (CheckAccess() == true)
            {
                // translate to Spanish if logged in as Spanish
                parent_language = Language.GetDefaultLanguage();
                // Only a non-English code triggers relabelling. TranslateLanguage itself has
                // Spanish text only, and the hidden field writes the code into the rendered page.
                if (parent_language != "en")
                {
                    TranslateLanguage();
                    hdn_lang.Value = parent_language;
                }

                // The state list is bound before LoadContactInfo because that method assigns the
                // list's SelectedValue, and a value must already be in a bound list to be
                // selected. A stored state code that is not in the list makes that assignment
                // throw.
                System.Data.DataTable states = PrireTia.Common.LoadStates();
                ddl_states.DataValueField = "StateCode";
                ddl_states.DataTextField = "StateCode";
                ddl_states.DataSource = states;
                ddl_states.DataBind();
                // Added after DataBind, so the "-" entry sits at the end of the list. Its empty
                // value gives records with no state something to match, since DBNull.ToString()
                // yields an empty string.
                ddl_states.Items.Add(new ListItem("-", ""));

                // The message-language list is also filled before LoadContactInfo, because that
                // method selects the family's saved language code in it.
                LoadMessageCenterLangs();
                LoadContactInfo();

                // The phone-type lists are bound after LoadContactInfo has already assigned their
                // SelectedValue. A value set on an empty list control is held and applied when
                // DataBind runs, so the saved type still ends up selected. A held value missing
                // from the table makes DataBind throw. One table serves all eight lists.
                System.Data.DataTable phoneTypes = TalveLia.Contact.LoadPhoneTypes();

                ddl_phone_type_1.DataValueField = "Value";
                ddl_phone_type_1.DataTextField = "Text";
                ddl_phone_type_1.DataSource = phoneTypes;
                ddl_phone_type_1.DataBind();

                ddl_phone_type_2.DataValueField = "Value";
                ddl_phone_type_2.DataTextField = "Text";
                ddl_phone_type_2.DataSource = phoneTypes;
                ddl_phone_type_2.DataBind();

                ddl_phone_type_3.DataValueField = "Value";
                ddl_phone_type_3.DataTextField = "Text";
                ddl_phone_type_3.DataSource = phoneTypes;
                ddl_phone_type_3.DataBind();

                ddl_phone_type_4.DataValueField = "Value";
                ddl_phone_type_4.DataTextField = "Text";
                ddl_phone_type_4.DataSource = phoneTypes;
                ddl_phone_type_4.DataBind();

                ddl_phone_type_5.DataValueField = "Value";
                ddl_phone_type_5.DataTextField = "Text";
                ddl_phone_type_5.DataSource = phoneTypes;
                ddl_phone_type_5.DataBind();

                ddl_phone_type_6.DataValueField = "Value";
                ddl_phone_type_6.DataTextField = "Text";
                ddl_phone_type_6.DataSource = phoneTypes;
                ddl_phone_type_6.DataBind();
                
                ddl_phone_type_7.DataValueField = "Value";
                ddl_phone_type_7.DataTextField = "Text";
                ddl_phone_type_7.DataSource = phoneTypes;
                ddl_phone_type_7.DataBind();
                
                ddl_phone_type_8.DataValueField = "Value";
                ddl_phone_type_8.DataTextField = "Text";
                ddl_phone_type_8.DataSource = phoneTypes;
                ddl_phone_type_8.DataBind();

                // The limit is fixed at 1000 characters and stored in a hidden field. The same
                // number is therefore rendered into the page and into the label text built on the
                // next line.
                hdn_MaxCommentLength.Value = Convert.ToString(1000);
                lbl_comment.Text = "(Comments are limited to " + hdn_MaxCommentLength.Value + " characters)";
            }
        }
    }

    #endregion

    /// <summary>
    /// Shows or hides the "submitted for review" notice for a family and returns whether any
    /// submission exists. Any row in the submission table counts as pending. MySQL's DATE_FORMAT
    /// renders the time as abbreviated month, day, four-digit year and 12-hour time with AM/PM.
    /// </summary>
    protected bool CheckForPendingChanges(string in_FamRefNum)
    {

        bool bChangesPending = false;

        string tableName = "IncomingContactSubmissions";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT DATE_FORMAT(DateTime,'%b %d, %Y %h:%i %p') AS LastSubmission " +
            "FROM " + tableName + " " +
            "WHERE FamRefNum = " + in_FamRefNum + " " +
            "ORDER BY DateTime DESC" +
            ";");
        // With no rows the panel is hidden and the label keeps whatever text it already had.
        bChangesPending = (dt.Rows.Count > 0);

        pnl_changes_pending.Visible = bChangesPending;
        if (bChangesPending)
        {
            // Row 0 is the newest submission because the query sorts by DateTime descending.
            string LastSubmission = dt.Rows[0]["LastSubmission"].ToString();
            // Only "es" gets the Spanish sentence; every other code, including an empty one, gets
            // English. The trailing non-breaking space is part of the rendered label text.
            if (parent_language == "es")
            {
                lbl_changes_pending.Text = "* Los cambios (" + LastSubmission + ") han sido presentados para su revisión."+"&nbsp;";
             }
            else
            {
                lbl_changes_pending.Text = "* Your changes (" + LastSubmission + ") have been submitted for review."+"&nbsp;";
            }
        }
        return bChangesPending;
    }

    /// <summary>
    /// Reads the admin settings row and applies two switches. IsParentInfoCheck decides whether the
    /// parent sees the contact area at all. IsAllowChangeSubmissionCheck decides whether that area
    /// is editable with a save button or read-only. The first switch is returned, and Page_Load
    /// uses it to decide whether to load any data. Both columns come from row 0, so an empty
    /// settings table throws here, and a DBNull in either column makes Convert.ToBoolean throw.
    /// </summary>
    protected bool CheckAccess()
    {
        bool IsShowWidget = false;

        DataTable dt = LantaVo.Parent.LoadAdminInfo("0");
        bool IsAllowChangeSubmissionCheck = Convert.ToBoolean(dt.Rows[0]["IsAllowChangeSubmissionCheck"]);
        bool IsParentInfoCheck = Convert.ToBoolean(dt.Rows[0]["IsParentInfoCheck"]);
        IsShowWidget = IsParentInfoCheck;
        if (IsParentInfoCheck == true)
        {
            // The two placeholders are always set opposite to each other, so exactly one of them
            // renders.
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            if (IsAllowChangeSubmissionCheck == true)
            {
                // Editable mode: the save button and the first instruction label are shown, and
                // the second label is hidden.
                btn_save.Visible = true;
                lbl_admin_info1.Visible = true;
                lbl_admin_info2.Visible = false;

            }
            else
            {
                // Read-only mode: the save button is hidden, and the second instruction label
                // directs the parent to the school office. Every text box and drop-down list on
                // the form is then disabled. The messaging checkboxes are not in this list, so
                // their enabled state is left unchanged.
                btn_save.Visible = false;
                lbl_admin_info1.Visible = false;
                lbl_admin_info2.Visible = true;

                txt_title.Enabled = false;
                txt_zip.Enabled = false;
                txt_address.Enabled = false;
                txt_address2.Enabled = false;
                txt_city.Enabled = false;
                txt_email1.Enabled = false;
                txt_email2.Enabled = false;
                txt_email3.Enabled = false;
                txt_email4.Enabled = false;
                txt_email5.Enabled = false;
                txt_email6.Enabled = false;
                txt_email7.Enabled = false;
                txt_email8.Enabled = false;
                txt_first_name.Enabled = false;
                txt_last_name.Enabled = false;

                txt_phone_1.Enabled = false;
                txt_phone_2.Enabled = false;
                txt_phone_3.Enabled = false;
                txt_phone_4.Enabled = false;
                txt_phone_5.Enabled = false;
                txt_phone_6.Enabled = false;
                txt_phone_7.Enabled = false;
                txt_phone_8.Enabled = false;

                txt_phone_desc_1.Enabled = false;
                txt_phone_desc_2.Enabled = false;
                txt_phone_desc_3.Enabled = false;
                txt_phone_desc_4.Enabled = false;
                txt_phone_desc_5.Enabled = false;
                txt_phone_desc_6.Enabled = false;
                txt_phone_desc_7.Enabled = false;
                txt_phone_desc_8.Enabled = false;

                ddl_phone_type_1.Enabled = false;
                ddl_phone_type_2.Enabled = false;
                ddl_phone_type_3.Enabled = false;
                ddl_phone_type_4.Enabled = false;
                ddl_phone_type_5.Enabled = false;
                ddl_phone_type_6.Enabled = false;
                ddl_phone_type_7.Enabled = false;
                ddl_phone_type_8.Enabled = false;

                ddl_states.Enabled = false;
                txt_comment.Enabled = false;
            }
        }
        else
        {
            // With parent info turned off, only the no-access placeholder renders. Page_Load then
            // loads nothing, so the inputs keep their markup defaults.
            ph_access.Visible = false;
            ph_no_access.Visible = true;
        }
        return IsShowWidget;
    }

    #region "Click Events"

    /// <summary>
    /// Fills every form control for the current family. It first reads the newest submission row
    /// joined to the live contact row, so a parent who has already submitted sees the pending
    /// values instead of the live ones. Phone types and the four flag columns are wrapped in
    /// IFNULL(…, 0), so the Convert.ToBoolean calls below never meet DBNull. The method is called
    /// from Page_Load, from the list-selection handler and after each save.
    /// </summary>
    protected void LoadContactInfo()
    {
        // The form values come from the submission row (alias i). The contact row (alias c)
        // supplies the message-center language. Because this is an inner join, a submission with
        // no matching contact row returns nothing and triggers the fallback below.
        string tableName = "Contacts";
        string tableName_Submission = "IncomingContactSubmissions";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT i.FamRefNum , i.Title , i.FirstName , i.LastName , CONCAT(IFNULL(i.LastName,''), ', ', IFNULL(i.FirstName,'')) AS ContactName , "+
        "i.Address , i.Address2 , i.City , i.State , i.Zip , CONCAT(IFNULL(i.City, ''), ', ', IFNULL(i.State, ''), '  ', IFNULL(i.Zip, '')) AS CSZ , "+
        "i.Email , i.Email2 , i.Email3 , i.Email4 , i.Email5 , i.Email6 , i.Email7 , i.Email8 , "+
        "c.ParentPassword , c.MessageCenterLang, "+
      
        "IFNULL(i.PhoneType1, 0) AS Phone_Type_1 , "+
        "i.Phone1 AS Phone_Number_1 , "+
        "i.Description1 AS Phone_Description_1 , "+
        "IFNULL(i.IsSMS1, 0) AS Phone_IsSMS_1 , "+
        "IFNULL(i.IsEmergency1, 0) AS Phone_IsEmergency_1 , "+
        "IFNULL(i.IsStudentRelated1, 0) AS Phone_IsStudentRelated_1 , "+
        "IFNULL(i.IsGeneralInfo1, 0) AS Phone_IsGeneralInfo_1 , "+

        "IFNULL(i.PhoneType2, 0) AS Phone_Type_2 , "+
        "i.Phone2 AS Phone_Number_2 , "+
        "i.Description2 AS Phone_Description_2 , "+
        "IFNULL(i.IsSMS2, 0) AS Phone_IsSMS_2 , "+
        "IFNULL(i.IsEmergency2, 0) AS Phone_IsEmergency_2 , "+
        "IFNULL(i.IsStudentRelated2, 0) AS Phone_IsStudentRelated_2 , "+
        "IFNULL(i.IsGeneralInfo2, 0) AS Phone_IsGeneralInfo_2 , "+

        "IFNULL(i.PhoneType3, 0) AS Phone_Type_3 , "+
        "i.Phone3 AS Phone_Number_3 , "+
        "i.Description3 AS Phone_Description_3 , "+
        "IFNULL(i.IsSMS3, 0) AS Phone_IsSMS_3 , "+
        "IFNULL(i.IsEmergency3, 0) AS Phone_IsEmergency_3 , "+
        "IFNULL(i.IsStudentRelated3, 0) AS Phone_IsStudentRelated_3 , "+
        "IFNULL(i.IsGeneralInfo3, 0) AS Phone_IsGeneralInfo_3 , "+
        

        "IFNULL(i.PhoneType4, 0) AS Phone_Type_4 , "+
        "i.Phone4 AS Phone_Number_4 , "+
        "i.Description4 AS Phone_Description_4 , "+
        "IFNULL(i.IsSMS4, 0) AS Phone_IsSMS_4 , "+
        "IFNULL(i.IsEmergency4, 0) AS Phone_IsEmergency_4 , "+
        "IFNULL(i.IsStudentRelated4, 0) AS Phone_IsStudentRelated_4 , "+
        "IFNULL(i.IsGeneralInfo4, 0) AS Phone_IsGeneralInfo_4 , "+

        "IFNULL(i.PhoneType5, 0) AS Phone_Type_5 , "+
        "i.Phone5 AS Phone_Number_5 , "+
        "i.Description5 AS Phone_Description_5 , "+
        "IFNULL(i.IsSMS5, 0) AS Phone_IsSMS_5 , "+
        "IFNULL(i.IsEmergency5, 0) AS Phone_IsEmergency_5 , "+
        "IFNULL(i.IsStudentRelated5, 0) AS Phone_IsStudentRelated_5 , "+
        "IFNULL(i.IsGeneralInfo5, 0) AS Phone_IsGeneralInfo_5 , "+

        "IFNULL(i.PhoneType6, 0) AS Phone_Type_6 , "+
        "i.Phone6 AS Phone_Number_6 , "+
        "i.Description6 AS Phone_Description_6 , "+
        "IFNULL(i.IsSMS6, 0) AS Phone_IsSMS_6 , "+
        "IFNULL(i.IsEmergency6, 0) AS Phone_IsEmergency_6 , "+
        "IFNULL(i.IsStudentRelated6, 0) AS Phone_IsStudentRelated_6 , "+
        "IFNULL(i.IsGeneralInfo6, 0) AS Phone_IsGeneralInfo_6 , "+

        "IFNULL(i.PhoneType7, 0) AS Phone_Type_7 , "+
        "i.Phone7 AS Phone_Number_7 , "+
        "i.Description7 AS Phone_Description_7 , "+
        "IFNULL(i.IsSMS7, 0) AS Phone_IsSMS_7 , "+
        "IFNULL(i.IsEmergency7, 0) AS Phone_IsEmergency_7 , "+
        "IFNULL(i.IsStudentRelated7, 0) AS Phone_IsStudentRelated_7 , "+
        "IFNULL(i.IsGeneralInfo7, 0) AS Phone_IsGeneralInfo_7 , "+

        "IFNULL(i.PhoneType8, 0) AS Phone_Type_8 , "+
        "i.Phone8 AS Phone_Number_8 , "+
        "i.Description8 AS Phone_Description_8 , "+
        "IFNULL(i.IsSMS8, 0) AS Phone_IsSMS_8 , "+
        "IFNULL(i.IsEmergency8, 0) AS Phone_IsEmergency_8 , "+
        "IFNULL(i.IsStudentRelated8, 0) AS Phone_IsStudentRelated_8 , "+
        "IFNULL(i.IsGeneralInfo8, 0) AS Phone_IsGeneralInfo_8 "+

        "FROM " + tableName_Submission + " i " +
        "JOIN " + tableName + " c ON i.FamRefNum = c.FamRefNum " +
        "WHERE i.FamRefNum = " + FamRefNum +" "+
        "ORDER BY i.DateTime DESC LIMIT 1;");

        // With no pending submission, the live contact data is loaded instead. That table must
        // expose the same column names read below, including the aliased Phone_Number_N,
        // Phone_Type_N and flag columns, or the DataRow indexers throw. If it is empty as well,
        // Rows[0] throws.
        if (dt.Rows.Count == 0)
        {
            dt = TalveLia.Contact.LoadContactInfo(FamRefNum);

        }

        // ToString turns DBNull into an empty string, so a missing text column shows as an empty
        // box rather than failing.
        txt_title.Text = dt.Rows[0]["Title"].ToString();
        txt_last_name.Text = dt.Rows[0]["LastName"].ToString();
        txt_first_name.Text = dt.Rows[0]["FirstName"].ToString();
        txt_address.Text = dt.Rows[0]["Address"].ToString();
        txt_address2.Text = dt.Rows[0]["Address2"].ToString();
        txt_city.Text = dt.Rows[0]["City"].ToString();
        txt_zip.Text = dt.Rows[0]["Zip"].ToString();

        // An empty state selects the "-" item added in Page_Load. A code not present in the bound
        // list makes this assignment throw.
        ddl_states.SelectedValue = dt.Rows[0]["State"].ToString();

        txt_email1.Text = dt.Rows[0]["Email"].ToString();
        txt_email2.Text = dt.Rows[0]["Email2"].ToString();
        txt_email3.Text = dt.Rows[0]["Email3"].ToString();
        txt_email4.Text = dt.Rows[0]["Email4"].ToString();
        txt_email5.Text = dt.Rows[0]["Email5"].ToString();
        txt_email6.Text = dt.Rows[0]["Email6"].ToString();
        txt_email7.Text = dt.Rows[0]["Email7"].ToString();
        txt_email8.Text = dt.Rows[0]["Email8"].ToString();

        // The saved code has to match a TwilioLangCode loaded by LoadMessageCenterLangs for this
        // assignment to succeed.
        ddl_MSG_Lang.SelectedValue = dt.Rows[0]["MessageCenterLang"].ToString();
        
        // The language picker is shown only for clients flagged as multi-language. The selection
        // above is made either way, so the stored value is kept even when the picker is hidden.
        if (GoogleTranslation.IsMultiLanguageClient())
        {
            pnl_MSG_lang.Visible = true;
        }
        else
        {
            pnl_MSG_lang.Visible = false;
        }

        // All eight phone slots are filled the same way. The flags arrive as numbers, and
        // Convert.ToBoolean maps 0 to false and any other number to true. On a first load the type
        // selection waits until Page_Load binds the type list.
        txt_phone_1.Text = dt.Rows[0]["Phone_Number_1"].ToString();
        ddl_phone_type_1.SelectedValue = dt.Rows[0]["Phone_Type_1"].ToString();
        txt_phone_desc_1.Text = dt.Rows[0]["Phone_Description_1"].ToString();
        // The hidden id box always gets the fixed slot number, here 1, and not an id from the
        // database.
        txt_phone_id_1.Text = "1";
        cb_phone_IsSMS_1.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_1"]);
        cb_phone_IsEmergency_1.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_1"]);
        cb_phone_IsStudentRelated_1.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_1"]);
        cb_phone_IsGeneralInfo_1.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_1"]);

        txt_phone_2.Text = dt.Rows[0]["Phone_Number_2"].ToString();
        ddl_phone_type_2.SelectedValue = dt.Rows[0]["Phone_Type_2"].ToString();
        txt_phone_desc_2.Text = dt.Rows[0]["Phone_Description_2"].ToString();
        txt_phone_id_2.Text = "2";
        cb_phone_IsSMS_2.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_2"]);
        cb_phone_IsEmergency_2.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_2"]);
        cb_phone_IsStudentRelated_2.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_2"]);
        cb_phone_IsGeneralInfo_2.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_2"]);

        txt_phone_3.Text = dt.Rows[0]["Phone_Number_3"].ToString();
        ddl_phone_type_3.SelectedValue = dt.Rows[0]["Phone_Type_3"].ToString();
        txt_phone_desc_3.Text = dt.Rows[0]["Phone_Description_3"].ToString();
        txt_phone_id_3.Text = "3";
        cb_phone_IsSMS_3.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_3"]);
        cb_phone_IsEmergency_3.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_3"]);
        cb_phone_IsStudentRelated_3.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_3"]);
        cb_phone_IsGeneralInfo_3.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_3"]);

        txt_phone_4.Text = dt.Rows[0]["Phone_Number_4"].ToString();
        ddl_phone_type_4.SelectedValue = dt.Rows[0]["Phone_Type_4"].ToString();
        txt_phone_desc_4.Text = dt.Rows[0]["Phone_Description_4"].ToString();
        txt_phone_id_4.Text = "4";
        cb_phone_IsSMS_4.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_4"]);
        cb_phone_IsEmergency_4.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_4"]);
        cb_phone_IsStudentRelated_4.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_4"]);
        cb_phone_IsGeneralInfo_4.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_4"]);


        txt_phone_5.Text = dt.Rows[0]["Phone_Number_5"].ToString();
        ddl_phone_type_5.SelectedValue = dt.Rows[0]["Phone_Type_5"].ToString();
        txt_phone_desc_5.Text = dt.Rows[0]["Phone_Description_5"].ToString();
        txt_phone_id_5.Text = "5";
        cb_phone_IsSMS_5.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_5"]);
        cb_phone_IsEmergency_5.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_5"]);
        cb_phone_IsStudentRelated_5.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_5"]);
        cb_phone_IsGeneralInfo_5.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_5"]);

        txt_phone_6.Text = dt.Rows[0]["Phone_Number_6"].ToString();
        ddl_phone_type_6.SelectedValue = dt.Rows[0]["Phone_Type_6"].ToString();
        txt_phone_desc_6.Text = dt.Rows[0]["Phone_Description_6"].ToString();
        txt_phone_id_6.Text = "6";
        cb_phone_IsSMS_6.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_6"]);
        cb_phone_IsEmergency_6.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_6"]);
        cb_phone_IsStudentRelated_6.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_6"]);
        cb_phone_IsGeneralInfo_6.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_6"]);


        txt_phone_7.Text = dt.Rows[0]["Phone_Number_7"].ToString();
        ddl_phone_type_7.SelectedValue = dt.Rows[0]["Phone_Type_7"].ToString();
        txt_phone_desc_7.Text = dt.Rows[0]["Phone_Description_7"].ToString();
        txt_phone_id_7.Text = "7";
        cb_phone_IsSMS_7.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_7"]);
        cb_phone_IsEmergency_7.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_7"]);
        cb_phone_IsStudentRelated_7.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_7"]);
        cb_phone_IsGeneralInfo_7.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_7"]);

        txt_phone_8.Text = dt.Rows[0]["Phone_Number_8"].ToString();
        ddl_phone_type_8.SelectedValue = dt.Rows[0]["Phone_Type_8"].ToString();
        txt_phone_desc_8.Text = dt.Rows[0]["Phone_Description_8"].ToString();
        txt_phone_id_8.Text = "8";
        cb_phone_IsSMS_8.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_8"]);
        cb_phone_IsEmergency_8.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_8"]);
        cb_phone_IsStudentRelated_8.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_8"]);
        cb_phone_IsGeneralInfo_8.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_8"]);

        // The messaging settings decide which per-phone controls render. With messaging disabled,
        // every slot's panel and all four checkboxes are hidden. In SMS-only mode, the panel and
        // the SMS box show, but the emergency, student and general boxes stay hidden. In any other
        // combination nothing is changed here, so visibility stays as the markup and earlier
        // requests left it.
        PhoneSMSSettings PhoneSMSSettings = PhoneSMS.LoadSettings();

        if (Convert.ToBoolean(PhoneSMSSettings.IsEnabled) == false) //no phone sms
        {
            // Hiding a checkbox does not clear its Checked value, so btn_save_Click still reads
            // whatever value it holds.
            pnl_phoneSMS1.Visible = false;
            cb_phone_IsSMS_1.Visible = false;
            cb_phone_IsEmergency_1.Visible = false;
            cb_phone_IsStudentRelated_1.Visible = false;
            cb_phone_IsGeneralInfo_1.Visible = false;

            pnl_phoneSMS2.Visible = false;
            cb_phone_IsSMS_2.Visible = false;
            cb_phone_IsEmergency_2.Visible = false;
            cb_phone_IsStudentRelated_2.Visible = false;
            cb_phone_IsGeneralInfo_2.Visible = false;

            pnl_phoneSMS3.Visible = false;
            cb_phone_IsSMS_3.Visible = false;
            cb_phone_IsEmergency_3.Visible = false;
            cb_phone_IsStudentRelated_3.Visible = false;
            cb_phone_IsGeneralInfo_3.Visible = false;

            pnl_phoneSMS4.Visible = false;
            cb_phone_IsSMS_4.Visible = false;
            cb_phone_IsEmergency_4.Visible = false;
            cb_phone_IsStudentRelated_4.Visible = false;
            cb_phone_IsGeneralInfo_4.Visible = false;

            pnl_phoneSMS5.Visible = false;
            cb_phone_IsSMS_5.Visible = false;
            cb_phone_IsEmergency_5.Visible = false;
            cb_phone_IsStudentRelated_5.Visible = false;
            cb_phone_IsGeneralInfo_5.Visible = false;

            pnl_phoneSMS6.Visible = false;
            cb_phone_IsSMS_6.Visible = false;
            cb_phone_IsEmergency_6.Visible = false;
            cb_phone_IsStudentRelated_6.Visible = false;
            cb_phone_IsGeneralInfo_6.Visible = false;

            pnl_phoneSMS7.Visible = false;
            cb_phone_IsSMS_7.Visible = false;
            cb_phone_IsEmergency_7.Visible = false;
            cb_phone_IsStudentRelated_7.Visible = false;
            cb_phone_IsGeneralInfo_7.Visible = false;

            pnl_phoneSMS8.Visible = false;
            cb_phone_IsSMS_8.Visible = false;
            cb_phone_IsEmergency_8.Visible = false;
            cb_phone_IsStudentRelated_8.Visible = false;
            cb_phone_IsGeneralInfo_8.Visible = false;
        }
        else if (Convert.ToBoolean(PhoneSMSSettings.IsSMSOnly) == true) //sms without Voice Message
        {
            // SMS-only: the SMS box stays usable in every slot while the three voice-message
            // category boxes are hidden.
            pnl_phoneSMS1.Visible = true;
            cb_phone_IsSMS_1.Visible = true;
            cb_phone_IsEmergency_1.Visible = false;
            cb_phone_IsStudentRelated_1.Visible = false;
            cb_phone_IsGeneralInfo_1.Visible = false;

            pnl_phoneSMS2.Visible = true;
            cb_phone_IsSMS_2.Visible = true;
            cb_phone_IsEmergency_2.Visible = false;
            cb_phone_IsStudentRelated_2.Visible = false;
            cb_phone_IsGeneralInfo_2.Visible = false;

            pnl_phoneSMS3.Visible = true;
            cb_phone_IsSMS_3.Visible = true;
            cb_phone_IsEmergency_3.Visible = false;
            cb_phone_IsStudentRelated_3.Visible = false;
            cb_phone_IsGeneralInfo_3.Visible = false;

            pnl_phoneSMS4.Visible = true;
            cb_phone_IsSMS_4.Visible = true;
            cb_phone_IsEmergency_4.Visible = false;
            cb_phone_IsStudentRelated_4.Visible = false;
            cb_phone_IsGeneralInfo_4.Visible = false;

            pnl_phoneSMS5.Visible = true;
            cb_phone_IsSMS_5.Visible = true;
            cb_phone_IsEmergency_5.Visible = false;
            cb_phone_IsStudentRelated_5.Visible = false;
            cb_phone_IsGeneralInfo_5.Visible = false;

            pnl_phoneSMS6.Visible = true;
            cb_phone_IsSMS_6.Visible = true;
            cb_phone_IsEmergency_6.Visible = false;
            cb_phone_IsStudentRelated_6.Visible = false;
            cb_phone_IsGeneralInfo_6.Visible = false;

            pnl_phoneSMS7.Visible = true;
            cb_phone_IsSMS_7.Visible = true;
            cb_phone_IsEmergency_7.Visible = false;
            cb_phone_IsStudentRelated_7.Visible = false;
            cb_phone_IsGeneralInfo_7.Visible = false;

            pnl_phoneSMS8.Visible = true;
            cb_phone_IsSMS_8.Visible = true;
            cb_phone_IsEmergency_8.Visible = false;
            cb_phone_IsStudentRelated_8.Visible = false;
            cb_phone_IsGeneralInfo_8.Visible = false;
        }

        // Asks the update panel to re-render. This matters on partial postbacks from the save
        // button or the list, where only the panel's content is sent back to the browser.
        update_panel_contact.Update();
        // Runs last so the pending notice reflects a submission that btn_save_Click may have
        // written moments earlier.
        CheckForPendingChanges(FamRefNum);
    }

    /// <summary>
    /// Binds the message-language list from a static table, sorted by language name. Each item's
    /// value is the language code that LoadContactInfo selects and
    /// ddl_MSG_Lang_SelectedIndexChanged writes back.
    /// </summary>
    protected void LoadMessageCenterLangs()
    {
        string tableName = "static_message_center_languages";

        DataTable languages = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TwilioLangCode , LanguageName FROM " + tableName + " ORDER BY `LanguageName`;");
        ddl_MSG_Lang.DataValueField = "TwilioLangCode";
        ddl_MSG_Lang.DataTextField = "LanguageName";
        ddl_MSG_Lang.DataSource = languages;
        ddl_MSG_Lang.DataBind();
    }

    /// <summary>
    /// Re-reads the same family's data from the database. The list's selection is not passed in or
    /// read.
    /// </summary>
    protected void lbox_contacts_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadContactInfo();
    }

    /// <summary>
    /// Builds one SQL statement against the submission table from the form and runs it. Each text
    /// field becomes the bare word NULL when empty, or the cleaned text in single quotes. Checkbox
    /// flags become 0 or 1. If the family already has a submission, its newest row is overwritten;
    /// otherwise a new row is inserted with Version 1 and the comment. The live contact table is
    /// not touched. Afterwards a localized alert is queued and the form is reloaded.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // Only the INSERT branch writes this value. An UPDATE leaves the stored version as it is.
        int Version = 1;

        // The same pattern is used for every text field. For example, an empty box becomes NULL
        // without quotes, and "Dr" becomes 'Dr' when the cleaner leaves it unchanged. The quotes
        // are added after cleaning, so they are never passed through StringCleaner.
        string Title = txt_title.Text;
        if (Title != "")
        {
            Title = Common_thread_safe.StringCleaner(Title); Title = "'" + Title + "'";
        }
        else
        {
            Title = "NULL";
        }

        string FirstName = txt_first_name.Text;
        if (FirstName != "")
        {
            FirstName = Common_thread_safe.StringCleaner(FirstName); FirstName = "'" + FirstName + "'";
        }
        else
        {
            FirstName = "NULL";
        }

        string LastName = txt_last_name.Text;
        if (LastName != "")
        {
            LastName = Common_thread_safe.StringCleaner(LastName); LastName = "'" + LastName + "'";
        }
        else
        {
            LastName = "NULL";
        }

        string Address = txt_address.Text;
        if (Address != "")
        {
            Address = Common_thread_safe.StringCleaner(Address); Address = "'" + Address + "'";
        }
        else
        {
            Address = "NULL";
        }

        string Address2 = txt_address2.Text;
        if (Address2 != "")
        {
            Address2 = Common_thread_safe.StringCleaner(Address2); Address2 = "'" + Address2 + "'";
        }
        else
        {
            Address2 = "NULL";
        }

        string City = txt_city.Text;
        if (City != "")
        {
            City = Common_thread_safe.StringCleaner(City); City = "'" + City + "'";
        }
        else
        {
            City = "NULL";

        }

        // The state comes from the list, where the "-" item has an empty value, so choosing "-"
        // stores NULL.
        string State = ddl_states.SelectedValue;
        if (State != "")
        {
            State = "'" + Common_thread_safe.StringCleaner(State) + "'";
        }
        else
        {
            State = "NULL";
        }

        string Zip = txt_zip.Text;
        if (Zip != "")
        {
            Zip = "'" + Common_thread_safe.StringCleaner(Zip) + "'";
        }
        else
        {
            Zip = "NULL";
        }

        string Email1 = txt_email1.Text;
        if (Email1 != "")
        {
            Email1 = Common_thread_safe.StringCleaner(Email1); Email1 = "'" + Email1 + "'";
        }
        else
        {
            Email1 = "NULL";
        }

        string Email2 = txt_email2.Text;
        if (Email2 != "")
        {
            Email2 = Common_thread_safe.StringCleaner(Email2); Email2 = "'" + Email2 + "'";
        }
        else
        {
            Email2 = "NULL";
        }

        string Email3 = txt_email3.Text;
        if (Email3 != "")
        {
            Email3 = Common_thread_safe.StringCleaner(Email3); Email3 = "'" + Email3 + "'";
        }
        else
        {
            Email3 = "NULL";
        }

        string Email4 = txt_email4.Text;
        if (Email4 != "")
        {
            Email4 = Common_thread_safe.StringCleaner(Email4); Email4 = "'" + Email4 + "'";
        }
        else
        {
            Email4 = "NULL";
        }

        string Email5 = txt_email5.Text;
        if (Email5 != "")
        {
            Email5 = Common_thread_safe.StringCleaner(Email5); Email5 = "'" + Email5 + "'";
        }
        else
        {
            Email5 = "NULL";
        }

        string Email6 = txt_email6.Text;
        if (Email6 != "")
        {
            Email6 = Common_thread_safe.StringCleaner(Email6); Email6 = "'" + Email6 + "'";
        }
        else
        {
            Email6 = "NULL";
        }

        string Email7 = txt_email7.Text;
        if (Email7 != "")
        {
            Email7 = Common_thread_safe.StringCleaner(Email7); Email7 = "'" + Email7 + "'";
        }
        else
        {
            Email7 = "NULL";
        }

        string Email8 = txt_email8.Text;
        if (Email8 != "")
        {
            Email8 = Common_thread_safe.StringCleaner(Email8); Email8 = "'" + Email8 + "'";
        }
        else
        {
            Email8 = "NULL";
        }


        // Each phone slot uses the NULL-or-quoted pattern for its number and its description.
        // PhoneTypeValue converts the list value into an unquoted integer or NULL.
        string Phone1 = txt_phone_1.Text;
        if (Phone1 != "")
        {
            Phone1 = "'" + Common_thread_safe.StringCleaner(Phone1) + "'";
        }
        else
        {
            Phone1 = "NULL";
        }
        string PhoneType1 = PhoneTypeValue(ddl_phone_type_1.SelectedValue);
        string Description1 = txt_phone_desc_1.Text;
        if (Description1 != "")
        {
            Description1 = "'" + Common_thread_safe.StringCleaner(Description1) + "'";
        }
        else
        {
            Description1 = "NULL";
        }
        // Convert.ToInt16 on a bool gives 1 for true and 0 for false; the result is widened to
        // Int32 here.
        Int32 IsSMS1 = Convert.ToInt16(cb_phone_IsSMS_1.Checked);
        Int32 IsEmergency1 = Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
        Int32 IsStudentRelated1 = Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
        Int32 IsGeneralInfo1 = Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);

        string Phone2 = txt_phone_2.Text;
        if (Phone2 != "")
        {
            Phone2 = "'" + Common_thread_safe.StringCleaner(Phone2) + "'";
        }
        else
        {
            Phone2 = "NULL";
        }
        string PhoneType2 = PhoneTypeValue(ddl_phone_type_2.SelectedValue);
        string Description2 = txt_phone_desc_2.Text;
        if (Description2 != "")
        {
            Description2 = "'" + Common_thread_safe.StringCleaner(Description2) + "'";
        }
        else
        {
            Description2 = "NULL";
        }
        Int32 IsSMS2 = Convert.ToInt16(cb_phone_IsSMS_2.Checked);
        Int32 IsEmergency2 = Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
        Int32 IsStudentRelated2 = Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
        Int32 IsGeneralInfo2 = Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);

        string Phone3 = txt_phone_3.Text;
        if (Phone3 != "")
        {
            Phone3 = "'" + Common_thread_safe.StringCleaner(Phone3) + "'";
        }
        else
        {
            Phone3 = "NULL";
        }
        string PhoneType3 = PhoneTypeValue(ddl_phone_type_3.SelectedValue);
        string Description3 = txt_phone_desc_3.Text;
        if (Description3 != "")
        {
            Description3 = "'" + Common_thread_safe.StringCleaner(Description3) + "'";
        }
        else
        {
            Description3 = "NULL";
        }
        Int32 IsSMS3 = Convert.ToInt16(cb_phone_IsSMS_3.Checked);
        Int32 IsEmergency3 = Convert.ToInt16(cb_phone_IsEmergency_3.Checked);
        Int32 IsStudentRelated3 = Convert.ToInt16(cb_phone_IsStudentRelated_3.Checked);
        Int32 IsGeneralInfo3 = Convert.ToInt16(cb_phone_IsGeneralInfo_3.Checked);


        string Phone4 = txt_phone_4.Text;
        if (Phone4 != "")
        {
            Phone4 = "'" + Common_thread_safe.StringCleaner(Phone4) + "'";
        }
        else
        {
            Phone4 = "NULL";
        }
        string PhoneType4 = PhoneTypeValue(ddl_phone_type_4.SelectedValue);
        string Description4 = txt_phone_desc_4.Text;
        if (Description4 != "")
        {
            Description4 = "'" + Common_thread_safe.StringCleaner(Description4) + "'";
        }
        else
        {
            Description4 = "NULL";
        }
        Int32 IsSMS4 = Convert.ToInt16(cb_phone_IsSMS_4.Checked);
        Int32 IsEmergency4 = Convert.ToInt16(cb_phone_IsEmergency_4.Checked);
        Int32 IsStudentRelated4 = Convert.ToInt16(cb_phone_IsStudentRelated_4.Checked);
        Int32 IsGeneralInfo4 = Convert.ToInt16(cb_phone_IsGeneralInfo_4.Checked);

        string Phone5 = txt_phone_5.Text;
        if (Phone5 != "")
        {
            Phone5 = "'" + Common_thread_safe.StringCleaner(Phone5) + "'";
        }
        else
        {
            Phone5 = "NULL";
        }
        string PhoneType5 = PhoneTypeValue(ddl_phone_type_5.SelectedValue);
        string Description5 = txt_phone_desc_5.Text;
        if (Description5 != "")
        {
            Description5 = "'" + Common_thread_safe.StringCleaner(Description5) + "'";
        }
        else
        {
            Description5 = "NULL";
        }
        Int32 IsSMS5 = Convert.ToInt16(cb_phone_IsSMS_5.Checked);
        Int32 IsEmergency5 = Convert.ToInt16(cb_phone_IsEmergency_5.Checked);
        Int32 IsStudentRelated5 = Convert.ToInt16(cb_phone_IsStudentRelated_5.Checked);
        Int32 IsGeneralInfo5 = Convert.ToInt16(cb_phone_IsGeneralInfo_5.Checked);

        string Phone6 = txt_phone_6.Text;
        if (Phone6 != "")
        {
            Phone6 = "'" + Common_thread_safe.StringCleaner(Phone6) + "'";
        }
        else
        {
            Phone6 = "NULL";
        }
        string PhoneType6 = PhoneTypeValue(ddl_phone_type_6.SelectedValue);
        string Description6 = txt_phone_desc_6.Text;
        if (Description6 != "")
        {
            Description6 = "'" + Common_thread_safe.StringCleaner(Description6) + "'";
        }
        else
        {
            Description6 = "NULL";
        }
        Int32 IsSMS6 = Convert.ToInt16(cb_phone_IsSMS_6.Checked);
        Int32 IsEmergency6 = Convert.ToInt16(cb_phone_IsEmergency_6.Checked);
        Int32 IsStudentRelated6 = Convert.ToInt16(cb_phone_IsStudentRelated_6.Checked);
        Int32 IsGeneralInfo6 = Convert.ToInt16(cb_phone_IsGeneralInfo_6.Checked);

        string Phone7 = txt_phone_7.Text;
        if (Phone7 != "")
        {
            Phone7 = "'" + Common_thread_safe.StringCleaner(Phone7) + "'";
        }
        else
        {
            Phone7 = "NULL";
        }
        string PhoneType7 = PhoneTypeValue(ddl_phone_type_7.SelectedValue);
        string Description7 = txt_phone_desc_7.Text;
        if (Description7 != "")
        {
            Description7 = "'" + Common_thread_safe.StringCleaner(Description7) + "'";
        }
        else
        {
            Description7 = "NULL";
        }
        Int32 IsSMS7 = Convert.ToInt16(cb_phone_IsSMS_7.Checked);
        Int32 IsEmergency7 = Convert.ToInt16(cb_phone_IsEmergency_7.Checked);
        Int32 IsStudentRelated7 = Convert.ToInt16(cb_phone_IsStudentRelated_7.Checked);
        Int32 IsGeneralInfo7 = Convert.ToInt16(cb_phone_IsGeneralInfo_7.Checked);

        string Phone8 = txt_phone_8.Text;
        if (Phone8 != "")
        {
            Phone8 = "'" + Common_thread_safe.StringCleaner(Phone8) + "'";
        }
        else
        {
            Phone8 = "NULL";
        }
        string PhoneType8 = PhoneTypeValue(ddl_phone_type_8.SelectedValue);
        string Description8 = txt_phone_desc_8.Text;
        if (Description8 != "")
        {
            Description8 = "'" + Common_thread_safe.StringCleaner(Description8) + "'";
        }
        else
        {
            Description8 = "NULL";
        }
        Int32 IsSMS8 = Convert.ToInt16(cb_phone_IsSMS_8.Checked);
        Int32 IsEmergency8 = Convert.ToInt16(cb_phone_IsEmergency_8.Checked);
        Int32 IsStudentRelated8 = Convert.ToInt16(cb_phone_IsStudentRelated_8.Checked);
        Int32 IsGeneralInfo8 = Convert.ToInt16(cb_phone_IsGeneralInfo_8.Checked);

        // The table that holds submissions until the office reviews them. The same name is used in
        // LoadContactInfo and CheckForPendingChanges.
        string tableName_x = "IncomingContactSubmissions";

        // Starts at 1 but is replaced by the real id whenever an existing submission is found.
        // Only the UPDATE statement uses it.
        Int32 AutoSequenceID2 = 1;
        // sqlcmd, sqlcmd2 and sqlcmd3 collect three comma-terminated lists of eight values each,
        // in slot order: phone numbers, phone types and descriptions. They are spliced into the
        // INSERT's VALUES right after Email8, matching the Phone1…8, PhoneType1…8, Description1…8
        // column order. Each list ends with a comma, so the next list or the flag values follow
        // directly. sqlcmd is later reused to hold the final statement.
        string sqlcmd = "";
        string sqlcmd2 = "";
        string sqlcmd3 = "";

        // A slot counts as filled whenever its box was non-empty, because only an empty box
        // produces the bare word NULL. A filled slot adds its number, type and description. An
        // empty slot adds NULLs and has all four of its flags forced to 0, so no messaging choice
        // is stored for a phone that was not entered.
        if (Phone1 != "NULL" || (Phone1 != "" && Phone1.Length > 7))
        {
            sqlcmd = sqlcmd + Phone1 + ",";
            sqlcmd2 = sqlcmd2 + PhoneType1 + ",";
            sqlcmd3 = sqlcmd3 + Description1 + ",";
        }
        else
        {
            sqlcmd = sqlcmd + "NULL" + ",";
            sqlcmd2 = sqlcmd2 + "NULL" + ",";
            sqlcmd3 = sqlcmd3 + "NULL" + ",";
            IsSMS1 = 0;
            IsEmergency1 = 0;
            IsStudentRelated1 = 0;
            IsGeneralInfo1 = 0;
        }

        if (Phone2 != "NULL" || (Phone2 != "" && Phone2.Length > 7))
        {
            sqlcmd = sqlcmd + Phone2 + ",";
            sqlcmd2 = sqlcmd2 + PhoneType2 + ",";
            sqlcmd3 = sqlcmd3 + Description2 + ",";
        }
        else
        {
            sqlcmd = sqlcmd + "NULL" + ",";
            sqlcmd2 = sqlcmd2 + "NULL" + ",";
            sqlcmd3 = sqlcmd3 + "NULL" + ",";
            IsSMS2 = 0;
            IsEmergency2 = 0;
            IsStudentRelated2 = 0;
            IsGeneralInfo2 = 0;
        }

        if (Phone3 != "NULL" || (Phone3 != "" && Phone3.Length > 7))
        {
            sqlcmd = sqlcmd + Phone3 + ",";
            sqlcmd2 = sqlcmd2 + PhoneType3 + ",";
            sqlcmd3 = sqlcmd3 + Description3 + ",";
        }
        else
        {
            sqlcmd = sqlcmd + "NULL" + ",";
            sqlcmd2 = sqlcmd2 + "NULL" + ",";
            sqlcmd3 = sqlcmd3 + "NULL" + ",";
            IsSMS3 = 0;
            IsEmergency3 = 0;
            IsStudentRelated3 = 0;
            IsGeneralInfo3 = 0;
        }

        if (Phone4 != "NULL" || (Phone4 != "" && Phone4.Length > 7))
        {
            sqlcmd = sqlcmd + Phone4 + ",";
            sqlcmd2 = sqlcmd2 + PhoneType4 + ",";
            sqlcmd3 = sqlcmd3 + Description4 + ",";
        }
        else
        {
            sqlcmd = sqlcmd + "NULL" + ",";
            sqlcmd2 = sqlcmd2 + "NULL" + ",";
            sqlcmd3 = sqlcmd3 + "NULL" + ",";
            IsSMS4 = 0;
            IsEmergency4 = 0;
            IsStudentRelated4 = 0;
            IsGeneralInfo4 = 0;
        }

        if (Phone5 != "NULL" || (Phone5 != "" && Phone5.Length > 7))
        {
            sqlcmd = sqlcmd + Phone5 + ",";
            sqlcmd2 = sqlcmd2 + PhoneType5 + ",";
            sqlcmd3 = sqlcmd3 + Description5 + ",";
        }
        else
        {
            // For slots 5 to 8, an empty phone adds 0 as its type, whereas slots 1 to 4 add NULL.
            // For example, with only phone 1 filled and type 3 chosen, sqlcmd2 becomes
            // "3,NULL,NULL,NULL,0,0,0,0,".
            sqlcmd = sqlcmd + "NULL" + ",";
            sqlcmd2 = sqlcmd2 + "0" + ",";
            sqlcmd3 = sqlcmd3 + "NULL" + ",";
            IsSMS5 = 0;
            IsEmergency5 = 0;
            IsStudentRelated5 = 0;
            IsGeneralInfo5 = 0;
        }

        if (Phone6 != "NULL" || (Phone6 != "" && Phone6.Length > 7))
        {
            sqlcmd = sqlcmd + Phone6 + ",";
            sqlcmd2 = sqlcmd2 + PhoneType6 + ",";
            sqlcmd3 = sqlcmd3 + Description6 + ",";
        }
        else
        {
            sqlcmd = sqlcmd + "NULL" + ",";
            sqlcmd2 = sqlcmd2 + "0" + ",";
            sqlcmd3 = sqlcmd3 + "NULL" + ",";
            IsSMS6 = 0;
            IsEmergency6 = 0;
            IsStudentRelated6 = 0;
            IsGeneralInfo6 = 0;
        }

        if (Phone7 != "NULL" || (Phone7 != "" && Phone7.Length > 7))
        {
            sqlcmd = sqlcmd + Phone7 + ",";
            sqlcmd2 = sqlcmd2 + PhoneType7 + ",";
            sqlcmd3 = sqlcmd3 + Description7 + ",";
        }
        else
        {
            sqlcmd = sqlcmd + "NULL" + ",";
            sqlcmd2 = sqlcmd2 + "0" + ",";
            sqlcmd3 = sqlcmd3 + "NULL" + ",";
            IsSMS7 = 0;
            IsEmergency7 = 0;
            IsStudentRelated7 = 0;
            IsGeneralInfo7 = 0;
        }

        if (Phone8 != "NULL" || (Phone8 != "" && Phone8.Length > 7))
        {
            sqlcmd = sqlcmd + Phone8 + ",";
            sqlcmd2 = sqlcmd2 + PhoneType8 + ",";
            sqlcmd3 = sqlcmd3 + Description8 + ",";
        }
        else
        {
            sqlcmd = sqlcmd + "NULL" + ",";
            sqlcmd2 = sqlcmd2 + "0" + ",";
            sqlcmd3 = sqlcmd3 + "NULL" + ",";
            IsSMS8 = 0;
            IsEmergency8 = 0;
            IsStudentRelated8 = 0;
            IsGeneralInfo8 = 0;
        }

        // The comment is cleaned only when non-empty, and then forced to a non-null string. This
        // is because the INSERT always wraps it in quotes. The UPDATE branch does not write the
        // comment.
        string txt_comment_Val = txt_comment.Text;
        if (txt_comment_Val != "")
        {
            txt_comment_Val = Common_thread_safe.StringCleaner(txt_comment_Val);
        }
        if (txt_comment_Val == null)
        {
            txt_comment_Val = "";
        }

        // Finds the family's newest submission. If one exists, its AutoSequenceID makes the save
        // overwrite that row, so after the first save a family keeps editing its newest row
        // instead of adding new ones.
        DataTable dt_AS = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT AutoSequenceID " +
            "FROM " + tableName_x + " " +
            "WHERE FamRefNum = " + FamRefNum + " " +
            "ORDER BY DateTime DESC LIMIT 1;");
        if (dt_AS.Rows.Count > 0)
        {
            // Every column here is set from the per-field variables, not from the three lists
            // above. An empty slot therefore gets its PhoneTypeValue result here rather than NULL
            // or 0. FamRefNum, Version and Comment are left as stored. DateTime moves to NOW(),
            // which also changes the time shown in the pending notice.
            AutoSequenceID2 = Convert.ToInt32(dt_AS.Rows[0]["AutoSequenceID"]);
            sqlcmd = "UPDATE " + tableName_x + " SET DateTime = NOW() " +
                ", Title = " + Title +
                ", FirstName = " + FirstName +
                ", LastName = " + LastName +
                ", Address = " + Address +
                ", Address2 = " + Address2 +
                ", City = " + City +
                ", State = " + State +
                ", Zip = " + Zip +


                ", Email = " + Email1 +
                ", Email2 = " + Email2 +
                ", Email3 = " + Email3 +
                ", Email4 = " + Email4 +
                ", Email5 = " + Email5 +
                ", Email6 = " + Email6 +
                ", Email7 = " + Email7 +
                ", Email8 = " + Email8 +
          
                ", Phone1 = " + Phone1 +
                ", Phone2 = " + Phone2 +
                ", Phone3 = " + Phone3 +
                ", Phone4 = " + Phone4 +
                ", Phone5 = " + Phone5 +
                ", Phone6 = " + Phone6 +
                ", Phone7 = " + Phone7 +
                ", Phone8 = " + Phone8 +

                ", PhoneType1 = " + PhoneType1 +
                ", PhoneType2 = " + PhoneType2 +
                ", PhoneType3 = " + PhoneType3 +
                ", PhoneType4 = " + PhoneType4 +
                ", PhoneType5 = " + PhoneType5 +
                ", PhoneType6 = " + PhoneType6 +
                ", PhoneType7 = " + PhoneType7 +
                ", PhoneType8 = " + PhoneType8 +

                ", Description1 = " + Description1 +
                ", Description2 = " + Description2 +

                ", Description3 = " + Description3 +
                ", Description4 = " + Description4 +
                ", Description5 = " + Description5 +
                ", Description6 = " + Description6 +
                ", Description7 = " + Description7 +
                ", Description8 = " + Description8 +

                ", IsSMS1 = " + IsSMS1.ToString() +
                ", IsSMS2 = " + IsSMS2.ToString() +

                ", IsSMS3 = " + IsSMS3.ToString() +
                ", IsSMS4 = " + IsSMS4.ToString() +
                ", IsSMS5 = " + IsSMS5.ToString() +
                ", IsSMS6 = " + IsSMS6.ToString() +
                ", IsSMS7 = " + IsSMS7.ToString() +
                ", IsSMS8 = " + IsSMS8.ToString() +

                ", IsEmergency1 = " + IsEmergency1.ToString() +
                ", IsEmergency2 = " + IsEmergency2.ToString() +

                ", IsEmergency3 = " + IsEmergency3.ToString() +
                ", IsEmergency4 = " + IsEmergency4.ToString() +
                ", IsEmergency5 = " + IsEmergency5.ToString() +
                ", IsEmergency6 = " + IsEmergency6.ToString() +
                ", IsEmergency7 = " + IsEmergency7.ToString() +
                ", IsEmergency8 = " + IsEmergency8.ToString() +

                ", IsStudentRelated1 = " + IsStudentRelated1.ToString() +
                ", IsStudentRelated2 = " + IsStudentRelated2.ToString() +

                ", IsStudentRelated3 = " + IsStudentRelated3.ToString() +
                ", IsStudentRelated4 = " + IsStudentRelated4.ToString() +
                ", IsStudentRelated5 = " + IsStudentRelated5.ToString() +
                ", IsStudentRelated6 = " + IsStudentRelated6.ToString() +
                ", IsStudentRelated7 = " + IsStudentRelated7.ToString() +
                ", IsStudentRelated8 = " + IsStudentRelated8.ToString() +

                ", IsGeneralInfo1 = " + IsGeneralInfo1.ToString() +
                ", IsGeneralInfo2 = " + IsGeneralInfo2.ToString() +

                ", IsGeneralInfo3 = " + IsGeneralInfo3.ToString() +
                ", IsGeneralInfo4 = " + IsGeneralInfo4.ToString() +
                ", IsGeneralInfo5 = " + IsGeneralInfo5.ToString() +
                ", IsGeneralInfo6 = " + IsGeneralInfo6.ToString() +
                ", IsGeneralInfo7 = " + IsGeneralInfo7.ToString() +
                ", IsGeneralInfo8 = " + IsGeneralInfo8.ToString() +

                " WHERE AutoSequenceID = " + AutoSequenceID2.ToString() + ";";
        }
        else
        {
            // First submission for this family. The column list and the VALUES must match one for
            // one: the fixed fields and emails, the three spliced lists, then 32 flags grouped by
            // kind and ordered by slot, then the comment. IncomingStudentSubmissionID is always
            // written as NULL here.
            sqlcmd = "INSERT INTO " + tableName_x + " (DateTime , FamRefNum , Version , Title , FirstName, LastName , Address, Address2, City, State, Zip " +
                ", Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8 " +
                ", Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8 " +
                ", PhoneType1, PhoneType2, PhoneType3, PhoneType4, PhoneType5, PhoneType6, PhoneType7, PhoneType8 " +
                ", Description1, Description2, Description3, Description4, Description5, Description6, Description7, Description8 " +

                ", IsSMS1, IsSMS2, IsSMS3, IsSMS4, IsSMS5, IsSMS6, IsSMS7, IsSMS8 " +
                ", IsEmergency1, IsEmergency2, IsEmergency3, IsEmergency4, IsEmergency5, IsEmergency6, IsEmergency7, IsEmergency8 " +
                ", IsStudentRelated1, IsStudentRelated2, IsStudentRelated3, IsStudentRelated4, IsStudentRelated5, IsStudentRelated6, IsStudentRelated7, IsStudentRelated8 " +
                ", IsGeneralInfo1, IsGeneralInfo2, IsGeneralInfo3, IsGeneralInfo4, IsGeneralInfo5, IsGeneralInfo6, IsGeneralInfo7, IsGeneralInfo8 " +
                ", Comment " +
                ", IncomingStudentSubmissionID " +
                ")  " +
                "VALUES (NOW(), " + FamRefNum + ", " + Version + ", " + Title + ", " + FirstName + ", " + LastName + ", " + Address + ", " + Address2 + ", " + City + ", " + State + ", " + Zip
                + ", " + Email1 + ", " + Email2 + ", " + Email3 + ", " + Email4 + ", " + Email5 + ", " + Email6 + ", " + Email7 + ", " + Email8 + ", " + sqlcmd + sqlcmd2 + sqlcmd3
                + " " + IsSMS1 + ", " + IsSMS2 + ", " + IsSMS3 + ", " + IsSMS4 + ", " + IsSMS5 + ", " + IsSMS6 + ", " + IsSMS7 + ", " + IsSMS8 + ", "
                + IsEmergency1 + ", " + IsEmergency2 + ", " + IsEmergency3 + ", " + IsEmergency4 + ", " + IsEmergency5 + ", " + IsEmergency6 + ", " + IsEmergency7 + ", " + IsEmergency8 + ", "
                + IsStudentRelated1 + ", " + IsStudentRelated2 + ", " + IsStudentRelated3 + ", " + IsStudentRelated4 + ", " + IsStudentRelated5 + ", " + IsStudentRelated6 + ", " + IsStudentRelated7 + ", " + IsStudentRelated8 + ", "
                + IsGeneralInfo1 + ", " + IsGeneralInfo2 + ", " + IsGeneralInfo3 + ", " + IsGeneralInfo4 + ", " + IsGeneralInfo5 + ", " + IsGeneralInfo6 + ", " + IsGeneralInfo7 + ", " + IsGeneralInfo8

                + ",'" + txt_comment_Val + "', NULL " +
                ");";
        }

        // Both branches leave the complete statement in sqlcmd, and it runs as a single statement.
        TelmeLio.DataAccess.RunNonQueryTransaction(sqlcmd);

        // The confirmation is a complete script block with its own script tags, which is why the
        // last argument to RegisterClientScriptBlock is false. English is the default text; only
        // "es" switches it to Spanish.
        string notid = "<script language='javascript'>alert(\"Your changes have been submitted to the school office for review.  Upon approval your contact information will be updated.  If you do not see your changes applied in the near future please contact the school office.\");</script>";
        if (parent_language != "en")
        {
            if (parent_language == "es")
            {
                notid = "<script language='javascript'>alert(\"Los cambios han sido presentados a la oficina para su revisión.  Después de la aprobación se actualizará su información de contacto.  Si no ve los cambios aplicados en un futuro próximo por favor, póngase en contacto con la oficina de la escuela.\");</script>";
            }
        }

        // Registered under the "UpdatedScript" key, so the alert is emitted once per response.
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UpdatedScript", notid, false);
        // The reload shows the values just saved, which are now the newest submission. Through
        // CheckForPendingChanges it also turns on the pending notice.
        LoadContactInfo();
    }


    /// <summary>
    /// Converts a phone-type list value into an unquoted SQL integer, using the invariant culture
    /// for both parsing and output. NumberStyles.Integer allows surrounding spaces and a leading
    /// sign, so " 07" becomes "7" and "-1" stays "-1". An empty, non-numeric or out-of-range value
    /// becomes the bare word NULL.
    /// </summary>
    private static string PhoneTypeValue(string value)
    {
        int phoneType;
        if (int.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out phoneType))
        {
            return phoneType.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "NULL";
    }

    /// <summary>
    /// Replaces the English labels and checkbox texts with Spanish ones when the language is "es";
    /// any other code leaves the markup's text. It is called only on the first load. That is enough
    /// because label and checkbox text set in code after view-state tracking starts is kept across
    /// postbacks.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (parent_language == "es")
        {
            lbl_RT_Disclaimer.Text = "¡IMPORTANTE!";
            // The disclaimer is set through InnerHtml because it contains markup; its break tags
            // render as line breaks.
            div_Disclaimer.InnerHtml = "<br />Marcando cualquiera de estas casillas, usted acepta que escuela de su estudiante puede enviarle cualquiera de los siguientes:<br /><br />1) voz contestador de llamada a su celular<br />2) short Message Service (SMS) también conocido como \"mensajes de texto\" o \"mensajes\" de texto a su teléfono celular<br /><br />Usted también acuerda que su estudiante escuela y/o zenretix Inc. no pagará por cualquier costo que usted incurrir asociado con el envío o recepción de mensajes a o desde escuela de su estudiante.<br />Escuela de su estudiante y zenretix Inc. no será responsable por cualquier directo,<br /> indirecto, incidental, indirecto, especial, punitivo o ejemplar en conexión con, o en cualquier manera relacionados con,<br/> el envío o recepción de mensajes de voz de la escuela de su estudiante incluyendo las normas ni las leyes de confidencialidad de datos.";

            lbl_admin_info1.Text = "Por favor, realizar cambios en su información de contacto si es necesario. Si la información es correcta, por favor enviar por lo que la oficina sabe que haya verificado la información.";
            lbl_admin_info2.Text = "Por favor llame a la oficina de la escuela para cambiar cualquier información de contacto que no es correcto.";

            // Generic Spanish text. CheckForPendingChanges replaces it with a version that
            // includes the submission time whenever a submission exists.
            lbl_changes_pending.Text = "* Los cambios han sido presentados para su revisión.&nbsp;";

            lbl_title.Text = "Título:";
            lbl_first_name.Text = "Primer nombre:";
            lbl_last_name.Text = "Apellido:";
            lbl_address.Text = "Dirección:";
            lbl_Address2.Text = "Dirección 2:";
            lbl_city.Text = "Ciudad:";
            lbl_state.Text = "Estado:";
            lbl_zip.Text = "Código postal:";
            lbl_Email1.Text = "Correo electrónico 1:";
            lbl_Email2.Text = "Correo electrónico 2:";
            lbl_Email3.Text = "Correo electrónico 3:";
            lbl_Email4.Text = "Correo electrónico 4:";
            lbl_Email5.Text = "Correo electrónico 5:";
            lbl_Email6.Text = "Correo electrónico 6:";
            lbl_Email7.Text = "Correo electrónico 7:";
            lbl_Email8.Text = "Correo electrónico 8:";
            lbl_messaging_info.Text = "* Importante información de mensajería.";

            lbl_phone_1.Text = "Teléfono 1:";
            lbl_phone_desc_1.Text = "Descripción:";
            lbl_phone_type_1.Text = "Tipo:";
            lbl_MSPhone_1.Text = "Servicio de mensajería de teléfono #1";
            cb_phone_IsSMS_1.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_1.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_1.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_1.Text = "Información general sobre la escuela";

            lbl_phone_2.Text = "Teléfono 2:";
            lbl_phone_desc_2.Text = "Descripción:";
            lbl_phone_type_2.Text = "Tipo:";
            lbl_MSPhone_2.Text = "Servicio de mensajería de teléfono #2";
            cb_phone_IsSMS_2.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_2.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_2.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_2.Text = "Información general sobre la escuela";

            lbl_phone_3.Text = "Teléfono 3:";
            lbl_phone_desc_3.Text = "Descripción:";
            lbl_phone_type_3.Text = "Tipo:";
            lbl_MSPhone_3.Text = "Servicio de mensajería de teléfono #3";
            cb_phone_IsSMS_3.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_3.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_3.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_3.Text = "Información general sobre la escuela";


            lbl_phone_4.Text = "Teléfono 4:";
            lbl_phone_desc_4.Text = "Descripción:";
            lbl_phone_type_4.Text = "Tipo:";
            lbl_MSPhone_4.Text = "Servicio de mensajería de teléfono #4";
            cb_phone_IsSMS_4.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_4.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_4.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_4.Text = "Información general sobre la escuela";

            lbl_phone_5.Text = "Teléfono 5:";
            lbl_phone_desc_5.Text = "Descripción:";
            lbl_phone_type_5.Text = "Tipo:";
            lbl_MSPhone_5.Text = "Servicio de mensajería de teléfono #5";
            cb_phone_IsSMS_5.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_5.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_5.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_5.Text = "Información general sobre la escuela";


            lbl_phone_6.Text = "Teléfono 6:";
            lbl_phone_desc_6.Text = "Descripción:";
            lbl_phone_type_6.Text = "Tipo:";
            lbl_MSPhone_6.Text = "Servicio de mensajería de teléfono #6";
            cb_phone_IsSMS_6.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_6.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_6.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_6.Text = "Información general sobre la escuela";

            lbl_phone_7.Text = "Teléfono 7:";
            lbl_phone_desc_7.Text = "Descripción:";
            lbl_phone_type_7.Text = "Tipo:";
            lbl_MSPhone_7.Text = "Servicio de mensajería de teléfono #7";
            cb_phone_IsSMS_7.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_7.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_7.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_7.Text = "Información general sobre la escuela";

            lbl_phone_8.Text = "Teléfono 8:";
            lbl_phone_desc_8.Text = "Descripción:";
            lbl_phone_type_8.Text = "Tipo:";
            lbl_MSPhone_8.Text = "Servicio de mensajería de teléfono #8";
            cb_phone_IsSMS_8.Text = "SMS (mensaje de texto)";
            cb_phone_IsEmergency_8.Text = "Emergencia/Relacionado con el Clima";
            cb_phone_IsStudentRelated_8.Text = "Relacionado con el estudiante";
            cb_phone_IsGeneralInfo_8.Text = "Información general sobre la escuela";

            lbl_comment.Text = "Comentario opcional para el personal de oficina: comentarios están limitados a 255 caracteres";
            lbl_Disclosure.Text = "* Mensajería mensaje estándar de servicio y tarifas de datos pueden aplicar.";

        }
    }

    /// <summary>
    /// Shared handler for the eight SMS checkboxes; it does anything only when a box becomes
    /// checked. It shows the progress indicator, formats that slot's phone number and asks PhoneSMS
    /// for a gateway address. A result that passes the email-address check is stored in the slot's
    /// hidden field. Otherwise the box is unchecked again and an alert window opens with the text
    /// returned through sms_gateway. Unchecking a box leaves the hidden field unchanged.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        // The sender is the checkbox that raised the event; its ID identifies the phone slot.
        CheckBox cb_phone = (CheckBox)sender;

        if (cb_phone.Checked == true)
        {
            PhoneSMS.LoadSettings();

            // Registered as a startup script, so ShowProgress runs when this postback's response
            // loads in the browser.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "ShowProgress", "<script language='javascript'>ShowProgress();</script>", false);

            // Filled by GetPhoneSMSGateway through its ref parameter. It is used only as the alert
            // text when the returned address fails validation.
            string sms_gateway = "";
            // Each case reads its own phone box and writes its own hidden field; the cases differ
            // only in the slot number. A sender with any other ID matches no case, so only the
            // progress script is sent.
            switch (cb_phone.ID.ToString())
            {
                case "cb_phone_IsSMS_1":
                    string result1 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_1.Text), ref sms_gateway);
                    // The returned string is accepted only if it looks like an email address;
                    // anything else is treated as a failed lookup.
                    if (Common_thread_safe.IsValidEmailAddress(result1) == true)
                    {
                        hdn_phone_SMSGateway_1.Value = result1;
                    }
                    else
                    {
                        // Setting Checked in code does not raise CheckedChanged again during this
                        // request. Only posted form data does that.
                        cb_phone.Checked = false;
                        // The function removes itself from Sys.Application's load event after its
                        // first call. The alert therefore opens once for this response and not
                        // again on later partial postbacks.
                        string script1 = "function f(){OpenAlertWindow('" + sms_gateway + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script1, true);
                    }
                    break;
                case "cb_phone_IsSMS_2":
                    string result2 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_2.Text), ref sms_gateway);
                    if (Common_thread_safe.IsValidEmailAddress(result2) == true)
                    {
                        hdn_phone_SMSGateway_2.Value = result2;
                    }
                    else
                    {
                        cb_phone.Checked = false;
                        string script2 = "function f(){OpenAlertWindow('" + sms_gateway + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script2, true);
                    }
                    break;
                case "cb_phone_IsSMS_3":
                    string result3 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_3.Text), ref sms_gateway);
                    if (Common_thread_safe.IsValidEmailAddress(result3) == true)
                    {
                        hdn_phone_SMSGateway_3.Value = result3;
                    }
                    else
                    {
                        cb_phone.Checked = false;
                        string script3 = "function f(){OpenAlertWindow('" + sms_gateway + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script3, true);
                    }
                    break;
                case "cb_phone_IsSMS_4":
                    string result4 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_4.Text), ref sms_gateway);
                    if (Common_thread_safe.IsValidEmailAddress(result4) == true)
                    {
                        hdn_phone_SMSGateway_4.Value = result4;
                    }
                    else
                    {
                        cb_phone.Checked = false;
                        string script4 = "function f(){OpenAlertWindow('" + sms_gateway + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script4, true);
                    }
                    break;
                case "cb_phone_IsSMS_5":
                    string result5 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_5.Text), ref sms_gateway);
                    if (Common_thread_safe.IsValidEmailAddress(result5) == true)
                    {
                        hdn_phone_SMSGateway_5.Value = result5;
                    }
                    else
                    {
                        cb_phone.Checked = false;
                        string script5 = "function f(){OpenAlertWindow('" + sms_gateway + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script5, true);
                    }
                    break;
                case "cb_phone_IsSMS_6":
                    string result6 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_6.Text), ref sms_gateway);
                    if (Common_thread_safe.IsValidEmailAddress(result6) == true)
                    {
                        hdn_phone_SMSGateway_6.Value = result6;
                    }
                    else
                    {
                        cb_phone.Checked = false;
                        string script6 = "function f(){OpenAlertWindow('" + sms_gateway + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script6, true);
                    }
                    break;
                case "cb_phone_IsSMS_7":
                    string result7 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_7.Text), ref sms_gateway);
                    if (Common_thread_safe.IsValidEmailAddress(result7) == true)
                    {
                        hdn_phone_SMSGateway_7.Value = result7;
                    }
                    else
                    {
                        cb_phone.Checked = false;
                        string script7 = "function f(){OpenAlertWindow('" + sms_gateway + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script7, true);
                    }
                    break;
                case "cb_phone_IsSMS_8":
                    string result8 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_8.Text), ref sms_gateway);
                    if (Common_thread_safe.IsValidEmailAddress(result8) == true)
                    {
                        hdn_phone_SMSGateway_8.Value = result8;
                    }
                    else
                    {
                        cb_phone.Checked = false;
                        string script8 = "function f(){OpenAlertWindow('" + sms_gateway + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script8, true);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Saves the message-center language straight to the live contact table whenever the list
    /// changes, without going through the review submission. The same statement sets UpdateDate to
    /// NOW(). FamRefNum comes from Page_Load, which runs before this handler.
    /// </summary>
    protected void ddl_MSG_Lang_SelectedIndexChanged(object sender, EventArgs e)
    {
        string tableName = "Contacts";
        // Trimmed first, so a value made only of spaces counts as empty.
        string MessageCenterLangVal = ddl_MSG_Lang.SelectedValue.ToString().Trim();
        if (MessageCenterLangVal != "")
        {
            MessageCenterLangVal = "'" + Common_thread_safe.StringCleaner(MessageCenterLangVal) + "'";
        }
        else
        {
            // An empty selection is stored as 'en-US', already quoted for the SQL text.
            MessageCenterLangVal = "'en-US'";
        }


        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + " SET MessageCenterLang = " + MessageCenterLangVal + " , UpdateDate = NOW() WHERE FamRefNum = " + FamRefNum + ";");
    }


    #endregion

}
