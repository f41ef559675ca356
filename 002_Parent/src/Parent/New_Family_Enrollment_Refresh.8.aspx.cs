/*
 * Localizes a multi-step enrollment wizard and keeps its emergency contact and child lists in step
 * with the page. SetDefaultLanguage picks English or Spanish text from a default language value,
 * then rewrites the gender values already stored in dt_NewChildren to match that language. The two
 * delete handlers remove matching rows from dt_AdditionalContacts or dt_NewChildren and rebind
 * both the editing repeater and the review repeater. Each handler then resets the add-person
 * header through SetContactAdd_Styles or SetChildAdd_Styles, and registers a client script that
 * closes the confirmation dialog and reopens the right panel. Hidden fields carry the counts and
 * the active step index between postbacks.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENRETIX;
using Telerik.Web.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Reflection.Emit;

#endregion

namespace Parent
{
	public partial class New_Family_Enrollment_Refresh : Page
	{
		/// <summary>
		/// Sets the English text for every wizard step, the success dialog and the two delete
		/// dialogs. Its Spanish counterpart is TranslatePageToSpanish, and SetDefaultLanguage calls
		/// exactly one of them on each run.
		/// </summary>
		private void TralatePageToEnglish()
		{
			btn_school_info_next.Text = "Get started";
			lbl_parentGuardianInformation.Text = "Parent/guardian<br />information";
			lbl_additionalContactInformation.Text = "Emergency contact<br />information";
			lbl_studentDetails.Text = "Child(ren)'s<br />details";
			lbl_additionalComments.Text = "Any additional<br />comments";
			lbl_reviewSubmit.Text = "Review &<br />submit";

			//Parent Fields
			lbl_step_1.Text = "Step 1";
			parent_info_fields_title.Text = "Enter parent or guardian information";
			parent_info_fields_supporting_text.Text = "Please provide your contact info. If you are married, please include your spouse’s first name with yours.";
			lbl_required_pc.Text = "<span style='color: var(--zenretix_Red);'>*</span> Required field";
			txt_relationship_pc.Placeholder_Text = "Relationship";
			txt_first_name_pc.Placeholder_Text = "First name(s)";
			txt_last_name_pc.Placeholder_Text = "Last name";
			txt_address_pc.Placeholder_Text = "Address";
			txt_address2_pc.Placeholder_Text = "Address 2";
			txt_city_pc.Placeholder_Text = "City";
			// Each ChangeCssClass call pairs a class ending in _spanish with its plain
			// counterpart, so some fields take a different style depending on the active language.
			txt_city_pc.ChangeCssClass("txt_city_pc_spanish", "txt_city_pc");
			ddl_states_pc.Placeholder_Text = "State";
			ddl_states_pc.ChangeCssClass("ddl_states_pc_spanish", "ddl_states_pc");
			txt_zip_pc.Placeholder_Text = "Zip";
			txt_zip_pc.ChangeCssClass("txt_zip_pc_spanish", "txt_zip_pc");
			txt_email1_pc.Placeholder_Text = "Email 1";
			txt_email2_pc.Placeholder_Text = "Email 2";
			txt_phone_1_pc.Placeholder_Text = "Phone 1";
			txt_phone_1_pc.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
			txt_phone_desc_1_pc.Placeholder_Text = "Phone 1 type";
			txt_phone_desc_1_pc.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
			txt_phone_2_pc.Placeholder_Text = "Phone 2";
			txt_phone_2_pc.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
			txt_phone_desc_2_pc.Placeholder_Text = "Phone 2 type";
			txt_phone_desc_2_pc.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
			dp_anticipated_start_date.Placeholder_Text = "Expected start date";

			btn_primary_to_review.Text = "Back to review";
			btn_parent_info_fields_next.Text = "Next";

			//Additional Contacts
			lbl_step_2.Text = "Step 2";
			lbl_contacts_title.Text = "Add information for an emergency contact";
			lbl_contacts_supporting_text.Text = "This additional contact is who our office will notify in the event that your child is sick, absent, or an emergency arises, and we are unable to reach you first.";
			lbl_person_contact_label.Text = "+ Add a contact";
			Label1.Text = "<span style='color: var(--zenretix_Red);'>*</span> Required field";
			txt_relationship.Placeholder_Text = "Relationship";
			txt_first_name.Placeholder_Text = "First name(s)";
			txt_last_name.Placeholder_Text = "Last name";
			txt_address.Placeholder_Text = "Address";
			txt_address2.Placeholder_Text = "Address 2";
			txt_city.Placeholder_Text = "City";
			ddl_states.Placeholder_Text = "State";
			ddl_states.ChangeCssClass("ddl_states_contacts_spanish", "ddl_states_contacts");
			txt_zip.Placeholder_Text = "Zip";
			txt_zip.ChangeCssClass("txt_zip_parent_card_spanish", "txt_zip_parent_card");
			txt_email1.Placeholder_Text = "Email 1";
			txt_email2.Placeholder_Text = "Email 2";
			txt_phone_1.Placeholder_Text = "Phone 1";
			txt_phone_1.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
			txt_phone_desc_1.Placeholder_Text = "Phone 1 type";
			txt_phone_desc_1.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
			txt_phone_2.Placeholder_Text = "Phone 2";
			txt_phone_2.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
			txt_phone_desc_2.Placeholder_Text = "Phone 2 type";
			txt_phone_desc_2.ChangeCssClass("txt_phone_input_field_spanish", "txt_phone_input_field");
			btn_new_contact.Text = "Add contact";
			btn_cancel_contact.Text = "Cancel";
			Label7.Text = "+ Add a contact";
			btn_contacts_to_review.Text = "Back to review";
			btn_contacts_next.Text = "Next";

			//Child Info Fields
			lbl_step_3.Text = "Step 3";
			Label3.Text = "Enter information for your child(ren)";
			Label5.Text = "To ensure a smooth enrollment process for your child(ren), please provide the following contact and educational background info.";
			Label4.Text = "+ Add a child";
			lbl_required_text.Text = "<span style='color: var(--zenretix_Red);'>*</span> Required field";
			txt_student_first_name.Placeholder_Text = "First name";
			txt_student_first_name.ChangeCssClass("txt_student_name_spanish", "txt_child_half_to_half");
			txt_student_middle_name.Placeholder_Text = "Middle name";
			txt_student_middle_name.ChangeCssClass("txt_student_name_spanish", "txt_child_half_to_half");
			txt_student_last_name.Placeholder_Text = "Last name";
			dp_date_of_birth.Placeholder_Text = "Date of birth";
			// Only the birth date picker gets its language here; SetDefaultLanguage sets the
			// anticipated start date picker's language for both languages.
			dp_date_of_birth.DefaultLanguage = "en";
			lbl_birthsex.Text = "Sex<span style='color: var(--zenretix_Red);'> *</span>";
			lbl_gender.Text = "Gender<span style='color: var(--zenretix_Red);'> *</span>";
			lbl_gender_error.Text = "Select a gender.";
			rbl_gender.CssClass = "gender_radio_button_list";
			ddm_grade.Placeholder_Text = "Grade";
			ddm_grade.ChangeCssClass("ddl_grade_child_spanish", "ddl_grade_child");
			txt_student_cell_phone.Placeholder_Text = "Child's mobile";
			txt_student_cell_phone.ChangeCssClass("txt_cell_phone_child_spanish", "txt_cell_phone_child");
			ddm_home_language.Placeholder_Text = "Home language";
			cb_Is504.Text = "Child has had a 504 plan";
			cb_IsIEP.Text = "Child has received Special Education services (an IEP)";
			cb_IsGifted.Text = "Child has been part of a Gifted/Talented program";
			cb_needs_bussing.Text = "Child will need bussing";
			cb_previously_attended.Text = "Child has previously attended this district";
			txt_previous_school_name.Placeholder_Text = "Previous school name";
			txt_previous_school_city.Placeholder_Text = "Previous school city";
			txt_previous_school_city.ChangeCssClass("txt_prev_school_city_child_spanish", "txt_prev_school_city_child");
			ddm_previous_school_state.Placeholder_Text = "Previous school state";
			ddm_previous_school_state.ChangeCssClass("ddl_prev_school_state_child_spanish", "ddl_prev_school_state_child");
			txt_previous_school_website.Placeholder_Text = "Previous school website";
			txt_previous_school_website.ChangeCssClass("txt_prev_school_website_child_spanish", "txt_prev_school_website_child");
			btn_add_new_student.Text = "Add child";
			btn_cancel_new_student.Text = "Cancel";
			Label6.Text = "+ Add a child";
			btn_students_to_review.Text = "Back to review";
			btn_students_next.Text = "Next";


			//Additional Comments
			lbl_step_4.Text = "Step 4";
			lbl_comments_title.Text = "Enter any helpful comments about your child(ren)";
			lbl_commments_supporting_text.Text = "Feel free to provide any additional information regarding your child(ren) that you think would be helpful to our office.";
			txt_comment.Placeholder_Text = "Comments";
			btn_comment_to_review.Text = "Back to review";
			btn_comment_next.Text = "Go to review";

			//Review & submit
			lbl_step_5.Text = "Step 5";
			Label8.Text = "Review what you provided before submitting";
			Label9.Text = "Please double-check all the info that you entered and hit the \"Submit\" button once you’re done.";
			lbl_review_header_primary.Text = "Parent/guardian information";
			lbl_review_primary_relationship.Text = "Relationship";
			lbl_review_primary_name.Text = "Name";
			lbl_review_primary_address.Text = "Address";
			lbl_review_primary_email.Text = "Emails";
			lbl_review_primary_phone.Text = "Phones";
			lbl_review_primary_start.Text = "Start date";
			lbl_review_header_aditional.Text = "Emergency contact(s)";
			lbl_review_header_children.Text = "Child(ren)'s details";
			lbl_review_header_comment.Text = "Additional comments";
			btn_submit.Text = "Submit";

			lbl_not_on_title.Text = "Time to roll on in for enrollment!";
			lbl_not_on_text.Text = "Please visit the school’s office to complete registration.";


			// The success dialog's height is set together with its English text.
			rw_registrationInfo.Height = 300;
			lbl_passwordRequirements_bummer_Title.Text = "High Five!";
			lbl_passwordRequirements_bummer_message.Text = "Well done! Your information has been successfully submitted. Our office will review the details and email you shortly with next steps. Have an amazing day!";
			btn_print_submission.Text = "Download form";
			btn_closePasswordRequirementsBummer.Text = "OK"; 

			lbl_Dialog_Delete_Contact_Title.Text = "Delete this contact?";
			lbl_Dialog_Delete_Contact_Message.Text = "This will remove their info from the enrollment form.";
			btn_close_Delete_contact.Text = "Cancel";
			btn_trash_users.Text = "Delete";
			lbl_Dialog_Delete_Student_Title.Text = "Delete this child?";
			lbl_Dialog_Delete_Student_Message.Text = "This will remove their info from the enrollment form.";
			btn_close_Delete_student.Text = "Cancel";
			btn_trash_students.Text = "Delete";
		}

		private void SetDefaultLanguage()
		{
			// Any value other than "es", including an empty one, falls through to the default case
			// and gives the English page.
			string defaultLanguage = LantaVo.Language.GetDefaultLanguageValue();

			switch (defaultLanguage)
			{
				case "es":
					TranslatePageToSpanish();
					dp_anticipated_start_date.DefaultLanguage = "es";
					break;

				case "en":
				default:
					TralatePageToEnglish();
					dp_anticipated_start_date.DefaultLanguage = "en";
					break;
			}

			// Rows in dt_NewChildren keep the gender string as it was shown when the child was
			// added. This second switch maps the three known values into the current language. For
			// example, a row holding "Masculino" becomes "Male" when the language is "en". Any
			// other value is left unchanged.
			switch (defaultLanguage)
			{
				case "es":
					{
						foreach (DataRow dr in dt_NewChildren.Rows)
						{
							if (dr["gender"].ToString() == "Male")
							{
								dr["gender"] = "Masculino";
							}
							else if(dr["gender"].ToString() == "Female")
							{
								dr["gender"] = "Femenino";
							}
							else if(dr["gender"].ToString() == "Non-Binary")
							{
								dr["gender"] = "Género no binario";
							}
						}
					}
					break;
				case "en":
				default:
					{
						foreach (DataRow dr in dt_NewChildren.Rows)
						{
							if (dr["gender"].ToString() == "Masculino")
							{
								dr["gender"] = "Male";
							}
							else if (dr["gender"].ToString() == "Femenino")
							{
								dr["gender"] = "Female";
							}
							else if (dr["gender"].ToString() == "Género no binario")
							{
								dr["gender"] = "Non-Binary";
							}
						}
					}
					break;
			}
		}

		private void LoadNotOn()
		{
			// Shows the "visit the office" panel and hides the school info panel, so the wizard
			// cannot be started.
			pnl_not_on.Style.Add("display", "block");
			pnl_school_info.Style.Add("display", "none");
		}

		protected void btn_trash_users_Click(object sender, EventArgs e)
		{

			// Every contact row whose ID, compared as a string, matches this hidden field value is
			// deleted.
			string deleteUserID = hdn_Delete_contact_ID.Value;

			// The loop runs backwards because AcceptChanges right after Delete removes the row
			// from Rows and shifts later indexes down. For example, with three rows and a match at
			// index 1, indexes 2 and 1 have already been visited before the shift, and index 0 is
			// unaffected. AcceptChanges also runs for rows that don't match, so any other pending
			// changes in the table are committed here too.
			for(int i = dt_AdditionalContacts.Rows.Count - 1; i >= 0; i--)
			{
				DataRow dr = dt_AdditionalContacts.Rows[i];
				if (dr["ID"].ToString() == deleteUserID)
				{
					dr.Delete();
				}
				dt_AdditionalContacts.AcceptChanges();
			}

			// The editing list and the review summary are bound to the same table, so both have to
			// be rebound to drop the deleted contact.
			rpt_contacts.DataSource = dt_AdditionalContacts;
			rpt_contacts.DataBind();

			// Besides styling, this resets the contact edit count, clears the new-contact form and
			// stores the new row count in hdn_backup_contact_count.
			SetContactAdd_Styles();

			rpt_review_contacts.DataSource = dt_AdditionalContacts;
			rpt_review_contacts.DataBind();

			// Update only flags the update panel for refresh in this async postback, so the panel
			// and style changes made after it still reach the browser.
			up_nfe_page.Update();

			ClearPanels();
			pnl_contacts.Style.Add("display", "block");
			progress_bar_wrapper.Style.Add("display", "flex");

			string script;

			// A value of "5" means the user opened the deletion from the review step. The script
			// then switches panels starting from the review edit image instead of the previous
			// step's Next button.
			if (currentActiveIndex.Value != "5")
			{
				// The load handler removes itself after it runs, so the dialog close and panel
				// switch happen once, after this postback has loaded.
				script = "function f(){CloseDeleteWindow(); SwitchPanels(" + btn_parent_info_fields_next.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);"; ;
			}
			else
			{
				script = "function f(){CloseDeleteWindow(); SwitchPanels(" + img_edit_review_contacts.ClientID + ", 'contacts'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);"; ;
			}

			// The contact and student handlers register under the same script key, "firstContact".
			ScriptManager.RegisterStartupScript(Page,
				Page.GetType(), "firstContact",
				script,
				true);

			toggleShapesBackground(false);
		}

		protected void btn_trash_student_Click(object sender, EventArgs e)
		{
			// Child rows are matched by their ID string, the same way as contacts.
			string deleteUserID = hdn_Delete_student_ID.Value;

			// The loop runs backwards because AcceptChanges after Delete removes the row and
			// shifts later indexes down. It works the same way as the contact loop.
			for (int i = dt_NewChildren.Rows.Count - 1; i >= 0; i--)
			{
				DataRow dr = dt_NewChildren.Rows[i];
				if (dr["ID"].ToString() == deleteUserID)
				{
					dr.Delete();
				}
				dt_NewChildren.AcceptChanges();
			}

			// This decrement is overwritten straight afterwards, because SetChildAdd_Styles sets
			// hdn_child_count from the actual row count.
			hdn_child_count.Value = (Convert.ToInt32(hdn_child_count.Value.ToString()) - 1).ToString();

			rpt_students.DataSource = dt_NewChildren;
			rpt_students.DataBind();

			SetChildAdd_Styles();

			rpt_review_children.DataSource = dt_NewChildren;
			rpt_review_children.DataBind();

			up_nfe_page.Update();

			ClearPanels();
			pnl_students.Style.Add("display", "block");
			progress_bar_wrapper.Style.Add("display", "flex");

			string script;
			if (currentActiveIndex.Value != "5")
			{
				// Outside the review step, the students panel is reopened from the emergency
				// contacts step's Next button. The panel order is contacts, then children.
				script = "function f(){CloseDeleteStudentWindow(); SwitchPanels(" + btn_contacts_next.ClientID + ", 'students'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);"; ;
			}
			else
			{
				script = "function f(){CloseDeleteStudentWindow(); SwitchPanels(" + img_edit_review_children.ClientID + ", 'students'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);"; ;
			}

			ScriptManager.RegisterStartupScript(Page,
				Page.GetType(), "firstContact",
				script,
				true);

			toggleShapesBackground(false);
		}

		/// <summary>
		/// Both delete and add flows call this to bring the add-contact header back in line with
		/// the current contact count.
		/// </summary>
		protected void SetContactAdd_Styles()
		{
			// Resetting the edit count to "0" and clearing the form makes sure no half-entered or
			// in-edit contact carries over after the list changes.
			hdn_backup_contact_count.Value = dt_AdditionalContacts.Rows.Count.ToString();
			hdn_contact_edit_count.Value = "0";
			clearNewContactsForm();

			// At nine or more contacts both add wrappers are hidden, so no more contacts can be
			// added. Below nine, the active add wrapper is shown as flex.
			if (dt_AdditionalContacts.Rows.Count >= 9)
			{
				div_new_contact_wrapper.Attributes.CssStyle.Add("display", "none");
				div_new_contact_wrapper_disabled.Attributes.CssStyle.Add("display", "none");
			}
			else
			{
				div_new_contact_wrapper.Attributes.CssStyle.Add("display", "flex");
			}

			// Backup contact header CSS
			if (hdn_backup_contact_count.Value != "0")
			{
				div_new_contact_wrapper.Attributes.Remove("class");
				div_new_contact_wrapper.Attributes.Add("class", "rpt_person_header_wrapper_add new_person");

				div_new_contact_wrapper_disabled.Attributes.CssStyle.Add("display", "none");
			}
			else
			{
				// With no contacts, the header switches to the collapsed blue style and the
				// disabled placeholder is shown as a block.
				div_new_contact_wrapper.Attributes.Remove("class");
				div_new_contact_wrapper.Attributes.Add("class", " rpt_person_header_wrapper_collapsed new_person_blue");

				div_new_contact_wrapper_disabled.Attributes.CssStyle.Add("display", "block");

			}

			up_nfe_page.Update();
		}

		/// <summary>
		/// Keeps the add-child header and the step's navigation buttons in line with how many
		/// children are in dt_NewChildren.
		/// </summary>
		protected void SetChildAdd_Styles()
		{
			
			hdn_child_edit_count.Value = "0";
			// The form is cleared before the count is recomputed. The count comes from the table,
			// not from earlier hidden-field arithmetic.
			clearNewStudentsForm();
			hdn_child_count.Value = dt_NewChildren.Rows.Count.ToString();


			// Child header CSS
			if (hdn_child_count.Value != "0")
			{
				div_new_student_wrapper.Attributes.Remove("class");
				div_new_student_wrapper.Attributes.Add("class", "rpt_person_header_wrapper_add new_person");
				div_new_student_wrapper_disabled.Attributes.CssStyle.Add("display", "none");

				// Next and Back to review are enabled only while at least one child exists. For
				// example, deleting the last child turns the count to "0", and the branch below
				// then disables both buttons so the wizard cannot move past this step with no
				// children.
				btn_students_next.Enabled = true;
				btn_students_to_review.Enabled = true;
			}
			else
			{
				div_new_student_wrapper.Attributes.Remove("class");
				// With no children, the header uses the collapsed blue style and the disabled
				// placeholder is shown, the same way the contact step handles zero contacts.
				div_new_student_wrapper.Attributes.Add("class", "rpt_person_header_wrapper_collapsed new_person_blue");
				div_new_student_wrapper_disabled.Attributes.CssStyle.Add("display", "block");

				btn_students_next.Enabled = false;
				btn_students_to_review.Enabled = false;
			}

			// The panel is refreshed so the enabled state of the buttons and the header classes
			// are rendered in the partial postback.
			up_nfe_page.Update();
		}

	}
}
