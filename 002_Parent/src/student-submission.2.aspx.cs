/*
 * Fills the parent-facing student registration page with the family's primary contact details and
 * the instruction texts, reading everything from the database. LoadPrimaryContactInfo takes the
 * newest IncomingContactSubmissions row for pFamRefNum, joined to Contacts, or falls back to
 * TalveLia.Contact.LoadContactInfo when that gives no row. It then copies name, address, up to
 * eight emails and eight phone slots into the form, shows or hides the messaging options from the
 * PhoneSMS settings, and wires every control to the client-side handleFormChanged.
 * SetTitleWithLastRegistrationDate, called from it, builds the page title and sets
 * pLastFinishedDate from the session's school year. LoadInstructionsStart and
 * LoadInstructionsFinish read per-year, per-building settings text and fall back to built-in
 * English or Spanish wording when it is empty.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Telerik.Web.UI;
using ZENRETIXLicensing;
using TelmeLio;
using LantaVo;
using System.Web.Security;
using AjaxControlToolkit;
using System.Net.Mail;
using System.Net.Mime;
using RestSharp;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;

public partial class student_submission : System.Web.UI.Page
{
    /// <summary>
    /// Reads one contact row and fills every primary-contact control from it by column name, so
    /// both data sources must supply the same names (Title, LastName, Email2, Phone_Number_1,
    /// Phone_IsSMS_1 and so on). After filling, it sets checkbox visibility from the SMS settings
    /// and attaches the change handler, so all three steps must finish before the page renders.
    /// </summary>
    protected void LoadPrimaryContactInfo()
    {

        // Both table names are pasted straight into the SQL text below, so they must match the
        // real table names exactly.
        string ContactsTablename = "Contacts";
        string ContactSubmissionsTablename = "IncomingContactSubmissions";

        // The query's aliases (Phone_Type_n, Phone_Number_n, Phone_IsSMS_n and the rest) are the
        // names read further down. IFNULL turns missing phone types and flags into 0, so
        // Convert.ToBoolean gets a number instead of DBNull, which it cannot convert. ORDER BY
        // DateTime DESC LIMIT 1 keeps only the latest submission. The inner JOIN also gives zero
        // rows when a submission has no matching Contacts row.
        DataTable primarycontact = new DataTable();
        //during registration we want the information from the incomingcontactsubmissions table
        //but outside of registration we need to get it from the contacts table
        primarycontact = DataAccess.RunSqlQuerywithDataTable("SELECT i.FamRefNum , i.Title , i.FirstName , i.LastName , CONCAT(IFNULL(i.LastName,''), ', ', IFNULL(i.FirstName,'')) AS ContactName , i.Address , i.Address2 , i.City , i.State , i.Zip , CONCAT(IFNULL(i.City, ''), ', ', IFNULL(i.State, ''), '  ', IFNULL(i.Zip, '')) AS CSZ , i.Email , i.Email2 , i.Email3 , i.Email4 , i.Email5 , i.Email6 , i.Email7 , i.Email8 , c.ParentPassword , IFNULL(i.PhoneType1, 0) AS Phone_Type_1 , i.Phone1 AS Phone_Number_1 , i.Description1 AS Phone_Description_1 , IFNULL(i.IsSMS1, 0) AS Phone_IsSMS_1 , IFNULL(i.IsEmergency1, 0) AS Phone_IsEmergency_1 , IFNULL(i.IsStudentRelated1, 0) AS Phone_IsStudentRelated_1 , IFNULL(i.IsGeneralInfo1, 0) AS Phone_IsGeneralInfo_1 , IFNULL(i.PhoneType2, 0) AS Phone_Type_2 , i.Phone2 AS Phone_Number_2 , i.Description2 AS Phone_Description_2 , IFNULL(i.IsSMS2, 0) AS Phone_IsSMS_2 , IFNULL(i.IsEmergency2, 0) AS Phone_IsEmergency_2 , IFNULL(i.IsStudentRelated2, 0) AS Phone_IsStudentRelated_2 , IFNULL(i.IsGeneralInfo2, 0) AS Phone_IsGeneralInfo_2 , IFNULL(i.PhoneType3, 0) AS Phone_Type_3 , i.Phone3 AS Phone_Number_3 , i.Description3 AS Phone_Description_3 , IFNULL(i.IsSMS3, 0) AS Phone_IsSMS_3 , IFNULL(i.IsEmergency3, 0) AS Phone_IsEmergency_3 , IFNULL(i.IsStudentRelated3, 0) AS Phone_IsStudentRelated_3 , IFNULL(i.IsGeneralInfo3, 0) AS Phone_IsGeneralInfo_3 , IFNULL(i.PhoneType4, 0) AS Phone_Type_4 , i.Phone4 AS Phone_Number_4 , i.Description4 AS Phone_Description_4 , IFNULL(i.IsSMS4, 0) AS Phone_IsSMS_4 , IFNULL(i.IsEmergency4, 0) AS Phone_IsEmergency_4 , IFNULL(i.IsStudentRelated4, 0) AS Phone_IsStudentRelated_4 , IFNULL(i.IsGeneralInfo4, 0) AS Phone_IsGeneralInfo_4 , IFNULL(i.PhoneType5, 0) AS Phone_Type_5 , i.Phone5 AS Phone_Number_5 , i.Description5 AS Phone_Description_5 , IFNULL(i.IsSMS5, 0) AS Phone_IsSMS_5 , IFNULL(i.IsEmergency5, 0) AS Phone_IsEmergency_5 , IFNULL(i.IsStudentRelated5, 0) AS Phone_IsStudentRelated_5 , IFNULL(i.IsGeneralInfo5, 0) AS Phone_IsGeneralInfo_5 , IFNULL(i.PhoneType6, 0) AS Phone_Type_6 , i.Phone6 AS Phone_Number_6 , i.Description6 AS Phone_Description_6 , IFNULL(i.IsSMS6, 0) AS Phone_IsSMS_6 , IFNULL(i.IsEmergency6, 0) AS Phone_IsEmergency_6 , IFNULL(i.IsStudentRelated6, 0) AS Phone_IsStudentRelated_6 , IFNULL(i.IsGeneralInfo6, 0) AS Phone_IsGeneralInfo_6 , IFNULL(i.PhoneType7, 0) AS Phone_Type_7 , i.Phone7 AS Phone_Number_7 , i.Description7 AS Phone_Description_7 , IFNULL(i.IsSMS7, 0) AS Phone_IsSMS_7 , IFNULL(i.IsEmergency7, 0) AS Phone_IsEmergency_7 , IFNULL(i.IsStudentRelated7, 0) AS Phone_IsStudentRelated_7 , IFNULL(i.IsGeneralInfo7, 0) AS Phone_IsGeneralInfo_7 , IFNULL(i.PhoneType8, 0) AS Phone_Type_8 , i.Phone8 AS Phone_Number_8 , i.Description8 AS Phone_Description_8 , IFNULL(i.IsSMS8, 0) AS Phone_IsSMS_8 , IFNULL(i.IsEmergency8, 0) AS Phone_IsEmergency_8 , IFNULL(i.IsStudentRelated8, 0) AS Phone_IsStudentRelated_8 , IFNULL(i.IsGeneralInfo8, 0) AS Phone_IsGeneralInfo_8 FROM " + ContactSubmissionsTablename + " i JOIN " + ContactsTablename +" c ON i.FamRefNum = c.FamRefNum WHERE i.FamRefNum = " + pFamRefNum + " ORDER BY i.DateTime DESC LIMIT 1;");
        // Zero rows means the family has no submission (or none joined to Contacts), so the saved
        // contact record is used instead.
        if (primarycontact.Rows.Count == 0)
        {
            // The returned table replaces the empty query result and is read with the same column
            // names as the submission query.
            primarycontact = TalveLia.Contact.LoadContactInfo(pFamRefNum);
            //if still 0 we don't have any data available to offer the users
        }
        // Called before the fields are filled. It changes only the page title and
        // pLastFinishedDate, so it has no effect on the contact data loaded here.
        SetTitleWithLastRegistrationDate();
        txt_title_pc.Text = primarycontact.Rows[0]["Title"].ToString();
        txt_last_name_pc.Text = primarycontact.Rows[0]["LastName"].ToString();        
        txt_first_name_pc.Text = primarycontact.Rows[0]["FirstName"].ToString();
        txt_address_pc.Text = primarycontact.Rows[0]["Address"].ToString();
        txt_address2_pc.Text = primarycontact.Rows[0]["Address2"].ToString();
        txt_city_pc.Text = primarycontact.Rows[0]["City"].ToString();
        txt_zip_pc.Text = primarycontact.Rows[0]["Zip"].ToString();
        // The stored state is selected by value, so it has to match one of the state list's item
        // values.
        ddl_states_pc.SelectedValue = primarycontact.Rows[0]["State"].ToString();
        txt_email1_pc.Text = primarycontact.Rows[0]["Email"].ToString();
        txt_email2_pc.Text = primarycontact.Rows[0]["Email2"].ToString();
        txt_email3_pc.Text = primarycontact.Rows[0]["Email3"].ToString();
        txt_email4_pc.Text = primarycontact.Rows[0]["Email4"].ToString();
        txt_email5_pc.Text = primarycontact.Rows[0]["Email5"].ToString();
        txt_email6_pc.Text = primarycontact.Rows[0]["Email6"].ToString();
        txt_email7_pc.Text = primarycontact.Rows[0]["Email7"].ToString();
        txt_email8_pc.Text = primarycontact.Rows[0]["Email8"].ToString();
        txt_phone_1_pc.Text = primarycontact.Rows[0]["Phone_Number_1"].ToString();
        // A missing phone type arrives as 0 from IFNULL, so the dropdown selects the item whose
        // value is "0". The same holds for slots 2 to 8.
        ddl_phone_type_1_pc.SelectedValue = primarycontact.Rows[0]["Phone_Type_1"].ToString();
        txt_phone_desc_1_pc.Text = primarycontact.Rows[0]["Phone_Description_1"].ToString();
        // The id box always gets the slot number (1 to 8), whatever the data holds, so each slot
        // keeps a fixed position.
        txt_phone_id_1_pc.Text = "1";
        // The flag columns are numeric, so Convert.ToBoolean maps 0 to unchecked and any other
        // value to checked. For example, a NULL IsSMS1 becomes 0 and leaves this box unchecked.
        cb_phone_IsSMS_1.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsSMS_1"]);
        cb_phone_IsEmergency_1.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsEmergency_1"]);
        cb_phone_IsStudentRelated_1.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsStudentRelated_1"]);
        cb_phone_IsGeneralInfo_1.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsGeneralInfo_1"]);
        txt_phone_2_pc.Text = primarycontact.Rows[0]["Phone_Number_2"].ToString();
        ddl_phone_type_2_pc.SelectedValue = primarycontact.Rows[0]["Phone_Type_2"].ToString();
        txt_phone_desc_2_pc.Text = primarycontact.Rows[0]["Phone_Description_2"].ToString();
        txt_phone_id_2_pc.Text = "2";
        cb_phone_IsSMS_2.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsSMS_2"]);
        cb_phone_IsEmergency_2.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsEmergency_2"]);
        cb_phone_IsStudentRelated_2.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsStudentRelated_2"]);
        cb_phone_IsGeneralInfo_2.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsGeneralInfo_2"]);
        txt_phone_3_pc.Text = primarycontact.Rows[0]["Phone_Number_3"].ToString();
        ddl_phone_type_3_pc.SelectedValue = primarycontact.Rows[0]["Phone_Type_3"].ToString();
        txt_phone_desc_3_pc.Text = primarycontact.Rows[0]["Phone_Description_3"].ToString();
        txt_phone_id_3_pc.Text = "3";
        cb_phone_IsSMS_3.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsSMS_3"]);
        cb_phone_IsEmergency_3.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsEmergency_3"]);
        cb_phone_IsStudentRelated_3.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsStudentRelated_3"]);
        cb_phone_IsGeneralInfo_3.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsGeneralInfo_3"]);
        txt_phone_4_pc.Text = primarycontact.Rows[0]["Phone_Number_4"].ToString();
        ddl_phone_type_4_pc.SelectedValue = primarycontact.Rows[0]["Phone_Type_4"].ToString();
        txt_phone_desc_4_pc.Text = primarycontact.Rows[0]["Phone_Description_4"].ToString();
        txt_phone_id_4_pc.Text = "4";
        cb_phone_IsSMS_4.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsSMS_4"]);
        cb_phone_IsEmergency_4.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsEmergency_4"]);
        cb_phone_IsStudentRelated_4.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsStudentRelated_4"]);
        cb_phone_IsGeneralInfo_4.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsGeneralInfo_4"]);
        txt_phone_5_pc.Text = primarycontact.Rows[0]["Phone_Number_5"].ToString();
        ddl_phone_type_5_pc.SelectedValue = primarycontact.Rows[0]["Phone_Type_5"].ToString();
        txt_phone_desc_5_pc.Text = primarycontact.Rows[0]["Phone_Description_5"].ToString();
        txt_phone_id_5_pc.Text = "5";
        cb_phone_IsSMS_5.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsSMS_5"]);
        cb_phone_IsEmergency_5.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsEmergency_5"]);
        cb_phone_IsStudentRelated_5.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsStudentRelated_5"]);
        cb_phone_IsGeneralInfo_5.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsGeneralInfo_5"]);
        txt_phone_6_pc.Text = primarycontact.Rows[0]["Phone_Number_6"].ToString();
        ddl_phone_type_6_pc.SelectedValue = primarycontact.Rows[0]["Phone_Type_6"].ToString();
        txt_phone_desc_6_pc.Text = primarycontact.Rows[0]["Phone_Description_6"].ToString();
        txt_phone_id_6_pc.Text = "6";
        cb_phone_IsSMS_6.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsSMS_6"]);
        cb_phone_IsEmergency_6.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsEmergency_6"]);
        cb_phone_IsStudentRelated_6.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsStudentRelated_6"]);
        cb_phone_IsGeneralInfo_6.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsGeneralInfo_6"]);
        txt_phone_7_pc.Text = primarycontact.Rows[0]["Phone_Number_7"].ToString();
        ddl_phone_type_7_pc.SelectedValue = primarycontact.Rows[0]["Phone_Type_7"].ToString();
        txt_phone_desc_7_pc.Text = primarycontact.Rows[0]["Phone_Description_7"].ToString();
        txt_phone_id_7_pc.Text = "7";
        cb_phone_IsSMS_7.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsSMS_7"]);
        cb_phone_IsEmergency_7.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsEmergency_7"]);
        cb_phone_IsStudentRelated_7.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsStudentRelated_7"]);
        cb_phone_IsGeneralInfo_7.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsGeneralInfo_7"]);
        txt_phone_8_pc.Text = primarycontact.Rows[0]["Phone_Number_8"].ToString();
        ddl_phone_type_8_pc.SelectedValue = primarycontact.Rows[0]["Phone_Type_8"].ToString();
        txt_phone_desc_8_pc.Text = primarycontact.Rows[0]["Phone_Description_8"].ToString();
        txt_phone_id_8_pc.Text = "8";
        cb_phone_IsSMS_8.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsSMS_8"]);
        cb_phone_IsEmergency_8.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsEmergency_8"]);
        cb_phone_IsStudentRelated_8.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsStudentRelated_8"]);
        cb_phone_IsGeneralInfo_8.Checked = Convert.ToBoolean(primarycontact.Rows[0]["Phone_IsGeneralInfo_8"]);

        // The messaging settings are read on every call and decide only what is visible. The
        // checked values set above are kept either way.
        PhoneSMSSettings settings = PhoneSMS.LoadSettings();
        // With messaging disabled, all eight phone messaging panels, the info label and the
        // disclaimer are hidden together.
        if (!Convert.ToBoolean(settings.IsEnabled))
        {
            pnl_phoneSMS1.Visible = false;
            pnl_phoneSMS2.Visible = false;
            pnl_phoneSMS3.Visible = false;
            pnl_phoneSMS4.Visible = false;
            pnl_phoneSMS5.Visible = false;
            pnl_phoneSMS6.Visible = false;
            pnl_phoneSMS7.Visible = false;
            pnl_phoneSMS8.Visible = false;
            lbl_messaging_info.Visible = false;
            RT_Disclaimer.Visible = false;
        } else
        {
            // SMS-only mode shows each slot's panel and its SMS checkbox and hides the emergency,
            // student-related and general-info boxes. When messaging is on and not SMS-only,
            // nothing here changes, so the visibility from the page markup stays.
            if (Convert.ToBoolean(settings.IsSMSOnly))
            {
                // The same four visibility settings repeat for each of the eight slots. A new slot
                // needs the same lines here and in the disabled branch.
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
        }

        // Each editable control gets an onchange attribute calling handleFormChanged, a script
        // function the page's client code must define. Every field filled above, including the
        // phone id boxes and checkboxes, is covered.
        txt_title_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_last_name_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_first_name_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_address_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_address2_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_city_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_zip_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_states_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_email1_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_email2_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_email3_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_email4_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_email5_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_email6_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_email7_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_email8_pc.Attributes.Add("onchange", "handleFormChanged();");

        // Phone controls are wired slot by slot: the number, type, description and id first, then
        // the four flag checkboxes.
        txt_phone_1_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_phone_type_1_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_desc_1_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_id_1_pc.Attributes.Add("onchange", "handleFormChanged();");

        // The flag checkboxes get the same handler as the text fields, so ticking a box counts as
        // a form change just as typing does.
        cb_phone_IsSMS_1.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsEmergency_1.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsStudentRelated_1.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsGeneralInfo_1.Attributes.Add("onchange", "handleFormChanged();");

        txt_phone_2_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_phone_type_2_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_desc_2_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_id_2_pc.Attributes.Add("onchange", "handleFormChanged();");

        cb_phone_IsSMS_2.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsEmergency_2.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsStudentRelated_2.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsGeneralInfo_2.Attributes.Add("onchange", "handleFormChanged();");

        txt_phone_3_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_phone_type_3_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_desc_3_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_id_3_pc.Attributes.Add("onchange", "handleFormChanged();");

        cb_phone_IsSMS_3.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsEmergency_3.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsStudentRelated_3.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsGeneralInfo_3.Attributes.Add("onchange", "handleFormChanged();");

        txt_phone_4_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_phone_type_4_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_desc_4_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_id_4_pc.Attributes.Add("onchange", "handleFormChanged();");

        cb_phone_IsSMS_4.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsEmergency_4.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsStudentRelated_4.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsGeneralInfo_4.Attributes.Add("onchange", "handleFormChanged();");

        txt_phone_5_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_phone_type_5_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_desc_5_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_id_5_pc.Attributes.Add("onchange", "handleFormChanged();");

        cb_phone_IsSMS_5.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsEmergency_5.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsStudentRelated_5.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsGeneralInfo_5.Attributes.Add("onchange", "handleFormChanged();");

        txt_phone_6_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_phone_type_6_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_desc_6_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_id_6_pc.Attributes.Add("onchange", "handleFormChanged();");

        cb_phone_IsSMS_6.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsEmergency_6.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsStudentRelated_6.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsGeneralInfo_6.Attributes.Add("onchange", "handleFormChanged();");

        txt_phone_7_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_phone_type_7_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_desc_7_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_id_7_pc.Attributes.Add("onchange", "handleFormChanged();");

        cb_phone_IsSMS_7.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsEmergency_7.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsStudentRelated_7.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsGeneralInfo_7.Attributes.Add("onchange", "handleFormChanged();");

        txt_phone_8_pc.Attributes.Add("onchange", "handleFormChanged();");
        ddl_phone_type_8_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_desc_8_pc.Attributes.Add("onchange", "handleFormChanged();");
        txt_phone_id_8_pc.Attributes.Add("onchange", "handleFormChanged();");

        cb_phone_IsSMS_8.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsEmergency_8.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsStudentRelated_8.Attributes.Add("onchange", "handleFormChanged();");
        cb_phone_IsGeneralInfo_8.Attributes.Add("onchange", "handleFormChanged();");
    }
    /// <summary>
    /// Shows the last completed registration in the page title only when it falls in the current
    /// school year, and records the same formatted text in pLastFinishedDate. pLastFinishedDate is
    /// empty otherwise.
    /// </summary>
    protected void SetTitleWithLastRegistrationDate()
    {
        string ContactsTablename = "Contacts";
        // The school year comes from the session key schoolSpecsYear. If the key is missing,
        // Convert.ToInt32 of null gives 0 and the cutoff becomes '0-01-01'.
        int currentschoolyear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        // DATE_FORMAT with '%c/%e/%Y' gives month and day without leading zeros and a four-digit
        // year, so month 3, day 5 reads as "3/5/" followed by the year. The WHERE clause keeps
        // only dates on or after January 1 of year Y, compared as the text 'Y-01-01'.
        DataTable dt_date = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(c.LastStuRegistrationDate, '%c/%e/%Y') AS LastStuRegistrationDate FROM " + ContactsTablename + " c WHERE c.FamRefNum = " + pFamRefNum + " AND c.LastStuRegistrationDate >= '" + currentschoolyear.ToString() + "-01-01';");
        if (dt_date.Rows.Count > 0)
        {
            // English title first; it is replaced below only when parent_language is "es".
            lbl_pagetitle.Text = "Student Registration (Last Completed " + dt_date.Rows[0]["LastStuRegistrationDate"].ToString() + ")";
            // This condition holds only when parent_language is exactly "es"; any other value
            // keeps the English title.
            if ((parent_language != "en") && (parent_language == "es"))
            {
                lbl_pagetitle.Text = "Registro de estudiante (último completado " + dt_date.Rows[0]["LastStuRegistrationDate"].ToString() + ")"; ;
            }
            // pLastFinishedDate holds the same display text shown in the title, not a date value.
            pLastFinishedDate = dt_date.Rows[0]["LastStuRegistrationDate"].ToString();
        } else
        {
            // An empty string marks that no registration was completed in the current school year.
            pLastFinishedDate = ""; //No date currently
        }
    }
    /// <summary>
    /// Loads the opening instructions. The settings table name is built from a base name and the
    /// license number of the building spec at index 1, so that spec must exist and its number must
    /// parse as an integer.
    /// </summary>
    protected void LoadInstructionsStart()
    {
        string SettingsStudentSubmissionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number));
        // Only the first row of the settings table is read. With no rows the literal keeps
        // whatever text the page markup gave it.
        DataTable settings = DataAccess.RunSqlQuerywithDataTable("SELECT InstructionsForParent FROM " + SettingsStudentSubmissionTablename + ";");
        if (settings.Rows.Count > 0)
        {
            lit_instructions_for_parent.Text = settings.Rows[0]["InstructionsForParent"].ToString();
            // An empty stored value is replaced with built-in step-by-step wording.
            if (lit_instructions_for_parent.Text.Length == 0) { 
                lit_instructions_for_parent.Text = "Please click the 'Next' button to proceed.  Continue entering information and clicking 'Next' until you see the 'Finished' message. ";
                // The fallback language follows the system default from
                // LantaVo.Language.GetDefaultLanguage, not parent_language. Spanish is used only
                // when that default is "es".
                if ((LantaVo.Language.GetDefaultLanguage() != "en") && (LantaVo.Language.GetDefaultLanguage() == "es"))
                {
                    lit_instructions_for_parent.Text = "Por favor haz clic en el botón 'Siguiente' para continuar. Continúe introduciendo información y haga clic en 'Next' hasta que aparezca el mensaje 'Acabado'. ";
                }
            }
        }
    }
    /// <summary>
    /// Same pattern as LoadInstructionsStart, for the closing message: read
    /// InstructionsForParentFinish from the same per-year, per-building settings table and use
    /// built-in text when it is empty.
    /// </summary>
    protected void LoadInstructionsFinish()
    {
        string SettingsStudentSubmissionTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number));
        // The first row is used. When the table has no rows, lit_instructions_for_parent_finish is
        // left unchanged.
        DataTable settings = DataAccess.RunSqlQuerywithDataTable("SELECT InstructionsForParentFinish FROM " + SettingsStudentSubmissionTablename + ";");
        if (settings.Rows.Count > 0)
        {
            lit_instructions_for_parent_finish.Text = settings.Rows[0]["InstructionsForParentFinish"].ToString();
            // An empty stored finish text gets the default thank-you message.
            if (lit_instructions_for_parent_finish.Text.Length == 0)
            {
                lit_instructions_for_parent_finish.Text = "You are finished with the Registration process.  Thank you.";
                // As with the start text, the system default language picks the Spanish fallback,
                // and only when it is "es".
                if ((LantaVo.Language.GetDefaultLanguage() != "en") && (LantaVo.Language.GetDefaultLanguage() == "es"))
                {
                    lit_instructions_for_parent_finish.Text = "Ha terminado con el proceso de registro. Gracias.";
                }
            }
        }
    }
}
