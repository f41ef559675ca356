/*
 * Saves the contact edited in a student-data user control by turning every form field into a ready
 * SQL literal. It then either updates an existing Contacts row and its phones, or creates a new
 * contact under a family reference number it searches for. Before updating, it copies the previous
 * address into OldAddresses when the address text has changed. It writes the update only if the
 * form's update timestamp still matches the database; otherwise it warns the user and reloads.
 * Phones live as up to eight rows in ContactsPhones, which are deleted and re-inserted on every
 * update. After either write it copies the result into the in-memory dt_ContactTable and refreshes
 * the contact and old-address displays, while ToSqlInteger turns numeric form values into integer
 * literals.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web.UI;
using PrireTia;
using TalveLia;
using TelmeLio;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    protected void btn_save_Contact_Click(object sender, EventArgs e)
    {
        // Table names are held in variables and concatenated into every statement, so each name
        // appears once for the contact and phone tables and once more for the address history
        // table.
        String sTableName = "Contacts";
        String sPhonesTableName = "ContactsPhones";
        // The session entry "currUserObject" supplies the name recorded as UpdateUsername. If the
        // entry is missing, the cast yields null and reading UserName throws
        // NullReferenceException before anything is written.
        String sMyUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        String sFamRefNum = txt_FamRefNum.Text;
        // An empty reference number becomes "0" so the Convert.ToInt64 checks below can parse it,
        // and 0 selects the new-contact branch. Any non-numeric text throws FormatException here,
        // before any database call.
        if (sFamRefNum == "")
        {
            sFamRefNum = "0";
        }
        if (Convert.ToInt64(sFamRefNum) > 0)
        {//keep the previous address when it changes
            String sOldAddressesTableName = "OldAddresses";
            // The count of history rows already stored for this family becomes the ID of the row
            // inserted below. A family with no archived addresses gets ID 0 and one with two gets
            // ID 2, because the count is taken before the insert.
            int iOldAddressId = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + sOldAddressesTableName + " WHERE FamRefNum = '" + sFamRefNum + "';").Rows.Count;
            // Reads the values still stored before this save overwrites them. Rows[0] requires
            // this family's Contacts row to exist; an empty result throws
            // IndexOutOfRangeException.
            DataTable dtOldContact = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + sTableName + " WHERE FamRefNum = '" + sFamRefNum + "';");
            String sOldFirstName = dtOldContact.Rows[0]["FirstName"].ToString();
            String sOldLastName = dtOldContact.Rows[0]["LastName"].ToString();
            String sOldAddress = dtOldContact.Rows[0]["Address"].ToString();
            String sOldAddress2 = dtOldContact.Rows[0]["Address2"].ToString();
            String sOldCity = dtOldContact.Rows[0]["City"].ToString();
            String sOldState = dtOldContact.Rows[0]["State"].ToString();
            String sOldZip = dtOldContact.Rows[0]["Zip"].ToString();
            // Both addresses are joined with single spaces and upper-cased, so a change only in
            // letter case is not a move. For example, "12 Main St" retyped as "12 MAIN ST" gives
            // the same string and nothing is archived.
            String sNewFullAddress = txt_addressc.Text.ToUpper() + " " + txt_address2c.Text.ToUpper() + " " + txt_cityc.Text.ToUpper() + " " + ddl_statesc.SelectedValue.ToUpper() + " " + txt_zipc.Text.ToUpper();
            String sOldFullAddress = sOldAddress.ToUpper() + " " + sOldAddress2.ToUpper() + " " + sOldCity.ToUpper() + " " + sOldState.ToUpper() + " " + sOldZip.ToUpper();
            // The two stored street lines are joined without a separator only to test whether any
            // street address existed. A contact that had just city, state or zip is never
            // archived.
            String sOldAddressLines = sOldAddress + sOldAddress2;
            // The archive row is written in its own call, before the concurrency check below. It
            // therefore remains even when that check later rejects the save.
            if (sNewFullAddress != sOldFullAddress && !String.IsNullOrEmpty(sOldAddressLines))
            {
                // Old values go through the same StringCleaner treatment as the new values before
                // being placed inside single quotes.
                sOldFirstName = GalmeNia.Common_thread_safe.StringCleaner(sOldFirstName);
                sOldLastName = GalmeNia.Common_thread_safe.StringCleaner(sOldLastName);
                sOldAddress = GalmeNia.Common_thread_safe.StringCleaner(sOldAddress);
                sOldAddress2 = GalmeNia.Common_thread_safe.StringCleaner(sOldAddress2);
                sOldCity = GalmeNia.Common_thread_safe.StringCleaner(sOldCity);
                sOldState = GalmeNia.Common_thread_safe.StringCleaner(sOldState);
                sOldZip = GalmeNia.Common_thread_safe.StringCleaner(sOldZip);
                // The archived first and last names are the stored ones, not the edited ones.
                // PageChangedOn records the screen that caused the change, and UpdateDate takes
                // the database clock via NOW().
                DataAccess.RunNonQueryTransaction("INSERT INTO " + sOldAddressesTableName + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES('" + sFamRefNum + "', '" + sOldFirstName + "', '" + sOldLastName + "', '" + sOldAddress + "', '" + sOldAddress2 + "', '" + sOldCity + "', '" + sOldState + "', '" + sOldZip + "', '" + sMyUserName + "', NOW(), 'Student Data', '" + iOldAddressId.ToString() + "');");
            }
        }
        // This is the timestamp text the form was loaded with. It is compared later with the
        // stored UpdateDate to detect a save by someone else in between.
        String sUpdateDate = txt_update_date.Text;
        String sTitle = txt_titlec.Text;
        // Each text field becomes a SQL literal: non-empty text is cleaned and wrapped in single
        // quotes, and empty text becomes the bare word NULL. Later code tests for the exact string
        // "NULL", which a quoted value never equals, even when the user typed NULL.
        if (sTitle != "")
        {
            sTitle = "'" + GalmeNia.Common_thread_safe.StringCleaner(sTitle) + "'";
        }
        else
        {
            sTitle = "NULL";
        }

        String sFirstName = txt_first_NameC.Text;
        // The raw first name is kept because sFirstName is about to become a quoted literal. The
        // raw copy is what goes into the in-memory contact table after an update.
        String sFirstNameForPassword = sFirstName;
        if (sFirstName != "")
        {
            sFirstName = "'" + GalmeNia.Common_thread_safe.StringCleaner(sFirstName) + "'";
        }
        else
        {
            sFirstName = "NULL";
        }

        String sLastName = txt_last_NameC.Text;
        // The raw last name is kept for the in-memory table. The quoted literal built next may
        // also be reused below as the user name.
        String sLastNameForPassword = sLastName;
        if (sLastName != "")
        {
            sLastName = "'" + GalmeNia.Common_thread_safe.StringCleaner(sLastName) + "'";
        }
        else
        {
            sLastName = "NULL";
        }

        String sAddress = txt_addressc.Text;
        if (sAddress != "")
        {
            sAddress = "'" + GalmeNia.Common_thread_safe.StringCleaner(sAddress) + "'";
        }
        else
        {
            sAddress = "NULL";
        }

        String sAddress2 = txt_address2c.Text;
        if (sAddress2 != "")
        {
            sAddress2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sAddress2) + "'";
        }
        else
        {
            sAddress2 = "NULL";
        }

        String sCity = txt_cityc.Text;
        if (sCity != "")
        {
            sCity = "'" + GalmeNia.Common_thread_safe.StringCleaner(sCity) + "'";
        }
        else
        {
            sCity = "NULL";
        }

        // State comes from the dropdown's SelectedValue, so an empty selection stores NULL.
        String sState = ddl_statesc.SelectedValue;
        if (sState != "")
        {
            sState = "'" + GalmeNia.Common_thread_safe.StringCleaner(sState) + "'";
        }
        else
        {
            sState = "NULL";
        }

        String sZip = txt_zipc.Text;
        if (sZip != "")
        {
            sZip = "'" + GalmeNia.Common_thread_safe.StringCleaner(sZip) + "'";
        }
        else
        {
            sZip = "NULL";
        }

        // Email1 feeds the Email column and Email2 to Email8 feed the matching columns. The raw
        // copy of the first address goes into the in-memory table after an update.
        String sEmail1 = txt_email1c.Text;
        String sEmail1ForPassword = sEmail1;
        if (sEmail1 != "")
        {
            sEmail1 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sEmail1) + "'";
        }
        else
        {
            sEmail1 = "NULL";
        }

        String sEmail2 = txt_email2c.Text;
        if (sEmail2 != "")
        {
            sEmail2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sEmail2) + "'";
        }
        else
        {
            sEmail2 = "NULL";
        }

        String sEmail3 = txt_email3c.Text;
        if (sEmail3 != "")
        {
            sEmail3 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sEmail3) + "'";
        }
        else
        {
            sEmail3 = "NULL";
        }

        String sEmail4 = txt_email4c.Text;
        if (sEmail4 != "")
        {
            sEmail4 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sEmail4) + "'";
        }
        else
        {
            sEmail4 = "NULL";
        }

        String sEmail5 = txt_email5c.Text;
        if (sEmail5 != "")
        {
            sEmail5 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sEmail5) + "'";
        }
        else
        {
            sEmail5 = "NULL";
        }

        String sEmail6 = txt_email6c.Text;
        if (sEmail6 != "")
        {
            sEmail6 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sEmail6) + "'";
        }
        else
        {
            sEmail6 = "NULL";
        }

        String sEmail7 = txt_email7c.Text;
        if (sEmail7 != "")
        {
            sEmail7 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sEmail7) + "'";
        }
        else
        {
            sEmail7 = "NULL";
        }

        String sEmail8 = txt_email8c.Text;
        if (sEmail8 != "")
        {
            sEmail8 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sEmail8) + "'";
        }
        else
        {
            sEmail8 = "NULL";
        }

        // Two trimmed copies are taken: one becomes the SQL literal, and the other keeps the plain
        // text for the in-memory table.
        String sUserName = txt_UserNamec.Text.Trim();
        String sUserNameForDataTable = txt_UserNamec.Text.Trim();
        if (sUserName != "")
        {
            sUserName = "'" + GalmeNia.Common_thread_safe.StringCleaner(sUserName) + "'";
        }
        else if (sLastName != "NULL")
        {
            sUserName = sLastName;
        }
        else
        {
            sUserName = "NULL";
        }

        // A blank password leaves sDbPassword as the bare word NULL. An update then clears
        // ParentPassword, and the in-memory row receives an empty string.
        String sPassword = txt_Passwordc.Text;
        String sDbPassword = "NULL";
        if (sPassword != "")
        {
            // The password is encrypted with the AppAESIDs.PP key id. From here on, sPassword
            // holds the encrypted text for the in-memory table, while the quoted copy goes to the
            // database.
            sDbPassword = AESEncryption.EcryptPassword(sPassword, Convert.ToInt16(AESEncryption.AppAESIDs.PP));
            sPassword = sDbPassword;
            sDbPassword = "'" + GalmeNia.Common_thread_safe.StringCleaner(sDbPassword) + "'";
        }

        // The message center language falls back to en-US when the dropdown value is blank after
        // trimming.
        String sMsgLang = ddl_MSG_Langc.SelectedValue.ToString().Trim();
        if (sMsgLang != "")
        {
            sMsgLang = "'" + GalmeNia.Common_thread_safe.StringCleaner(sMsgLang) + "'";
        }
        else
        {
            sMsgLang = "'en-US'";
        }

        // This is the first of eight phone slots. Each slot has a number, type, rank, description,
        // stored id, four flags and an SMS gateway; on update its INSERT goes into sContactUpd1p1,
        // and on create into sContactInsert2.
        String sPhone1 = txt_phone_1c.Text;
        if (sPhone1 != "")
        {
            sPhone1 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhone1) + "'";
        }
        else
        {
            sPhone1 = "NULL";
        }

        // Type and rank pass through ToSqlInteger, so an empty or non-numeric selection throws
        // FormatException. That stops the save before any Contacts write, although an address
        // archive row may already exist.
        String sPhoneType1 = ToSqlInteger(ddl_phone_type_1c.SelectedValue);
        String sPhoneRank1 = ToSqlInteger(ddl_phone_rank_1c.SelectedValue);
        String sPhoneDescription1 = txt_phone_desc_1c.Text;
        if (sPhoneDescription1 != "")
        {
            sPhoneDescription1 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhoneDescription1) + "'";
        }
        else
        {
            sPhoneDescription1 = "NULL";
        }

        // The stored phone id is read from a text box and used only by the update branch; new
        // contacts number their phones by slot position instead.
        String sPhoneId1 = ToSqlInteger(txt_phone_id_1c.Text);
        // Each checkbox becomes 1 or 0 through Convert.ToInt16(bool), the form it takes inside the
        // INSERT text.
        Int16 iPhoneIsSMS1 = Convert.ToInt16(cb_phone_IsSMS_1.Checked);
        // The hidden gateway value is read but replaced in every branch below. What is saved is
        // either a gateway freshly returned by PhoneSMS or an empty string.
        String sPhoneSMSGateway1 = hdn_phone_SMSGateway_1.Value.ToString();
        String sRptErr1 = "";
        // When SMS is checked, PhoneSMS looks up a gateway for the formatted number, and only a
        // result that passes IsValidEmailAddress is kept. Otherwise the SMS flag is set back to 0
        // and the gateway cleared, so no row is stored as SMS-enabled without a valid gateway
        // address.
        if (Convert.ToBoolean(iPhoneIsSMS1))
        {
            String sPhoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(sPhone1), out sRptErr1);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sPhoneSMSGateway))
            {
                sPhoneSMSGateway1 = sPhoneSMSGateway;
            }
            else
            {
                iPhoneIsSMS1 = 0;
                sPhoneSMSGateway1 = "";
            }
        }
        else
        {
            sPhoneSMSGateway1 = "";
        }
        // The emergency, student-related and general-info flags are stored exactly as checked and
        // do not depend on the gateway lookup.
        Int16 iPhoneIsEmergency1 = Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
        Int16 iPhoneIsStudentRelated1 = Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
        Int16 iPhoneIsGeneralInfo1 = Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);

        // Slot 2 repeats slot 1's handling with its own controls. Its INSERT goes into
        // sContactUpd1p2 on update and sContactInsert3 on create.
        String sPhone2 = txt_phone_2c.Text;
        if (sPhone2 != "")
        {
            sPhone2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhone2) + "'";
        }
        else
        {
            sPhone2 = "NULL";
        }

        String sPhoneType2 = ToSqlInteger(ddl_phone_type_2c.SelectedValue);
        String sPhoneRank2 = ToSqlInteger(ddl_phone_rank_2c.SelectedValue);
        String sPhoneDescription2 = txt_phone_desc_2c.Text;
        if (sPhoneDescription2 != "")
        {
            sPhoneDescription2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhoneDescription2) + "'";
        }
        else
        {
            sPhoneDescription2 = "NULL";
        }

        String sPhoneId2 = ToSqlInteger(txt_phone_id_2c.Text);
        Int16 iPhoneIsSMS2 = Convert.ToInt16(cb_phone_IsSMS_2.Checked);
        String sPhoneSMSGateway2 = hdn_phone_SMSGateway_2.Value.ToString();
        String sRptErr2 = "";
        if (Convert.ToBoolean(iPhoneIsSMS2))
        {
            String sPhoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(sPhone2), out sRptErr2);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sPhoneSMSGateway))
            {
                sPhoneSMSGateway2 = sPhoneSMSGateway;
            }
            else
            {
                iPhoneIsSMS2 = 0;
                sPhoneSMSGateway2 = "";
            }
        }
        else
        {
            sPhoneSMSGateway2 = "";
        }
        Int16 iPhoneIsEmergency2 = Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
        Int16 iPhoneIsStudentRelated2 = Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
        Int16 iPhoneIsGeneralInfo2 = Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);

        // Slot 3's INSERT goes into sContactUpd2p1 on update and sContactInsert4 on create.
        String sPhone3 = txt_phone_3c.Text;
        if (sPhone3 != "")
        {
            sPhone3 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhone3) + "'";
        }
        else
        {
            sPhone3 = "NULL";
        }

        String sPhoneType3 = ToSqlInteger(ddl_phone_type_3c.SelectedValue);
        String sPhoneRank3 = ToSqlInteger(ddl_phone_rank_3c.SelectedValue);
        String sPhoneDescription3 = txt_phone_desc_3c.Text;
        if (sPhoneDescription3 != "")
        {
            sPhoneDescription3 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhoneDescription3) + "'";
        }
        else
        {
            sPhoneDescription3 = "NULL";
        }

        String sPhoneId3 = ToSqlInteger(txt_phone_id_3c.Text);
        Int16 iPhoneIsSMS3 = Convert.ToInt16(cb_phone_IsSMS_3.Checked);
        String sPhoneSMSGateway3 = hdn_phone_SMSGateway_3.Value.ToString();
        String sRptErr3 = "";
        if (Convert.ToBoolean(iPhoneIsSMS3))
        {
            String sPhoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(sPhone3), out sRptErr3);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sPhoneSMSGateway))
            {
                sPhoneSMSGateway3 = sPhoneSMSGateway;
            }
            else
            {
                iPhoneIsSMS3 = 0;
                sPhoneSMSGateway3 = "";
            }
        }
        else
        {
            sPhoneSMSGateway3 = "";
        }
        Int16 iPhoneIsEmergency3 = Convert.ToInt16(cb_phone_IsEmergency_3.Checked);
        Int16 iPhoneIsStudentRelated3 = Convert.ToInt16(cb_phone_IsStudentRelated_3.Checked);
        Int16 iPhoneIsGeneralInfo3 = Convert.ToInt16(cb_phone_IsGeneralInfo_3.Checked);

        // Slot 4's INSERT goes into sContactUpd2p2 on update and sContactInsert5 on create.
        String sPhone4 = txt_phone_4c.Text;
        if (sPhone4 != "")
        {
            sPhone4 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhone4) + "'";
        }
        else
        {
            sPhone4 = "NULL";
        }

        String sPhoneType4 = ToSqlInteger(ddl_phone_type_4c.SelectedValue);
        String sPhoneRank4 = ToSqlInteger(ddl_phone_rank_4c.SelectedValue);
        String sPhoneDescription4 = txt_phone_desc_4c.Text;
        if (sPhoneDescription4 != "")
        {
            sPhoneDescription4 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhoneDescription4) + "'";
        }
        else
        {
            sPhoneDescription4 = "NULL";
        }

        String sPhoneId4 = ToSqlInteger(txt_phone_id_4c.Text);
        Int16 iPhoneIsSMS4 = Convert.ToInt16(cb_phone_IsSMS_4.Checked);
        String sPhoneSMSGateway4 = hdn_phone_SMSGateway_4.Value.ToString();
        String sRptErr4 = "";
        if (Convert.ToBoolean(iPhoneIsSMS4))
        {
            String sPhoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(sPhone4), out sRptErr4);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sPhoneSMSGateway))
            {
                sPhoneSMSGateway4 = sPhoneSMSGateway;
            }
            else
            {
                iPhoneIsSMS4 = 0;
                sPhoneSMSGateway4 = "";
            }
        }
        else
        {
            sPhoneSMSGateway4 = "";
        }
        Int16 iPhoneIsEmergency4 = Convert.ToInt16(cb_phone_IsEmergency_4.Checked);
        Int16 iPhoneIsStudentRelated4 = Convert.ToInt16(cb_phone_IsStudentRelated_4.Checked);
        Int16 iPhoneIsGeneralInfo4 = Convert.ToInt16(cb_phone_IsGeneralInfo_4.Checked);

        // Slot 5's INSERT goes into sContactUpd3p1 on update and sContactInsert6 on create.
        String sPhone5 = txt_phone_5c.Text;
        if (sPhone5 != "")
        {
            sPhone5 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhone5) + "'";
        }
        else
        {
            sPhone5 = "NULL";
        }

        String sPhoneType5 = ToSqlInteger(ddl_phone_type_5c.SelectedValue);
        String sPhoneRank5 = ToSqlInteger(ddl_phone_rank_5c.SelectedValue);
        String sPhoneDescription5 = txt_phone_desc_5c.Text;
        if (sPhoneDescription5 != "")
        {
            sPhoneDescription5 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhoneDescription5) + "'";
        }
        else
        {
            sPhoneDescription5 = "NULL";
        }

        String sPhoneId5 = ToSqlInteger(txt_phone_id_5c.Text);
        Int16 iPhoneIsSMS5 = Convert.ToInt16(cb_phone_IsSMS_5.Checked);
        String sPhoneSMSGateway5 = hdn_phone_SMSGateway_5.Value.ToString();
        String sRptErr5 = "";
        if (Convert.ToBoolean(iPhoneIsSMS5))
        {
            String sPhoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(sPhone5), out sRptErr5);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sPhoneSMSGateway))
            {
                sPhoneSMSGateway5 = sPhoneSMSGateway;
            }
            else
            {
                iPhoneIsSMS5 = 0;
                sPhoneSMSGateway5 = "";
            }
        }
        else
        {
            sPhoneSMSGateway5 = "";
        }
        Int16 iPhoneIsEmergency5 = Convert.ToInt16(cb_phone_IsEmergency_5.Checked);
        Int16 iPhoneIsStudentRelated5 = Convert.ToInt16(cb_phone_IsStudentRelated_5.Checked);
        Int16 iPhoneIsGeneralInfo5 = Convert.ToInt16(cb_phone_IsGeneralInfo_5.Checked);

        // Slot 6's INSERT goes into sContactUpd3p2 on update and sContactInsert7 on create.
        String sPhone6 = txt_phone_6c.Text;
        if (sPhone6 != "")
        {
            sPhone6 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhone6) + "'";
        }
        else
        {
            sPhone6 = "NULL";
        }

        String sPhoneType6 = ToSqlInteger(ddl_phone_type_6c.SelectedValue);
        String sPhoneRank6 = ToSqlInteger(ddl_phone_rank_6c.SelectedValue);
        String sPhoneDescription6 = txt_phone_desc_6c.Text;
        if (sPhoneDescription6 != "")
        {
            sPhoneDescription6 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhoneDescription6) + "'";
        }
        else
        {
            sPhoneDescription6 = "NULL";
        }

        String sPhoneId6 = ToSqlInteger(txt_phone_id_6c.Text);
        Int16 iPhoneIsSMS6 = Convert.ToInt16(cb_phone_IsSMS_6.Checked);
        String sPhoneSMSGateway6 = hdn_phone_SMSGateway_6.Value.ToString();
        String sRptErr6 = "";
        if (Convert.ToBoolean(iPhoneIsSMS6))
        {
            String sPhoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(sPhone6), out sRptErr6);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sPhoneSMSGateway))
            {
                sPhoneSMSGateway6 = sPhoneSMSGateway;
            }
            else
            {
                iPhoneIsSMS6 = 0;
                sPhoneSMSGateway6 = "";
            }
        }
        else
        {
            sPhoneSMSGateway6 = "";
        }
        Int16 iPhoneIsEmergency6 = Convert.ToInt16(cb_phone_IsEmergency_6.Checked);
        Int16 iPhoneIsStudentRelated6 = Convert.ToInt16(cb_phone_IsStudentRelated_6.Checked);
        Int16 iPhoneIsGeneralInfo6 = Convert.ToInt16(cb_phone_IsGeneralInfo_6.Checked);

        // Slot 7's INSERT goes into sContactUpd4p1 on update and sContactInsert8 on create.
        String sPhone7 = txt_phone_7c.Text;
        if (sPhone7 != "")
        {
            sPhone7 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhone7) + "'";
        }
        else
        {
            sPhone7 = "NULL";
        }

        String sPhoneType7 = ToSqlInteger(ddl_phone_type_7c.SelectedValue);
        String sPhoneRank7 = ToSqlInteger(ddl_phone_rank_7c.SelectedValue);
        String sPhoneDescription7 = txt_phone_desc_7c.Text;
        if (sPhoneDescription7 != "")
        {
            sPhoneDescription7 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhoneDescription7) + "'";
        }
        else
        {
            sPhoneDescription7 = "NULL";
        }

        String sPhoneId7 = ToSqlInteger(txt_phone_id_7c.Text);
        Int16 iPhoneIsSMS7 = Convert.ToInt16(cb_phone_IsSMS_7.Checked);
        String sPhoneSMSGateway7 = hdn_phone_SMSGateway_7.Value.ToString();
        String sRptErr7 = "";
        if (Convert.ToBoolean(iPhoneIsSMS7))
        {
            String sPhoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(sPhone7), out sRptErr7);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sPhoneSMSGateway))
            {
                sPhoneSMSGateway7 = sPhoneSMSGateway;
            }
            else
            {
                iPhoneIsSMS7 = 0;
                sPhoneSMSGateway7 = "";
            }
        }
        else
        {
            sPhoneSMSGateway7 = "";
        }
        Int16 iPhoneIsEmergency7 = Convert.ToInt16(cb_phone_IsEmergency_7.Checked);
        Int16 iPhoneIsStudentRelated7 = Convert.ToInt16(cb_phone_IsStudentRelated_7.Checked);
        Int16 iPhoneIsGeneralInfo7 = Convert.ToInt16(cb_phone_IsGeneralInfo_7.Checked);

        // Slot 8's INSERT goes into sContactUpd4p2 on update; on create it is appended to
        // sContactInsert8 after slot 7's statement.
        String sPhone8 = txt_phone_8c.Text;
        if (sPhone8 != "")
        {
            sPhone8 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhone8) + "'";
        }
        else
        {
            sPhone8 = "NULL";
        }

        String sPhoneType8 = ToSqlInteger(ddl_phone_type_8c.SelectedValue);
        String sPhoneRank8 = ToSqlInteger(ddl_phone_rank_8c.SelectedValue);
        String sPhoneDescription8 = txt_phone_desc_8c.Text;
        if (sPhoneDescription8 != "")
        {
            sPhoneDescription8 = "'" + GalmeNia.Common_thread_safe.StringCleaner(sPhoneDescription8) + "'";
        }
        else
        {
            sPhoneDescription8 = "NULL";
        }

        String sPhoneId8 = ToSqlInteger(txt_phone_id_8c.Text);
        Int16 iPhoneIsSMS8 = Convert.ToInt16(cb_phone_IsSMS_8.Checked);
        String sPhoneSMSGateway8 = hdn_phone_SMSGateway_8.Value.ToString();
        String sRptErr8 = "";
        if (Convert.ToBoolean(iPhoneIsSMS8))
        {
            String sPhoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(sPhone8), out sRptErr8);
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sPhoneSMSGateway))
            {
                sPhoneSMSGateway8 = sPhoneSMSGateway;
            }
            else
            {
                iPhoneIsSMS8 = 0;
                sPhoneSMSGateway8 = "";
            }
        }
        else
        {
            sPhoneSMSGateway8 = "";
        }
        Int16 iPhoneIsEmergency8 = Convert.ToInt16(cb_phone_IsEmergency_8.Checked);
        Int16 iPhoneIsStudentRelated8 = Convert.ToInt16(cb_phone_IsStudentRelated_8.Checked);
        Int16 iPhoneIsGeneralInfo8 = Convert.ToInt16(cb_phone_IsGeneralInfo_8.Checked);
        if (Convert.ToInt64(sFamRefNum) > 0)
        {//update family record
            // DATE_FORMAT with '%c/%e/%Y %T %p' gives month and day without leading zeros, a
            // four-digit year, 24-hour hh:mm:ss and AM/PM. The result is compared as text, so the
            // form must carry exactly this format or every save is rejected as concurrent. Rows[0]
            // again requires the family's row to exist.
            DataTable dtContactFor = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + sTableName + " WHERE FamRefNum = " + sFamRefNum + ";");
            String sUpdateDateForDB = dtContactFor.Rows[0]["UpdateDate"].ToString();
            // Exact string equality is the optimistic concurrency check. Each successful write
            // sets UpdateDate to NOW(), so a form loaded before another user's save no longer
            // matches and takes the else branch.
            if (sUpdateDate == sUpdateDateForDB)
            {


                // The eight phone statement slots start empty, so slots that are not filled add
                // nothing to the batch string.
                String sContactUpd1p1 = "";
                String sContactUpd1p2 = "";
                String sContactUpd2p1 = "";
                String sContactUpd2p2 = "";
                String sContactUpd3p1 = "";
                String sContactUpd3p2 = "";
                String sContactUpd4p1 = "";
                String sContactUpd4p2 = "";
                // Every contact column is rewritten from the prepared literals, including
                // ParentPassword, which becomes NULL when the password box was blank. UpdateDate =
                // NOW() is what makes other open copies of the form fail their check.
                String sContactUD1 = "UPDATE " + sTableName + " SET Title = " + sTitle + " , FirstName = " + sFirstName + " , LastName = " + sLastName + " , Address = " + sAddress + " , Address2 = " + sAddress2 + " , City = " + sCity + " , State = " + sState + " , Zip = " + sZip + " , Email = " + sEmail1 + " , Email2 = " + sEmail2 + " , Email3 = " + sEmail3 + " , Email4 = " + sEmail4 + " , Email5 = " + sEmail5 + " , Email6 = " + sEmail6 + " , Email7 = " + sEmail7 + " , Email8 = " + sEmail8 + " , UserName = " + sUserName + " , ParentPassword = " + sDbPassword + " , UpdateUsername = '" + sMyUserName + "' , MessageCenterLang = " + sMsgLang + " , UpdateDate = NOW() WHERE FamRefNum = " + sFamRefNum + ";";
                // All phone rows for the family are deleted and the non-empty slots are
                // re-inserted. Because the DELETE comes first in the batch, the family ends up
                // with only the rows sent in this save.
                String sContactUD2 = "DELETE FROM " + sPhonesTableName + " WHERE FamRefNum = " + sFamRefNum + ";";
                // A slot is written when its number or description is non-empty; a slot with only
                // flags set is dropped. VALUES is positional, in this order: family, id, rank,
                // type, number, description, SMS, emergency, student-related, general-info, then
                // gateway.
                if (sPhone1 != "NULL" || sPhoneDescription1 != "NULL")
                    sContactUpd1p1 = "INSERT INTO " + sPhonesTableName + " VALUES(" + sFamRefNum + "," + sPhoneId1 + ", " + sPhoneRank1 + ", " + sPhoneType1 + ", " + sPhone1 + ", " + sPhoneDescription1 + ", " + iPhoneIsSMS1.ToString() + ", " + iPhoneIsEmergency1.ToString() + ", " + iPhoneIsStudentRelated1.ToString() + ", " + iPhoneIsGeneralInfo1.ToString() + ", '" + sPhoneSMSGateway1 + "');";
                if (sPhone2 != "NULL" || sPhoneDescription2 != "NULL")
                    sContactUpd1p2 = "INSERT INTO " + sPhonesTableName + " VALUES(" + sFamRefNum + "," + sPhoneId2 + ", " + sPhoneRank2 + ", " + sPhoneType2 + ", " + sPhone2 + ", " + sPhoneDescription2 + ", " + iPhoneIsSMS2.ToString() + ", " + iPhoneIsEmergency2.ToString() + ", " + iPhoneIsStudentRelated2.ToString() + ", " + iPhoneIsGeneralInfo2.ToString() + ", '" + sPhoneSMSGateway2 + "');";
                if (sPhone3 != "NULL" || sPhoneDescription3 != "NULL")
                    sContactUpd2p1 = "INSERT INTO " + sPhonesTableName + " VALUES(" + sFamRefNum + "," + sPhoneId3 + ", " + sPhoneRank3 + ", " + sPhoneType3 + ", " + sPhone3 + ", " + sPhoneDescription3 + ", " + iPhoneIsSMS3.ToString() + ", " + iPhoneIsEmergency3.ToString() + ", " + iPhoneIsStudentRelated3.ToString() + ", " + iPhoneIsGeneralInfo3.ToString() + ", '" + sPhoneSMSGateway3 + "');";
                if (sPhone4 != "NULL" || sPhoneDescription4 != "NULL")
                    sContactUpd2p2 = "INSERT INTO " + sPhonesTableName + " VALUES(" + sFamRefNum + "," + sPhoneId4 + ", " + sPhoneRank4 + ", " + sPhoneType4 + ", " + sPhone4 + ", " + sPhoneDescription4 + ", " + iPhoneIsSMS4.ToString() + ", " + iPhoneIsEmergency4.ToString() + ", " + iPhoneIsStudentRelated4.ToString() + ", " + iPhoneIsGeneralInfo4.ToString() + ", '" + sPhoneSMSGateway4 + "');";
                if (sPhone5 != "NULL" || sPhoneDescription5 != "NULL")
                    sContactUpd3p1 = "INSERT INTO " + sPhonesTableName + " VALUES(" + sFamRefNum + "," + sPhoneId5 + ", " + sPhoneRank5 + ", " + sPhoneType5 + ", " + sPhone5 + ", " + sPhoneDescription5 + ", " + iPhoneIsSMS5.ToString() + ", " + iPhoneIsEmergency5.ToString() + ", " + iPhoneIsStudentRelated5.ToString() + ", " + iPhoneIsGeneralInfo5.ToString() + ", '" + sPhoneSMSGateway5 + "');";
                if (sPhone6 != "NULL" || sPhoneDescription6 != "NULL")
                    sContactUpd3p2 = "INSERT INTO " + sPhonesTableName + " VALUES(" + sFamRefNum + "," + sPhoneId6 + ", " + sPhoneRank6 + ", " + sPhoneType6 + ", " + sPhone6 + ", " + sPhoneDescription6 + ", " + iPhoneIsSMS6.ToString() + ", " + iPhoneIsEmergency6.ToString() + ", " + iPhoneIsStudentRelated6.ToString() + ", " + iPhoneIsGeneralInfo6.ToString() + ", '" + sPhoneSMSGateway6 + "');";
                if (sPhone7 != "NULL" || sPhoneDescription7 != "NULL")
                    sContactUpd4p1 = "INSERT INTO " + sPhonesTableName + " VALUES(" + sFamRefNum + "," + sPhoneId7 + ", " + sPhoneRank7 + ", " + sPhoneType7 + ", " + sPhone7 + ", " + sPhoneDescription7 + ", " + iPhoneIsSMS7.ToString() + ", " + iPhoneIsEmergency7.ToString() + ", " + iPhoneIsStudentRelated7.ToString() + ", " + iPhoneIsGeneralInfo7.ToString() + ", '" + sPhoneSMSGateway7 + "');";
                if (sPhone8 != "NULL" || sPhoneDescription8 != "NULL")
                    sContactUpd4p2 = "INSERT INTO " + sPhonesTableName + " VALUES(" + sFamRefNum + "," + sPhoneId8 + ", " + sPhoneRank8 + ", " + sPhoneType8 + ", " + sPhone8 + ", " + sPhoneDescription8 + ", " + iPhoneIsSMS8.ToString() + ", " + iPhoneIsEmergency8.ToString() + ", " + iPhoneIsStudentRelated8.ToString() + ", " + iPhoneIsGeneralInfo8.ToString() + ", '" + sPhoneSMSGateway8 + "');";
                // The contact update, the phone delete and all phone inserts are concatenated into
                // one string and sent in a single RunNonQueryTransaction call. The concatenation
                // order is the order the statements appear in.
                DataAccess.RunNonQueryTransaction(sContactUD1 + sContactUD2 + sContactUpd1p1 + sContactUpd1p2 + sContactUpd2p1 + sContactUpd2p2 + sContactUpd3p1 + sContactUpd3p2 + sContactUpd4p1 + sContactUpd4p2);

                // The family number label chooses which dt_ContactTable row to refresh, and a
                // blank label means family 1. Select("FamilyNumber = 1") must return a row,
                // because dr[0] is read without a check.
                int iFamilyNumber = 1;
                if (lbl_contact_family_number.Text != "")
                    iFamilyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
                String sFamilyNumber = "FamilyNumber = " + iFamilyNumber.ToString();
                DataRow[] dr = dt_ContactTable.Select(sFamilyNumber);
                // The raw copies saved before quoting are used here. ParentPassword receives the
                // encrypted text, or an empty string when no password was entered.
                dr[0]["ContactName"] = sFirstNameForPassword + " " + sLastNameForPassword;
                dr[0]["Email"] = sEmail1ForPassword;
                dr[0]["ParentPassword"] = sPassword;
                dr[0]["Username"] = sUserNameForDataTable;

                // When Common.IsInterestingSifStudent returns true for an empty argument,
                // Insert_SIF_contact_Event is called with CHANGE for this family.
                if (Common.IsInterestingSifStudent(""))
                {
                    Common.Insert_SIF_contact_Event(sFamRefNum, "CHANGE", "StudentContactPersonal", "A", "Update Contact");
                }
            }//end concurrency
            else
            {
                // On rejection, the user sees a browser alert and the edit panel and lists are
                // reloaded from the database to show the other user's values. The return skips the
                // final reload below; no contact or phone data was written, though an address
                // archive row may have been.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                LoadEditContact(sFamRefNum);
                up_EditContact.Update();
                LoadContact();
                LoadOldAddresses();
                update_panel_contact.Update();
                return;
            }//end concurrency
        }
        else
        {//new family record
            // The eight insert slots start empty, so phones that are not filled add nothing to the
            // batch.
            String sContactInsert1 = "";
            String sContactInsert2 = "";
            String sContactInsert3 = "";
            String sContactInsert4 = "";
            String sContactInsert5 = "";
            String sContactInsert6 = "";
            String sContactInsert7 = "";
            String sContactInsert8 = "";

            Int64 lFamilyRefNumMinimumForFirstDigits = 0;
            bool bOK = false;
            // The search mixes the building spec at index 1 into the number. iIndex is (lic_Number
            // + lic_BldgIndex) % 1000, which for non-negative sums is 0 to 999 and fills the
            // lowest three digits.
            ABuildingSpecs bldgSpecIndex0 = Lic_Specs.GetABuildingSpecsByIndex(1);
            Int32 iIndex = (Convert.ToInt32(bldgSpecIndex0.lic_Number) + bldgSpecIndex0.lic_BldgIndex) % 1000;
            // The loop tries candidates for i from 1 to 42899. i / 4290 runs 0 to 9 and is flipped
            // to 9 down to 0 for the thousands digit, while i % 4290 (0 to 4289) becomes the
            // millions part.
            for (Int32 i = 1; i < 42900; i++)
            {
                Int32 iPhoneFederalPrefix = i / 4290;
                Int32 iPhoneFederalPrefix2 = 9 - iPhoneFederalPrefix;
                Int32 iFamilyNumberForSecondDigits = i % 4290;
                // Worked example with lic_yearAsOfFall 30 and iIndex 57: for i = 1, the low part
                // is 31*10000 + 9*1000 + 57 = 319057. The low part always stays below 1,000,000,
                // so it never overlaps the millions part.
                Int32 iFamilyNumberForFirstDigits = (Convert.ToInt32(bldgSpecIndex0.lic_yearAsOfFall) + 1) % 100 * 10000 + iPhoneFederalPrefix2 * 1000 + iIndex;
                // Continuing the example, i = 1 gives 1*1000000 + 319057 = 1319057, and i = 4290
                // gives 0 + 318057 = 318057. The multiplication is done in Int64 because
                // 4289*1000000 exceeds Int32.
                lFamilyRefNumMinimumForFirstDigits = Convert.ToInt64(iFamilyNumberForSecondDigits) * 1000000 + iFamilyNumberForFirstDigits;
                // One SELECT is run per candidate, and the first unused candidate in loop order is
                // taken. When many numbers are already used, this can mean many queries.
                DataTable dtFamilyRefNumCount = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + sTableName + " WHERE FamRefNum = " + lFamilyRefNumMinimumForFirstDigits + ";");
                if (dtFamilyRefNumCount.Rows.Count == 0)
                {
                    bOK = true;
                    break;
                }
            }
            // If all 42899 candidates are already used, an exception is thrown and nothing is
            // inserted.
            if (!bOK)
            {
                throw new System.Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance.");
            }

            // The new contact row uses INSERT ... SET with the generated number, clears
            // LastStuRegistrationDate, and stamps UpdateDate with NOW().
            sContactInsert1 = "INSERT INTO " + sTableName +
                " SET FamRefNum=" + (lFamilyRefNumMinimumForFirstDigits).ToString() +
                ", Title=" + sTitle +
                ", FirstName=" + sFirstName +
                ", LastName=" + sLastName +
                ", Address=" + sAddress +
                ", Address2=" + sAddress2 +
                ", City=" + sCity +
                ", State=" + sState +
                ", Zip=" + sZip +
                ", Email=" + sEmail1 +
                ", Email2=" + sEmail2 +
                ", Email3=" + sEmail3 +
                ", Email4=" + sEmail4 +
                ", Email5=" + sEmail5 +
                ", Email6=" + sEmail6 +
                ", Email7=" + sEmail7 +
                ", Email8=" + sEmail8 +
                ", UserName=" + sUserName +
                ", ParentPassword=" + sDbPassword +
                ", LastStuRegistrationDate=NULL, UpdateUsername = '" + sMyUserName + "' , MessageCenterLang = " + sMsgLang + " , UpdateDate=NOW();";
            // New phone rows get ids 1 to 8 from their slot position, not from the id text boxes,
            // and use the same positional VALUES order as the update branch.
            if (sPhone1 != "NULL" || sPhoneDescription1 != "NULL")
                sContactInsert2 = "INSERT INTO " + sPhonesTableName + " VALUES(" + (lFamilyRefNumMinimumForFirstDigits).ToString() + ", 1, " + sPhoneRank1 + ", " + sPhoneType1 + ", " + sPhone1 + ", " + sPhoneDescription1 + ", " + iPhoneIsSMS1.ToString() + ", " + iPhoneIsEmergency1.ToString() + ", " + iPhoneIsStudentRelated1.ToString() + ", " + iPhoneIsGeneralInfo1.ToString() + ", '" + sPhoneSMSGateway1 + "');";
            if (sPhone2 != "NULL" || sPhoneDescription2 != "NULL")
                sContactInsert3 = "INSERT INTO " + sPhonesTableName + " VALUES(" + (lFamilyRefNumMinimumForFirstDigits).ToString() + ", 2, " + sPhoneRank2 + ", " + sPhoneType2 + ", " + sPhone2 + ", " + sPhoneDescription2 + ", " + iPhoneIsSMS2.ToString() + ", " + iPhoneIsEmergency2.ToString() + ", " + iPhoneIsStudentRelated2.ToString() + ", " + iPhoneIsGeneralInfo2.ToString() + ", '" + sPhoneSMSGateway2 + "');";
            if (sPhone3 != "NULL" || sPhoneDescription3 != "NULL")
                sContactInsert4 = "INSERT INTO " + sPhonesTableName + " VALUES(" + (lFamilyRefNumMinimumForFirstDigits).ToString() + ", 3, " + sPhoneRank3 + ", " + sPhoneType3 + ", " + sPhone3 + ", " + sPhoneDescription3 + ", " + iPhoneIsSMS3.ToString() + ", " + iPhoneIsEmergency3.ToString() + ", " + iPhoneIsStudentRelated3.ToString() + ", " + iPhoneIsGeneralInfo3.ToString() + ", '" + sPhoneSMSGateway3 + "');";
            if (sPhone4 != "NULL" || sPhoneDescription4 != "NULL")
                sContactInsert5 = "INSERT INTO " + sPhonesTableName + " VALUES(" + (lFamilyRefNumMinimumForFirstDigits).ToString() + ", 4, " + sPhoneRank4 + ", " + sPhoneType4 + ", " + sPhone4 + ", " + sPhoneDescription4 + ", " + iPhoneIsSMS4.ToString() + ", " + iPhoneIsEmergency4.ToString() + ", " + iPhoneIsStudentRelated4.ToString() + ", " + iPhoneIsGeneralInfo4.ToString() + ", '" + sPhoneSMSGateway4 + "');";
            if (sPhone5 != "NULL" || sPhoneDescription5 != "NULL")
                sContactInsert6 = "INSERT INTO " + sPhonesTableName + " VALUES(" + (lFamilyRefNumMinimumForFirstDigits).ToString() + ", 5, " + sPhoneRank5 + ", " + sPhoneType5 + ", " + sPhone5 + ", " + sPhoneDescription5 + ", " + iPhoneIsSMS5.ToString() + ", " + iPhoneIsEmergency5.ToString() + ", " + iPhoneIsStudentRelated5.ToString() + ", " + iPhoneIsGeneralInfo5.ToString() + ", '" + sPhoneSMSGateway5 + "');";
            if (sPhone6 != "NULL" || sPhoneDescription6 != "NULL")
                sContactInsert7 = "INSERT INTO " + sPhonesTableName + " VALUES(" + (lFamilyRefNumMinimumForFirstDigits).ToString() + ", 6, " + sPhoneRank6 + ", " + sPhoneType6 + ", " + sPhone6 + ", " + sPhoneDescription6 + ", " + iPhoneIsSMS6.ToString() + ", " + iPhoneIsEmergency6.ToString() + ", " + iPhoneIsStudentRelated6.ToString() + ", " + iPhoneIsGeneralInfo6.ToString() + ", '" + sPhoneSMSGateway6 + "');";
            if (sPhone7 != "NULL" || sPhoneDescription7 != "NULL")
                sContactInsert8 = "INSERT INTO " + sPhonesTableName + " VALUES(" + (lFamilyRefNumMinimumForFirstDigits).ToString() + ", 7, " + sPhoneRank7 + ", " + sPhoneType7 + ", " + sPhone7 + ", " + sPhoneDescription7 + ", " + iPhoneIsSMS7.ToString() + ", " + iPhoneIsEmergency7.ToString() + ", " + iPhoneIsStudentRelated7.ToString() + ", " + iPhoneIsGeneralInfo7.ToString() + ", '" + sPhoneSMSGateway7 + "');";
            // Slot 8 is appended with += to the same string as slot 7. If slot 7 was empty, that
            // string starts as "" and holds only slot 8.
            if (sPhone8 != "NULL" || sPhoneDescription8 != "NULL")
                sContactInsert8 += "INSERT INTO " + sPhonesTableName + " VALUES(" + (lFamilyRefNumMinimumForFirstDigits).ToString() + ", 8, " + sPhoneRank8 + ", " + sPhoneType8 + ", " + sPhone8 + ", " + sPhoneDescription8 + ", " + iPhoneIsSMS8.ToString() + ", " + iPhoneIsEmergency8.ToString() + ", " + iPhoneIsStudentRelated8.ToString() + ", " + iPhoneIsGeneralInfo8.ToString() + ", '" + sPhoneSMSGateway8 + "');";

            //for inserting into Contacts database
            DataAccess.RunNonQueryTransaction(sContactInsert1 + sContactInsert2 + sContactInsert3 + sContactInsert4 + sContactInsert5 + sContactInsert6 + sContactInsert7 + sContactInsert8);
            // From here on, sFamRefNum holds the new number, so the SIF event and the read-back
            // below refer to the new contact.
            sFamRefNum = Convert.ToString(lFamilyRefNumMinimumForFirstDigits);//update family number with the new minimum number

            if (Common.IsInterestingSifStudent(""))
            {
                Common.Insert_SIF_contact_Event(sFamRefNum, "ADD", "StudentContactPersonal", "A", "Create Contact");
            }

            //for updating datatable
            DataTable dt_ContactInfo = Contact.LoadContactInfo(sFamRefNum);
            String sContactName = "";
            String sContactAddress = "";
            String sContactAddress2 = "";
            String sCSZ = "";
            String sContactEmail = "";
            String sContactUserName = "";
            if (dt_ContactInfo.Rows.Count > 0)
            {
                sContactName = dt_ContactInfo.Rows[0]["ContactName"].ToString();
                sContactAddress = dt_ContactInfo.Rows[0]["Address"].ToString();
                sContactAddress2 = dt_ContactInfo.Rows[0]["Address2"].ToString();
                sCSZ = dt_ContactInfo.Rows[0]["CSZ"].ToString();
                sContactEmail = dt_ContactInfo.Rows[0]["Email"].ToString();
                sContactUserName = dt_ContactInfo.Rows[0]["UserName"].ToString();
            }

            // A blank family number label again means family 1, and Select must return a row
            // because dr[0] is read without a check.
            int iFamilyNumber = 1;
            if (lbl_contact_family_number.Text != "")
                iFamilyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
            String sFamilyNumber = "FamilyNumber = " + iFamilyNumber.ToString();
            String sRecordType = ddl_contact_type.SelectedValue;
            String sRecordTypeDescription = ddl_contact_type.SelectedItem.Text;
            DataRow[] dr = dt_ContactTable.Select(sFamilyNumber);
            // The student reference pStuRefNum links this contact; Convert.ToInt64 throws if it is
            // not numeric.
            dr[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            dr[0]["FamRefNum"] = Convert.ToInt64(sFamRefNum);
            dr[0]["IsUsed"] = true;
            dr[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            dr[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            dr[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            dr[0]["HasFeesAccess"] = cb_fees_access.Checked;
            dr[0]["HasIepAccess"] = ddl_iep_access.SelectedValue;
            dr[0]["RecordType"] = sRecordType;
            dr[0]["RecordTypeDescription"] = sRecordTypeDescription;
            // The composite key joins the record type and family number with an x, so type value 3
            // for family 2 gives "3x2".
            dr[0]["RecordTypePlusFamilyNumber"] = sRecordType + "x" + iFamilyNumber.ToString();
            dr[0]["Description"] = DBNull.Value;
            dr[0]["ContactName"] = sContactName;
            dr[0]["Address"] = sContactAddress;
            dr[0]["Address2"] = sContactAddress2;
            dr[0]["CSZ"] = sCSZ;
            dr[0]["Email"] = sContactEmail;
            dr[0]["UserName"] = sContactUserName;
            dr[0]["ParentPassword"] = sPassword;
            // The row is marked IsDirty so the in-memory table records that this family changed.
            dr[0]["IsDirty"] = true;

            // The edited table is stored back through SessionContactTable before the contact types
            // are reloaded for the selected contact and the student-contact references are saved.
            SessionContactTable = dt_ContactTable;
            LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex));
            SaveStuContactRef();
        }

        // Both successful paths end here, refreshing the contact list and old addresses from the
        // database and redrawing the contact update panel.
        LoadContact();
        LoadOldAddresses();
        update_panel_contact.Update();

    }

    /// <summary>
    /// The value is parsed with Convert.ToInt64 and printed back with the invariant culture, giving
    /// a bare integer literal, so " 007 " becomes "7". Empty or non-numeric text throws
    /// FormatException, a value beyond Int64 throws OverflowException, and null returns "0".
    /// </summary>
    private static String ToSqlInteger(String sValue)
    {
        return Convert.ToInt64(sValue).ToString(CultureInfo.InvariantCulture);
    }
}
