/*
 * Handles the contact, student and state-menu parts of the family enrollment page. The Init
 * methods build the column layouts of the primary and additional contact tables and store each in
 * session state. The ItemsRequested handlers clean the typed text and hand it to the filtering
 * LoadStates overload, which queries Static_States, drops rows coded 'ZZ', binds the rest and
 * preselects the first. The add and update click handlers copy form or repeater-row values into
 * the in-memory tables, rebind the edit and review repeaters, refresh the review panel, show the
 * matching panel and register a startup script that calls SwitchPanels on the client after the
 * page loads.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENRETIX.Material_UI_Controls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using RestSharp;

#endregion

namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : Page
    {
        /// <summary>
        /// Builds an empty table with fifteen columns and no data type given, so each holds
        /// strings, and stores it under the session key dt_AdditionalContacts, replacing any
        /// earlier table there. The names must match those the add and update handlers write, or
        /// the row indexer throws.
        /// </summary>
        public DataTable Init_dt_AdditionalContacts()
        {
            DataTable dt = new DataTable();

            // ID receives int_contacts_count when a contact is added; the update handler later
            // finds the row by comparing this value as quoted text.
            dt.Columns.Add(new DataColumn("ID"));
            dt.Columns.Add(new DataColumn("Relationship"));
            dt.Columns.Add(new DataColumn("ContactFirstName"));
            dt.Columns.Add(new DataColumn("ContactLastname"));
            dt.Columns.Add(new DataColumn("Address"));
            dt.Columns.Add(new DataColumn("Address2"));
            dt.Columns.Add(new DataColumn("City"));
            dt.Columns.Add(new DataColumn("State"));
            dt.Columns.Add(new DataColumn("Zip"));
            dt.Columns.Add(new DataColumn("Email1"));
            dt.Columns.Add(new DataColumn("Email2"));
            dt.Columns.Add(new DataColumn("Phone1"));
            dt.Columns.Add(new DataColumn("Description1"));
            dt.Columns.Add(new DataColumn("Phone2"));
            dt.Columns.Add(new DataColumn("Description2"));

            Session["dt_AdditionalContacts"] = dt;

            return dt;
        }

        /// <summary>
        /// Also fifteen string columns, but with no ID and with FirstName/Lastname instead of the
        /// Contact-prefixed names, so rows cannot be copied into the additional-contacts table by
        /// column name. StartDate appears only here.
        /// </summary>
        public DataTable Init_dt_PrimaryContact()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("Relationship"));
            dt.Columns.Add(new DataColumn("FirstName"));
            dt.Columns.Add(new DataColumn("Lastname"));
            dt.Columns.Add(new DataColumn("Address"));
            dt.Columns.Add(new DataColumn("Address2"));
            dt.Columns.Add(new DataColumn("City"));
            dt.Columns.Add(new DataColumn("State"));
            dt.Columns.Add(new DataColumn("Zip"));
            dt.Columns.Add(new DataColumn("Email1"));
            dt.Columns.Add(new DataColumn("Email2"));
            dt.Columns.Add(new DataColumn("Phone1"));
            dt.Columns.Add(new DataColumn("Description1"));
            dt.Columns.Add(new DataColumn("Phone2"));
            dt.Columns.Add(new DataColumn("Description2"));
            dt.Columns.Add(new DataColumn("StartDate"));

            Session["dt_PrimaryContact"] = dt;

            return dt;
        }

        /// <summary>
        /// Every student row's previous-school state menu is refiltered from its own typed text, so
        /// one request reloads all rows, not just the row that raised it.
        /// </summary>
        protected void ddl_PreviousSchoolState_popup_ItemsRequested(object sender, EventArgs e)
        {
            foreach (RepeaterItem rpt_item in this.rpt_students.Items)
            {
                Material_DropDownMenu ddl_PreviousSchoolState_popup = rpt_item.FindControl("ddl_PreviousSchoolState_popup") as Material_DropDownMenu;

                string filterString = Common_thread_safe.StringCleaner(ddl_PreviousSchoolState_popup.Text);

                this.LoadStates(ddl_PreviousSchoolState_popup, filterString);
            }
        }

        /// <summary>
        /// Filters this page-level menu by its current text; ddl_states_pc and ddl_states below
        /// follow the same pattern.
        /// </summary>
        protected void ddm_previous_school_state_ItemsRequested(object sender, EventArgs e)
        {
            string filterString = Common_thread_safe.StringCleaner(this.ddm_previous_school_state.Text);

            this.LoadStates(this.ddm_previous_school_state, filterString);
        }

        protected void ddl_states_pc_ItemsRequested(object sender, EventArgs e)
        {
            string filterString = Common_thread_safe.StringCleaner(this.ddl_states_pc.Text);

            this.LoadStates(this.ddl_states_pc, filterString);
        }

        /// <summary>
        /// ddl_states is the menu btn_add_contact_Click reads for a new contact's State.
        /// </summary>
        protected void ddl_states_ItemsRequested(object sender, EventArgs e)
        {
            string filterString = Common_thread_safe.StringCleaner(this.ddl_states.Text);

            this.LoadStates(this.ddl_states, filterString);
        }

        /// <summary>
        /// Contact rows nest the state menu inside the pnl_rpt_person_fields panel, so the lookup
        /// goes through that panel first; all contact rows are refiltered on each request.
        /// </summary>
        protected void ddl_states_contacts_ItemsRequested(object sender, EventArgs e)
        {
            foreach (RepeaterItem rpt_item in this.rpt_contacts.Items)
            {
                Material_DropDownMenu ddl_states_contacts = ((Panel)rpt_item.FindControl("pnl_rpt_person_fields")).FindControl("ddl_states_contacts") as Material_DropDownMenu;

                string filterString = Common_thread_safe.StringCleaner(ddl_states_contacts.Text);

                this.LoadStates(ddl_states_contacts, filterString);
            }
        }

        /// <summary>
        /// Unfiltered overload: loads the full list through Common.LoadStates and binds it to the
        /// three page-level menus with StateCode as both text and value. Repeater-row menus are not
        /// touched here.
        /// </summary>
        protected void LoadStates()
        {
            DataTable dataTable = Common.LoadStates();
            // Select returns an array snapshot, so rows can be removed from the table while
            // looping over it without breaking the loop.
            foreach (DataRow row in dataTable.Select("StateCode = 'ZZ'"))
                if (row["StateCode"].ToString() == "ZZ")
                    dataTable.Rows.Remove(row);
            // Marks the remaining rows Unchanged before the table is bound.
            dataTable.AcceptChanges();
            this.ddl_states_pc.BindDataTable(dataTable, "StateCode", "StateCode");
            this.ddl_states.BindDataTable(dataTable, "StateCode", "StateCode");
            this.ddm_previous_school_state.BindDataTable(dataTable, "StateCode", "StateCode");
        }

        /// <summary>
        /// Works for whatever menu is passed in, despite the parameter name. Used by every
        /// ItemsRequested handler in this page.
        /// </summary>
        protected void LoadStates(ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_PreviousSchoolState_popup, string filterString)
        {
            string TABLE_NAME = "Static_States";
            string sFilter = "";

            // Keeps only letters and digits, e.g. "n.y" becomes "ny", which gives WHERE StateCode
            // LIKE '%ny%'.
            string safeFilter = new string(filterString.Where(char.IsLetterOrDigit).ToArray());

            // If nothing survives the cleaning, no WHERE clause is added and every state is
            // returned.
            if (safeFilter.Length >= 1) sFilter = "WHERE StateCode LIKE '%" + safeFilter + "%' ";

            DataTable dt_Results = DataAccess.RunSqlQuerywithDataTable("SELECT StateCode " +
                ", StateName " +
                "FROM " + TABLE_NAME + " " +
                sFilter +
                "ORDER BY StateCode;");

            // Drops the 'ZZ' rows as the unfiltered overload does, then commits the table before
            // binding.
            foreach (DataRow row in dt_Results.Select("StateCode = 'ZZ'"))
                if (row["StateCode"].ToString() == "ZZ") dt_Results.Rows.Remove(row);
            dt_Results.AcceptChanges();

            ddl_PreviousSchoolState_popup.BindDataTable(dt_Results, "StateCode", "StateCode");

            // With no matching rows the menu is bound empty and its selection is not set;
            // otherwise the first code in StateCode order is selected, e.g. typing "a" selects the
            // lowest-sorting code that contains an a.
            if (dt_Results.Rows.Count > 0)
                ddl_PreviousSchoolState_popup.SelectedValue = dt_Results.Rows[0]["StateCode"].ToString();
        }

        /// <summary>
        /// Only the exact empty string turns into the literal text NULL; null and whitespace come
        /// back unchanged, e.g. "" gives "NULL" but " " stays " ".
        /// </summary>
        protected string ChangeBlankToNULL(string inStr)
        {
            if (inStr == "")
                inStr = "NULL";

            return inStr;
        }

        /// <summary>
        /// Resets only the state lists of the three page-level menus by rebinding them.
        /// </summary>
        public void ResetParent()
        {
            LoadStates();
        }

        /// <summary>
        /// Appends one contact from the add form, then rebinds both contact repeaters, refreshes
        /// the review panel and shows the contacts panel again.
        /// </summary>
        protected void btn_add_contact_Click(object sender, EventArgs e)
        {
            DataRow drNew = dt_AdditionalContacts.NewRow();

            // The row takes the current counter value, which is then incremented, so the next add
            // gets the next number.
            drNew["ID"] = int_contacts_count;
            drNew["Relationship"] = txt_relationship.Text;
            drNew["ContactFirstName"] = txt_first_name.Text;
            drNew["ContactLastname"] = txt_last_name.Text;
            drNew["Address"] = txt_address.Text;
            drNew["Address2"] = txt_address2.Text;
            drNew["City"] = txt_city.Text;
            // Stores the StateCode, since the menu is bound with StateCode as its value.
            drNew["State"] = ddl_states.SelectedValue;
            drNew["Zip"] = txt_zip.Text;
            drNew["Email1"] = txt_email1.Text;
            drNew["Email2"] = txt_email2.Text;
            drNew["Phone1"] = txt_phone_1.Text;
            drNew["Description1"] = txt_phone_desc_1.Text;
            drNew["Phone2"] = txt_phone_2.Text;
            drNew["Description2"] = txt_phone_desc_2.Text;

            dt_AdditionalContacts.Rows.Add(drNew);

            int_contacts_count++;

            // Both repeaters bind the same table, so the edit list and the review list show the
            // same rows.
            this.rpt_contacts.DataSource = dt_AdditionalContacts;
            this.rpt_contacts.DataBind();

            // Runs after DataBind so it acts on the row controls the rebind just created.
            this.SetContactAdd_Styles();

            this.rpt_review_contacts.DataSource = dt_AdditionalContacts;
            this.rpt_review_contacts.DataBind();

            // The page-level menus are rebound before the form is cleared, so
            // clearNewContactsForm's SelectedIndex = 0 lands on the first state of the fresh list.
            this.LoadStates();
            
            // clearing added values from Add New Contact Form
            this.clearNewContactsForm();

            this.updateReviewPanel();
            
            // All panels are hidden first, then the contacts panel and progress bar are shown by
            // inline display styles.
            this.ClearPanels();
            this.pnl_contacts.Style.Add("display", "block");
            this.progress_bar_wrapper.Style.Add("display", "flex");

            // The script adds a load handler f that calls SwitchPanels with the chosen control's
            // client id and then removes itself, so later partial postbacks do not run it again.
            string script;

            // if on the review screen send back to review screen
            if (this.currentActiveIndex.Value != "5")
                script = "function f(){SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            else
                script = "function f(){SwitchPanels(" + img_edit_review_contacts.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            // All three handlers register under the key "firstContact", and the final true wraps
            // the code in script tags.
            ScriptManager.RegisterStartupScript(
                this.Page,
                this.Page.GetType(),
                "firstContact",
                script,
                true);

            this.toggleShapesBackground(false);
        }

        /// <summary>
        /// Clears every add-form field; the state menu is set back to its first item rather than
        /// left empty.
        /// </summary>
        private void clearNewContactsForm()
        {
            this.txt_relationship.Text = "";
            this.txt_first_name.Text = "";
            this.txt_last_name.Text = "";
            this.txt_address.Text = "";
            this.txt_address2.Text = "";
            this.txt_city.Text = "";
            this.ddl_states.SelectedIndex = 0;
            this.txt_zip.Text = "";
            this.txt_email1.Text = "";
            this.txt_email2.Text = "";
            this.txt_phone_1.Text = "";
            this.txt_phone_desc_1.Text = "";
            this.txt_phone_2.Text = "";
            this.txt_phone_desc_2.Text = "";
        }

        /// <summary>
        /// Edits an existing contact from the repeater row holding the clicked button. These local
        /// controls come from that RepeaterItem and hide the page-level add-form controls with the
        /// same names.
        /// </summary>
        protected void btn_update_contact_Click(object sender, EventArgs e)
        {
            RepeaterItem item = (RepeaterItem)(sender as Button).NamingContainer;

            Material_TextBox txt_relationship = (Material_TextBox)item.FindControl("txt_relationship");
            Material_TextBox txt_first_name = (Material_TextBox)item.FindControl("txt_first_name");
            Material_TextBox txt_last_name = (Material_TextBox)item.FindControl("txt_last_name");
            Material_TextBox txt_address = (Material_TextBox)item.FindControl("txt_address");
            Material_TextBox txt_address2 = (Material_TextBox)item.FindControl("txt_address2");
            Material_TextBox txt_city = (Material_TextBox)item.FindControl("txt_city");
            Material_DropDownMenu ddl_states_contacts = (Material_DropDownMenu)item.FindControl("ddl_states_contacts");
            Material_TextBox txt_zip = (Material_TextBox)item.FindControl("txt_zip");
            Material_TextBox txt_email1 = (Material_TextBox)item.FindControl("txt_email1");
            Material_TextBox txt_email2 = (Material_TextBox)item.FindControl("txt_email2");
            Material_TextBox txt_phone_1 = (Material_TextBox)item.FindControl("txt_phone_1");
            Material_TextBox txt_phone_desc_1 = (Material_TextBox)item.FindControl("txt_phone_desc_1");
            Material_TextBox txt_phone_2 = (Material_TextBox)item.FindControl("txt_phone_2");
            Material_TextBox txt_phone_desc_2 = (Material_TextBox)item.FindControl("txt_phone_desc_2");

            // The button carries the row's ID in a ContactID attribute; ID 3 gives the filter ID =
            // '3'.
            string contactID = (sender as Button).Attributes["ContactID"];

            DataRow[] rowsToUpdate = this.dt_AdditionalContacts.Select("ID = '" + contactID + "'");

            // When nothing matches, the table is left unchanged, but the repeaters are still
            // rebound and the panel still switches.
            if (rowsToUpdate.Length > 0)
            {
                // If several rows share the ID, only the first one is changed.
                DataRow drFound = rowsToUpdate[0];

                drFound["Relationship"] = txt_relationship.Text;
                drFound["ContactFirstName"] = txt_first_name.Text;
                drFound["ContactLastname"] = txt_last_name.Text;
                drFound["Address"] = txt_address.Text;
                drFound["Address2"] = txt_address2.Text;
                drFound["City"] = txt_city.Text;
                drFound["State"] = ddl_states_contacts.SelectedValue;
                drFound["Zip"] = txt_zip.Text;
                drFound["Email1"] = txt_email1.Text;
                drFound["Email2"] = txt_email2.Text;
                drFound["Phone1"] = txt_phone_1.Text;
                drFound["Description1"] = txt_phone_desc_1.Text;
                drFound["Phone2"] = txt_phone_2.Text;
                drFound["Description2"] = txt_phone_desc_2.Text;
            }

            // Unlike the add handler, this neither reloads the state lists nor clears the add
            // form.
            this.rpt_contacts.DataSource = dt_AdditionalContacts;
            this.rpt_contacts.DataBind();

            this.SetContactAdd_Styles();

            this.rpt_review_contacts.DataSource = dt_AdditionalContacts;
            this.rpt_review_contacts.DataBind();

            this.updateReviewPanel();

            this.ClearPanels();
            this.pnl_contacts.Style.Add("display", "block");
            this.progress_bar_wrapper.Style.Add("display", "flex");

            string script;

            // if on the review screen send back to review screen
            if (this.currentActiveIndex.Value != "5")
                script = "function f(){SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            else
                script = "function f(){SwitchPanels(" + img_edit_review_contacts.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(
                this.Page,
                this.Page.GetType(),
                "firstContact",
                script,
                true);

            this.toggleShapesBackground(false);
        }

        /// <summary>
        /// Same flow as the contact update, but against dt_NewChildren and the student repeater
        /// rows, ending on the students panel, switched from btn_contacts_next or the
        /// review-children edit icon.
        /// </summary>
        protected void btn_update_student_Click(object sender, EventArgs e)
        {
            RepeaterItem item = (RepeaterItem)(sender as Button).NamingContainer;

            Material_TextBox txt_New_first_name_popup = (Material_TextBox)item.FindControl("txt_New_first_name_popup");
            Material_TextBox txt__New_middle_name_popup = (Material_TextBox)item.FindControl("txt__New_middle_name_popup");
            Material_TextBox txt_New_last_name_popup = (Material_TextBox)item.FindControl("txt_New_last_name_popup");
            RadioButtonList rbl_gender_popup = (RadioButtonList)item.FindControl("rbl_gender_popup");
            RadioButtonList rbl_birthsex_popup = (RadioButtonList)item.FindControl("rbl_birthsex_popup");
            Material_DatePicker_v2 dp_date_of_birth_popup = (Material_DatePicker_v2)item.FindControl("dp_date_of_birth_popup");
            Material_DropDownMenu ddl_gradeLevel_popup = (Material_DropDownMenu)item.FindControl("ddl_gradeLevel_popup");
            Material_TextBox txt_cell_number_popup = (Material_TextBox)item.FindControl("txt_cell_number_popup");
            Material_DropDownMenu ddl_home_language_popup = (Material_DropDownMenu)item.FindControl("ddl_home_language_popup");

            Material_Checkbox cb_Is504_popup = (Material_Checkbox)item.FindControl("cb_Is504_popup");
            Material_Checkbox cb_IsIEP_popup = (Material_Checkbox)item.FindControl("cb_IsIEP_popup");
            Material_Checkbox cb_IsGifted_popup = (Material_Checkbox)item.FindControl("cb_IsGifted_popup");
            Material_Checkbox cb_needs_bussing_popup = (Material_Checkbox)item.FindControl("cb_needs_bussing_popup");
            Material_Checkbox cb_previously_attended_popup = (Material_Checkbox)item.FindControl("cb_previously_attended_popup");

            Material_TextBox txt_PreviousSchoolName_popup = (Material_TextBox)item.FindControl("txt_PreviousSchoolName_popup");
            Material_TextBox lbl_PreviousSchoolCity_popup = (Material_TextBox)item.FindControl("lbl_PreviousSchoolCity_popup");
            Material_DropDownMenu ddl_PreviousSchoolState_popup = (Material_DropDownMenu)item.FindControl("ddl_PreviousSchoolState_popup");
            Material_TextBox lbl_PreviousSchoolWebSite_popup = (Material_TextBox)item.FindControl("lbl_PreviousSchoolWebSite_popup");

            // Student buttons also use the ContactID attribute, here to carry the child row's ID.
            string contactID = (sender as Button).Attributes["ContactID"];

            DataRow[] rowsToUpdate = this.dt_NewChildren.Select("ID = '" + contactID + "'");

            if (rowsToUpdate.Length > 0)
            {
                DataRow drFound = rowsToUpdate[0];

                drFound["FirstName"] = txt_New_first_name_popup.Text;
                drFound["Middlename"] = txt__New_middle_name_popup.Text;
                drFound["Lastname"] = txt_New_last_name_popup.Text;
                // The gender and birth-sex lists are null-checked; when a row lacks them, the
                // stored values are kept.
                if(rbl_gender_popup != null)
                    drFound["gender"] = rbl_gender_popup.SelectedValue;
                if (rbl_birthsex_popup != null)
                    drFound["BirthSex"] = rbl_birthsex_popup.SelectedValue;
                drFound["DateOfBirth"] = dp_date_of_birth_popup.SelectedDate;
                drFound["Grade"] = ddl_gradeLevel_popup.SelectedValue;
                drFound["CellPhoneNumber"] = txt_cell_number_popup.Text;
                drFound["HomeLanguage"] = ddl_home_language_popup.SelectedValue;
                // Stores both the menu value and its trimmed display text, so the language code
                // and its label are both kept.
                drFound["HomeLanguageText"] = ddl_home_language_popup.Text.Trim();

                // The five flags are written only when show_student_checkboxes is true; otherwise
                // the row keeps its earlier values.
                if (this.show_student_checkboxes)
                {
                    drFound["Is504"] = cb_Is504_popup.Checked;
                    drFound["IsIEP"] = cb_IsIEP_popup.Checked;
                    drFound["IsGifted"] = cb_IsGifted_popup.Checked;
                    drFound["NeedsBussing"] = cb_needs_bussing_popup.Checked;
                    drFound["PreviouslyAttendedDistrict"] = cb_previously_attended_popup.Checked;
                }

                drFound["PreviousSchoolName"] = txt_PreviousSchoolName_popup.Text;
                drFound["PreviousSchoolCity"] = lbl_PreviousSchoolCity_popup.Text;
                // Stores the StateCode picked in this row's previous-school menu, as filtered by
                // ddl_PreviousSchoolState_popup_ItemsRequested.
                drFound["PreviousSchoolState"] = ddl_PreviousSchoolState_popup.SelectedValue;
                drFound["PreviousSchoolWebSite"] = lbl_PreviousSchoolWebSite_popup.Text;
            }

            this.rpt_students.DataSource = dt_NewChildren;
            this.rpt_students.DataBind();

            // Applied after the rebind so it acts on the freshly created student rows.
            this.SetChildAdd_Styles();

            this.rpt_review_children.DataSource = dt_NewChildren;
            this.rpt_review_children.DataBind();

            this.updateReviewPanel();

            this.ClearPanels();
            this.pnl_students.Style.Add("display", "block");
            this.progress_bar_wrapper.Style.Add("display", "flex");

            string script;

            // if on the review screen send back to review screen
            if (this.currentActiveIndex.Value != "5")
                script = "function f(){SwitchPanels(" + btn_contacts_next.ClientID + ", 'students'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            else
                script = "function f(){SwitchPanels(" + img_edit_review_children.ClientID + ", 'students'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

            ScriptManager.RegisterStartupScript(
                this.Page,
                this.Page.GetType(),
                "firstContact",
                script,
                true);

            this.toggleShapesBackground(false);
        }
    }
}
