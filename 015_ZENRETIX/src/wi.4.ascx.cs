/*
 * Saves the contact edit form of a student data control to the database. Every field is read from
 * the page controls, turned into a SQL literal (quoted text or NULL), and written to the Contacts
 * and ContactsPhones tables through TelmeLio.DataAccess. A positive reference number in
 * txt_FamRefNum marks an existing contact. Its stored address is first copied to OldAddresses if
 * the form's address differs, and the contact is then updated only if the timestamp the form was
 * loaded with still matches the database. A blank or zero reference number creates a new contact
 * under a freshly generated reference number and links it to the student through the
 * session-backed contact table. IntegerOrEmpty normalises the numeric phone fields, and both
 * successful paths end by reloading the contact list and old addresses and refreshing the contact
 * update panel.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using ClosedXML.Excel;
using Telerik.Web.UI;
using PhoneNumbers;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Net.Http;
using ZENRETIXUsers;
using ZENRETIXRegistration;
using NorleTro;
using TalveLia;
using System.Net.Http.Headers;
using ZENRETIXAlert;
using ZENRETIXCheckSum;
using System.Security.Cryptography;
using ZENRETIXLog;
using DormeRel.Sdk;
using Ionic.Zip;
using KellermanSoftware.FTPLibrary;
using KellermanSoftware.SFTPLibrary;
using System.Web.Http.Results;
using System.Drawing.Imaging;
using System.Data.Odbc;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Media.Animation;
using ZENRETIXMalware;
using Google.Apis.Auth;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;

using Google.Apis.Oauth2.v2;
using Google.Apis.Drive.v3;
using Microsoft.IdentityModel.Tokens;
using Ical.Net;
using System.Web.UI.WebControls.Expressions;
using ZENRETIXVideo;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Handles the contact Save button, and the order of its steps matters. The old address is
    /// archived before any field is rewritten. All fields are converted to SQL literals before
    /// either branch builds its statements. The in-memory contact row is touched only after the
    /// database write. Session["currUserObject"] must hold a CurrentUserSettings: its UserName is
    /// written as UpdateUsername and into any archived address row.
    /// </summary>
    protected void btn_save_Contact_Click(object sender, EventArgs e)
    {
        // Table names are kept in locals and concatenated into every statement below, so a table
        // rename only needs these strings and OldAddressTable changed.
        string strContactTable = "Contacts";
        string strContactPhonesTable = "ContactsPhones";

        // A missing session entry casts to null and the UserName access then throws, before
        // anything has been written.
        string UserNameEditing = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string _contact_refnum = txt_FamRefNum.Text;

        // A blank reference number becomes "0", which selects the new-contact branch further down;
        // a negative number does too, since only values above zero count as existing. Non-numeric
        // text makes Convert.ToInt64 throw a FormatException and nothing is saved.
        if (_contact_refnum == "") { _contact_refnum = "0"; }
        if (Convert.ToInt64(_contact_refnum) > 0)
        {
            string OldAddressTable = "OldAddresses";

            // The number of rows already archived for this contact becomes the ID of the next
            // archived row, so the first archive gets ID 0, the second ID 1, and so on.
            Int32 RecordCount = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + OldAddressTable + " WHERE FamRefNum = '" + _contact_refnum + "';").Rows.Count;



            // Reads the address as stored right now; Rows[0] expects a Contacts row for any
            // positive reference number and throws IndexOutOfRangeException when none exists.
            DataTable checkAgainst = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + strContactTable + " WHERE FamRefNum = '" + _contact_refnum + "';");
            string csFirstName = checkAgainst.Rows[0]["FirstName"].ToString();
            string csLastName = checkAgainst.Rows[0]["LastName"].ToString();
            string csAddress = checkAgainst.Rows[0]["Address"].ToString();
            string csAddress2 = checkAgainst.Rows[0]["Address2"].ToString();
            string csCity = checkAgainst.Rows[0]["City"].ToString();
            string csState = checkAgainst.Rows[0]["State"].ToString();
            string csZip = checkAgainst.Rows[0]["Zip"].ToString();
            // Both strings are built in the same field order (address, address2, city, state, zip)
            // and upper-cased, so a change of letter case alone is not treated as a move. Example:
            // address "a", blank address2, city "c", state "s", zip "z" yields "A  C S Z", with
            // two spaces where address2 is empty, and matches a stored row holding the same values
            // in any case.
            string csTotal = txt_addressc.Text.ToUpper() + " " + txt_address2c.Text.ToUpper() + " " + txt_cityc.Text.ToUpper() + " " + ddl_statesc.SelectedValue.ToUpper() + " " + txt_zipc.Text.ToUpper();
            string csTotalCompare = csAddress.ToUpper() + " " + csAddress2.ToUpper() + " " + csCity.ToUpper() + " " + csState.ToUpper() + " " + csZip.ToUpper();
            // Stored address plus address2 with no separator; when both are empty there was no
            // previous street address to keep.
            string AddressTest = csAddress + csAddress2;

         
            // Archives only when the address changed and a previous street address existed, so
            // entering an address for the first time leaves OldAddresses untouched.
            if (csTotal != csTotalCompare && AddressTest != "")
            {
                // The stored values go through StringCleaner before being quoted into the INSERT,
                // the same treatment the form values get below.
                csFirstName = GalmeNia.Common_thread_safe.StringCleaner(csFirstName);
                csLastName = GalmeNia.Common_thread_safe.StringCleaner(csLastName);
                csAddress = GalmeNia.Common_thread_safe.StringCleaner(csAddress);
                csAddress2 = GalmeNia.Common_thread_safe.StringCleaner(csAddress2);
                csCity = GalmeNia.Common_thread_safe.StringCleaner(csCity);
                csState = GalmeNia.Common_thread_safe.StringCleaner(csState);
                csZip = GalmeNia.Common_thread_safe.StringCleaner(csZip);

                // PageChangedOn records which page made the change, and the ID is the row count
                // taken before this insert.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + OldAddressTable + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES('" + _contact_refnum + "', '" + csFirstName + "', '" + csLastName + "', '" + csAddress + "', '" + csAddress2 + "', '" + csCity + "', '" + csState + "', '" + csZip + "', '" + UserNameEditing + "', NOW(), 'Student Data', '" + RecordCount + "');");
            }
        }
        // The UpdateDate text the form was loaded with; it is compared against the database before
        // an existing contact may be overwritten.
        string _update_date = txt_update_date.Text;
        string _titlec = txt_titlec.Text;
        // Every text field follows this pattern: blank becomes the bare SQL keyword NULL, anything
        // else becomes a single-quoted StringCleaner result. The phone inserts further down rely
        // on the exact string "NULL" to tell an empty field from a filled one.
        if (_titlec != "") { _titlec = "'" + GalmeNia.Common_thread_safe.StringCleaner(_titlec) + "'"; } else { _titlec = "NULL"; }
        string _firstnamec = txt_first_NameC.Text;
        // The _web_ copies keep the raw form text for the in-memory contact row, because the SQL
        // versions carry quotes.
        string _web_firstnamec = _firstnamec;
        if (_firstnamec != "") { _firstnamec = "'" + GalmeNia.Common_thread_safe.StringCleaner(_firstnamec) + "'"; } else { _firstnamec = "NULL"; }
        string _lastnamec = txt_last_NameC.Text;
        string _web_lastnamec = _lastnamec;
        if (_lastnamec != "") { _lastnamec = "'" + GalmeNia.Common_thread_safe.StringCleaner(_lastnamec) + "'"; } else { _lastnamec = "NULL"; }
        string _addressc = txt_addressc.Text;
        if (_addressc != "") { _addressc = "'" + GalmeNia.Common_thread_safe.StringCleaner(_addressc) + "'"; } else { _addressc = "NULL"; }
        string _address2c = txt_address2c.Text;
        if (_address2c != "") { _address2c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_address2c) + "'"; } else { _address2c = "NULL"; }
        string _cityc = txt_cityc.Text;
        if (_cityc != "") { _cityc = "'" + GalmeNia.Common_thread_safe.StringCleaner(_cityc) + "'"; } else { _cityc = "NULL"; }
        string _statesc = ddl_statesc.SelectedValue;
        if (_statesc != "") { _statesc = "'" + GalmeNia.Common_thread_safe.StringCleaner(_statesc) + "'"; } else { _statesc = "NULL"; }
        string _zipc = txt_zipc.Text;
        if (_zipc != "") { _zipc = "'" + GalmeNia.Common_thread_safe.StringCleaner(_zipc) + "'"; } else { _zipc = "NULL"; }
        string _email1c = txt_email1c.Text;
        string _web_email1c = _email1c;
        if (_email1c != "") { _email1c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_email1c) + "'"; } else { _email1c = "NULL"; }
        string _email2c = txt_email2c.Text;
        if (_email2c != "") { _email2c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_email2c) + "'"; } else { _email2c = "NULL"; }
        string _email3c = txt_email3c.Text;
        if (_email3c != "") { _email3c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_email3c) + "'"; } else { _email3c = "NULL"; }
        string _email4c = txt_email4c.Text;
        if (_email4c != "") { _email4c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_email4c) + "'"; } else { _email4c = "NULL"; }
        string _email5c = txt_email5c.Text;
        if (_email5c != "") { _email5c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_email5c) + "'"; } else { _email5c = "NULL"; }
        string _email6c = txt_email6c.Text;
        if (_email6c != "") { _email6c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_email6c) + "'"; } else { _email6c = "NULL"; }
        string _email7c = txt_email7c.Text;
        if (_email7c != "") { _email7c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_email7c) + "'"; } else { _email7c = "NULL"; }
        string _email8c = txt_email8c.Text;
        if (_email8c != "") { _email8c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_email8c) + "'"; } else { _email8c = "NULL"; }
        string _usernamec = txt_UserNamec.Text.Trim();
        string _web_usernamec = txt_UserNamec.Text.Trim();
        // A blank user name falls back to the already quoted last name, so last name "x" gives
        // UserName = 'x'; with both blank the column is set to NULL. _web_usernamec still holds
        // the blank form text either way.
        if (_usernamec != "") { _usernamec = "'" + GalmeNia.Common_thread_safe.StringCleaner(_usernamec) + "'"; }
        else if (_lastnamec != "NULL") { _usernamec = _lastnamec; } else { _usernamec = "NULL"; }


        string _web_passwordc = txt_Passwordc.Text;
        // Starts as SQL NULL, so saving with an empty password box writes ParentPassword = NULL in
        // both the update and the insert.
        string _passwordc = "NULL";

        // Only a typed password is encrypted, using the contact_password key id. _web_passwordc is
        // then replaced with the encrypted text, so the in-memory row receives the encrypted
        // value, or an empty string when the box was blank. The SQL copy is cleaned and quoted
        // last.
        if (_web_passwordc != "")
        {
            _passwordc = AESEncryption.EcryptPassword(_web_passwordc, Convert.ToInt16(AESEncryption.AppAESIDs.contact_password));
            _web_passwordc = _passwordc;
            _passwordc = "'" + GalmeNia.Common_thread_safe.StringCleaner(_passwordc) + "'";
        }
        string _msgc = ddl_MSG_Langc.SelectedValue.ToString().Trim();
        // An empty language choice defaults to the quoted literal 'en-US'.
        if (_msgc != "") { _msgc = "'" + GalmeNia.Common_thread_safe.StringCleaner(_msgc) + "'"; } else { _msgc = "'en-US'"; }
        string strPhoneCarrier;
        // Phone slot 1 of eight; slots 2 to 8 repeat this block with their own controls. The
        // number and description become quoted text or NULL. Type, rank and id go through
        // IntegerOrEmpty and are inserted unquoted as numbers.
        string _phone_1c = txt_phone_1c.Text;
        if (_phone_1c != "") { _phone_1c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phone_1c) + "'"; } else { _phone_1c = "NULL"; }
        string _phonetype_1c = IntegerOrEmpty(ddl_phone_type_1c.SelectedValue);
        string _phonerank_1c = IntegerOrEmpty(ddl_phone_rank_1c.SelectedValue);
        string _phonedesc_1c = txt_phone_desc_1c.Text;
        if (_phonedesc_1c != "") { _phonedesc_1c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phonedesc_1c) + "'"; } else { _phonedesc_1c = "NULL"; }
        string _phoneid_1c = IntegerOrEmpty(txt_phone_id_1c.Text);
        // Checkbox states become 0 or 1 so they can be concatenated straight into the VALUES list.
        Int16 _phone_IsSMS_1c = Convert.ToInt16(cb_phone_IsSMS_1.Checked);
        // The hidden field's value is only a starting point; every branch below assigns the
        // gateway again.
        string _SMSGateway_1 = hdn_phone_SMSGateway_1.Value.ToString();
        // An SMS-flagged number keeps its flag only if the gateway lookup returns a valid email
        // address; otherwise the flag is cleared to 0 and the gateway emptied. The value handed to
        // FormatPhoneNumber is the quoted SQL form built above, or "NULL" for a blank box, not the
        // raw text.
        if (Convert.ToBoolean(_phone_IsSMS_1c))
        {
            string strEmailEquivelant = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_1c), out strPhoneCarrier);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailEquivelant))
            {
                _SMSGateway_1 = strEmailEquivelant;
            }
            else
            {
                _phone_IsSMS_1c = 0;
                _SMSGateway_1 = "";
            }
        }
        else
        {
            // Without the SMS flag the gateway is stored as an empty string.
            _SMSGateway_1 = "";
        }
        // The remaining three flags are stored exactly as checked, with no further test.
        Int16 _phone_IsEmergency_1c = Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
        Int16 _phone_IsStudentRelated_1c = Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
        Int16 _phone_IsGeneralInfo_1c = Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);


        // Slot 2 works exactly like slot 1 but reads the _2 controls; any change to the rules of
        // one slot has to be copied to all eight.
        string _phone_2c = txt_phone_2c.Text;
        if (_phone_2c != "") { _phone_2c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phone_2c) + "'"; } else { _phone_2c = "NULL"; }
        string _phonetype_2c = IntegerOrEmpty(ddl_phone_type_2c.SelectedValue);
        string _phonerank_2c = IntegerOrEmpty(ddl_phone_rank_2c.SelectedValue);
        string _phonedesc_2c = txt_phone_desc_2c.Text;
        if (_phonedesc_2c != "") { _phonedesc_2c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phonedesc_2c) + "'"; } else { _phonedesc_2c = "NULL"; }
        string _phoneid_2c = IntegerOrEmpty(txt_phone_id_2c.Text);
        Int16 _phone_IsSMS_2c = Convert.ToInt16(cb_phone_IsSMS_2.Checked);
        string _SMSGateway_2 = hdn_phone_SMSGateway_2.Value.ToString();
        if (Convert.ToBoolean(_phone_IsSMS_2c))
        {
            string strEmailEquivelant = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_2c), out strPhoneCarrier);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailEquivelant))
            {
                _SMSGateway_2 = strEmailEquivelant;
            }
            else
            {
                _phone_IsSMS_2c = 0;
                _SMSGateway_2 = "";
            }
        }
        else
        {
            _SMSGateway_2 = "";
        }
        Int16 _phone_IsEmergency_2c = Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
        Int16 _phone_IsStudentRelated_2c = Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
        Int16 _phone_IsGeneralInfo_2c = Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);


        string _phone_3c = txt_phone_3c.Text;
        if (_phone_3c != "") { _phone_3c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phone_3c) + "'"; } else { _phone_3c = "NULL"; }
        string _phonetype_3c = IntegerOrEmpty(ddl_phone_type_3c.SelectedValue);
        string _phonerank_3c = IntegerOrEmpty(ddl_phone_rank_3c.SelectedValue);
        string _phonedesc_3c = txt_phone_desc_3c.Text;
        if (_phonedesc_3c != "") { _phonedesc_3c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phonedesc_3c) + "'"; } else { _phonedesc_3c = "NULL"; }
        string _phoneid_3c = IntegerOrEmpty(txt_phone_id_3c.Text);
        Int16 _phone_IsSMS_3c = Convert.ToInt16(cb_phone_IsSMS_3.Checked);
        string _SMSGateway_3 = hdn_phone_SMSGateway_3.Value.ToString();
        if (Convert.ToBoolean(_phone_IsSMS_3c))
        {
            string strEmailEquivelant = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_3c), out strPhoneCarrier);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailEquivelant))
            {
                _SMSGateway_3 = strEmailEquivelant;
            }
            else
            {
                _phone_IsSMS_3c = 0;
                _SMSGateway_3 = "";
            }
        }
        else
        {
            _SMSGateway_3 = "";
        }
        Int16 _phone_IsEmergency_3c = Convert.ToInt16(cb_phone_IsEmergency_3.Checked);
        Int16 _phone_IsStudentRelated_3c = Convert.ToInt16(cb_phone_IsStudentRelated_3.Checked);
        Int16 _phone_IsGeneralInfo_3c = Convert.ToInt16(cb_phone_IsGeneralInfo_3.Checked);

        string _phone_4c = txt_phone_4c.Text;
        if (_phone_4c != "") { _phone_4c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phone_4c) + "'"; } else { _phone_4c = "NULL"; }
        string _phonetype_4c = IntegerOrEmpty(ddl_phone_type_4c.SelectedValue);
        string _phonerank_4c = IntegerOrEmpty(ddl_phone_rank_4c.SelectedValue);
        string _phonedesc_4c = txt_phone_desc_4c.Text;
        if (_phonedesc_4c != "") { _phonedesc_4c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phonedesc_4c) + "'"; } else { _phonedesc_4c = "NULL"; }
        string _phoneid_4c = IntegerOrEmpty(txt_phone_id_4c.Text);
        Int16 _phone_IsSMS_4c = Convert.ToInt16(cb_phone_IsSMS_4.Checked);
        string _SMSGateway_4 = hdn_phone_SMSGateway_4.Value.ToString();
        if (Convert.ToBoolean(_phone_IsSMS_4c))
        {
            string strEmailEquivelant = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_4c), out strPhoneCarrier);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailEquivelant))
            {
                _SMSGateway_4 = strEmailEquivelant;
            }
            else
            {
                _phone_IsSMS_4c = 0;
                _SMSGateway_4 = "";
            }
        }
        else
        {
            _SMSGateway_4 = "";
        }
        Int16 _phone_IsEmergency_4c = Convert.ToInt16(cb_phone_IsEmergency_4.Checked);
        Int16 _phone_IsStudentRelated_4c = Convert.ToInt16(cb_phone_IsStudentRelated_4.Checked);
        Int16 _phone_IsGeneralInfo_4c = Convert.ToInt16(cb_phone_IsGeneralInfo_4.Checked);

        string _phone_5c = txt_phone_5c.Text;
        if (_phone_5c != "") { _phone_5c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phone_5c) + "'"; } else { _phone_5c = "NULL"; }
        string _phonetype_5c = IntegerOrEmpty(ddl_phone_type_5c.SelectedValue);
        string _phonerank_5c = IntegerOrEmpty(ddl_phone_rank_5c.SelectedValue);
        string _phonedesc_5c = txt_phone_desc_5c.Text;
        if (_phonedesc_5c != "") { _phonedesc_5c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phonedesc_5c) + "'"; } else { _phonedesc_5c = "NULL"; }
        string _phoneid_5c = IntegerOrEmpty(txt_phone_id_5c.Text);
        Int16 _phone_IsSMS_5c = Convert.ToInt16(cb_phone_IsSMS_5.Checked);
        string _SMSGateway_5 = hdn_phone_SMSGateway_5.Value.ToString();
        if (Convert.ToBoolean(_phone_IsSMS_5c))
        {
            string strEmailEquivelant = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_5c), out strPhoneCarrier);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailEquivelant))
            {
                _SMSGateway_5 = strEmailEquivelant;
            }
            else
            {
                _phone_IsSMS_5c = 0;
                _SMSGateway_5 = "";
            }
        }
        else
        {
            _SMSGateway_5 = "";
        }
        Int16 _phone_IsEmergency_5c = Convert.ToInt16(cb_phone_IsEmergency_5.Checked);
        Int16 _phone_IsStudentRelated_5c = Convert.ToInt16(cb_phone_IsStudentRelated_5.Checked);
        Int16 _phone_IsGeneralInfo_5c = Convert.ToInt16(cb_phone_IsGeneralInfo_5.Checked);

        string _phone_6c = txt_phone_6c.Text;
        if (_phone_6c != "") { _phone_6c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phone_6c) + "'"; } else { _phone_6c = "NULL"; }
        string _phonetype_6c = IntegerOrEmpty(ddl_phone_type_6c.SelectedValue);
        string _phonerank_6c = IntegerOrEmpty(ddl_phone_rank_6c.SelectedValue);
        string _phonedesc_6c = txt_phone_desc_6c.Text;
        if (_phonedesc_6c != "") { _phonedesc_6c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phonedesc_6c) + "'"; } else { _phonedesc_6c = "NULL"; }
        string _phoneid_6c = IntegerOrEmpty(txt_phone_id_6c.Text);
        Int16 _phone_IsSMS_6c = Convert.ToInt16(cb_phone_IsSMS_6.Checked);
        string _SMSGateway_6 = hdn_phone_SMSGateway_6.Value.ToString();
        if (Convert.ToBoolean(_phone_IsSMS_6c))
        {
            string strEmailEquivelant = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_6c), out strPhoneCarrier);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailEquivelant))
            {
                _SMSGateway_6 = strEmailEquivelant;
            }
            else
            {
                _phone_IsSMS_6c = 0;
                _SMSGateway_6 = "";
            }
        }
        else
        {
            _SMSGateway_6 = "";
        }
        Int16 _phone_IsEmergency_6c = Convert.ToInt16(cb_phone_IsEmergency_6.Checked);
        Int16 _phone_IsStudentRelated_6c = Convert.ToInt16(cb_phone_IsStudentRelated_6.Checked);
        Int16 _phone_IsGeneralInfo_6c = Convert.ToInt16(cb_phone_IsGeneralInfo_6.Checked);

        string _phone_7c = txt_phone_7c.Text;
        if (_phone_7c != "") { _phone_7c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phone_7c) + "'"; } else { _phone_7c = "NULL"; }
        string _phonetype_7c = IntegerOrEmpty(ddl_phone_type_7c.SelectedValue);
        string _phonerank_7c = IntegerOrEmpty(ddl_phone_rank_7c.SelectedValue);
        string _phonedesc_7c = txt_phone_desc_7c.Text;
        if (_phonedesc_7c != "") { _phonedesc_7c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phonedesc_7c) + "'"; } else { _phonedesc_7c = "NULL"; }
        string _phoneid_7c = IntegerOrEmpty(txt_phone_id_7c.Text);
        Int16 _phone_IsSMS_7c = Convert.ToInt16(cb_phone_IsSMS_7.Checked);
        string _SMSGateway_7 = hdn_phone_SMSGateway_7.Value.ToString();
        if (Convert.ToBoolean(_phone_IsSMS_7c))
        {
            string strEmailEquivelant = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_7c), out strPhoneCarrier);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailEquivelant))
            {
                _SMSGateway_7 = strEmailEquivelant;
            }
            else
            {
                _phone_IsSMS_7c = 0;
                _SMSGateway_7 = "";
            }
        }
        else
        {
            _SMSGateway_7 = "";
        }
        Int16 _phone_IsEmergency_7c = Convert.ToInt16(cb_phone_IsEmergency_7.Checked);
        Int16 _phone_IsStudentRelated_7c = Convert.ToInt16(cb_phone_IsStudentRelated_7.Checked);
        Int16 _phone_IsGeneralInfo_7c = Convert.ToInt16(cb_phone_IsGeneralInfo_7.Checked);

        // Last slot: the form has no ninth, so a contact saved here holds at most eight phone
        // rows.
        string _phone_8c = txt_phone_8c.Text;
        if (_phone_8c != "") { _phone_8c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phone_8c) + "'"; } else { _phone_8c = "NULL"; }
        string _phonetype_8c = IntegerOrEmpty(ddl_phone_type_8c.SelectedValue);
        string _phonerank_8c = IntegerOrEmpty(ddl_phone_rank_8c.SelectedValue);
        string _phonedesc_8c = txt_phone_desc_8c.Text;
        if (_phonedesc_8c != "") { _phonedesc_8c = "'" + GalmeNia.Common_thread_safe.StringCleaner(_phonedesc_8c) + "'"; } else { _phonedesc_8c = "NULL"; }
        string _phoneid_8c = IntegerOrEmpty(txt_phone_id_8c.Text);
        Int16 _phone_IsSMS_8c = Convert.ToInt16(cb_phone_IsSMS_8.Checked);
        string _SMSGateway_8 = hdn_phone_SMSGateway_8.Value.ToString();
        if (Convert.ToBoolean(_phone_IsSMS_8c))
        {
            string strEmailEquivelant = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_8c), out strPhoneCarrier);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(strEmailEquivelant))
            {
                _SMSGateway_8 = strEmailEquivelant;
            }
            else
            {
                _phone_IsSMS_8c = 0;
                _SMSGateway_8 = "";
            }
        }
        else
        {
            _SMSGateway_8 = "";
        }
        Int16 _phone_IsEmergency_8c = Convert.ToInt16(cb_phone_IsEmergency_8.Checked);
        Int16 _phone_IsStudentRelated_8c = Convert.ToInt16(cb_phone_IsStudentRelated_8.Checked);
        Int16 _phone_IsGeneralInfo_8c = Convert.ToInt16(cb_phone_IsGeneralInfo_8.Checked);

        // Second test of the same reference number: positive means update, zero or below means
        // insert.
        if (Convert.ToInt64(_contact_refnum) > 0)
        {
            // DATE_FORMAT renders UpdateDate as month and day without leading zeros, a four-digit
            // year, 24-hour time and an AM/PM suffix. The test below is an exact string match, so
            // txt_update_date must have been filled in this same format or every save reports a
            // conflict. Rows[0] again expects the contact row to exist.
            string dbDateTime = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + strContactTable + " WHERE FamRefNum = " + _contact_refnum + ";").Rows[0]["UpdateDate"].ToString();
            // Optimistic concurrency: if anyone saved this contact since the form was loaded,
            // UpdateDate has moved on and the else branch refuses the save.
            if (_update_date == dbDateTime)
            {
                string strPhoneQuery1 = "";
                string strPhoneQuery2 = "";
                string strPhoneQuery3 = "";
                string strPhoneQuery4 = "";
                string strPhoneQuery5 = "";
                string strPhoneQuery6 = "";
                string strPhoneQuery7 = "";
                string strPhoneQuery8 = "";
                // Every column is assigned from the form, so a blank field clears the stored value
                // rather than keeping it. UpdateDate = NOW() moves the stamp that the next save is
                // checked against.
                string strContactUpdateQuery = "UPDATE " + strContactTable + " SET Title = " + _titlec + " , FirstName = " + _firstnamec + " , LastName = " + _lastnamec + " , Address = " + _addressc + " , Address2 = " + _address2c + " , City = " + _cityc + " , State = " + _statesc + " , Zip = " + _zipc + " , Email = " + _email1c + " , Email2 = " + _email2c + " , Email3 = " + _email3c + " , Email4 = " + _email4c + " , Email5 = " + _email5c + " , Email6 = " + _email6c + " , Email7 = " + _email7c + " , Email8 = " + _email8c + " , UserName = " + _usernamec + " , ParentPassword = " + _passwordc + " , UpdateUsername = '" + UserNameEditing + "' , MessageCenterLang = " + _msgc + " , UpdateDate = NOW() WHERE FamRefNum = " + _contact_refnum + ";";
                // Phones are replaced, not merged: every row for the contact is deleted and only
                // the non-empty slots are inserted again.
                string strDeleteQuery = "DELETE FROM " + strContactPhonesTable + " WHERE FamRefNum = " + _contact_refnum + ";";
                // A slot is written when it has a number or a description; a slot with only flags,
                // a type or a rank but neither of those is dropped.
                if (_phone_1c != "NULL" || _phonedesc_1c != "NULL")
                {
                    // Positional VALUES must match the column order of ContactsPhones: reference
                    // number, id, rank, type, number, description, SMS, emergency,
                    // student-related, general-info, gateway. The id comes from the slot's hidden
                    // id box, which keeps existing phone ids across the delete and reinsert.
                    strPhoneQuery1 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + _contact_refnum + "," + _phoneid_1c + ", " + _phonerank_1c + ", " + _phonetype_1c + ", " + _phone_1c + ", " + _phonedesc_1c + ", " + _phone_IsSMS_1c + ", " + _phone_IsEmergency_1c + ", " + _phone_IsStudentRelated_1c + ", " + _phone_IsGeneralInfo_1c + ", '" + _SMSGateway_1 + "');";
                }
                if (_phone_2c != "NULL" || _phonedesc_2c != "NULL")
                {
                    strPhoneQuery2 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + _contact_refnum + "," + _phoneid_2c + ", " + _phonerank_2c + ", " + _phonetype_2c + ", " + _phone_2c + ", " + _phonedesc_2c + ", " + _phone_IsSMS_2c + ", " + _phone_IsEmergency_2c + ", " + _phone_IsStudentRelated_2c + ", " + _phone_IsGeneralInfo_2c + ", '" + _SMSGateway_2 + "');";
                }
                if (_phone_3c != "NULL" || _phonedesc_3c != "NULL")
                {
                    strPhoneQuery3 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + _contact_refnum + "," + _phoneid_3c + ", " + _phonerank_3c + ", " + _phonetype_3c + ", " + _phone_3c + ", " + _phonedesc_3c + ", " + _phone_IsSMS_3c + ", " + _phone_IsEmergency_3c + ", " + _phone_IsStudentRelated_3c + ", " + _phone_IsGeneralInfo_3c + ", '" + _SMSGateway_3 + "');";
                }
                if (_phone_4c != "NULL" || _phonedesc_4c != "NULL")
                {
                    strPhoneQuery4 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + _contact_refnum + "," + _phoneid_4c + ", " + _phonerank_4c + ", " + _phonetype_4c + ", " + _phone_4c + ", " + _phonedesc_4c + ", " + _phone_IsSMS_4c + ", " + _phone_IsEmergency_4c + ", " + _phone_IsStudentRelated_4c + ", " + _phone_IsGeneralInfo_4c + ", '" + _SMSGateway_4 + "');";
                }
                if (_phone_5c != "NULL" || _phonedesc_5c != "NULL")
                {
                    strPhoneQuery5 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + _contact_refnum + "," + _phoneid_5c + ", " + _phonerank_5c + ", " + _phonetype_5c + ", " + _phone_5c + ", " + _phonedesc_5c + ", " + _phone_IsSMS_5c + ", " + _phone_IsEmergency_5c + ", " + _phone_IsStudentRelated_5c + ", " + _phone_IsGeneralInfo_5c + ", '" + _SMSGateway_5 + "');";
                }
                if (_phone_6c != "NULL" || _phonedesc_6c != "NULL")
                {
                    strPhoneQuery6 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + _contact_refnum + "," + _phoneid_6c + ", " + _phonerank_6c + ", " + _phonetype_6c + ", " + _phone_6c + ", " + _phonedesc_6c + ", " + _phone_IsSMS_6c + ", " + _phone_IsEmergency_6c + ", " + _phone_IsStudentRelated_6c + ", " + _phone_IsGeneralInfo_6c + ", '" + _SMSGateway_6 + "');";
                }
                if (_phone_7c != "NULL" || _phonedesc_7c != "NULL")
                {
                    strPhoneQuery7 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + _contact_refnum + "," + _phoneid_7c + ", " + _phonerank_7c + ", " + _phonetype_7c + ", " + _phone_7c + ", " + _phonedesc_7c + ", " + _phone_IsSMS_7c + ", " + _phone_IsEmergency_7c + ", " + _phone_IsStudentRelated_7c + ", " + _phone_IsGeneralInfo_7c + ", '" + _SMSGateway_7 + "');";
                }
                if (_phone_8c != "NULL" || _phonedesc_8c != "NULL")
                {
                    strPhoneQuery8 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + _contact_refnum + "," + _phoneid_8c + ", " + _phonerank_8c + ", " + _phonetype_8c + ", " + _phone_8c + ", " + _phonedesc_8c + ", " + _phone_IsSMS_8c + ", " + _phone_IsEmergency_8c + ", " + _phone_IsStudentRelated_8c + ", " + _phone_IsGeneralInfo_8c + ", '" + _SMSGateway_8 + "');";
                }

                // All statements go to RunNonQueryTransaction as one string, update first, then
                // delete, then inserts. Skipped slots add empty strings, so a contact with phones
                // in slots 1 and 3 sends one UPDATE, one DELETE and two INSERTs.
                TelmeLio.DataAccess.RunNonQueryTransaction(strContactUpdateQuery + strDeleteQuery + strPhoneQuery1 + strPhoneQuery2 + strPhoneQuery3 + strPhoneQuery4 + strPhoneQuery5 + strPhoneQuery6 + strPhoneQuery7 + strPhoneQuery8);
                // Defaults to family number 1 when the label is empty, so the filter string below
                // is always well formed.
                Int32 contactFamNum = 1;
                //don't allow an error  
                if (lbl_contact_family_number.Text != "")
                {
                    contactFamNum = Convert.ToInt32(lbl_contact_family_number.Text);
                }
                // DataTable.Select filter on the session contact table; drs[0] expects a row with
                // that FamilyNumber to exist.
                string strFilter = "FamilyNumber = " + contactFamNum;

                string _contacttypecodec = ddl_contact_type.SelectedValue;
                string _contacttypedescc = ddl_contact_type.SelectedItem.Text;

                DataRow[] drs = dt_ContactTable.Select(strFilter);
                // Only display columns are refreshed here. The raw names are joined with a space,
                // so a blank first name leaves a leading space.
                drs[0]["ContactName"] = _web_firstnamec + " " + _web_lastnamec;
                drs[0]["Email"] = _web_email1c;
                // Holds the encrypted password, or an empty string when the box was blank.
                drs[0]["ParentPassword"] = _web_passwordc;
                drs[0]["Username"] = _web_usernamec;
            }
            else
            {
                // On a conflict nothing is written. The user is alerted, and the edit form,
                // contact list and old addresses are reloaded from the database, which discards
                // the typed changes.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                LoadEditContact(_contact_refnum);
                up_EditContact.Update();
                LoadContact();
                LoadOldAddresses();
                update_panel_contact.Update();
                // Returns early so the shared reload at the end of the method runs only on the
                // non-conflict paths.
                return;
            }
        }
        else
        {
            //new contact
            string strPhoneQuery1 = "";
            string strPhoneQuery2 = "";
            string strPhoneQuery3 = "";
            string strPhoneQuery4 = "";
            string strPhoneQuery5 = "";
            string strPhoneQuery6 = "";
            string strPhoneQuery7 = "";
            string strPhoneQuery8 = "";
            // Candidate reference numbers are tried in a fixed order until one is not found in
            // Contacts.
            long newfamrefnum = 0;
            Boolean bFound = false;
            int leftTwoLic;
            int thirdDigitOfLic;
            int leftTwoYear;
 
            // Fixed three-digit part taken from GetABuildingSpecsByIndex(1). For example,
            // lic_Number 12345 and lic_BldgIndex 2 give (12345 + 2) % 1000 = 347.
            int gentRandDig = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
            // Up to 42899 candidates, each costing one SELECT. i / 4290 runs from 0 to 9, so
            // thirdDigitOfLic counts down from 9 to 0 as i grows, while i % 4290 supplies the part
            // multiplied by 1000000.
            for (int i = 1; i < 42900; i++)
            {
                leftTwoLic = i / 4290;
                thirdDigitOfLic = 9 - leftTwoLic;
                int threeRandDigits = (i % 4290);
                // Recomputed on every pass although it does not change inside the loop. For
                // example, lic_yearAsOfFall 41 gives (41 + 1) % 100 = 42, which is then shifted to
                // 420000.
                leftTwoYear = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100;
                leftTwoYear = leftTwoYear * 10000;
                int newFamLicDigit = thirdDigitOfLic * 1000;
                int fourRandoDigits = leftTwoYear + newFamLicDigit + gentRandDig;
                // Traced with the numbers above: i = 1 gives leftTwoLic 0 and a middle term of
                // 9000, so 420000 + 9000 + 347 = 429347 and the candidate is 1 * 1000000 + 429347
                // = 1429347. i = 2 gives 2429347, and i = 4290 gives 0 * 1000000 + 420000 + 8000 +
                // 347 = 428347.
                newfamrefnum = Convert.ToInt64(threeRandDigits) * 1000000 + fourRandoDigits;
                // A candidate is accepted as soon as this query returns no row.
                DataTable dtNewCheck = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + strContactTable + " WHERE FamRefNum = " + newfamrefnum + ";");
                if (dtNewCheck.Rows.Count == 0)
                {
                    bFound = true;
                    break;
                }
            }
            // If every candidate is taken, the save aborts with an exception before anything is
            // inserted.
            if (!bFound)
            {
                throw new System.Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance.");
            }
            // The INSERT ... SET form names each column, so column order does not matter here,
            // unlike the positional phone inserts. LastStuRegistrationDate starts as NULL.
            string strContactNewQuery = "INSERT INTO " + strContactTable + " SET FamRefNum=" + newfamrefnum + ", Title=" + _titlec + ", FirstName=" + _firstnamec + ", LastName=" + _lastnamec + ", Address=" + _addressc + ", Address2=" + _address2c + ", City=" + _cityc + ", State=" + _statesc + ", Zip=" + _zipc + ", Email=" + _email1c + ", Email2=" + _email2c + ", Email3=" + _email3c + ", Email4=" + _email4c + ", Email5=" + _email5c + ", Email6=" + _email6c + ", Email7=" + _email7c + ", Email8=" + _email8c + ", UserName=" + _usernamec + ", ParentPassword=" + _passwordc + ", LastStuRegistrationDate=NULL, UpdateUsername = '" + UserNameEditing + "' , MessageCenterLang = " + _msgc + " , UpdateDate=NOW();";
            if (_phone_1c != "NULL" || _phonedesc_1c != "NULL")
            {
                // New phones take their slot index 1 to 8 as id rather than the hidden id boxes,
                // because a new contact has no existing phone ids.
                strPhoneQuery1 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + newfamrefnum + ", 1, " + _phonerank_1c + ", " + _phonetype_1c + ", " + _phone_1c + ", " + _phonedesc_1c + ", " + _phone_IsSMS_1c + ", " + _phone_IsEmergency_1c + ", " + _phone_IsStudentRelated_1c + ", " + _phone_IsGeneralInfo_1c + ", '" + _SMSGateway_1 + "');";
            }
            if (_phone_2c != "NULL" || _phonedesc_2c != "NULL")
            {
                strPhoneQuery2 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + newfamrefnum + ", 2, " + _phonerank_2c + ", " + _phonetype_2c + ", " + _phone_2c + ", " + _phonedesc_2c + ", " + _phone_IsSMS_2c + ", " + _phone_IsEmergency_2c + ", " + _phone_IsStudentRelated_2c + ", " + _phone_IsGeneralInfo_2c + ", '" + _SMSGateway_2 + "');";
            }
            if (_phone_3c != "NULL" || _phonedesc_3c != "NULL")
            {
                strPhoneQuery3 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + newfamrefnum + ", 3, " + _phonerank_3c + ", " + _phonetype_3c + ", " + _phone_3c + ", " + _phonedesc_3c + ", " + _phone_IsSMS_3c + ", " + _phone_IsEmergency_3c + ", " + _phone_IsStudentRelated_3c + ", " + _phone_IsGeneralInfo_3c + ", '" + _SMSGateway_3 + "');";
            }
            if (_phone_4c != "NULL" || _phonedesc_4c != "NULL")
            {
                strPhoneQuery4 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + newfamrefnum + ", 4, " + _phonerank_4c + ", " + _phonetype_4c + ", " + _phone_4c + ", " + _phonedesc_4c + ", " + _phone_IsSMS_4c + ", " + _phone_IsEmergency_4c + ", " + _phone_IsStudentRelated_4c + ", " + _phone_IsGeneralInfo_4c + ", '" + _SMSGateway_4 + "');";
            }
            if (_phone_5c != "NULL" || _phonedesc_5c != "NULL")
            {
                strPhoneQuery5 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + newfamrefnum + ", 5, " + _phonerank_5c + ", " + _phonetype_5c + ", " + _phone_5c + ", " + _phonedesc_5c + ", " + _phone_IsSMS_5c + ", " + _phone_IsEmergency_5c + ", " + _phone_IsStudentRelated_5c + ", " + _phone_IsGeneralInfo_5c + ", '" + _SMSGateway_5 + "');";
            }
            if (_phone_6c != "NULL" || _phonedesc_6c != "NULL")
            {
                strPhoneQuery6 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + newfamrefnum + ", 6, " + _phonerank_6c + ", " + _phonetype_6c + ", " + _phone_6c + ", " + _phonedesc_6c + ", " + _phone_IsSMS_6c + ", " + _phone_IsEmergency_6c + ", " + _phone_IsStudentRelated_6c + ", " + _phone_IsGeneralInfo_6c + ", '" + _SMSGateway_6 + "');";
            }
            if (_phone_7c != "NULL" || _phonedesc_7c != "NULL")
            {
                strPhoneQuery7 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + newfamrefnum + ", 7, " + _phonerank_7c + ", " + _phonetype_7c + ", " + _phone_7c + ", " + _phonedesc_7c + ", " + _phone_IsSMS_7c + ", " + _phone_IsEmergency_7c + ", " + _phone_IsStudentRelated_7c + ", " + _phone_IsGeneralInfo_7c + ", '" + _SMSGateway_7 + "');";
            }
            if (_phone_8c != "NULL" || _phonedesc_8c != "NULL")
            {
                strPhoneQuery8 = "INSERT INTO " + strContactPhonesTable + " VALUES(" + newfamrefnum + ", 8, " + _phonerank_8c + ", " + _phonetype_8c + ", " + _phone_8c + ", " + _phonedesc_8c + ", " + _phone_IsSMS_8c + ", " + _phone_IsEmergency_8c + ", " + _phone_IsStudentRelated_8c + ", " + _phone_IsGeneralInfo_8c + ", '" + _SMSGateway_8 + "');";
            }

            // The contact row and its phone rows go in one call, contact first.
            TelmeLio.DataAccess.RunNonQueryTransaction(strContactNewQuery + strPhoneQuery1 + strPhoneQuery2 + strPhoneQuery3 + strPhoneQuery4 + strPhoneQuery5 + strPhoneQuery6 + strPhoneQuery7 + strPhoneQuery8);

            //refresh the web
            _contact_refnum = Convert.ToString(newfamrefnum);

            // Reads the saved contact back to get display values such as the combined CSZ column.
            // If no row comes back, the display fields stay empty strings.
            DataTable contactInfo = TalveLia.Contact.LoadContactInfo(_contact_refnum);
            string _contact_name_web = "";
            string _address_web = "";
            string _address2_web = "";
            string _csz_web = "";
            string _email_web = "";
            string _username_web = "";
            if (contactInfo.Rows.Count > 0)
            {
                _contact_name_web = contactInfo.Rows[0]["ContactName"].ToString();
                _address_web = contactInfo.Rows[0]["Address"].ToString();
                _address2_web = contactInfo.Rows[0]["Address2"].ToString();
                _csz_web = contactInfo.Rows[0]["CSZ"].ToString();
                _email_web = contactInfo.Rows[0]["Email"].ToString();
                _username_web = contactInfo.Rows[0]["UserName"].ToString();
            }
            //don't allow an error
            Int32 contactFamNum = 1;
            // Same FamilyNumber default of 1 as in the update branch.
            if (lbl_contact_family_number.Text != "")
            {
                contactFamNum = Convert.ToInt32(lbl_contact_family_number.Text);
            }
            string strFilter = "FamilyNumber = " + contactFamNum;
            string _contacttypecode = ddl_contact_type.SelectedValue;
            string _contacttypedesc = ddl_contact_type.SelectedItem.Text;

            // Unlike the update branch, the whole session row is filled in here: it links the new
            // contact to the student in pStuRefNum, copies the checkbox choices and marks the row
            // as used.
            DataRow[] drs = dt_ContactTable.Select(strFilter);
            // pStuRefNum must convert to Int64 or this assignment throws after the contact has
            // already been inserted.
            drs[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            drs[0]["FamRefNum"] = Convert.ToInt64(_contact_refnum);
            drs[0]["IsUsed"] = true;
            drs[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            drs[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            drs[0]["IsLivesWith"] = cb_lives_with.Checked;
            drs[0]["IsLegalGuardian"] = cb_legal_guardian.Checked;
            drs[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            drs[0]["HasFeesAccess"] = cb_fees_access.Checked;
            drs[0]["RecordType"] = _contacttypecode;
            drs[0]["RecordTypeDescription"] = _contacttypedesc;
            // Combined key of type code and family number; code "M" with family 2 gives "Mx2".
            drs[0]["RecordTypePlusFamilyNumber"] = _contacttypecode + "x" + contactFamNum;
            drs[0]["Description"] = DBNull.Value;
            drs[0]["ContactName"] = _contact_name_web;
            drs[0]["Address"] = _address_web;
            drs[0]["Address2"] = _address2_web;
            drs[0]["CSZ"] = _csz_web;
            drs[0]["Email"] = _email_web;
            drs[0]["UserName"] = _username_web;
            drs[0]["ParentPassword"] = _web_passwordc;
            // IsDirty marks the row as changed in memory, and the table is then stored back
            // through SessionContactTable so later postbacks see the new link.
            drs[0]["IsDirty"] = true;
            SessionContactTable = dt_ContactTable;

            // Reloads the contact types for the selected contact index, then SaveStuContactRef
            // writes the student-to-contact link; both rely on the session row filled in just
            // above.
            LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex));
            SaveStuContactRef();
        }

      

        // Shared reload after a successful update or insert.
        LoadContact();
        LoadOldAddresses();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Normalises a numeric form value for unquoted use in SQL. Null or whitespace-only input is
    /// returned unchanged, neither trimmed nor replaced, and null stays null. Anything else must
    /// parse as a 64-bit integer and comes back in invariant form, so " 007" becomes "7". Text such
    /// as "7.5" or "abc" throws FormatException, and a value beyond the Int64 range throws
    /// OverflowException.
    /// </summary>
    private static string IntegerOrEmpty(string value)
    {
        if (value == null || value.Trim() == "")
        {
            return value;
        }
        return Convert.ToInt64(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
