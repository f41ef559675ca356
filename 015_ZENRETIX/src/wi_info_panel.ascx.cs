/*
 * Code-behind for a user control that shows and edits a student's contacts, adds special education
 * and program history records, and keeps bus information edits. Picking a contact in ddl_contact
 * runs CheckForExistingContactTypes, then LoadContact, then LoadOldAddresses. LoadContact reads
 * the cached dt_ContactTable and the Contacts table to fill labels, checkboxes, quick links in the
 * master page's right placeholder, and the contact type dropdown. That type dropdown is filled by
 * LoadContactTypes, and LoadContact picks some of its entries by position. The special education
 * button builds a new SpecialEdHistory row from the student's latest row for the session year,
 * inserts it, and reloads the list.
 */
using ZENRETIX;
using GalmeNia;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.Adapters;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using TextBox = System.Web.UI.WebControls.TextBox;
using TreeView = System.Web.UI.WebControls.TreeView;
using DropDownList = System.Web.UI.WebControls.DropDownList;
using Panel = System.Web.UI.WebControls.Panel;
using Button = System.Web.UI.WebControls.Button;
using RadioButton = System.Web.UI.WebControls.RadioButton;
using CheckBox = System.Web.UI.WebControls.CheckBox;
using DataTable = System.Data.DataTable;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Shows the contact picked in ddl_contact, or sets up a new contact. The first character of
    /// the dropdown value is the record type. Zero means no existing contact. Any other value loads
    /// that family's row and then sets which checkboxes and placeholders are enabled for that type.
    /// Every path ends by selecting the matching entry in ddl_contact_type and refreshing
    /// update_panel_contact.
    /// </summary>
    protected void LoadContact()
    {
        string contact_dll_value = ddl_contact.SelectedValue;

        // The value is split by position. For a value whose first character is 3, the type is 3,
        // and everything from index 2 onward is the family number. The character at index 1 is
        // never read. A non-digit first character makes Convert.ToInt32 throw a FormatException.
        string contact_record_type_str = contact_dll_value.Substring(0, 1);
        int contact_record_type = Convert.ToInt32(contact_record_type_str);

        // These defaults hold only for the new-contact branch. fam_ref_num stays "0" unless a
        // matching row is found below.
        string fam_ref_num = "0";
        string fam_num = "0";
        string over_ride_table_name = "Contacts";

        if (contact_record_type > 0)
        {
            fam_num = contact_dll_value.Substring(2);

            // The family number goes into the filter unquoted, so it is matched as a number. Rows
            // without a FamRefNum are left out, so a row found here always carries a reference.
            string dt_filter_string = "FamilyNumber = " + fam_num + " AND FamRefNum IS NOT NULL";

            DataRow[] dr_contact_detail_rows = dt_ContactTable.Select(dt_filter_string);

            // When several rows share the family number, only the first returned by Select is
            // shown.
            if (dr_contact_detail_rows.Length > 0)

            {
                lbl_contact_name.Text = System.Web.HttpUtility.HtmlEncode(dr_contact_detail_rows[0]["ContactName"].ToString());
                fam_ref_num = dr_contact_detail_rows[0]["FamRefNum"].ToString();

                // The address comes from the Contacts table by FamRefNum, not from the cached
                // dt_ContactTable. The reference is escaped before it is placed inside quotes.
                DataTable dt_address_info = DataAccess.RunSqlQuerywithDataTable("SELECT Address, Address2, City, State, Zip FROM " + over_ride_table_name + " WHERE FamRefNum = '" + MySqlHelper.EscapeString(fam_ref_num) + "';");

                lbl_contact_famrefnum.Text = fam_ref_num;
                lbl_contact_family_number.Text = dr_contact_detail_rows[0]["FamilyNumber"].ToString();
                txt_contact_description.Text = dr_contact_detail_rows[0]["Description"].ToString();
                lbl_contact_address1.Text = System.Web.HttpUtility.HtmlEncode(dt_address_info.Rows[0]["Address"].ToString());
                lbl_contact_address2.Text = System.Web.HttpUtility.HtmlEncode(dt_address_info.Rows[0]["Address2"].ToString());
                // City, state and zip are joined into one label. For example, City "Madison",
                // State "WI" and Zip "53703" give "Madison, WI 53703" before HTML encoding.
                lbl_contact_CSZ.Text = System.Web.HttpUtility.HtmlEncode(dt_address_info.Rows[0]["City"].ToString() + ", " + dt_address_info.Rows[0]["State"] + " " + dt_address_info.Rows[0]["Zip"]);

                // An empty email leaves the label as plain text. Otherwise the address is
                // attribute-encoded inside the mailto href and HTML-encoded as the visible link
                // text.
                if (dr_contact_detail_rows[0]["Email"].ToString() == "")
                {
                    lbl_contact_email.Text = "Email:  " + System.Web.HttpUtility.HtmlEncode(dr_contact_detail_rows[0]["Email"].ToString());
                }
                else
                {
                    lbl_contact_email.Text = "Email:  <a href=\"mailto:" + System.Web.HttpUtility.HtmlAttributeEncode(dr_contact_detail_rows[0]["Email"].ToString()) + "\">" + System.Web.HttpUtility.HtmlEncode(dr_contact_detail_rows[0]["Email"].ToString()) + "</a>";
                }

                lbl_contact_userName.Text = "Username:  " + System.Web.HttpUtility.HtmlEncode(dr_contact_detail_rows[0]["UserName"].ToString());

                string encrypted_password = dr_contact_detail_rows[0]["ParentPassword"].ToString();
                string decrypted_password = "";

                // Decryption runs only for a stored value. An empty column shows "Password:  "
                // with nothing after it.
                if (encrypted_password != "")
                {
                    decrypted_password = AESEncryption.DecryptPassword(encrypted_password, Convert.ToInt16(AESEncryption.AppAESIDs.Parent));
                }

                lbl_contact_password.Text = "Password:  " + System.Web.HttpUtility.HtmlEncode(decrypted_password);

                // For read-only password rights, the decrypted text is overwritten with a mask
                // before the label renders.
                if (passwords_Privs == (int)Common.UserPriv.READ_ONLY)
                {
                    lbl_contact_password.Text = "Password:  xxxx";
                }

                // The phone repeater is bound only when the reference text is non-empty. Otherwise
                // it keeps whatever it was last bound to.
                if (fam_ref_num != "")
                {
                    rpt_contact_phones.DataSource = TalveLia.Contact.LoadContactPhones(fam_ref_num);
                    rpt_contact_phones.DataBind();
                }

                // Convert.ToBoolean on a string accepts only "True" or "False", in any case. Any
                // other text in these columns throws a FormatException.
                cb_in_reports.Checked = Convert.ToBoolean(dr_contact_detail_rows[0]["IsIncludeInReports"].ToString());
                cb_in_mailings.Checked = Convert.ToBoolean(dr_contact_detail_rows[0]["IsIncludeInMailings"].ToString());
                cb_lives_with.Checked = Convert.ToBoolean(dr_contact_detail_rows[0]["IsLivesWith"].ToString());
                cb_legal_guardian.Checked = Convert.ToBoolean(dr_contact_detail_rows[0]["IsLegalGuardian"].ToString());
                cb_lunch_access.Checked = Convert.ToBoolean(dr_contact_detail_rows[0]["HasLunchAccess"].ToString());
                cb_fees_access.Checked = Convert.ToBoolean(dr_contact_detail_rows[0]["HasFeesAccess"].ToString());

                // These three controls live in the master page's right content placeholder, not in
                // this control. They are cast with "as" and used without a null check, so each
                // must exist there.
                HyperLink hpl_EditContacts = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("hpl_EditContacts") as HyperLink;
                LinkButton lb_emailContact = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("lb_emailContact") as LinkButton;
                UpdatePanel up = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("up_QuickLinks") as UpdatePanel;

                // Loads the edit panel for this contact's reference before its enabled state is
                // set from the user's rights just below.
                LoadEditContact(dr_contact_detail_rows[0]["FamRefNum"].ToString());

                hpl_EditContacts.Enabled = true;

                // Without rights to the student contact area, the edit panel stays on view but is
                // disabled, and the save button is hidden.
                if (CurrentUserSettings.GetCurrentUserPriv((int)AccessRights.AREA_STUDENT_CONTACT) == false)
                {
                    pnl_EditContact.Enabled = false;
                    btn_Save_Contact.Visible = false;
                }
                else
                {
                    pnl_EditContact.Enabled = true;
                    btn_Save_Contact.Visible = true;
                }

                hpl_EditContacts.Text = "Edit Contact";

                // Only rows of record type 1 get a working email quick link to the message center
                // with their FamRefNum. Every other type gets a disabled link pointing at
                // FamRefNum 0.
                if (dr_contact_detail_rows[0]["RecordType"].ToString() == "1")
                {
                    lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + fam_ref_num;
                    lb_emailContact.ToolTip = "Email " + dr_contact_detail_rows[0]["ContactName"].ToString();
                    lb_emailContact.Enabled = true;
                    lb_emailContact.CssClass = "linkbutton";
                }
                else
                {
                    lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
                    lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
                    lb_emailContact.Enabled = false;
                    lb_emailContact.CssClass = "data";
                }

                ddl_contact_type.Enabled = true;
                btn_contact_clear.Enabled = true;
                // Passing the reference and type lets the sibling display reflect this contact.
                // Update on the two panels makes them render again on the partial postback.
                SetSiblingDisplay(fam_ref_num, contact_record_type_str);
                up.Update();
                up_EditContact.Update();

            }

            else
            {
                // A non-zero type with no matching row falls back to placeholder labels and the
                // add-new state, as for type 0. It does not change the checkbox values.
                lbl_contact_name.Text = "Contact Name";
                lbl_contact_name.ToolTip = "";
                lbl_contact_famrefnum.Text = "0";
                txt_contact_description.Text = "";
                lbl_contact_address1.Text = "Contact Address";
                lbl_contact_address2.Text = "Contact Address2";
                lbl_contact_CSZ.Text = "Contact City, State, Zip";
                lbl_contact_email.Text = "Contact Email";
                lbl_contact_userName.Text = "Contact UserName";
                lbl_contact_password.Text = "Contact Password";

                rpt_contact_phones.DataSource = "";
                rpt_contact_phones.DataBind();

                // This disable does not last: the type dropdown is enabled again right after both
                // branches.
                ddl_contact_type.Enabled = false;

                HyperLink hpl_EditContacts = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("hpl_EditContacts") as HyperLink;
                LinkButton lb_emailContact = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("lb_emailContact") as LinkButton;
                UpdatePanel up = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("up_QuickLinks") as UpdatePanel;

                if (CurrentUserSettings.GetCurrentUserPriv((int)AccessRights.AREA_STUDENT_CONTACT) == false)
                {
                    hpl_EditContacts.Enabled = false;
                }
                else
                {
                    hpl_EditContacts.Enabled = true;
                }

                btn_Save_Contact.Enabled = true;
                hpl_EditContacts.Text = "Add New Contact";

                btn_contact_clear.Enabled = false;

                lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
                lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
                lb_emailContact.Enabled = false;
                lb_emailContact.CssClass = "data";

                LoadNewContact();
                SetSiblingDisplay("", "");
                up.Update();
                up_EditContact.Update();

            }

            // Runs after both the found and not-found branches. So for any non-zero type, the type
            // dropdown and description end up editable.
            ddl_contact_type.Enabled = true;
            txt_contact_description.Enabled = true;

            // Primary contacts (type 1) can change every checkbox and see both primary
            // placeholders.
            if (contact_record_type == 1)
            {
                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lives_with.Enabled = true;
                cb_legal_guardian.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;

                ph_primary_only.Visible = true;
                ph_primary_and_secondary_only.Visible = true;

                // Counts the primary (1), lunch (7) and fee (8) rows cached for this student.
                // These counts decide the warning placeholders below.
                string dt_filter_string_primary_contact = "RecordType = 1";

                DataRow[] dr_contact_detail_rows_primary = dt_ContactTable.Select(dt_filter_string_primary_contact);

                string dt_filter_string_lunch_contact = "RecordType = 7";

                DataRow[] dr_contact_detail_rows_lunch = dt_ContactTable.Select(dt_filter_string_lunch_contact);

                string dt_filter_string_fee_contact = "RecordType = 8";

                DataRow[] dr_contact_detail_rows_fee = dt_ContactTable.Select(dt_filter_string_fee_contact);

                // The warnings apply only when there is more than one primary. A warning shows
                // when lunch or fee contacts exist but the selected primary is not one of them.
                // For example, two primaries plus one type 7 row that is not this contact shows
                // the lunch warning.
                if (dr_contact_detail_rows_primary.Length > 1)
                {
                    if (PrimaryContactIsLunchContact(fam_ref_num) || dr_contact_detail_rows_lunch.Length == 0)
                    {
                        ph_primary_no_lunch.Visible = false;
                    }
                    else
                    {
                        ph_primary_no_lunch.Visible = true;
                    }

                    if (PrimaryContactIsFeeContact(fam_ref_num) || dr_contact_detail_rows_fee.Length == 0)
                    {
                        ph_primary_no_fee.Visible = false;
                    }
                    else
                    {
                        ph_primary_no_fee.Visible = true;
                    }
                }

                else
                {
                    ph_primary_no_lunch.Visible = false;
                    ph_primary_no_fee.Visible = false;
                }

            }

            else if (contact_record_type == 2)
            {
                // For type 2, only lives-with and legal guardian stay editable, and both
                // expressions are true here. The four other boxes are disabled and cleared.
                // Lives-with and guardian keep the values loaded above.
                cb_in_mailings.Enabled = false;
                cb_in_reports.Enabled = false;
                cb_lives_with.Enabled = (contact_record_type == 2);
                cb_legal_guardian.Enabled = (contact_record_type == 2);
                cb_lunch_access.Enabled = false;
                cb_fees_access.Enabled = false;

                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;

            }

            else
            {
                // Types other than 1 and 2 reach here, so both comparisons with 2 are false. Every
                // checkbox is disabled and cleared, and all four placeholders end up hidden.
                cb_in_mailings.Enabled = false;
                cb_in_reports.Enabled = false;
                cb_lives_with.Enabled = (contact_record_type == 2);
                cb_legal_guardian.Enabled = (contact_record_type == 2);
                cb_lunch_access.Enabled = false;
                cb_fees_access.Enabled = false;

                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lives_with.Checked = false;
                cb_legal_guardian.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;

                ph_primary_only.Visible = false;
                ph_primary_and_secondary_only.Visible = (contact_record_type == 2);

                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;

            }

        }
        else
        {
            // Type 0 means a new contact. The labels return to their placeholder text, and clear
            // is disabled while change and copy are enabled.
            lbl_contact_name.Text = "Contact Name";
            lbl_contact_name.ToolTip = "";
            lbl_contact_famrefnum.Text = "0";
            txt_contact_description.Text = "";
            lbl_contact_address1.Text = "Contact Address";
            lbl_contact_address2.Text = "Contact Address2";
            lbl_contact_CSZ.Text = "Contact City, State, Zip";
            lbl_contact_email.Text = "Contact Email";
            lbl_contact_userName.Text = "Contact UserName";
            lbl_contact_password.Text = "Contact Password";

            rpt_contact_phones.DataSource = "";
            rpt_contact_phones.DataBind();

            btn_contact_clear.Enabled = false;
            btn_contact_change.Enabled = true;
            btn_contact_copy.Enabled = true;

            // The student's existing primary decides the default type for the new contact. With a
            // primary already present, the new contact defaults to "6" with every checkbox cleared
            // and locked. With none, it defaults to "1" as a primary.
            string dt_filter_string = "RecordType = 1";

            DataRow[] dr_contact_detail_rows = dt_ContactTable.Select(dt_filter_string);
            if (dr_contact_detail_rows.Length > 0)

            {
                contact_record_type_str = "6";

                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lives_with.Checked = false;
                cb_legal_guardian.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;

                // Renames the selected entry in the contact picker using the type list's item at
                // index 5. The text shown therefore depends on the order LoadContactTypes bound.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;

                cb_in_mailings.Enabled = false;
                cb_in_reports.Enabled = false;
                cb_lives_with.Enabled = false;
                cb_legal_guardian.Enabled = false;
                cb_lunch_access.Enabled = false;
                cb_fees_access.Enabled = false;

                ph_primary_only.Visible = false;
                ph_primary_and_secondary_only.Visible = false;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }

            else
            {
                // With no primary yet, the new contact is set up as primary: mailings, reports,
                // lives-with and guardian start checked, and lunch and fee start unchecked.
                contact_record_type_str = "1";

                cb_in_mailings.Checked = true;
                cb_in_reports.Checked = true;
                cb_lives_with.Checked = true;
                cb_legal_guardian.Checked = true;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;

                // Uses the first entry of the type list as the picker text for this new primary.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;

                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lives_with.Enabled = true;
                cb_legal_guardian.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;

                ph_primary_only.Visible = true;
                ph_primary_and_secondary_only.Visible = true;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }

            HyperLink hpl_EditContacts = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("hpl_EditContacts") as HyperLink;
            LinkButton lb_emailContact = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("lb_emailContact") as LinkButton;
            UpdatePanel up = this.Page.Master.FindControl("ContentPlaceHolder_right").FindControl("up_QuickLinks") as UpdatePanel;

            // Adding a contact needs rights to the student contact area. The save button is
            // enabled in either case.
            if (CurrentUserSettings.GetCurrentUserPriv((int)AccessRights.AREA_STUDENT_CONTACT) == false)
            {
                hpl_EditContacts.Enabled = false;
            }
            
            else
            {
                hpl_EditContacts.Enabled = true;
            }

            btn_Save_Contact.Enabled = true;

            hpl_EditContacts.Text = "Add New Contact";
            lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
            lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
            lb_emailContact.Enabled = false;
            lb_emailContact.CssClass = "data";

            // The new-contact form is loaded and sibling display is cleared before both panels are
            // refreshed.
            LoadNewContact();
            SetSiblingDisplay("", "");
            up.Update();
            up_EditContact.Update();

        }

        // Captured before any insert, so it is the index of the last type option. For example, ten
        // options give 9, and Fee is inserted just ahead of the last entry.
        int count = ddl_contact_type.Items.Count - 1;

        //restore lunch index to dropdown
        if (contact_record_type_str == "7" && ddl_contact_type.Items.FindByValue("7") == null)
        {
            // Lunch is put back at index 6 only when the type to select is 7 and the option is
            // missing. The SelectedValue assignment below needs the value to be in the list, or
            // ASP.NET throws an ArgumentOutOfRangeException.
            ddl_contact_type.Items.Insert(6, new ListItem("Lunch", "7"));
        }

        //restore fee index to dropdown
        if (Lic_Specs.Lic_Fees() && contact_record_type_str == "8" && ddl_contact_type.Items.FindByValue("8") == null)
        {
            // Fee is restored only under a fee licence, which matches LoadContactTypes dropping
            // value 8 when fees are not licensed.
            ddl_contact_type.Items.Insert(count, new ListItem("Fee", "8"));
        }

        // Selects the type worked out above. This is either the first character of the picker
        // value or the "6"/"1" default chosen for a new contact.
        ddl_contact_type.SelectedValue = contact_record_type_str;

        update_panel_contact.Update();
    }

    /// <summary>
    /// Fills ddl_contact_type from the type table, with each row's Text as the label and Value as
    /// the key. LoadContact later reads items by index 0 and 5 and inserts at index 6, so the row
    /// order here matters.
    /// </summary>
    protected void LoadContactTypes()
    {
        ddl_contact_type.DataTextField = "Text";
        ddl_contact_type.DataValueField = "Value";

        DataTable dt_contact_types = NorleTro.Student.LoadContactTypes();

        ddl_contact_type.DataSource = dt_contact_types;
        ddl_contact_type.DataBind();

        // Without a fee licence, the options with values 8 and 9 are removed after binding.
        if (Lic_Specs.Lic_Fees() == false)
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("9"));
        }
    }

    /// <summary>
    /// Adds a default program history record for the current student, passing the "WI" code, then
    /// redraws the program history list so the new row appears.
    /// </summary>
    protected void btn_add_program_history_Click(object sender, EventArgs e)
    {

        PelvoDex.ProgramHistory.AddDefaultStudentProgramHistoryRecord(pStuRefNum, "WI");

        DisplayProgramHistory();

    }

    protected void btn_add_special_ed_history_Click(object sender, EventArgs e)
    {
        AddStudentSpecialEducationHistoryData();
    }

    /// <summary>
    /// Builds and inserts one SpecialEdHistory row for the current student and session year. Values
    /// come from the latest existing row for that year. If there is none and the year is 2016, they
    /// come from the student's own special education fields; otherwise defaults are used. Each
    /// value is then turned into a SQL literal: quoted, bare, null or Now(). After the insert, the
    /// history list is reloaded.
    /// </summary>
    protected void AddStudentSpecialEducationHistoryData()
    {

        string specialEdHistoryTableName = "SpecialEdHistory";
        string specialEdPrimaryDisabilitiesTableName = "static_primarydisCodes_WI";

        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        // The year comes from the session's "schoolSpecsYear". Convert.ToInt16 gives 0 when that
        // session entry is missing.
        short yearAsOfFall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string recordType = "";

        //yearAsOfFall ex: 2015
        string fromYear = "";
        // Builds a four-digit year span from the last two digits of this year and the next. For
        // example, 2015 gives "15" and "16", so fromYear is "1516". 2099 gives "9900".
        fromYear = String.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);

        // This connection is passed to the thread-safe helpers that read the year's integrations
        // table and look up the school id.
        MySqlConnection connNewWDVendorId = new MySqlConnection(DataAccess.ConnectionString());
        string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", fromYear);

        // Reads the vendor row for the maintenance vendor type from that year's integrations
        // table. When the row is absent, special education is treated as not enabled.
        DataTable dt_WDGActiveVendor = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsSpecialEdEnabled FROM " + integrationsTableName + " WHERE VendorID=" + ((int)Common_thread_safe.WisconsinDataGatewayVendorTypes.Maintenance).ToString() + ";", connNewWDVendorId);

        bool WDGIsSpecialEdEnabled = false;
        if (dt_WDGActiveVendor.Rows.Count > 0)
        {
            WDGIsSpecialEdEnabled = Convert.ToBoolean(dt_WDGActiveVendor.Rows[0]["IsSpecialEdEnabled"]);
        }

        // The vendor flag chooses which of two record type codes the new row gets.
        if (WDGIsSpecialEdEnabled)
        {
            recordType = "SSEPA";
        }
        else
        {
            recordType = "SEORA";

        }

        // The "null" strings are SQL literals, not C# nulls. The statement later writes them as
        // NULL. Disabilities default to "N" and statuses to 1.
        string specialEdStatus = "1";
        string specialEdBeginDate = "null",
            lastEvaluationDate = "null",
            iepStatus = "1",
            iepBeginDate = "null",
            iepEndDate = "null",
            primaryDisability = "N",
            secondaryDisability1 = "N",
            secondaryDisability2 = "N",
            secondaryDisability3 = "N",
            secondaryDisability4 = "N",
            secondaryDisability5 = "N",
            setting = "null",
            reasonExited = "0",
            parentallyPlacedPrivate = "0",
            fapeResponsibleSchool = "null",
            buildingNumber = "",
            responsibilityBeginDate = "null";

        // Reads the student's building number. It is the fallback for the FAPE responsible school
        // when no other value is found.
        string sqlstudents = "SELECT s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName " +
            " FROM " + studentsTableName + " s " +
            " WHERE s.StuRefNum=" + pStuRefNum + ";";

        DataTable dt_hpt = DataAccess.RunSqlQuerywithDataTable(sqlstudents);

        if (dt_hpt.Rows.Count > 0)
        {
            buildingNumber = dt_hpt.Rows[0]["BuildingNumber"].ToString();
        }

        // Loads every history row for this student and year, with dates formatted as
        // month/day/year. Rows are ordered by the year-first sort column, and the last row is
        // taken as the most recent.
        string sql = "SELECT h.AutoSequenceID , " +
            " h.RecordType , " +
            " h.SpecialEdStatus , " +
            " DATE_FORMAT(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate , " +
            " DATE_FORMAT(h.SpecialEdBeginDate, '%Y/%c/%e') AS SpecialEdBeginDateSort , " +
            " DATE_FORMAT(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate , " +
            " DATE_FORMAT(h.LastEvaluationDate, '%c/%e/%Y') AS LastEvaluationDate , " +
            " DATE_FORMAT(h.ResponsibilityBeginDate, '%c/%e/%Y') AS ResponsibilityBeginDate , " +
            " h.IepStatus , " +
            " DATE_FORMAT(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate , " +
            " DATE_FORMAT(h.IepEndDate, '%c/%e/%Y') AS IepEndDate , " +
            " DATE_FORMAT(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , " +
            " h.ReasonExited , " +
            " h.ParentallyPlacedPrivate , " +
            " h.PrimaryDisability , " +
            " h.SecondaryDisability1 , " +
            " h.SecondaryDisability2 , " +
            " h.SecondaryDisability3 , " +
            " h.SecondaryDisability4 , " +
            " h.SecondaryDisability5 , " +
            " h.Setting , " +
            " h.FapeResponsibleSchool , " +
            " s.BuildingNumber " +
            " FROM " + specialEdHistoryTableName + " h " +
            " LEFT JOIN " + studentsTableName + " s " +
            " ON s.StuRefNum = h.StuRefNum" +
            " WHERE h.StuRefNum = " + pStuRefNum + " " +
            " AND h.YearAsOfFall=" + yearAsOfFall.ToString() +
            " ORDER BY SpecialEdBeginDateSort;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
        // No history rows yet for this year, so the defaults above stand unless the 2016
        // conversion below applies.
        if (dt.Rows.Count == 0)
        {
            //FIRST RECORD

            //2016 - Special Education Tab Conversion to Special Ed Tab
            if (yearAsOfFall == 2016)
            {
                // For 2016 only, seeds the first row from the student table. Each stored
                // disability code number is mapped to its CodeID in the WI disability table,
                // counting only codes whose start and end years, where set, include this year.
                sql = "SELECT	s.StudentID , s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.IsSpecialEducation , s.IepValue , DATE_FORMAT(s.IepDate, '%c/%e/%Y') AS IepBeginDate , DATE_FORMAT(s.IepEndDate, '%c/%e/%Y') AS IepEndDate , DATE_FORMAT(s.SpecialEducationDate, '%c/%e/%Y') AS SpecialEdBeginDate , DATE_FORMAT(s.SpecialEdExitDate, '%c/%e/%Y') AS SpecialEdEndDate , s.EarlyInterveningServicesDate , s.SpecialEdFapeResponsibleSchool , " +
                "pd.CodeID AS PrimaryDisability , " +
                "sd1.CodeID AS SecondaryDisability1 , " +
                "sd2.CodeID AS SecondaryDisability2 , " +
                "sd3.CodeID AS SecondaryDisability3 , " +
                "sd4.CodeID AS SecondaryDisability4 , " +
                "sd5.CodeID AS SecondaryDisability5 , " +
                " s.EducationEnvironment , s.IsParentPlacedPrivateCheck , s.BuildingNumber " +
                "FROM " + studentsTableName +" s " +
                "LEFT JOIN " + specialEdPrimaryDisabilitiesTableName + " pd " +
                "ON pd.CodeNumber = s.PrimaryDisability " +
                "AND (pd.StartYearAsOfFall IS NULL OR pd.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
                "AND (pd.EndYearAsOfFall IS NULL OR pd.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
                "LEFT JOIN static_primarydisCodes_WI sd1 " +
                "ON sd1.CodeNumber = s.SD_MultipleDisability1 " +
                "AND (sd1.StartYearAsOfFall IS NULL OR sd1.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
                "AND (sd1.EndYearAsOfFall IS NULL OR sd1.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
                "LEFT JOIN static_primarydisCodes_WI sd2 " +
                "ON sd2.CodeNumber = s.SD_MultipleDisability2 " +
                "AND (sd2.StartYearAsOfFall IS NULL OR sd2.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
                "AND (sd2.EndYearAsOfFall IS NULL OR sd2.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
                "LEFT JOIN static_primarydisCodes_WI sd3 " +
                "ON sd3.CodeNumber = s.SD_MultipleDisability3 " +
                "AND (sd3.StartYearAsOfFall IS NULL OR sd3.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
                "AND (sd3.EndYearAsOfFall IS NULL OR sd3.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
                "LEFT JOIN static_primarydisCodes_WI sd4 " +
                "ON sd4.CodeNumber = s.SD_MultipleDisability4 " +
                "AND (sd4.StartYearAsOfFall IS NULL OR sd4.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
                "AND (sd4.EndYearAsOfFall IS NULL OR sd4.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
                "LEFT JOIN static_primarydisCodes_WI sd5 " +
                "ON sd5.CodeNumber = s.SD_MultipleDisability5 " +
                "AND (sd5.StartYearAsOfFall IS NULL OR sd5.StartYearAsOfFall <= " + yearAsOfFall.ToString() + ") " +
                "AND (sd5.EndYearAsOfFall IS NULL OR sd5.EndYearAsOfFall >= " + yearAsOfFall.ToString() + ") " +
                "WHERE s.StuRefNum = " + pStuRefNum + ";";

                DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(sql);
                if (dt1.Rows.Count > 0)
                {
                    buildingNumber = dt1.Rows[0]["BuildingNumber"].ToString();
                    recordType = dt1.Rows[0]["RecordType"].ToString();
                    specialEdStatus = dt1.Rows[0]["IsSpecialEducation"].ToString();
                    // Dates are trimmed. An empty result is later treated the same as "null".
                    specialEdBeginDate = dt1.Rows[0]["SpecialEdBeginDate"].ToString().Trim();

                    var specialEdEndDate_ = dt1.Rows[0]["SpecialEdEndDate"].ToString().Trim();

                    iepStatus = dt1.Rows[0]["IepValue"].ToString();
                    iepBeginDate = dt1.Rows[0]["IepBeginDate"].ToString().Trim();
                    iepEndDate = dt1.Rows[0]["IepEndDate"].ToString().Trim();

                    reasonExited = dt.Rows[0]["ReasonExited"].ToString().Trim();
                    setting = dt1.Rows[0]["EducationEnvironment"].ToString().Trim();
                    parentallyPlacedPrivate = dt1.Rows[0]["IsParentPlacedPrivateCheck"].ToString();
                    fapeResponsibleSchool = dt1.Rows[0]["SpecialEdFapeResponsibleSchool"].ToString().Trim();

                    primaryDisability = dt1.Rows[0]["PrimaryDisability"].ToString().Trim();
                    secondaryDisability1 = dt1.Rows[0]["SecondaryDisability1"].ToString().Trim();
                    secondaryDisability2 = dt1.Rows[0]["SecondaryDisability2"].ToString().Trim();
                    secondaryDisability3 = dt1.Rows[0]["SecondaryDisability3"].ToString().Trim();
                    secondaryDisability4 = dt1.Rows[0]["SecondaryDisability4"].ToString().Trim();
                    secondaryDisability5 = dt1.Rows[0]["SecondaryDisability5"].ToString().Trim();
                }
            }

        }
        else
        {

            // The building number comes from the joined student row, so a student missing from the
            // students table yields an empty building.
            buildingNumber = dt.Rows[0]["BuildingNumber"].ToString();

            //NEXT RECORDS
            int recCount = dt.Rows.Count - 1;

            // Copies the values of the latest row. Its end date becomes the new row's begin date
            // plus one day, so the new period follows on directly.
            specialEdStatus = dt.Rows[recCount]["SpecialEdStatus"].ToString();

            // Convert.ToDateTime parses with the current culture. For example, an end date of
            // 6/30/2016 gives a begin date of 7/1/2016, written without zero padding.
            specialEdBeginDate = dt.Rows[recCount]["SpecialEdEndDate"].ToString().Trim();
            if (specialEdBeginDate != "")
            {
                DateTime begindate;
                begindate = Convert.ToDateTime(specialEdBeginDate);
                begindate = begindate.AddDays(1);

                specialEdBeginDate = begindate.Month.ToString() + "/" + begindate.Day.ToString() + "/" + begindate.Year.ToString();
            }

            // Dates are copied as displayed. The block below reformats each one for MySQL before
            // the insert.
            responsibilityBeginDate = dt.Rows[recCount]["ResponsibilityBeginDate"].ToString();
            lastEvaluationDate = dt.Rows[recCount]["LastEvaluationDate"].ToString();
            iepStatus = dt.Rows[recCount]["IepStatus"].ToString();
            iepBeginDate = dt.Rows[recCount]["IepBeginDate"].ToString().Trim();
            iepEndDate = dt.Rows[recCount]["IepEndDate"].ToString().Trim();
            reasonExited = dt.Rows[recCount]["ReasonExited"].ToString().Trim();
            setting = dt.Rows[recCount]["Setting"].ToString().Trim();
            parentallyPlacedPrivate = dt.Rows[recCount]["ParentallyPlacedPrivate"].ToString();
            fapeResponsibleSchool = dt.Rows[recCount]["FapeResponsibleSchool"].ToString().Trim();

            primaryDisability = dt.Rows[recCount]["PrimaryDisability"].ToString().Trim();
            secondaryDisability1 = dt.Rows[recCount]["SecondaryDisability1"].ToString().Trim();
            secondaryDisability2 = dt.Rows[recCount]["SecondaryDisability2"].ToString().Trim();
            secondaryDisability3 = dt.Rows[recCount]["SecondaryDisability3"].ToString().Trim();
            secondaryDisability4 = dt.Rows[recCount]["SecondaryDisability4"].ToString().Trim();
            secondaryDisability5 = dt.Rows[recCount]["SecondaryDisability5"].ToString().Trim();
        }


        // A missing begin date becomes the bare SQL function Now(), not a quoted string. Any other
        // value is reformatted and quoted.
        if (specialEdBeginDate == "" || specialEdBeginDate == "null")
        {
            specialEdBeginDate = "Now()";
        }

        else
        {
            specialEdBeginDate = Common_thread_safe.ReformatDateForMySQL(specialEdBeginDate);
            specialEdBeginDate = "'" + specialEdBeginDate + "'";
        }

        // Same pattern for each date: empty or "null" becomes a bare NULL, and anything else is
        // reformatted and wrapped in single quotes.
        if (responsibilityBeginDate == "" || responsibilityBeginDate == "null")
        {
            responsibilityBeginDate = "null";
        }
        else
        {
            responsibilityBeginDate = Common_thread_safe.ReformatDateForMySQL(responsibilityBeginDate);
            responsibilityBeginDate = "'" + responsibilityBeginDate + "'";
        }

        if (lastEvaluationDate == "" || lastEvaluationDate == "null")
        {
            lastEvaluationDate = "null";
        }
        else
        {
            lastEvaluationDate = Common_thread_safe.ReformatDateForMySQL(lastEvaluationDate);
            lastEvaluationDate = "'" + lastEvaluationDate + "'";
        }

        if (iepBeginDate == "" || iepBeginDate == "null")
        {
            iepBeginDate = "null";
        }
        else
        {
            iepBeginDate = Common_thread_safe.ReformatDateForMySQL(iepBeginDate);
            iepBeginDate = "'" + iepBeginDate + "'";
        }

        if (iepEndDate == "" || iepEndDate == "null")
        {
            iepEndDate = "null";
        }
        else
        {
            iepEndDate = Common_thread_safe.ReformatDateForMySQL(iepEndDate);
            iepEndDate = "'" + iepEndDate + "'";
        }

        // Text values are escaped with MySqlHelper.EscapeString before quoting. Empty or "null"
        // becomes NULL.
        if (recordType == "" || recordType == "null")
        {
            recordType = "null";
        }
        else
        {
            recordType = "'" + MySqlHelper.EscapeString(recordType) + "'";

        }

        if (setting == "" || setting == "null")
        {
            setting = "null";
        }
        else
        {
            setting = "'" + MySqlHelper.EscapeString(setting) + "'";

        }

        if (reasonExited == "" || reasonExited == "null")
        {
            reasonExited = "null";
        }
        else
        {
            reasonExited = "'" + MySqlHelper.EscapeString(reasonExited) + "'";

        }

        // With no FAPE school recorded, the school id is looked up from the building number for
        // this year. The value goes into the statement unquoted on both paths.
        if (fapeResponsibleSchool == "" || fapeResponsibleSchool == "null")
        {
            fapeResponsibleSchool = Common_thread_safe.GetSchoolId(buildingNumber, connNewWDVendorId, fromYear).ToString();

            if (fapeResponsibleSchool == "")
            {
                fapeResponsibleSchool = "null";
            }
        }

        // Only an empty disability becomes NULL. The default "N" is written quoted as 'N'.
        if (primaryDisability == "")
        {
            primaryDisability = "null";
        }
        else
        {
            primaryDisability = "'" + MySqlHelper.EscapeString(primaryDisability) + "'";

        }

        if (secondaryDisability1 == "")
        {
            secondaryDisability1 = "null";
        }
        else
        {
            secondaryDisability1 = "'" + MySqlHelper.EscapeString(secondaryDisability1) + "'";

        }

        if (secondaryDisability2 == "")
        {
            secondaryDisability2 = "null";
        }
        else
        {
            secondaryDisability2 = "'" + MySqlHelper.EscapeString(secondaryDisability2) + "'";

        }

        if (secondaryDisability3 == "")
        {
            secondaryDisability3 = "null";
        }
        else
        {
            secondaryDisability3 = "'" + MySqlHelper.EscapeString(secondaryDisability3) + "'";

        }

        if (secondaryDisability4 == "")
        {
            secondaryDisability4 = "null";
        }
        else
        {
            secondaryDisability4 = "'" + MySqlHelper.EscapeString(secondaryDisability4) + "'";

        }

        if (secondaryDisability5 == "")
        {
            secondaryDisability5 = "null";
        }
        else
        {
            secondaryDisability5 = "'" + MySqlHelper.EscapeString(secondaryDisability5) + "'";

        }

        // SpecialEdEndDate is always inserted as NULL, so the new row is open-ended, and
        // UpdateDate is set to Now(). The status values and the parentally-placed flag go into the
        // statement unquoted.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + specialEdHistoryTableName + " (StuRefNum, RecordType, SpecialEdStatus, SpecialEdBeginDate, SpecialEdEndDate, LastEvaluationDate, IepStatus, IepBeginDate, IepEndDate,PrimaryDisability , SecondaryDisability1 , SecondaryDisability2 , SecondaryDisability3 , SecondaryDisability4 , SecondaryDisability5 , Setting , ParentallyPlacedPrivate , FapeResponsibleSchool , ResponsibilityBeginDate , YearAsOfFall, UpdateDate) VALUES (" + pStuRefNum + ", " + recordType + ", " + specialEdStatus + ", " + specialEdBeginDate + ", null, " + lastEvaluationDate + ", " + iepStatus + ", " + iepBeginDate + ", " + iepEndDate + ", " + primaryDisability + ", " + secondaryDisability1 + ", " + secondaryDisability2 + ", " + secondaryDisability3 + ", " + secondaryDisability4 + ", " + secondaryDisability5 + ", " + setting + ", " + parentallyPlacedPrivate + ", " + fapeResponsibleSchool + ", " + responsibilityBeginDate + ", " + yearAsOfFall + ", Now());");

        // Reloads the history so the inserted row shows.
        LoadSpecialEdHistory();

    }

    /// <summary>
    /// Shows the "no data" label in the footer when the repeater bound no rows. The footer is
    /// created after all data items, so Items.Count at that point is the final row count.
    /// </summary>
    protected void rpt_contact_phones_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
            }
        }
    }

    /// <summary>
    /// Handles a new contact choice. It shows the family number, taken from index 2 of the value
    /// onward, then runs the existing-type check before LoadContact. LoadContact selects the
    /// contact's type and may put back the Lunch or Fee option. Old addresses are loaded last.
    /// </summary>
    protected void ddl_contact_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string contact_dll_value = ddl_contact.SelectedItem.Value;
        string contact_dll_text = ddl_contact.SelectedItem.Text;

        string fam_num = "0";

        fam_num = contact_dll_value.Substring(2);
        lbl_contact_family_number.Text = fam_num;

        update_panel_contact.Update();

        CheckForExistingContactTypes();

        LoadContact();

        LoadOldAddresses();

    }

    protected void ddl_location_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The hidden field holds the index of the bus location row the text boxes were showing.
        // Its value must parse as a 16-bit integer and be a valid row index.
        int current_index = Convert.ToInt16(hdn_bus_info_location_index.Value);

        // Writes every text box back into that row before the location changes, so edits to the
        // previous location are not lost.
        dt_BusInfoTable.Rows[current_index]["Description"] = txt_bus_location_description.Text;
        dt_BusInfoTable.Rows[current_index]["RouteBusNumber"] = txt_route_bus_num.Text;
        dt_BusInfoTable.Rows[current_index]["RouteBusDriver"] = txt_route_bus_driver.Text;
        dt_BusInfoTable.Rows[current_index]["ShuttleBus"] = txt_shuttle_bus.Text;
        dt_BusInfoTable.Rows[current_index]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;
        dt_BusInfoTable.Rows[current_index]["AuthorizedBy"] = txt_authorized_by.Text;
        dt_BusInfoTable.Rows[current_index]["DateAuthorized"] = txt_date_authorized.Text;
        dt_BusInfoTable.Rows[current_index]["BusNote"] = txt_bus_note.Text;
        dt_BusInfoTable.Rows[current_index]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
        dt_BusInfoTable.Rows[current_index]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;
        dt_BusInfoTable.Rows[current_index]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[current_index]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;
        dt_BusInfoTable.Rows[current_index]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
        dt_BusInfoTable.Rows[current_index]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;
        dt_BusInfoTable.Rows[current_index]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[current_index]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;

        // The edited table is stored back through SessionBusInfoTable before LoadBusInfo redraws
        // the bus section.
        SessionBusInfoTable = dt_BusInfoTable;

        LoadBusInfo();
    }
}
