/*
 * Runs the contact section of a student data user control. A contact dropdown's values hold a
 * one-digit record type and a family number, such as "1x3", and an in-memory contact table is
 * filtered by FamilyNumber, edited and marked dirty. Choosing a contact stores its family number
 * in a label and calls LoadContact. LoadContact fills the labels, sets the checkbox and
 * warning-panel state by record type, and refreshes the update panels, including quick links on
 * the master page. The type, checkbox and description handlers read that label back, falling back
 * to family number 1. They write into the matching row, set IsDirty and assign the table to
 * SessionContactTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using TalveLia;
using NorleTro;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Rebuilds the whole contact panel from the current ddl_contact value. A leading type above 0
    /// means an existing contact, and 0 means a new entry. It then places the record type into
    /// ddl_contact_type, adding Lunch or Fee items when needed so the selection can be set.
    /// </summary>
    protected void LoadContact()
    {
        string s_contact = (string)ddl_contact.SelectedValue;
        // Only the first character is read as the record type, so types must be a single digit.
        // For "7x12", contact_type is 7.
        string s_contact_type = s_contact.Substring(0, 1);
        int contact_type = Convert.ToInt32(s_contact_type);

        string fRefNum = "0";
        string s_family_number = "0";

        string regTables = "Contacts";
 
        // Selecting an existing contact
        if (contact_type > 0)
        {
            // Skips the type digit and its separator. For "7x12", the family number is "12", which
            // is spliced unquoted into the filter expression.
            s_family_number = s_contact.Substring(2);
            // Rows without a FamRefNum fall through to the reset branch below and are shown as a
            // new contact.
            string selectExpression = "FamilyNumber = " + s_family_number + " AND FamRefNum IS NOT NULL"; 
            DataRow[] rows = dt_ContactTable.Select(selectExpression);

            if(rows.Length != 0)
            {
                lbl_contact_name.Text = HttpUtility.HtmlEncode(rows[0]["ContactName"].ToString());
                fRefNum = rows[0]["FamRefNum"].ToString();
                // The address comes from a separate Contacts query keyed by the escaped FamRefNum.
                // The code below reads dt.Rows[0], so that query must return at least one row.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Address, Address2, City, State, Zip FROM " + regTables + " WHERE FamRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(fRefNum) + "';");
                lbl_contact_famrefnum.Text = fRefNum;
                lbl_contact_family_number.Text = rows[0]["FamilyNumber"].ToString();
                txt_contact_description.Text = rows[0]["Description"].ToString();
                lbl_contact_address1.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Address"].ToString());
                lbl_contact_address2.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Address2"].ToString());
                lbl_contact_CSZ.Text = HttpUtility.HtmlEncode(dt.Rows[0]["City"].ToString() + ", " + dt.Rows[0]["State"] + " " + dt.Rows[0]["Zip"]);
                // An empty email shows only the prefix. A non-empty one becomes a mailto link,
                // with the address attribute-encoded in the href and HTML-encoded in the link
                // text.
                if(rows[0]["Email"].ToString() == "")
                {
                    lbl_contact_email.Text = "Email:  " + rows[0]["Email"].ToString();
                }
                else
                {
                    string contactEmail = rows[0]["Email"].ToString();
                    lbl_contact_email.Text = "Email:  <a href=\"mailto:" + HttpUtility.HtmlAttributeEncode(contactEmail) + "\">" + HttpUtility.HtmlEncode(contactEmail) + "</a>";
                }
                lbl_contact_userName.Text = "Username:  " + HttpUtility.HtmlEncode(rows[0]["UserName"].ToString());
                string parentPassword = rows[0]["ParentPassword"].ToString();
                string password = "";
                // Decryption is attempted only for a stored value, so an empty ParentPassword
                // shows a blank password.
                if(parentPassword != "")
                {
                    password = AESEncryption.DecryptPassword(parentPassword, Convert.ToInt16(AESEncryption.AppAESIDs.Parent));
                }
                lbl_contact_password.Text = "Password:  " + HttpUtility.HtmlEncode(password);
                // This check runs after the decrypted text has been assigned and replaces it with
                // a mask when the user's privilege is Hide.
                if (passwords_Privs == (int)PasswordPrivs.Hide)
                {
                    lbl_contact_password.Text = "Password:  xxxx";
                }

                // Phones are bound only when the FamRefNum text is non-empty. The filter above
                // excludes NULL but not an empty string.
                if (fRefNum != "")
                {
                    rpt_contact_phones.DataSource = Contact.LoadContactPhones(fRefNum);
                    rpt_contact_phones.DataBind();
                }
                // Convert.ToBoolean parses the column text, so these four columns must hold text
                // such as "True" or "False". An empty value would throw.
                cb_in_reports.Checked = Convert.ToBoolean(rows[0]["IsIncludeInReports"].ToString());
                cb_in_mailings.Checked = Convert.ToBoolean(rows[0]["IsIncludeInMailings"].ToString());
                cb_lunch_access.Checked = Convert.ToBoolean(rows[0]["HasLunchAccess"].ToString());
                cb_fees_access.Checked = Convert.ToBoolean(rows[0]["HasFeesAccess"].ToString());


                // The quick-link controls live on the master page's right placeholder, so the
                // casts and later member access rely on those control IDs being present there.
                ContentPlaceHolder right = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink link = (HyperLink)right.FindControl("hpl_EditContacts");
				LinkButton email_link = (LinkButton)right.FindControl("lb_emailContact");
                UpdatePanel qlupDate = (UpdatePanel)right.FindControl("up_QuickLinks");
				LoadEditContact(rows[0]["FamRefNum"].ToString());
                link.Enabled = true;

                // The ContactChanges privilege decides both whether the edit panel accepts input
                // and whether its save button shows.
                if (!CurrentUserSettings.GetCurrentUserPriv(PrivilegedFeatures.ContactChanges))
                {
                    pnl_EditContact.Enabled = false;
                    btn_Save_Contact.Visible = false;
                }
                else
                {
                    pnl_EditContact.Enabled = true;
                    btn_Save_Contact.Visible = true;
                }

                link.Text = "Edit Contact";
                // Only a primary contact (RecordType "1") gets a working email link that carries
                // its FamRefNum. Every other type gets a disabled link pointing at FamRefNum=0.
                if (rows[0]["RecordType"].ToString() == "1")
                {
                    email_link.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + fRefNum;
                    email_link.ToolTip = "Email " + rows[0]["ContactName"].ToString();
                    email_link.Enabled = true;
                    email_link.CssClass = "linkbutton";
                }
                else
                {
                    email_link.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
                    email_link.ToolTip = "Please select a primary contact to utilize this link";
                    email_link.Enabled = false;
                    email_link.CssClass = "data";
                }
                ddl_contact_type.Enabled = true;




                btn_contact_clear.Enabled = true;

                SetSiblingDisplay(fRefNum, s_contact_type);
                // Both update panels are refreshed explicitly so that a partial postback renders
                // the quick-link and edit-panel changes made above.
                qlupDate.Update();
				up_EditContact.Update();
                
            }
            else
            {
                // A family number with no FamRefNum row is reset to placeholder text and loaded as
                // a new contact. The edit link offers "Add New Contact" when the user has the
                // ContactChanges privilege.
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

                ContentPlaceHolder right = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink link = (HyperLink)right.FindControl("hpl_EditContacts");
				LinkButton email_link = (LinkButton)right.FindControl("lb_emailContact");
                UpdatePanel qlupDate = (UpdatePanel)right.FindControl("up_QuickLinks");
                if (!CurrentUserSettings.GetCurrentUserPriv(PrivilegedFeatures.ContactChanges))
                {
                    link.Enabled = false;
                }
                else
                {
                    link.Enabled = true;
                }
                btn_Save_Contact.Enabled = true;
                link.Text = "Add New Contact";
                btn_contact_clear.Enabled = false;
				email_link.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
				email_link.ToolTip = "Please select a primary contact to utilize this link";
				email_link.Enabled = false;
				email_link.CssClass = "data";

                LoadNewContact();
                SetSiblingDisplay("", "");
                qlupDate.Update();
				up_EditContact.Update();
            }



            // This runs for both outcomes above, so the type dropdown ends up enabled even after
            // the not-found branch disabled it.
            ddl_contact_type.Enabled = true;
            txt_contact_description.Enabled = true;
			
            // Primary contacts (type 1) get editable flag checkboxes. The lunch and fee warning
            // panels depend on how many primaries exist and whether lunch (7) or fee (8) contacts
            // exist.
            if (contact_type == 1)
            {
                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;
                ph_primary_only.Visible = true;
                string selectExpression1 = "RecordType = 1";
                DataRow[] rows1 = dt_ContactTable.Select(selectExpression1);

                string selectExpression2 = "RecordType = 7";
                DataRow[] rows2 = dt_ContactTable.Select(selectExpression2);

                string selectExpression3 = "RecordType = 8";
                DataRow[] rows3 = dt_ContactTable.Select(selectExpression3);

                // Warnings appear only when there is more than one primary. For example, with two
                // primaries, one type 7 row, and PrimaryContactIsLunchContact false for this
                // FamRefNum, ph_primary_no_lunch is shown.
                if (rows1.Length > 1)
                {
                    if (PrimaryContactIsLunchContact(fRefNum) || rows2.Length == 0)
                    {
                        ph_primary_no_lunch.Visible = false;
                    }
                    else
                    {
                        ph_primary_no_lunch.Visible = true;
                    }
                    if (PrimaryContactIsFeeContact(fRefNum) || rows3.Length == 0)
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
                // Non-primary types cannot hold the mailing, report, lunch or fee flags, so the
                // checkboxes are cleared and locked and every primary-only panel is hidden.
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

        // Selecting New Contact
        else
        {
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

            string selectExpression4 = "RecordType = 1";
            DataRow[] rows4 = dt_ContactTable.Select(selectExpression4);
            if (rows4.Length != 0)
            {
                s_contact_type = "6";
                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;
                // The selected ddl_contact entry is relabelled with the text of ddl_contact_type's
                // sixth item. The primary branch uses the first item instead.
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
                s_contact_type = "1";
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

            ContentPlaceHolder right = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
            HyperLink link = (HyperLink)right.FindControl("hpl_EditContacts");
            LinkButton email_link = (LinkButton)right.FindControl("lb_emailContact");
            UpdatePanel qlupDate = (UpdatePanel)right.FindControl("up_QuickLinks");
            if (!CurrentUserSettings.GetCurrentUserPriv(PrivilegedFeatures.ContactChanges))
            {
                link.Enabled = false;
            }
            else
            {
                link.Enabled = true;
            }
            btn_Save_Contact.Enabled = true;
            link.Text = "Add New Contact";
            email_link.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
            email_link.ToolTip = "Please select a primary contact to utilize this link";
            email_link.Enabled = false;
            email_link.CssClass = "data";
            LoadNewContact();
            SetSiblingDisplay("", "");
            qlupDate.Update();
            up_EditContact.Update();
        }

        // contact_count is the index of the last type item. For example, with 9 items an inserted
        // Fee item goes to index 8, just ahead of the former last item.
        int contact_count = ddl_contact_type.Items.Count - 1;
        // Lunch and Fee are added only when the contact's type needs them and they are missing.
        // Setting SelectedValue below to a value absent from the list would throw.
        if (s_contact_type == "7" && ddl_contact_type.Items.FindByValue("7") == null)
        {
            ddl_contact_type.Items.Insert(6, new ListItem("Lunch", "7"));
        }
        if (Lic_Specs.Lic_Fees() && s_contact_type == "8" && ddl_contact_type.Items.FindByValue("8") == null)
        {
            ddl_contact_type.Items.Insert(contact_count, new ListItem("Fee", "8"));
        }

        // For a new contact, s_contact_type here is the "6" or "1" chosen above, not the digit
        // read from ddl_contact.
        ddl_contact_type.SelectedValue = s_contact_type;
        update_panel_contact.Update();
    }


    /// <summary>
    /// Binds the record-type dropdown from Student.LoadContactTypes using its Text and Value
    /// columns. Types 8 and 9 are dropped when fees are not licensed.
    /// </summary>
    protected void LoadContactTypes()
    {
        //Load ddl_contact_type
        ddl_contact_type.DataTextField = "Text";
        ddl_contact_type.DataValueField = "Value";
        DataTable dt_contact_type = Student.LoadContactTypes();
        ddl_contact_type.DataSource = dt_contact_type;
        ddl_contact_type.DataBind();
        if (!Lic_Specs.Lic_Fees())
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("9"));
        }
    }

    /// <summary>
    /// The footer is bound after all data items, so an item count below 1 at that point means the
    /// phone list bound nothing, as in the reset branches. The footer's no-data label is then
    /// revealed.
    /// </summary>
    protected void rpt_contact_phones_ItemDataBound(object sender, RepeaterItemEventArgs e) 
    {
        if(((Repeater)sender).Items.Count < 1) 
        {
            if(e.Item.ItemType == ListItemType.Footer) 
            {
                Label lblEmptyData = (Label)e.Item.FindControl("lbl_no_data_a");
                lblEmptyData.Visible = true;
            }

        }
    }  

    /// <summary>
    /// Stores the chosen family number in lbl_contact_family_number before reloading, because the
    /// type, checkbox and description handlers locate the contact row through that label.
    /// </summary>
    protected void ddl_contact_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        
        String value = ddl_contact.SelectedItem.Value;
        string text = ddl_contact.SelectedItem.Text;

        
        // Takes the text after the two-character type prefix. For "1x3", the family number is "3".
        string sFamilyNumber = value.Substring(2);
        lbl_contact_family_number.Text = sFamilyNumber;
        update_panel_contact.Update();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();

    }

    /// <summary>
    /// Any change to this dropdown only unlocks the save button; nothing is written here.
    /// </summary>
    protected void ddl_econ_ind_SelectedIndexChanged(object sender, EventArgs e)
    {
        btn_save.Enabled = true;
    }

    /// <summary>
    /// Copies every bus-detail field back into the row at the stored location index before
    /// LoadBusInfo rebinds. Without this, edits made to the previous location would be lost on
    /// switching.
    /// </summary>
    protected void ddl_location_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The hidden field holds the row index of the location being edited and must be a valid
        // index into dt_BusInfoTable.
        int i = Convert.ToInt16(hdn_bus_info_location_index.Value);

        dt_BusInfoTable.Rows[i]["Description"] = txt_bus_location_description.Text;
        dt_BusInfoTable.Rows[i]["RouteBusNumber"] = txt_route_bus_num.Text;
        dt_BusInfoTable.Rows[i]["RouteBusDriver"] = txt_route_bus_driver.Text;
		dt_BusInfoTable.Rows[i]["ShuttleBus"] = txt_shuttle_bus.Text;
        dt_BusInfoTable.Rows[i]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text;
		dt_BusInfoTable.Rows[i]["AuthorizedBy"] = txt_authorized_by.Text;
        dt_BusInfoTable.Rows[i]["DateAuthorized"] = txt_date_authorized.Text;
        dt_BusInfoTable.Rows[i]["BusNote"] = txt_bus_note.Text;
		dt_BusInfoTable.Rows[i]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text;
        dt_BusInfoTable.Rows[i]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text;
        dt_BusInfoTable.Rows[i]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[i]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text;
        dt_BusInfoTable.Rows[i]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text;
        dt_BusInfoTable.Rows[i]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text;
        dt_BusInfoTable.Rows[i]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text;
        dt_BusInfoTable.Rows[i]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text;
        SessionBusInfoTable = dt_BusInfoTable;

		LoadBusInfo();

    }

    /// <summary>
    /// Applies a new record type to the current contact row. It resets the flag checkboxes to the
    /// type's defaults and rewrites the ddl_contact entry's text and value to match.
    /// </summary>
    protected void ddl_contact_type_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // Family number 1 is the fallback when the label is empty. The same fallback is repeated
        // in each handler below.
        int s_family_number = 1;
		if (lbl_contact_family_number.Text != "")
		{
			s_family_number = Convert.ToInt32(lbl_contact_family_number.Text);
		}
        
        string record_type = ddl_contact_type.SelectedValue;
        string record_type_description = ddl_contact_type.SelectedItem.Text;
        Boolean IsIncludeInMailings = false;
        Boolean IsIncludeInReports = false;
        Boolean HasLunchAccess = false;
        Boolean HasFeesAccess = false;

        // A primary defaults to being included in reports and mailings, and other types get all
        // flags false. The values applied a few lines below override the checkbox states set in
        // this block.
        if (record_type == "1")
        {
            IsIncludeInReports = true;
            IsIncludeInMailings = true;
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
        cb_in_mailings.Checked = IsIncludeInMailings;
        cb_in_reports.Checked = IsIncludeInReports;
        cb_lunch_access.Checked = HasLunchAccess;
        cb_fees_access.Checked = HasFeesAccess;

        string selectExpression = "FamilyNumber = " + s_family_number;
        DataRow[] rows = dt_ContactTable.Select(selectExpression);
        // This reads rows[0] without a count check, so a row must exist for the family number.
        string fRefNum = rows[0]["FamRefNum"].ToString();
        
        // The table and dropdown are updated only when the row has a FamRefNum. Otherwise only the
        // checkbox state and sibling display change.
        if (fRefNum != "")
        {
            if (record_type == "1")
            {
                if (PrimaryContactIsLunchContact(fRefNum))
                {
                    ph_primary_no_lunch.Visible = false;
                }
                else
                {
                    ph_primary_no_lunch.Visible = true;
                }

                if (PrimaryContactIsFeeContact(fRefNum))
                {
                    ph_primary_no_fee.Visible = false;
                }
                else
                {
                    ph_primary_no_fee.Visible = true;
                }

                // If this contact is already a primary for the student, an alert is registered for
                // the partial postback and the type falls back to "6" with every flag cleared.
                if (Contact.CheckForDuplicatePrimaryContacts(fRefNum, dt_ContactTable))
                {
                    ScriptManager.RegisterStartupScript(update_panel_contact, GetType(), "duplicateContact",
                        "<script language='javascript'>" +
                        "alert('The selected contact is already a Primary contact to this student.'); " +
                        "</script>", false);
                    ddl_contact_type.SelectedValue = "6";
                    record_type = ddl_contact_type.SelectedValue;
                    record_type_description = ddl_contact_type.SelectedItem.Text;
                    IsIncludeInMailings = false;
                    IsIncludeInReports = false;
                    HasLunchAccess = false;
                    HasFeesAccess = false;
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
            int index = (int)ddl_contact_type.SelectedIndex;
            string description = (string)txt_contact_description.Text;
            // The dropdown entry shows the type text, followed by " - " and the description when
            // there is one. For example, type text Guardian with description Aunt gives "Guardian
            // - Aunt".
            if (description == "")
            {
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[index].Text;
            }
            else
            {
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[index].Text + " - " + description;
            }
            // The entry's value is rebuilt in the same type-x-family form that LoadContact and
            // ddl_contact_OnSelectedIndexChanged parse. For example, type 6 and family 3 give
            // "6x3".
            ddl_contact.Items[ddl_contact.SelectedIndex].Value = ddl_contact_type.Items[index].Value + "x" + s_family_number;

            rows[0]["IsIncludeInReports"] = IsIncludeInReports;
            rows[0]["IsIncludeInMailings"] = IsIncludeInMailings;

            rows[0]["HasLunchAccess"] = HasLunchAccess;
            rows[0]["HasFeesAccess"] = HasFeesAccess;

            rows[0]["RecordType"] = record_type;
            rows[0]["RecordTypeDescription"] = record_type_description;
            rows[0]["RecordTypePlusFamilyNumber"] = record_type + "x" + s_family_number;
            // An empty description is stored as DBNull rather than an empty string.
            if (description == "")
            {
                rows[0]["Description"] = System.DBNull.Value;
            }
            else
            {
                rows[0]["Description"] = description;
            }

            // The row is marked dirty and the table is reassigned, so the change persists across
            // postbacks until it is saved.
            rows[0]["IsDirty"] = (bool)true;
            SessionContactTable = dt_ContactTable;

        }
        
        CheckForExistingContactTypes();
        SetSiblingDisplay(fRefNum, record_type);
    }

    /// <summary>
    /// Writes the mailings checkbox into the contact row and marks it dirty. When no row matches,
    /// nothing changes but the table is still reassigned.
    /// </summary>
    protected void cb_in_mailings_OnCheckedChanged(object sender, EventArgs e)
    {
        int s_family_number = 1;
		if (lbl_contact_family_number.Text != "")
		{
			s_family_number = Convert.ToInt32(lbl_contact_family_number.Text);
		}
        
        string selectExpressoin = "FamilyNumber = " + s_family_number;
        DataRow[] rows = dt_ContactTable.Select(selectExpressoin);
        if(rows.Length != 0)
        {
            rows[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            rows[0]["IsDirty"] = (bool)true;
        }
        SessionContactTable = dt_ContactTable;

    }

    /// <summary>
    /// Same pattern as the mailings handler, applied to IsIncludeInReports.
    /// </summary>
    protected void cb_in_reports_OnCheckedChanged(object sender, EventArgs e)
    {
        int s_family_number = 1;
		if (lbl_contact_family_number.Text != "")
		{
			s_family_number = Convert.ToInt32(lbl_contact_family_number.Text);
		}
        
        string selectExpressoin = "FamilyNumber = " + s_family_number;
        DataRow[] rows = dt_ContactTable.Select(selectExpressoin);
        if(rows.Length != 0)
        {
            rows[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            rows[0]["IsDirty"] = (bool)true;
        }
        SessionContactTable = dt_ContactTable;

    }

    /// <summary>
    /// Same pattern, applied to HasLunchAccess.
    /// </summary>
    protected void cb_lunch_access_OnCheckedChanged(object sender, EventArgs e)
    {
        int s_family_number = 1;
		if (lbl_contact_family_number.Text != "")
		{
			s_family_number = Convert.ToInt32(lbl_contact_family_number.Text);
		}
        
        string selectExpressoin = "FamilyNumber = " + s_family_number;
        DataRow[] rows = dt_ContactTable.Select(selectExpressoin);
        if(rows.Length != 0)
        {
            rows[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            rows[0]["IsDirty"] = (bool)true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Same pattern, applied to HasFeesAccess.
    /// </summary>
    protected void cb_fees_access_OnCheckedChanged(object sender, EventArgs e)
    {
        int s_family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            s_family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        
        string selectExpressoin = "FamilyNumber = " + s_family_number;
        DataRow[] rows = dt_ContactTable.Select(selectExpressoin);
        if(rows.Length != 0)
        {
            rows[0]["HasFeesAccess"] = cb_fees_access.Checked;
            rows[0]["IsDirty"] = (bool)true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Unlike the checkbox handlers, this indexes rows[0] without checking the count, so a matching
    /// row must exist. An empty text is stored as an empty string here rather than as DBNull.
    /// </summary>
    protected void txt_contact_description_OnTextChanged(object sender, EventArgs e)
    {
        int s_family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            s_family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        
        string selectExpressoin = "FamilyNumber = " + s_family_number;
        DataRow[] rows = dt_ContactTable.Select(selectExpressoin);
        rows[0]["Description"] = txt_contact_description.Text;
        rows[0]["IsDirty"] = (bool)true;
        SessionContactTable = dt_ContactTable;
    }

    // Function for filling ddl's with Advisor Teachers for the Building passed in
    //   Advisor 1 and Advisor 2 
    protected void LoadAdvisors(int building_number)
    {
        // One DataTable instance feeds both dropdowns, each showing Teacher and submitting
        // TeacherNumber.
        DataTable dt_advisor = Student.LoadAdvisors(building_number);

        ddl_advisor.DataTextField = "Teacher";
        ddl_advisor.DataValueField = "TeacherNumber";
        ddl_advisor.DataSource = dt_advisor;
        ddl_advisor.DataBind();

        ddl_advisor2.DataTextField = "Teacher";
        ddl_advisor2.DataValueField = "TeacherNumber";
        ddl_advisor2.DataSource = dt_advisor;
        ddl_advisor2.DataBind();
    }
}
