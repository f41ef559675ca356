/*
 * Shows and edits a student's contacts, bus locations, English-learner dates and advisors inside
 * an ASP.NET Web Forms user control. Contacts live in the in-memory DataTable dt_ContactTable.
 * Each ddl_contact item value packs a one-digit record type and a family number, such as "1x3".
 * Choosing a contact stores the family number in lbl_contact_family_number and then calls
 * LoadContact, which fills labels, checkboxes and links on the master page's right-hand panel from
 * the matching row. The later change handlers find that row again through the label, edit it, flag
 * it IsDirty and write the table back to SessionContactTable.
 */
using TalveLia;
using TelmeLio;
using NorleTro;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;
using System.Linq;
using System.Web.Security;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// Fills the contact panel from the ddl_contact selection. The first character of the selected
    /// value is the record type, and everything from the third character on is the family number.
    /// For "1x3", val is "1", contact_index is 1 and family_number is "3". An index above 0 loads
    /// an existing contact. An index of 0 resets the panel and prepares a new contact. The record
    /// type must be a single digit, because only one character is read.
    /// </summary>
    protected void LoadContact()
    {
        string contact_dropdown_selected_value = ddl_contact.SelectedValue;
        string val = contact_dropdown_selected_value.Substring(0, 1);
        int contact_index = Convert.ToInt32(val);
        string famrefnum = "0";
        string family_number = "0";
        string TableName = "Contacts";

        if (contact_index > 0)
        {
            family_number = contact_dropdown_selected_value.Substring(2);
            // The family number is placed straight into a DataTable.Select expression, so it must
            // be numeric text for the filter to parse. Rows with a null FamRefNum are skipped, so
            // a contact not yet linked to a family reference falls into the not-found branch
            // below.
            string filtr1 = "FamilyNumber = " + family_number + " AND FamRefNum IS NOT NULL";
            DataRow[] foundRows = dt_ContactTable.Select(filtr1);

            if (foundRows.Length != 0)
            {
                lbl_contact_name.Text = foundRows[0]["ContactName"].ToString();
                famrefnum = foundRows[0]["FamRefNum"].ToString();
                // The address is read from the Contacts table by FamRefNum rather than from the
                // in-memory row. The code that follows reads Rows[0], so it expects at least one
                // matching record.
                DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Address, Address2, City, State, Zip FROM " + TableName + " WHERE FamRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(famrefnum) + "';");
                lbl_contact_famrefnum.Text = famrefnum;
                lbl_contact_family_number.Text = foundRows[0]["FamilyNumber"].ToString();
                txt_contact_description.Text = foundRows[0]["Description"].ToString();
                lbl_contact_address1.Text = dt1.Rows[0]["Address"].ToString();
                lbl_contact_address2.Text = dt1.Rows[0]["Address2"].ToString();
                lbl_contact_CSZ.Text = dt1.Rows[0]["City"].ToString() + ", " + dt1.Rows[0]["State"].ToString() + " " + dt1.Rows[0]["Zip"].ToString();
                // An empty email is shown as plain text. Any other address is HTML-encoded once
                // and used for both the mailto href and the visible link text.
                if (foundRows[0]["Email"].ToString() == "")
                {
                    lbl_contact_email.Text = "Email:  " + foundRows[0]["Email"].ToString();
                }
                else
                {
                    string encoded_email = Server.HtmlEncode(foundRows[0]["Email"].ToString());
                    lbl_contact_email.Text = "Email:  " + "<a href=\"mailto:" + encoded_email + "\">" + encoded_email + "</a>";
                }
                lbl_contact_userName.Text = "Username:  " + foundRows[0]["UserName"].ToString();
                string password = foundRows[0]["ParentPassword"].ToString();
                string passtemp = "";
                // An empty stored value is left empty. Anything else is decrypted with the key
                // selected by AESEncryption.AppAESIDs.StudentConstantIA.
                if (password != "")
                {
                    passtemp = AESEncryption.DecryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.StudentConstantIA));
                }
                lbl_contact_password.Text = "Password:  " + passtemp;
                // A passwords_Privs level of 3 replaces the decrypted text with a mask, so that
                // user sees "xxxx" instead of the password.
                if (passwords_Privs == 3)
                {
                    lbl_contact_password.Text = "Password:  " + "xxxx";
                }
                // famrefnum can still be an empty string, because the filter only excludes nulls.
                // In that case the phone repeater keeps its previous data.
                if (famrefnum != "")
                {
                    rpt_contact_phones.DataSource = TalveLia.Contact.LoadContactPhones(famrefnum);
                    rpt_contact_phones.DataBind();
                }

                // These flag columns are turned into strings and parsed by Convert.ToBoolean, so
                // each one must hold a value whose text is "True" or "False".
                cb_in_reports.Checked = Convert.ToBoolean(foundRows[0]["IsIncludeInReports"].ToString());
                cb_in_mailings.Checked = Convert.ToBoolean(foundRows[0]["IsIncludeInMailings"].ToString());
                cb_lunch_access.Checked = Convert.ToBoolean(foundRows[0]["HasLunchAccess"].ToString());
                cb_fees_access.Checked = Convert.ToBoolean(foundRows[0]["HasFeesAccess"].ToString());

                ddl_iep_access.DataTextField = "Text";
                ddl_iep_access.DataValueField = "Value";
                DataTable dt = NorleTro.Student.LoadParentIepAccess();

                ddl_iep_access.DataSource = dt;
                string has_iep_access = foundRows[0]["HasIepAccess"].ToString();

                // SelectedValue is only applied when DataBind runs. If the stored HasIepAccess
                // value is not among the bound options, DataBind throws, and the catch block binds
                // again with "0" selected.
                try
                {
                    ddl_iep_access.SelectedValue = has_iep_access;
                    ddl_iep_access.DataBind();
                }
                catch
                {
                    ddl_iep_access.SelectedValue = "0";
                    ddl_iep_access.DataBind();
                }

                // The quick-link controls belong to the master page's ContentPlaceHolder_right,
                // not to this control. They are found by ID and cast directly, so each ID must
                // exist there.
                ContentPlaceHolder mpContentPlaceholder_right = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink hpl_EditContacts = (HyperLink)mpContentPlaceholder_right.FindControl("hpl_EditContacts");
                LinkButton lb_emailContact = (LinkButton)mpContentPlaceholder_right.FindControl("lb_emailContact");
                UpdatePanel up_QuickLinks = (UpdatePanel)mpContentPlaceholder_right.FindControl("up_QuickLinks");

                //edit contact link
                LoadEditContact(foundRows[0]["FamRefNum"].ToString());
                hpl_EditContacts.Enabled = true;
                // Users without Can_Contact_Maintenance can still see the edit panel, but it is
                // disabled and the save button is hidden.
                if (CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.LicenseSpecificFunctions.Can_Contact_Maintenance) == false)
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

                //email link
                if (foundRows[0]["RecordType"].ToString() == "1")
                {
                    lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + famrefnum;
                    lb_emailContact.ToolTip = "Email " + lbl_contact_name.Text;
                    lb_emailContact.Enabled = true;
                    lb_emailContact.CssClass = "linkbutton";
                }
                else
                {
                    lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + "0";
                    lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
                    lb_emailContact.Enabled = false;
                    lb_emailContact.CssClass = "data";
                }

                ddl_contact_type.Enabled = true;
                btn_contact_clear.Enabled = true;
                SetSiblingDisplay(famrefnum, val);
                // Both UpdatePanels are refreshed explicitly, so the quick links and the edit
                // panel re-render during this asynchronous postback.
                up_QuickLinks.Update();
                up_EditContact.Update();
            }
            else
            {
                // No row matched the family number, or its FamRefNum is null. The labels go back
                // to placeholder text, and the quick links switch to adding a new contact.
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
                ddl_contact_type.Enabled = false;

                ContentPlaceHolder mpContentPlaceholder_right = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink hpl_EditContacts = (HyperLink)mpContentPlaceholder_right.FindControl("hpl_EditContacts");
                LinkButton lb_emailContact = (LinkButton)mpContentPlaceholder_right.FindControl("lb_emailContact");
                UpdatePanel up_QuickLinks = (UpdatePanel)mpContentPlaceholder_right.FindControl("up_QuickLinks");

                //edit contact link
                if (CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.LicenseSpecificFunctions.Can_Contact_Maintenance) == false)
                {
                    hpl_EditContacts.Enabled = false;
                }
                else
                {
                    hpl_EditContacts.Enabled = true;
                }
                btn_Save_Contact.Enabled = true;
                hpl_EditContacts.Text = "Add New Contact";

                //email link
                btn_contact_clear.Enabled = false;
                lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + "0";
                lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
                lb_emailContact.Enabled = false;
                lb_emailContact.CssClass = "data";
                LoadNewContact();
                SetSiblingDisplay("", "");
                up_QuickLinks.Update();
                up_EditContact.Update();
            }

            // Type "1" opens the primary-only options: the mailing, report, lunch and fee flags,
            // IEP access and the ph_primary_only section. Any other type clears and locks them.
            ddl_contact_type.Enabled = true;
            txt_contact_description.Enabled = true;
            if (contact_index == 1)
            {
                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;
                ddl_iep_access.Enabled = true;
                ph_primary_only.Visible = true;
                filtr1 = "RecordType = 1";
                DataRow[] dr1 = dt_ContactTable.Select(filtr1);

                string filtr2 = "RecordType = 7";
                DataRow[] dr2 = dt_ContactTable.Select(filtr2);

                string filtr3 = "RecordType = 8";
                DataRow[] dr3 = dt_ContactTable.Select(filtr3);

                // The "no lunch" and "no fee" notices only matter when more than one primary
                // contact exists. For example, with two type-1 rows and one type-7 row, the notice
                // shows when this contact is not the lunch contact. With no type-7 row at all, it
                // stays hidden.
                if (dr1.Length > 1)
                {
                    if (PrimaryContactIsLunchContact(famrefnum) || (dr2.Length == 0))
                    {
                        ph_primary_no_lunch.Visible = false;
                    }
                    else
                    {
                        ph_primary_no_lunch.Visible = true;
                    }

                    if (PrimaryContactIsFeeContact(famrefnum) || (dr3.Length == 0))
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
                ddl_iep_access.Enabled = false;
                ddl_iep_access.SelectedValue = "0";
                ph_primary_only.Visible = false;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }
        }
        else
        {
            // A type of 0 means a new contact. Any existing type-1 row makes the newcomer default
            // to "6", with all flags off and locked. Without one, it defaults to "1", with
            // mailings and reports checked. The ddl_contact item is relabelled with the text of
            // the matching contact-type option, the sixth or the first item.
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

            string filtr1 = "RecordType = 1";
            DataRow[] foundRows = dt_ContactTable.Select(filtr1);
            if (foundRows.Length != 0)
            {
                val = "6";
                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;
                ddl_iep_access.SelectedValue = "0";
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;
                cb_in_mailings.Enabled = false;
                cb_in_reports.Enabled = false;
                cb_lunch_access.Enabled = false;
                cb_fees_access.Enabled = false;
                ddl_iep_access.Enabled = false;
                ph_primary_only.Visible = false;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }
            else
            {

                val = "1";
                cb_in_mailings.Checked = true;
                cb_in_reports.Checked = true;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;
                ddl_iep_access.SelectedValue = "0";
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;
                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;
                ddl_iep_access.Enabled = true;
                ph_primary_only.Visible = true;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }

            //LINK STUFF
            ContentPlaceHolder mpContentPlaceholder_right = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
            HyperLink hpl_EditContacts = (HyperLink)mpContentPlaceholder_right.FindControl("hpl_EditContacts");
            LinkButton lb_emailContact = (LinkButton)mpContentPlaceholder_right.FindControl("lb_emailContact");
            UpdatePanel up_QuickLinks = (UpdatePanel)mpContentPlaceholder_right.FindControl("up_QuickLinks");


            //edit contact link
            if (CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.LicenseSpecificFunctions.Can_Contact_Maintenance) == false)
            {
                hpl_EditContacts.Enabled = false;
            }
            else
            {
                hpl_EditContacts.Enabled = true;
            }
            btn_Save_Contact.Enabled = true;
            hpl_EditContacts.Text = "Add New Contact";

            //email link
            lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + "0";
            lb_emailContact.ToolTip = "Please select a primary contact to utilize this link";
            lb_emailContact.Enabled = false;
            lb_emailContact.CssClass = "data";

            LoadNewContact();
            SetSiblingDisplay("", "");
            up_QuickLinks.Update();
            up_EditContact.Update();
        }

        // The index is taken before any insert. Since val holds a single value, at most one of the
        // two inserts below runs per call.
        int last_item_index = ddl_contact_type.Items.Count - 1;

        // The Lunch (7) and Fee (8) types are only added back to ddl_contact_type when the loaded
        // contact already has that type and the option is missing. Fee is also added only when the
        // fees license is active, and it goes in just before the current last item. Setting
        // SelectedValue afterwards requires val to be present in the list.
        if (val == "7" && (ddl_contact_type.Items.FindByValue(val) == null))
        {
            ddl_contact_type.Items.Insert(6, new ListItem("Lunch", "7"));
        }
        if (Lic_Specs.Lic_Fees() && val == "8" && (ddl_contact_type.Items.FindByValue(val) == null))
        {
            ddl_contact_type.Items.Insert(last_item_index, new ListItem("Fee", "8"));
        }

        ddl_contact_type.SelectedValue = val;
        update_panel_contact.Update();
    }

    /// <summary>
    /// Binds the contact-type list from NorleTro.Student.LoadContactTypes. Without the fees
    /// license, it then removes the types with values 8 and 9, so LoadContact must add Fee back for
    /// contacts that already carry it.
    /// </summary>
    protected void LoadContactTypes()
    {
        ddl_contact_type.DataTextField = "Text";
        ddl_contact_type.DataValueField = "Value";
        DataTable dt = NorleTro.Student.LoadContactTypes();
        ddl_contact_type.DataSource = dt;
        ddl_contact_type.DataBind();
        if (!Lic_Specs.Lic_Fees())
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8")); //Fees
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("9")); //Fees Emergency
        }
    }

    /// <summary>
    /// The footer is bound after every data item, so at that point Items.Count holds the real
    /// number of phone rows. An empty repeater reveals lbl_no_data_a in the footer.
    /// </summary>
    protected void rpt_contact_phones_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        var repeaterItems = ((Repeater)sender).Items;
        if (repeaterItems.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_a.Visible = true;
        }
    }

    /// <summary>
    /// Only refreshes the student UpdatePanel, so the diploma choice re-renders without a full page
    /// update.
    /// </summary>
    protected void ddl_dipoloma_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        update_panel_students.Update();
    }

    /// <summary>
    /// Stores the family number from the "Tx…" value in lbl_contact_family_number before anything
    /// else runs. The type-change, checkbox and description handlers later read that label to find
    /// the row. After that, it refreshes contact types, loads the contact's details and then its
    /// old addresses.
    /// </summary>
    protected void ddl_contact_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string strData = ddl_contact.SelectedItem.Value;
        string family_number = strData.Substring(2);
        lbl_contact_family_number.Text = family_number;
        update_panel_contact.Update();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
    }

    protected void ddl_ell_status_OnSelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The hidden field holds the index of the bus location being edited. Its text boxes are copied
    /// into that dt_BusInfoTable row and saved to SessionBusInfoTable before LoadBusInfo rebinds
    /// the form, so edits made before the location change are kept.
    /// </summary>
    protected void ddl_location_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        int idx = Convert.ToInt16(hdn_bus_info_location_index.Value);

        dt_BusInfoTable.Rows[idx]["Description"] = txt_bus_location_description.Text;
        dt_BusInfoTable.Rows[idx]["RouteBusNumber"] = txt_route_bus_num.Text;
        dt_BusInfoTable.Rows[idx]["RouteBusDriver"] = txt_route_bus_driver.Text;
        dt_BusInfoTable.Rows[idx]["ShuttleBus"] = txt_shuttle_bus.Text;
        dt_BusInfoTable.Rows[idx]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;
        dt_BusInfoTable.Rows[idx]["AuthorizedBy"] = txt_authorized_by.Text;
        dt_BusInfoTable.Rows[idx]["DateAuthorized"] = txt_date_authorized.Text;
        dt_BusInfoTable.Rows[idx]["BusNote"] = txt_bus_note.Text;
        dt_BusInfoTable.Rows[idx]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
        dt_BusInfoTable.Rows[idx]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;
        dt_BusInfoTable.Rows[idx]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[idx]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;
        dt_BusInfoTable.Rows[idx]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
        dt_BusInfoTable.Rows[idx]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;
        dt_BusInfoTable.Rows[idx]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[idx]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;

        SessionBusInfoTable = dt_BusInfoTable;
        LoadBusInfo();
    }

    /// <summary>
    /// Applies a new record type to the current contact. An empty family-number label falls back to
    /// family number 1. Type "1" defaults reports and mailings to on. Every other type turns them
    /// off. In every path, lunch and fee access start off and IEP access starts at "0".
    /// </summary>
    protected void ddl_contact_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        int family_num_temp = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_num_temp = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string rec_type_val = ddl_contact_type.SelectedValue;
        string rec_type_text = ddl_contact_type.SelectedItem.Text;
        Boolean in_rept = false;
        Boolean in_mail = false;
        Boolean has_lunch = false;
        Boolean has_fees = false;
        string has_iep = "0";

        if (rec_type_val == "1")
        {
            in_rept = true;
            in_mail = true;
            cb_in_mailings.Enabled = true;
            cb_in_reports.Enabled = true;
            cb_lunch_access.Enabled = true;
            cb_fees_access.Enabled = true;
            ddl_iep_access.Enabled = true;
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
            ddl_iep_access.Enabled = false;
            ddl_iep_access.SelectedValue = "0";
            ph_primary_only.Visible = false;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
        }

        cb_in_mailings.Checked = in_mail;
        cb_in_reports.Checked = in_rept;
        cb_lunch_access.Checked = has_lunch;
        cb_fees_access.Checked = has_fees;
        ddl_iep_access.SelectedValue = has_iep;

        // The row is looked up by family number alone, and the code reads foundRows[0] directly,
        // so at least one matching row must exist.
        string filtr1 = "FamilyNumber = " + family_num_temp;
        DataRow[] foundRows = dt_ContactTable.Select(filtr1);
        string famrefnum_temp = foundRows[0]["FamRefNum"].ToString();

        // The row and the ddl_contact item are only changed when the contact has a FamRefNum.
        // Otherwise only the controls above change.
        if (famrefnum_temp != "")
        {
            if (rec_type_val == "1")
            {
                if (PrimaryContactIsLunchContact(famrefnum_temp))
                {
                    ph_primary_no_lunch.Visible = false;
                }
                else
                {
                    ph_primary_no_lunch.Visible = true;
                }

                if (PrimaryContactIsFeeContact(famrefnum_temp))
                {
                    ph_primary_no_fee.Visible = false;
                }
                else
                {
                    ph_primary_no_fee.Visible = true;
                }
                // If this FamRefNum is already a primary contact in dt_ContactTable, an alert is
                // shown and the choice is forced back to type "6". All primary-only flags are
                // cleared and locked again.
                if (TalveLia.Contact.CheckForDuplicatePrimaryContacts(famrefnum_temp, dt_ContactTable))
                {
                    ScriptManager.RegisterStartupScript(update_panel_contact, GetType(), "duplicateContact", "<script language='javascript'>alert('The selected contact is already a Primary contact to this student.'); </script>", false);
                    ddl_contact_type.SelectedValue = "6";
                    rec_type_val = ddl_contact_type.SelectedValue;
                    rec_type_text = ddl_contact_type.SelectedItem.Text;
                    in_rept = false;
                    in_mail = false;
                    has_lunch = false;
                    has_fees = false;
                    has_iep = "0";
                    cb_in_mailings.Enabled = false;
                    cb_in_reports.Enabled = false;
                    cb_lunch_access.Enabled = false;
                    cb_fees_access.Enabled = false;
                    cb_in_mailings.Checked = false;
                    cb_in_reports.Checked = false;
                    cb_lunch_access.Checked = false;
                    cb_fees_access.Checked = false;
                    ddl_iep_access.Enabled = false;
                    ddl_iep_access.SelectedValue = "0";
                    ph_primary_only.Visible = false;
                    ph_primary_no_lunch.Visible = false;
                    ph_primary_no_fee.Visible = false;
                }
            }

            // The ddl_contact item is relabelled as "type text - description", or just the type
            // text when the description is empty. Its value is rebuilt in the "Tx" form, so type 1
            // for family 3 becomes "1x3", which is what LoadContact parses.
            int drop_num = ddl_contact_type.SelectedIndex;
            string contact_desc = txt_contact_description.Text;
            if (contact_desc == "")
            {
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[drop_num].Text;
            }
            else
            {
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[drop_num].Text + " - " + contact_desc;
            }
            ddl_contact.Items[ddl_contact.SelectedIndex].Value = ddl_contact_type.Items[drop_num].Value + "x" + family_num_temp;

            // The same values are written into the row, with RecordTypePlusFamilyNumber matching
            // the dropdown value. An empty description is stored as DBNull. IsDirty marks the row
            // as changed, and the table is saved back to SessionContactTable.
            foundRows[0]["IsIncludeInReports"] = in_rept;
            foundRows[0]["IsIncludeInMailings"] = in_mail;
            foundRows[0]["HasLunchAccess"] = has_lunch;
            foundRows[0]["HasFeesAccess"] = has_fees;
            foundRows[0]["HasIepAccess"] = has_iep;
            foundRows[0]["RecordType"] = rec_type_val;
            foundRows[0]["RecordTypeDescription"] = rec_type_text;
            foundRows[0]["RecordTypePlusFamilyNumber"] = rec_type_val + "x" + family_num_temp;
            if (contact_desc == "")
            {
                foundRows[0]["Description"] = DBNull.Value;
            }
            else
            {
                foundRows[0]["Description"] = contact_desc;
            }

            foundRows[0]["IsDirty"] = true;
            SessionContactTable = dt_ContactTable;
        }
        CheckForExistingContactTypes();
        SetSiblingDisplay(famrefnum_temp, rec_type_val);
    }

    /// <summary>
    /// Copies the checkbox state into the contact row found by the family number in
    /// lbl_contact_family_number, or family 1 when the label is empty, and marks the row dirty.
    /// When no row matches, nothing changes, but the table is still written back to
    /// SessionContactTable. The report, lunch and fee handlers below use the same pattern.
    /// </summary>
    protected void cb_in_mailings_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_num_temp = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_num_temp = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filtr1 = "FamilyNumber = " + family_num_temp;
        DataRow[] foundRows = dt_ContactTable.Select(filtr1);
        if (foundRows.Length != 0)
        {
            foundRows[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            foundRows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Same lookup and write-back as the mailings handler, but for IsIncludeInReports.
    /// </summary>
    protected void cb_in_reports_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_num_temp = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_num_temp = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filtr1 = "FamilyNumber = " + family_num_temp;
        DataRow[] foundRows = dt_ContactTable.Select(filtr1);
        if (foundRows.Length != 0)
        {
            foundRows[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            foundRows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Same lookup and write-back as the mailings handler, but for HasLunchAccess.
    /// </summary>
    protected void cb_lunch_access_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_num_temp = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_num_temp = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filtr1 = "FamilyNumber = " + family_num_temp;
        DataRow[] foundRows = dt_ContactTable.Select(filtr1);
        if (foundRows.Length != 0)
        {
            foundRows[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            foundRows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Same lookup and write-back as the mailings handler, but for HasFeesAccess.
    /// </summary>
    protected void cb_fees_access_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_num_temp = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_num_temp = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filtr1 = "FamilyNumber = " + family_num_temp;
        DataRow[] foundRows = dt_ContactTable.Select(filtr1);
        if (foundRows.Length != 0)
        {
            foundRows[0]["HasFeesAccess"] = cb_fees_access.Checked;
            foundRows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }


    /// <summary>
    /// Saves the description text into the current contact row and marks it dirty. Unlike the
    /// checkbox handlers, it reads foundRows[0] without checking the count, so a matching row must
    /// exist. An empty text is stored as an empty string here, while the type-change handler stores
    /// DBNull.
    /// </summary>
    protected void txt_contact_description_OnTextChanged(object sender, EventArgs e)
    {
        int family_num_temp = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_num_temp = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        string filtr1 = "FamilyNumber = " + family_num_temp;
        DataRow[] foundRows = dt_ContactTable.Select(filtr1);
        foundRows[0]["Description"] = txt_contact_description.Text;
        foundRows[0]["IsDirty"] = true;
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Entering a return-to-program date clears the exit date. Clearing the return date leaves the
    /// exit date as it is.
    /// </summary>
    protected void txt_ell_returned_to_program_date_OnTextChanged(object sender, EventArgs e)
    {
        if (txt_ell_returned_to_program_date.Text != "")
        {
            txt_exit_date.Text = "";
        }
        update_panel_students.Update();
    }

    /// <summary>
    /// Builds the first monitoring date by adding one to the year after the last '/' in the exit
    /// date, keeping the rest of the text. For example, "08/15/2020" becomes "08/15/2021". The year
    /// text is parsed with Convert.ToInt16, so it must be numeric. A string with no '/' past its
    /// first character leaves the monitoring date unchanged.
    /// </summary>
    protected void txt_liep_exit_date_OnTextChanged(object sender, EventArgs e)
    {
        string s = txt_exit_date.Text;
        string t = "";
        if (txt_exit_date.Text != "")
        {
            int len = s.LastIndexOf('/');
            if (len > 0)
            {
                int i = (Convert.ToInt16(s.Substring(len + 1, (s.Length - len - 1))) + 1);
                t = s.Substring(0, (len + 1));
                txt_ell_monitor_year_one_date.Text = t + i.ToString();
            }
        }
        else
        {
            txt_ell_monitor_year_one_date.Text = "";
        }
        update_panel_students.Update();
    }

    /// <summary>
    /// Works like the exit-date handler but adds two to the year, so "08/15/2020" gives
    /// "08/15/2022" for the second monitoring date. It reads txt_exit_date, not the year-one
    /// decision.
    /// </summary>
    protected void ddl_ell_monitor_year_one_decision_OnSelectedIndextChanged(object sender, EventArgs e)
    {
        string s = txt_exit_date.Text;
        string t = "";
        if (txt_exit_date.Text != "")
        {
            int len = s.LastIndexOf('/');
            if (len > 0)
            {
                int i = (Convert.ToInt16(s.Substring(len + 1, (s.Length - len - 1))) + 2);
                t = s.Substring(0, (len + 1));
                txt_ell_monitor_year_two_date.Text = t + i.ToString();
            }
        }
        else
        {
            txt_ell_monitor_year_two_date.Text = "";
        }
        update_panel_students.Update();
    }

    /// <summary>
    /// Loads the advisors for one building and binds the same table to both advisor dropdowns, so
    /// both lists always offer the same teachers.
    /// </summary>
    protected void LoadAdvisors(int building_number)
    {
        DataTable dt = NorleTro.Student.LoadAdvisors(building_number);
        ddl_advisor.DataTextField = "Teacher";
        ddl_advisor.DataValueField = "TeacherNumber";
        ddl_advisor.DataSource = dt;
        ddl_advisor.DataBind();

        ddl_advisor2.DataTextField = "Teacher";
        ddl_advisor2.DataValueField = "TeacherNumber";
        ddl_advisor2.DataSource = dt;
        ddl_advisor2.DataBind();
    }

}
