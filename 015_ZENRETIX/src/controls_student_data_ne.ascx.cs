/*
 * Code-behind for a user control that shows and edits a student's contacts, bus locations and
 * enrollment history. Each ddl_contact value has the form type, separator, family number (for
 * example "1x3"). Selecting a contact runs LoadContact, which fills the panel from the in-memory
 * dt_ContactTable plus a database address query. Type, checkbox and description handlers find the
 * current row through lbl_contact_family_number, change it in memory, set IsDirty and store the
 * table back in SessionContactTable. Bus edits go the same way through dt_BusInfoTable and
 * SessionBusInfoTable. LoadEnrollment runs one query per call, binds rlv_Enrollment and decides
 * which rows may be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;
using NorleTro;
using ZENRETIXGen;
using PrireTia;
using TelmeLio;
using MelbeLix.Sdk.Model;

using GalmeNia;
using ZENRETIXLicense;
using ZENRETIXBus;
using Twilio;
using Twilio.Types;
using System.Security;
using ZENRETIXSecurity;
using Telerik.Web.UI;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    /// <summary>
    /// Refreshes the contact panel for the entry picked in ddl_contact. A type above 0 shows the
    /// matching dt_ContactTable row, or placeholder captions if that family slot has no FamRefNum
    /// yet. A leading 0 takes the last branch, which treats the selection as a new contact and
    /// picks its default type. Every path ends by making sure the chosen type exists in
    /// ddl_contact_type, selecting it and refreshing update_panel_contact.
    /// </summary>
    protected void LoadContact()
    {
        string selected_contact_record_identifier = ddl_contact.SelectedValue;
        // Only the first character is read as the type and the family number starts at index 2, so
        // parsing assumes a one-digit type. A non-digit first character makes Convert.ToInt32
        // throw.
        string selected_contact_type = selected_contact_record_identifier.Substring(0, 1);
        int type_of_contact = Convert.ToInt32(selected_contact_type);
        // selected_contact_famrefnum keeps "0" unless a saved row is found. The primary-contact
        // lunch and fee checks further down receive that value.
        string selected_contact_famrefnum = "0";
        string family_number = "0";
        string tablename = "Contacts";
        if (type_of_contact > 0)
        {
            // Everything after the separator is the family number. It is placed unquoted into the
            // DataTable filter expression, so it must be numeric for Select to parse it.
            family_number = selected_contact_record_identifier.Substring(2);
            // Create the filter.
            string filter = "FamilyNumber = " + family_number + " AND FamRefNum IS NOT NULL";
            // Use the Select method to find the records.
            DataRow[] rows = dt_ContactTable.Select(filter);

            // Only rows that already carry a FamRefNum count as saved contacts. A family slot
            // without one falls to the placeholder branch below.
            if (rows.Length > 0)
            {
                // The name is HTML-encoded because a Label renders its Text as markup. The
                // description goes to a text box, which encodes its own value.
                lbl_contact_name.Text = HttpUtility.HtmlEncode(rows[0]["ContactName"].ToString());
                selected_contact_famrefnum = rows[0]["FamRefNum"].ToString();
                // The address is not held in dt_ContactTable, so it is read from the Contacts
                // table by FamRefNum on each selection, with FamRefNum passed as a parameter.
                // Rows[0] is read below, so the query is expected to return at least one row.
                DataTable dt_contact_address = new DataTable();
                using (MySqlConnection contact_connection = new MySqlConnection(DataAccess.ConnectionString()))
                using (MySqlCommand contact_command = new MySqlCommand("SELECT Address, Address2, City, State, Zip FROM " + tablename + " WHERE FamRefNum = @FamRefNum;", contact_connection))
                using (MySqlDataAdapter contact_adapter = new MySqlDataAdapter(contact_command))
                {
                    contact_command.Parameters.AddWithValue("@FamRefNum", selected_contact_famrefnum);
                    contact_adapter.Fill(dt_contact_address);
                }
                // lbl_contact_family_number is the key that the type, checkbox and description
                // handlers later use to find this row again.
                lbl_contact_famrefnum.Text = selected_contact_famrefnum;
                lbl_contact_family_number.Text = rows[0]["FamilyNumber"].ToString();
                txt_contact_description.Text = rows[0]["Description"].ToString();
                lbl_contact_address1.Text = HttpUtility.HtmlEncode(dt_contact_address.Rows[0]["Address"].ToString());
                lbl_contact_address2.Text = HttpUtility.HtmlEncode(dt_contact_address.Rows[0]["Address2"].ToString());
                // Builds one "City, State Zip" string, for example "Salem, OR 97301", and encodes
                // it as a whole.
                lbl_contact_CSZ.Text = HttpUtility.HtmlEncode(dt_contact_address.Rows[0]["City"].ToString() + ", " + dt_contact_address.Rows[0]["State"]?.ToString() + " " + dt_contact_address.Rows[0]["Zip"]?.ToString());
                string contact_email = rows[0]["Email"].ToString();
                // An empty address shows only the prefix. Otherwise a mailto link is built, with
                // the address attribute-encoded inside href and HTML-encoded as link text, because
                // the label emits its Text as raw markup.
                if (contact_email == "")
                {
                    lbl_contact_email.Text = "Email:  " + contact_email;
                }
                else
                {
                    lbl_contact_email.Text = "Email:  <a href=\"mailto:" + HttpUtility.HtmlAttributeEncode(contact_email) + "\">" + HttpUtility.HtmlEncode(contact_email) + "</a>";
                }
                lbl_contact_userName.Text = "Username:  " + HttpUtility.HtmlEncode(rows[0]["UserName"].ToString());
                // The stored password is encrypted. Decryption runs only for a non-empty value, so
                // a contact without a password shows an empty "Password:" label.
                string encrypted_parent_password = rows[0]["ParentPassword"].ToString();
                string parent_password = "";
                if (encrypted_parent_password != "")
                {
                    parent_password = AESEncryption.DecryptPassword(encrypted_parent_password, Convert.ToInt16(AESEncryption.AppAESIDs.EfriksPortal));
                }
                lbl_contact_password.Text = "Password:  " + HttpUtility.HtmlEncode(parent_password);
                // A passwords privilege level of 3 masks the value, overwriting the decrypted text
                // set just above.
                if (passwords_Privs == 3)
                {
                    lbl_contact_password.Text = "Password:  xxxx";
                }
                // Phones are loaded by FamRefNum and bound to the repeater. Its ItemDataBound
                // handler shows the no-data label when nothing binds.
                if (selected_contact_famrefnum != "")
                {
                    rpt_contact_phones.DataSource = TalveLia.Contact.LoadContactPhones(selected_contact_famrefnum);
                    rpt_contact_phones.DataBind();
                }

                // Each flag column is turned into text and parsed with Convert.ToBoolean, which
                // accepts "True" or "False" and throws on any other string, including an empty
                // one.
                cb_in_reports.Checked = Convert.ToBoolean(rows[0]["IsIncludeInReports"].ToString());
                cb_in_mailings.Checked = Convert.ToBoolean(rows[0]["IsIncludeInMailings"].ToString());
                cb_lunch_access.Checked = Convert.ToBoolean(rows[0]["HasLunchAccess"].ToString());
                cb_fees_access.Checked = Convert.ToBoolean(rows[0]["HasFeesAccess"].ToString());

                // The quick links live in the master page's right content area, not in this
                // control, so they are looked up by ID on each load.
                ContentPlaceHolder right_content = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink hpl_EditContacts = (HyperLink)right_content.FindControl("hpl_EditContacts");
                LinkButton lb_emailContact = (LinkButton)right_content.FindControl("lb_emailContact");
                UpdatePanel up_QuickLinks = (UpdatePanel)right_content.FindControl("up_QuickLinks");

                // LoadEditContact fills the edit panel for this FamRefNum. Privilege 8 then
                // decides whether that panel can be changed and saved.
                LoadEditContact(rows[0]["FamRefNum"].ToString());

                hpl_EditContacts.Enabled = true;
                if (!CurrentUserSettings.GetCurrentUserPriv(8))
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
                // Send Email
                if (rows[0]["RecordType"].ToString() == "1")
                {
                    // Only a contact whose RecordType is "1" gets an active email link carrying
                    // its FamRefNum. Every other type gets a disabled link to FamRefNum=0, with a
                    // hint to pick a primary contact.
                    lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + selected_contact_famrefnum;
                    lb_emailContact.ToolTip = "Email " + rows[0]["ContactName"].ToString();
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

                // Type selection and the clear button are enabled for a saved contact. The unsaved
                // branches disable the clear button.
                ddl_contact_type.Enabled = true;
                btn_contact_clear.Enabled = true;
                // Sibling display is set from this contact's FamRefNum and type before both update
                // panels refresh, so the partial postback carries the new quick-link and
                // edit-panel state.
                SetSiblingDisplay(selected_contact_famrefnum, selected_contact_type);
                up_QuickLinks.Update();
                up_EditContact.Update();
            }
            else
            {
                // No saved row exists for this family number. Labels go back to placeholder
                // captions, and the repeater is bound to an empty string, which enumerates no
                // items, so its footer shows the no-data label.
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
                rpt_contact_phones.DataSource = ("");
                rpt_contact_phones.DataBind();

                ddl_contact_type.Enabled = false;
                ContentPlaceHolder right_content = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink hpl_EditContacts = (HyperLink)right_content.FindControl("hpl_EditContacts");
                LinkButton lb_emailContact = (LinkButton)right_content.FindControl("lb_emailContact");
                UpdatePanel up_QuickLinks = (UpdatePanel)right_content.FindControl("up_QuickLinks");

                // Here the quick link reads "Add New Contact" and is enabled only for users
                // holding privilege 8. LoadNewContact then resets the edit panel, and the sibling
                // display is cleared with empty arguments.
                if (!CurrentUserSettings.GetCurrentUserPriv(8))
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
                // Send Email
                lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
                lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
                lb_emailContact.Enabled = false;
                lb_emailContact.CssClass = "data";

                LoadNewContact();
                SetSiblingDisplay("", "");

                up_QuickLinks.Update();
                up_EditContact.Update();
            }
            // Whichever branch ran above, type and description stay editable for any family slot
            // with a type above 0.
            ddl_contact_type.Enabled = true;
            txt_contact_description.Enabled = true;
            // Primary contacts (type 1) get their four flag boxes and the primary-only notes.
            // Every other type has the boxes disabled and unchecked, and all notes hidden.
            if (type_of_contact == 1)
            {
                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;
                ph_primary_only.Visible = true;

                // These counts cover the whole contact table: primary (1), lunch (7) and fee (8)
                // rows. They decide the two warnings below.
                string filter_prim = "RecordType = 1";
                DataRow[] rows_prim = dt_ContactTable.Select(filter_prim);
                string filter_lunch = "RecordType = 7";
                DataRow[] rows_lunch = dt_ContactTable.Select(filter_lunch);
                string filter_fee = "RecordType = 8";
                DataRow[] rows_fee = dt_ContactTable.Select(filter_fee);
                // only set the validation to true if there are multiple primary contacts
                if (rows_prim.Length > 1)
                {
                    // Warnings apply only when there is more than one primary. A lunch warning
                    // shows when at least one lunch row exists and PrimaryContactIsLunchContact is
                    // false for this FamRefNum. For example, two primaries and one lunch row not
                    // tied to this contact show ph_primary_no_lunch. The fee warning follows the
                    // same rule with fee rows.
                    if (PrimaryContactIsLunchContact(selected_contact_famrefnum) || rows_lunch.Length == 0)
                    {
                        ph_primary_no_lunch.Visible = false;
                    }
                    else
                    {
                        ph_primary_no_lunch.Visible = true;
                    }

                    if (PrimaryContactIsFeeContact(selected_contact_famrefnum) || rows_fee.Length == 0)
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
            else
            {
                cb_in_mailings.Enabled = false;
                cb_in_reports.Enabled = false;
                cb_lunch_access.Enabled = false;
                cb_fees_access.Enabled = false;
                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;
                ph_primary_only.Visible = false;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }
        }
        else
        {
            // A leading 0 means no saved contact is selected. The panel is cleared, clear is
            // disabled while change and copy stay enabled, and the default type depends on whether
            // the student already has a primary contact.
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
            rpt_contact_phones.DataSource = ("");
            rpt_contact_phones.DataBind();

            btn_contact_clear.Enabled = false;
            btn_contact_change.Enabled = true;
            btn_contact_copy.Enabled = true;

            string filter = "RecordType = 1";
            // Use the Select method to find the records.

            DataRow[] rows = dt_ContactTable.Select(filter);

            // If any primary exists, the new entry defaults to type 6 and takes the text of the
            // sixth ddl_contact_type item. Otherwise it becomes type 1 with reports and mailings
            // checked. Both cases rely on the current item order of ddl_contact_type.
            if (rows.Length > 0)
            {
                selected_contact_type = "6";
                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;
                // Only the visible text of the selected ddl_contact entry is renamed. Its value
                // keeps the leading 0, so a later LoadContact still takes this branch.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;
                cb_in_mailings.Enabled = false;
                cb_in_reports.Enabled = false;
                cb_lunch_access.Enabled = false;
                cb_fees_access.Enabled = false;
                ph_primary_only.Visible = false;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;

            }
            else
            {
                selected_contact_type = "1";
                cb_in_mailings.Checked = true;
                cb_in_reports.Checked = true;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;
                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;
                ph_primary_only.Visible = true;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }

            // The quick links are reset the same way as for an unsaved family slot, and edit
            // access is again gated by privilege 8.
            ContentPlaceHolder right_content = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
            HyperLink hpl_EditContacts = (HyperLink)right_content.FindControl("hpl_EditContacts");
            LinkButton lb_emailContact = (LinkButton)right_content.FindControl("lb_emailContact");
            UpdatePanel up_QuickLinks = (UpdatePanel)right_content.FindControl("up_QuickLinks");
            if (!CurrentUserSettings.GetCurrentUserPriv(8))
            {
                hpl_EditContacts.Enabled = false;
            }
            else
            {
                hpl_EditContacts.Enabled = true;
            }
            btn_Save_Contact.Enabled = true;
            hpl_EditContacts.Text = "Add New Contact";
            // Send Email
            lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
            lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
            lb_emailContact.Enabled = false;
            lb_emailContact.CssClass = "data";
            LoadNewContact();
            SetSiblingDisplay("", "");

            up_QuickLinks.Update();
            up_EditContact.Update();

        }

        // This index is captured before any insert, so Fee goes in at the old last index. Example:
        // with 9 items the index is 8. If Lunch is inserted first at 6 (now 10 items), Fee lands
        // at 8, ahead of the last two entries. Without Lunch, Fee goes ahead of the last item.
        int index_selected_contact_type = ddl_contact_type.Items.Count - 1;

        // Lunch and Fee can be missing from the list. Each is put back only when this contact
        // already has that type (Fee only under the fees license), so the SelectedValue assignment
        // below finds a matching item.
        if (selected_contact_type == "7" && ddl_contact_type.Items.FindByValue("7") == null)
        {
            ddl_contact_type.Items.Insert(6, new ListItem("Lunch", "7"));
        }
        if (Lic_Specs.Lic_Fees())
        {
            if (selected_contact_type == "8" && ddl_contact_type.Items.FindByValue("8") == null)
            {
                ddl_contact_type.Items.Insert(index_selected_contact_type, new ListItem("Fee", "8"));
            }
        }

        // A DropDownList rejects a SelectedValue that is not among its items, which is why the
        // inserts above must come first.
        ddl_contact_type.SelectedValue = selected_contact_type;

        update_panel_contact.Update();
    }
    /// <summary>
    /// Binds the contact type list from Student.LoadContactTypes. When the fees license is off,
    /// values 8 and 9 are dropped, and LoadContact later re-adds Fee only for a contact already of
    /// that type.
    /// </summary>
    protected void LoadContactTypes()
    {
        // load ddl_contact_type
        ddl_contact_type.DataTextField = "Text";
        ddl_contact_type.DataValueField = "Value";
        DataTable dt_contact_types = Student.LoadContactTypes();
        ddl_contact_type.DataSource = dt_contact_types;
        ddl_contact_type.DataBind();

        if (!Lic_Specs.Lic_Fees())
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("9"));
        }
    }

    /// <summary>
    /// Runs once for each repeater item. The footer binds last, so Items.Count at that point is the
    /// final number of data rows. Zero rows reveals lbl_no_data_a inside the footer template.
    /// </summary>
    protected void rpt_contact_phones_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_repeater = (Repeater)sender;
        if (rpt_repeater.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            Label lbl_NoData = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_NoData.Visible = true;
        }
    }

    /// <summary>
    /// Copies the family number (text after the two-character prefix) into
    /// lbl_contact_family_number, the key that later handlers use to find the row.
    /// CheckForExistingContactTypes runs before LoadContact, which then inserts Lunch or Fee if
    /// needed and selects the type. Old addresses load last.
    /// </summary>
    protected void ddl_contact_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        string filter = ddl_contact.SelectedItem.Value;
        string type = ddl_contact.SelectedItem.Text;
        string family = filter.Substring(2);
        lbl_contact_family_number.Text = family;

        update_panel_contact.Update();

        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
    }
    /// <summary>
    /// Runs when another bus location is picked. The text boxes still hold the previous location,
    /// whose row index sits in hdn_bus_info_location_index, so they are saved into that row first.
    /// The table then goes to session and LoadBusInfo redraws. Reloading before this write-back
    /// would discard the edits.
    /// </summary>
    protected void ddl_location_type_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        // The hidden value must parse as an Int16 and be a valid row index of dt_BusInfoTable.
        int location_index = Convert.ToInt16(this.hdn_bus_info_location_index.Value);
        dt_BusInfoTable.Rows[location_index]["Description"] = txt_bus_location_description.Text;
        dt_BusInfoTable.Rows[location_index]["RouteBusNumber"] = txt_route_bus_num.Text;
        dt_BusInfoTable.Rows[location_index]["RouteBusDriver"] = txt_route_bus_driver.Text;
        dt_BusInfoTable.Rows[location_index]["ShuttleBus"] = txt_shuttle_bus.Text;
        dt_BusInfoTable.Rows[location_index]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;
        dt_BusInfoTable.Rows[location_index]["AuthorizedBy"] = txt_authorized_by.Text;
        dt_BusInfoTable.Rows[location_index]["DateAuthorized"] = txt_date_authorized.Text;
        dt_BusInfoTable.Rows[location_index]["BusNote"] = txt_bus_note.Text;
        dt_BusInfoTable.Rows[location_index]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
        dt_BusInfoTable.Rows[location_index]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;
        dt_BusInfoTable.Rows[location_index]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[location_index]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;
        dt_BusInfoTable.Rows[location_index]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
        dt_BusInfoTable.Rows[location_index]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;
        dt_BusInfoTable.Rows[location_index]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[location_index]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;

        SessionBusInfoTable = dt_BusInfoTable;

        LoadBusInfo();
    }
    /// <summary>
    /// Applies a newly chosen type to the selected contact. It sets default flags, checks for
    /// primary conflicts, then rewrites both the ddl_contact item and the contact row, marks the
    /// row IsDirty and saves the table to session. The row and dropdown entry change only when the
    /// row has a FamRefNum.
    /// </summary>
    protected void ddl_contact_type_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Family number 1 is used when the label is empty. Each checkbox handler and the
        // description handler use the same fallback.
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string selected_contact_type = ddl_contact_type.SelectedValue;
        string contact_type_description = ddl_contact_type.SelectedItem.Text;

        bool preferred_report = false;
        bool include_mailing = false;
        bool has_lunch_access = false;
        bool has_fees_access = false;

        // A primary contact starts with reports and mailings on and lunch and fee access off. Any
        // other type has all four off. The Checked assignments after the branch apply these locals
        // in both cases.
        if (selected_contact_type == "1")
        {
            preferred_report = true;
            include_mailing = true;
            cb_in_mailings.Enabled = true;
            cb_in_reports.Enabled = true;
            cb_lunch_access.Enabled = true;
            cb_fees_access.Enabled = true;
            ph_primary_only.Visible = true;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
        }
        else
        {
            cb_in_mailings.Enabled = false;
            cb_in_reports.Enabled = false;
            cb_lunch_access.Enabled = false;
            cb_fees_access.Enabled = false;
            cb_in_mailings.Checked = false;
            cb_in_reports.Checked = false;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            ph_primary_only.Visible = false;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
        }
        cb_in_mailings.Checked = include_mailing;
        cb_in_reports.Checked = preferred_report;
        cb_lunch_access.Checked = has_lunch_access;
        cb_fees_access.Checked = has_fees_access;

        // Create the filter.
        string filter = "FamilyNumber = " + family_number.ToString();
        // Use the Select method to find the records.
        DataRow[] rows = dt_ContactTable.Select(filter);

        // rows[0] is read directly, so a row with this FamilyNumber is expected to exist in
        // dt_ContactTable.
        string selected_contact_famrefnum = rows[0]["FamRefNum"].ToString();

        // An empty FamRefNum leaves the row and the ddl_contact entry untouched. Only the
        // checkboxes and the sibling display follow the new type.
        if (selected_contact_famrefnum != "")
        {
            if (selected_contact_type == "1")
            {
                // For a primary, each warning shows whenever the helper says this FamRefNum is not
                // the lunch contact or not the fee contact.
                if (PrimaryContactIsLunchContact(selected_contact_famrefnum))
                {
                    ph_primary_no_lunch.Visible = false;
                }
                else
                {
                    ph_primary_no_lunch.Visible = true;
                }
                if (PrimaryContactIsFeeContact(selected_contact_famrefnum))
                {
                    ph_primary_no_fee.Visible = false;
                }
                else
                {
                    ph_primary_no_fee.Visible = true;
                }

                // check to see if the contact will become a duplicate primary contact
                if (TalveLia.Contact.CheckForDuplicatePrimaryContacts(selected_contact_famrefnum, dt_ContactTable))
                {
                    // If the contact would become a second primary, an alert is registered through
                    // ScriptManager so it runs after the partial postback. The type is then forced
                    // to 6 with all flags off and notes hidden. The rest of the handler uses the
                    // reverted type and description.
                    ScriptManager.RegisterStartupScript(update_panel_contact, this.GetType(), "duplicateContact", "<script language='javascript'>alert('The selected contact is already a Primary contact to this student.'); </script>", false);


                    ddl_contact_type.SelectedValue = "6";
                    selected_contact_type = ddl_contact_type.SelectedValue;
                    contact_type_description = ddl_contact_type.SelectedItem.Text;
                    preferred_report = false;
                    include_mailing = false;
                    has_lunch_access = false;
                    has_fees_access = false;
                    cb_in_mailings.Enabled = false;
                    cb_in_reports.Enabled = false;
                    cb_lunch_access.Enabled = false;
                    cb_fees_access.Enabled = false;
                    cb_in_mailings.Checked = false;
                    cb_in_reports.Checked = false;
                    cb_lunch_access.Checked = false;
                    cb_fees_access.Checked = false;
                    ph_primary_only.Visible = false;
                    ph_primary_no_lunch.Visible = false;
                    ph_primary_no_fee.Visible = false;
                }
            }

            // The dropdown entry is rebuilt as the type text, or as type text, a dash and the
            // description. Its value becomes type + "x" + family number, for example "6x3", which
            // LoadContact parses back into type 6 and family 3.
            int selected_item_index = (int)ddl_contact_type.SelectedIndex;
            string contact_description = txt_contact_description.Text;
            if (contact_description == "")
            {
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[selected_item_index].Text;
            }
            else
            {
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[selected_item_index].Text +
                " - " + contact_description;
            }
            ddl_contact.Items[ddl_contact.SelectedIndex].Value = ddl_contact_type.Items[selected_item_index].Value + "x" + family_number.ToString();

            // Flags and type are written into the in-memory row only, and IsDirty marks the row
            // for a later save. RecordTypePlusFamilyNumber mirrors the new dropdown value.
            rows[0]["IsIncludeInReports"] = preferred_report;
            rows[0]["IsIncludeInMailings"] = include_mailing;
            rows[0]["HasLunchAccess"] = has_lunch_access;
            rows[0]["HasFeesAccess"] = has_fees_access;
            rows[0]["RecordType"] = selected_contact_type;
            rows[0]["RecordTypeDescription"] = contact_type_description;
            rows[0]["RecordTypePlusFamilyNumber"] = selected_contact_type + "x" + family_number.ToString();
            // An empty description is stored as DBNull rather than as an empty string.
            if (contact_description == "")
            {
                rows[0]["Description"] = DBNull.Value;
            }
            else
            {
                rows[0]["Description"] = contact_description;
            }
            rows[0]["IsDirty"] = true;


            SessionContactTable = dt_ContactTable;
        }

        // These two calls run even when the row was not updated, so the type list and sibling
        // display always reflect the selected type.
        CheckForExistingContactTypes();
        SetSiblingDisplay(selected_contact_famrefnum, selected_contact_type);
    }
    /// <summary>
    /// Each checkbox handler finds the current row by family number, copies its box into one
    /// column, sets IsDirty and puts the table back in session. The database is not written here.
    /// </summary>
    protected void cb_in_mailings_OnCheckedChanged(object sender, System.EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filter = "FamilyNumber = " + family_number.ToString();
        // Use the Select method to find the records.
        DataRow[] rows = dt_ContactTable.Select(filter);
        if (rows.Length > 0)// SHOULD BE ONLY ONE ROW
        {
            rows[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            rows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }
    /// <summary>
    /// Same pattern as the mailings handler, for the reports flag.
    /// </summary>
    protected void cb_in_reports_OnCheckedChanged(object sender, System.EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filter = "FamilyNumber = " + family_number.ToString();
        // Use the Select method to find the records.
        DataRow[] rows = dt_ContactTable.Select(filter);
        if (rows.Length > 0)// SHOULD BE ONLY ONE ROW
        {
            rows[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            rows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }
    /// <summary>
    /// Same pattern, for lunch access.
    /// </summary>
    protected void cb_lunch_access_OnCheckedChanged(object sender, System.EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filter = "FamilyNumber = " + family_number.ToString();
        // Use the Select method to find the records.
        DataRow[] rows = dt_ContactTable.Select(filter);
        if (rows.Length > 0)// SHOULD BE ONLY ONE ROW
        {
            rows[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            rows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }
    /// <summary>
    /// Same pattern, for fees access.
    /// </summary>
    protected void cb_fees_access_OnCheckedChanged(object sender, System.EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filter = "FamilyNumber = " + family_number.ToString();
        // Use the Select method to find the records.
        DataRow[] rows = dt_ContactTable.Select(filter);
        if (rows.Length > 0)// SHOULD BE ONLY ONE ROW
        {
            rows[0]["HasFeesAccess"] = cb_fees_access.Checked;
            rows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Stores the typed description as is, empty string included, and marks the row dirty. rows[0]
    /// is read directly, so a row for this family number is expected.
    /// </summary>
    protected void txt_contact_description_OnTextChanged(object sender, System.EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filter = "FamilyNumber = " + family_number.ToString();
        // Use the Select method to find the records.
        DataRow[] rows = dt_ContactTable.Select(filter);

        rows[0]["Description"] = txt_contact_description.Text;
        rows[0]["IsDirty"] = true;
        SessionContactTable = dt_ContactTable;
    }


    /// <summary>
    /// One advisor table is bound to both dropdowns, so they offer the same teachers, with
    /// TeacherNumber as the value.
    /// </summary>
    protected void LoadAdvisors(int building_number)
    {
        DataTable dt_advisors = Student.LoadAdvisors(building_number);

        ddl_advisor.DataTextField = "Teacher";
        ddl_advisor.DataValueField = "TeacherNumber";
        ddl_advisor.DataSource = dt_advisors;
        ddl_advisor.DataBind();
        ddl_advisor2.DataTextField = "Teacher";
        ddl_advisor2.DataValueField = "TeacherNumber";
        ddl_advisor2.DataSource = dt_advisors;
        ddl_advisor2.DataBind();
    }

    /// <summary>
    /// Reads the student's enrollment history for the session school year and binds it to
    /// rlv_Enrollment. It then decides whether rows can be edited or deleted, marks a flagged row,
    /// and sets whether the attendance flag can change.
    /// </summary>
    protected void LoadEnrollment()
    {
        string tablename = SqlTableDefinitions.GetAYearTablename(static_enrollment_history_nomenclature);

        string res_table = SchemaDefinitions.GetASchemaTablename(static_residence_code_nomenclature);
        string school_table = SchemaDefinitions.GetASchemaTablename("School");
        string leas_table = SchemaDefinitions.GetASchemaTablename("LEA");

        // year is the fall school year taken from session. Tables keyed by YearAsOfSpring use year
        // + 1, so year 2024 joins school and LEA rows for 2025.
        short year = (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]));
        int next_school_year = (year + 1);
        string spring_of_next_school_year = Convert.ToString((year + 1));

        // Exit and residency codes join only where year lies inside their start and end range,
        // with a NULL bound left open. Missing residence and graduation school IDs read as '0',
        // and dates come back as m/d/yyyy text. Only StuRefNum is a parameter; table names and
        // years are concatenated into the SQL.
        string enrollment_query = @"SELECT e.SequenceID
                                         , e.DbBuildingNumber
                                         , e.EntryCode "
                                             + "\r\n, entry.AddCodeDesc AS EnrollmentEntryCodeDescription"
                                             + "\r\n, e.ExitCode "
                                             + "\r\n, CONCAT( e.ExitCode, ' ', ex.DropCodeDesc) AS EnrollmentExitCodeDescription"
                                             + "\r\n, DATE_FORMAT(e.EntryDate, '%c/%e/%Y') AS EntryDate"
                                             + "\r\n, DATE_FORMAT(e.ExitDate, '%c/%e/%Y') AS ExitDate"
                                             + "\r\n, DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate"
                                             + "\r\n, e.IsCalculatedAttendance"
                                             + "\r\n, e.StudentDaysEnrolled"
                                             + "\r\n, e.FTE"
                                             + "\r\n, e.ResidencyStatus"
                                             + "\r\n, rs.ResidentStatusDescription AS ResidencyStatusDescription"
                                             + "\r\n, IFNULL(e.DistrictOfResidence,'0') AS DistrictOfResidence"
                                             + "\r\n, CONCAT(edorg.NameOfInstitution,' ',e.DistrictOfResidence) as DistrictOfResidenceName"
                                             + "\r\n, IFNULL(e.SchoolOfResidence,'0') AS SchoolOfResidence"
                                             + "\r\n, CONCAT(school1.NameOfInstitution, ' ', e.SchoolOfResidence) as SchoolOfResidenceName"
                                             + "\r\n, IFNULL(e.ExpectedHighSchoolOfGraduation,'0') AS ExpectedHighSchoolOfGraduation"
                                             + "\r\n, CONCAT(school2.NameOfInstitution,' ',e.ExpectedHighSchoolOfGraduation) as ExpectedHighSchoolOfGraduationName"
                                             + " FROM " + tablename + @" e 
                                         LEFT JOIN " + static_enrollment_entry_codes_table_name
                                             + " entry "
                                             + @" ON e.EntryCode = entry.AddCode 
                                         LEFT JOIN " + static_enrollment_exit_codes_table_name
                                             + " ex "
                                             + @" ON e.ExitCode = ex.DropCode " +
                                           " AND (ex.StartYearAsOfFall IS NULL OR ex.StartYearAsOfFall <= " + year.ToString() + ") " +
                                           " AND (ex.EndYearAsOfFall IS NULL OR ex.EndYearAsOfFall >= " + year.ToString() + ") " +
                                         " LEFT JOIN " + res_table
                                             + " rs "
                                             + @" ON e.ResidencyStatus = rs.ResidentStatusCode "
                                             + " AND (rs.StartYearAsOfFall IS NULL OR rs.StartYearAsOfFall <= " + year.ToString() + ") " +
                                             " AND (rs.EndYearAsOfFall IS NULL OR rs.EndYearAsOfFall >= " + year.ToString() + ") " +
                                         " LEFT JOIN " + school_table
                                             + " school1 "
                                             + @" ON school1.schoolID=e.SchoolOfResidence
                                             AND school1.YearAsOfSpring = " + spring_of_next_school_year +
                                         " LEFT JOIN " + school_table
                                             + " school2 "
                                             + @" ON school2.schoolID=e.ExpectedHighSchoolOfGraduation
                                             AND school2.YearAsOfSpring = " + spring_of_next_school_year +
                                         @" LEFT JOIN " + leas_table
 + @" edorg 
                                             ON edorg.schoolID=e.DistrictOfResidence
                                             AND edorg.YearAsOfSpring = " + spring_of_next_school_year +
                                         @" WHERE StuRefNum = @StuRefNum" +
                                         @" ORDER BY e.SequenceID ASC;";

        DataTable dt_enrollment = new DataTable();
        using (MySqlConnection enrollment_connection = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand enrollment_command = new MySqlCommand(enrollment_query, enrollment_connection))
        using (MySqlDataAdapter enrollment_adapter = new MySqlDataAdapter(enrollment_command))
        {
            enrollment_command.Parameters.AddWithValue("@StuRefNum", pStuRefNum);
            enrollment_adapter.Fill(dt_enrollment);
        }

        this.rlv_Enrollment.DataSource = dt_enrollment;
        this.rlv_Enrollment.DataBind();

        // Clearing EditIndexes and rebinding leaves every item in view mode, so any reload,
        // including Cancel, ends an open edit.
        this.rlv_Enrollment.EditIndexes.Clear();
        rlv_Enrollment.Rebind();

        if (dt_enrollment.Rows.Count > 0)
        {
            // A highlighted header marks existing history. With no rows, the inline style is
            // cleared and plain text is shown.
            this.div_enrollment_history_header.InnerHtml = "<span style='background:#f2d671'>Enrollment</span>";
        }
        else
        {
            this.div_enrollment_history_header.Style.Clear();
            this.div_enrollment_history_header.InnerHtml = "Enrollment";
        }

        // Starts true, so years before 2024 are never blocked by the import check.
        bool enr_days_set_and_dt_imported = true;
        MySqlConnection a_connection = new MySqlConnection(DataAccess.ConnectionString());
        string enr_import_records_text = "";
        if (year >= 2024)
        {
            // From 2024 on, history counts as imported only when the import preference, read under
            // next_school_year, holds a non-empty value.
            if (!string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(next_school_year, -1, static_RALVOBEX_import_enrollment_history_prior_year_PREF_KEY, "", a_connection, ref enr_import_records_text)))
            {
                enr_days_set_and_dt_imported = true;
            }
            else
            {
                enr_days_set_and_dt_imported = false;
            }
        }
        //full calendar days must be set to import enrollment data properly
        bool check_Days_Set = checkDaysSet();
        // Edit and delete buttons are hidden when calendar days are not set or the import is not
        // recorded. lbl_days_not_set shows only for the first reason.
        if (!check_Days_Set || !enr_days_set_and_dt_imported)
        {
            if (check_Days_Set)
                lbl_days_not_set.Visible = false;
            else
                lbl_days_not_set.Visible = true;

            if (year <= 2022 && check_Days_Set)
            {

            }
            else
            {
                foreach (RadListViewDataItem item in this.rlv_Enrollment.Items)
                {
                    item.FindControl("btnEdit").Visible = false;
                    item.FindControl("btnDelete").Visible = false;
                }
            }
        }
        else
        {
            lbl_days_not_set.Visible = false;
        }
        //check if days calendar has been imported
        //ideally if calendar was imported then calendar days set would be true, but sometimes such isn't the case...account for and that
        int year1 = Convert.ToInt16(year - 1);
        // Example: year 2024 with no import preference for 2025 and school-year data present for
        // 2023 shows lbl_import_not_run.
        if (year >= 2023 && !enr_days_set_and_dt_imported && SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(year1, a_connection))
        {
            lbl_import_not_run.Visible = true;
        }



        // State-report privilege level 2 also hides edit and delete on every item.
        if (stateRpt_Privs == 2)
        {
            foreach (RadListViewDataItem item in this.rlv_Enrollment.Items)
            {
                item.FindControl("btnEdit").Visible = false;
                item.FindControl("btnDelete").Visible = false;
                bool is_edit = ((RadListViewItem)item).IsInEditMode;
            }
        }

        // The hidden value must parse as an integer. An index of 0 or more paints that item's
        // EnrollMainTable red and must fall within rlv_Enrollment.Items; a negative value leaves
        // all rows plain.
        int concurrency_row = Convert.ToInt32(this.hdn_concurrency_enrollment.Value);
        if (concurrency_row >= 0)
        {
            HtmlTable EnrollMainTable = (HtmlTable)(this.rlv_Enrollment.Items[concurrency_row].FindControl("EnrollMainTable"));
            EnrollMainTable.Style.Add("background-color", "red");
        }

        // Any row with a non-empty ExitCode disables cb_attendance and sets a tooltip explaining
        // why. With no such row, the box is enabled and the tooltip is empty.
        bool dropped_while_attending = false;
        for (int i = 0; i < dt_enrollment.Rows.Count; i++)
        {
            if (!string.IsNullOrEmpty(dt_enrollment.Rows[i]["ExitCode"].ToString()))
            {
                dropped_while_attending = true;
            }
        }
        cb_attendance.Enabled = (!dropped_while_attending) ? (true) : (false);
        cb_attendance.ToolTip = (dropped_while_attending) ? ("Attendance flag is disabled whenever a student was dropped but attended at some point during the school year") : ("");

        update_panel_enrollment.Update();
    }

    /// <summary>
    /// Dispatches list commands by name. Edit reloads first, because LoadEnrollment clears edit
    /// indexes, then flags the clicked item and rebinds. Delete and Update go to the row helpers.
    /// Cancel reloads, which drops edit mode.
    /// </summary>
    protected void rlv_Enrollment_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadEnrollment();
            RadListViewDataItem item = (RadListViewDataItem)e.ListViewItem;
            item.Edit = true;

            rlv_Enrollment.Rebind();
        }

        else if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem item = (RadListViewDataItem)e.ListViewItem;
            rlv_enrollment_RowDelete(item);
        }

        /* UPDATING ENROLLMENT TEMPLATE VERSION */
        else if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem item = (RadListViewEditableItem)e.ListViewItem;
            rlv_enrollment_RowUpdating(item);

        }

        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadEnrollment();
        }
    }
}
