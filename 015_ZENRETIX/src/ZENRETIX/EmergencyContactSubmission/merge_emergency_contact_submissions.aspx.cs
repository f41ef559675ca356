using System;
using System.Collections;
using System.Linq;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENRETIXReusableFunctions;
using System.Web.SessionState;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace ZENRETIX.EmergencyContactSubmission
{
    public partial class merge_emergency_contact_submissions : System.Web.UI.Page
    {

        #region Controls

        protected progress ucProgress;
        protected System.Web.UI.UpdatePanel update_panel_main;
        protected System.Web.UI.WebControls.Label lbl_pending_files;
        protected System.Web.UI.WebControls.Label lbl_pending_files_number;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.ListBox lbox_emergency_contacts;
        protected System.Web.UI.WebControls.Panel pnl_contact;
        protected System.Web.UI.WebControls.Label lbl_contact_name;
        protected System.Web.UI.WebControls.Label lbl_contact_address;
        protected System.Web.UI.WebControls.Label lbl_contact_address2;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label lbl_contact_submission_datetime;
        protected System.Web.UI.WebControls.PlaceHolder ph_possible_existing_contacts;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.ListBox lbox_possible_existing;
        protected System.Web.UI.WebControls.PlaceHolder ph_new;
        protected System.Web.UI.WebControls.Panel pnl_new;
        protected System.Web.UI.WebControls.Label lbl_student_name_new;
        protected System.Web.UI.WebControls.Label lbl_title_new;
        protected System.Web.UI.WebControls.Label lbl_title_new_data;
        protected System.Web.UI.WebControls.Label lbl_first_name_new;
        protected System.Web.UI.WebControls.Label lbl_first_name_new_data;
        protected System.Web.UI.WebControls.Label lbl_last_name_new;
        protected System.Web.UI.WebControls.Label lbl_last_name_new_data;
        protected System.Web.UI.WebControls.Label lbl_address_new;
        protected System.Web.UI.WebControls.Label lbl_address_new_data;
        protected System.Web.UI.WebControls.Label lbl_address2_new;
        protected System.Web.UI.WebControls.Label lbl_address2_new_data;
        protected System.Web.UI.WebControls.Label lbl_city_new;
        protected System.Web.UI.WebControls.Label lbl_city_new_data;
        protected System.Web.UI.WebControls.Label lbl_state_new;
        protected System.Web.UI.WebControls.Label lbl_state_new_data;
        protected System.Web.UI.WebControls.Label lbl_zip_new;
        protected System.Web.UI.WebControls.Label lbl_zip_new_data;
        protected System.Web.UI.WebControls.Label lbl_email1_new;
        protected System.Web.UI.WebControls.Label lbl_email1_new_data;
        protected System.Web.UI.WebControls.Label lbl_email2_new;
        protected System.Web.UI.WebControls.Label lbl_email2_new_data;
        protected System.Web.UI.WebControls.Label lbl_email3_new;
        protected System.Web.UI.WebControls.Label lbl_email3_new_data;
        protected System.Web.UI.WebControls.Label lbl_email4_new;
        protected System.Web.UI.WebControls.Label lbl_email4_new_data;
        protected System.Web.UI.WebControls.Label lbl_email5_new;
        protected System.Web.UI.WebControls.Label lbl_email5_new_data;
        protected System.Web.UI.WebControls.Label lbl_email6_new;
        protected System.Web.UI.WebControls.Label lbl_email6_new_data;
        protected System.Web.UI.WebControls.Label lbl_email7_new;
        protected System.Web.UI.WebControls.Label lbl_email7_new_data;
        protected System.Web.UI.WebControls.Label lbl_email8_new;
        protected System.Web.UI.WebControls.Label lbl_email8_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone1_new;
        protected System.Web.UI.WebControls.Label lbl_phone1_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type1_new;
        protected System.Web.UI.WebControls.Label lbl_phone_type1_description_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type1_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_description1_new;
        protected System.Web.UI.WebControls.Label lbl_phone_description1_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsSMS1_new;
        protected System.Web.UI.WebControls.Label lbl_IsSMS1_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency1_new;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency1_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated1_new;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated1_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo1_new;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo1_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone2_new;
        protected System.Web.UI.WebControls.Label lbl_phone2_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type2_new;
        protected System.Web.UI.WebControls.Label lbl_phone_type2_description_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type2_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_description2_new;
        protected System.Web.UI.WebControls.Label lbl_phone_description2_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsSMS2_new;
        protected System.Web.UI.WebControls.Label lbl_IsSMS2_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency2_new;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency2_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated2_new;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated2_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo2_new;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo2_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone3_new;
        protected System.Web.UI.WebControls.Label lbl_phone3_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type3_new;
        protected System.Web.UI.WebControls.Label lbl_phone_type3_description_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type3_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_description3_new;
        protected System.Web.UI.WebControls.Label lbl_phone_description3_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsSMS3_new;
        protected System.Web.UI.WebControls.Label lbl_IsSMS3_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency3_new;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency3_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated3_new;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated3_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo3_new;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo3_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone4_new;
        protected System.Web.UI.WebControls.Label lbl_phone4_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type4_new;
        protected System.Web.UI.WebControls.Label lbl_phone_type4_description_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type4_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_description4_new;
        protected System.Web.UI.WebControls.Label lbl_phone_description4_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsSMS4_new;
        protected System.Web.UI.WebControls.Label lbl_IsSMS4_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency4_new;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency4_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated4_new;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated4_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo4_new;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo4_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone5_new;
        protected System.Web.UI.WebControls.Label lbl_phone5_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type5_new;
        protected System.Web.UI.WebControls.Label lbl_phone_type5_description_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type5_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_description5_new;
        protected System.Web.UI.WebControls.Label lbl_phone_description5_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsSMS5_new;
        protected System.Web.UI.WebControls.Label lbl_IsSMS5_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency5_new;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency5_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated5_new;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated5_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo5_new;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo5_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone6_new;
        protected System.Web.UI.WebControls.Label lbl_phone6_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type6_new;
        protected System.Web.UI.WebControls.Label lbl_phone_type6_description_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type6_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_description6_new;
        protected System.Web.UI.WebControls.Label lbl_phone_description6_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsSMS6_new;
        protected System.Web.UI.WebControls.Label lbl_IsSMS6_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency6_new;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency6_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated6_new;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated6_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo6_new;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo6_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone7_new;
        protected System.Web.UI.WebControls.Label lbl_phone7_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type7_new;
        protected System.Web.UI.WebControls.Label lbl_phone_type7_description_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type7_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_description7_new;
        protected System.Web.UI.WebControls.Label lbl_phone_description7_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsSMS7_new;
        protected System.Web.UI.WebControls.Label lbl_IsSMS7_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency7_new;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency7_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated7_new;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated7_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo7_new;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo7_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone8_new;
        protected System.Web.UI.WebControls.Label lbl_phone8_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type8_new;
        protected System.Web.UI.WebControls.Label lbl_phone_type8_description_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_type8_new_data;
        protected System.Web.UI.WebControls.Label lbl_phone_description8_new;
        protected System.Web.UI.WebControls.Label lbl_phone_description8_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsSMS8_new;
        protected System.Web.UI.WebControls.Label lbl_IsSMS8_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency8_new;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency8_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated8_new;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated8_new_data;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo8_new;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo8_new_data;
        protected System.Web.UI.WebControls.Button btn_reject_new;
        protected System.Web.UI.WebControls.Button btn_accept_new;
        protected System.Web.UI.WebControls.PlaceHolder ph_modifications;
        protected System.Web.UI.WebControls.Panel pnl_modifications;
        protected System.Web.UI.WebControls.HiddenField hdn_FamRefNum;
        protected System.Web.UI.WebControls.Label lbl_student_name;
        protected System.Web.UI.WebControls.PlaceHolder ph_title;
        protected System.Web.UI.WebControls.CheckBox cb_title;
        protected System.Web.UI.WebControls.Label lbl_title;
        protected System.Web.UI.WebControls.Label lbl_title_original;
        protected System.Web.UI.WebControls.Label lbl_title_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_first_name;
        protected System.Web.UI.WebControls.CheckBox cb_first_name;
        protected System.Web.UI.WebControls.Label lbl_first_name;
        protected System.Web.UI.WebControls.Label lbl_first_name_original;
        protected System.Web.UI.WebControls.Label lbl_first_name_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_last_name;
        protected System.Web.UI.WebControls.CheckBox cb_last_name;
        protected System.Web.UI.WebControls.Label lbl_last_name;
        protected System.Web.UI.WebControls.Label lbl_last_name_original;
        protected System.Web.UI.WebControls.Label lbl_last_name_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_address;
        protected System.Web.UI.WebControls.CheckBox cb_address;
        protected System.Web.UI.WebControls.Label lbl_address;
        protected System.Web.UI.WebControls.Label lbl_address_original;
        protected System.Web.UI.WebControls.Label lbl_address_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_address2;
        protected System.Web.UI.WebControls.CheckBox cb_address2;
        protected System.Web.UI.WebControls.Label lbl_address2;
        protected System.Web.UI.WebControls.Label lbl_address2_original;
        protected System.Web.UI.WebControls.Label lbl_address2_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_city;
        protected System.Web.UI.WebControls.CheckBox cb_city;
        protected System.Web.UI.WebControls.Label lbl_city;
        protected System.Web.UI.WebControls.Label lbl_city_original;
        protected System.Web.UI.WebControls.Label lbl_city_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_state;
        protected System.Web.UI.WebControls.CheckBox cb_state;
        protected System.Web.UI.WebControls.Label lbl_state;
        protected System.Web.UI.WebControls.Label lbl_state_original;
        protected System.Web.UI.WebControls.Label lbl_state_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_zip;
        protected System.Web.UI.WebControls.CheckBox cb_zip;
        protected System.Web.UI.WebControls.Label lbl_zip;
        protected System.Web.UI.WebControls.Label lbl_zip_original;
        protected System.Web.UI.WebControls.Label lbl_zip_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_email;
        protected System.Web.UI.WebControls.CheckBox cb_email;
        protected System.Web.UI.WebControls.Label lbl_email;
        protected System.Web.UI.WebControls.Label lbl_email_original;
        protected System.Web.UI.WebControls.Label lbl_email_merge;
        protected System.Web.UI.WebControls.Label lbl_email_Invalid;
        protected System.Web.UI.WebControls.PlaceHolder ph_email2;
        protected System.Web.UI.WebControls.CheckBox cb_email2;
        protected System.Web.UI.WebControls.Label lbl_email2;
        protected System.Web.UI.WebControls.Label lbl_email2_original;
        protected System.Web.UI.WebControls.Label lbl_email2_merge;
        protected System.Web.UI.WebControls.Label lbl_email2_Invalid;
        protected System.Web.UI.WebControls.PlaceHolder ph_email3;
        protected System.Web.UI.WebControls.CheckBox cb_email3;
        protected System.Web.UI.WebControls.Label lbl_email3;
        protected System.Web.UI.WebControls.Label lbl_email3_original;
        protected System.Web.UI.WebControls.Label lbl_email3_merge;
        protected System.Web.UI.WebControls.Label lbl_email3_Invalid;
        protected System.Web.UI.WebControls.PlaceHolder ph_email4;
        protected System.Web.UI.WebControls.CheckBox cb_email4;
        protected System.Web.UI.WebControls.Label lbl_email4;
        protected System.Web.UI.WebControls.Label lbl_email4_original;
        protected System.Web.UI.WebControls.Label lbl_email4_merge;
        protected System.Web.UI.WebControls.Label lbl_email4_Invalid;
        protected System.Web.UI.WebControls.PlaceHolder ph_email5;
        protected System.Web.UI.WebControls.CheckBox cb_email5;
        protected System.Web.UI.WebControls.Label lbl_email5;
        protected System.Web.UI.WebControls.Label lbl_email5_original;
        protected System.Web.UI.WebControls.Label lbl_email5_merge;
        protected System.Web.UI.WebControls.Label lbl_email5_Invalid;
        protected System.Web.UI.WebControls.PlaceHolder ph_email6;
        protected System.Web.UI.WebControls.CheckBox cb_email6;
        protected System.Web.UI.WebControls.Label lbl_email6;
        protected System.Web.UI.WebControls.Label lbl_email6_original;
        protected System.Web.UI.WebControls.Label lbl_email6_merge;
        protected System.Web.UI.WebControls.Label lbl_email6_Invalid;
        protected System.Web.UI.WebControls.PlaceHolder ph_email7;
        protected System.Web.UI.WebControls.CheckBox cb_email7;
        protected System.Web.UI.WebControls.Label lbl_email7;
        protected System.Web.UI.WebControls.Label lbl_email7_original;
        protected System.Web.UI.WebControls.Label lbl_email7_merge;
        protected System.Web.UI.WebControls.Label lbl_email7_Invalid;
        protected System.Web.UI.WebControls.PlaceHolder ph_email8;
        protected System.Web.UI.WebControls.CheckBox cb_email8;
        protected System.Web.UI.WebControls.Label lbl_email8;
        protected System.Web.UI.WebControls.Label lbl_email8_original;
        protected System.Web.UI.WebControls.Label lbl_email8_merge;
        protected System.Web.UI.WebControls.Label lbl_email8_Invalid;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone1;
        protected System.Web.UI.WebControls.CheckBox cb_phone1;
        protected System.Web.UI.WebControls.Label lbl_phone1;
        protected System.Web.UI.WebControls.Label lbl_phone1_original;
        protected System.Web.UI.WebControls.Label lbl_phone1_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type1;
        protected System.Web.UI.WebControls.CheckBox cb_phone_type1;
        protected System.Web.UI.WebControls.Label lbl_phone_type1;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc1_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type1_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc1_merge;
        protected System.Web.UI.WebControls.Label lbl_phone_type1_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description1;
        protected System.Web.UI.WebControls.CheckBox cb_phone_description1;
        protected System.Web.UI.WebControls.Label lbl_phone_description1;
        protected System.Web.UI.WebControls.Label lbl_phone_description1_original;
        protected System.Web.UI.WebControls.Label lbl_phone_description1_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS1;
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS1;
        protected System.Web.UI.WebControls.Label lbl_IsSMS1;
        protected System.Web.UI.WebControls.Label lbl_IsSMS1_original;
        protected System.Web.UI.WebControls.Label lbl_IsSMS1_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency1;
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency1;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency1;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency1_original;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency1_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated1;
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated1;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated1;
        protected System.Web.UI.WebControls.Label lbl_Student_Related1_original;
        protected System.Web.UI.WebControls.Label lbl_Student_Related1_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo1;
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo1;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo1;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo1_original;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo1_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone2;
        protected System.Web.UI.WebControls.CheckBox cb_phone2;
        protected System.Web.UI.WebControls.Label lbl_phone2;
        protected System.Web.UI.WebControls.Label lbl_phone2_original;
        protected System.Web.UI.WebControls.Label lbl_phone2_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type2;
        protected System.Web.UI.WebControls.CheckBox cb_phone_type2;
        protected System.Web.UI.WebControls.Label lbl_phone_type2;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc2_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type2_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc2_merge;
        protected System.Web.UI.WebControls.Label lbl_phone_type2_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description2;
        protected System.Web.UI.WebControls.CheckBox cb_phone_description2;
        protected System.Web.UI.WebControls.Label lbl_phone_description2;
        protected System.Web.UI.WebControls.Label lbl_phone_description2_original;
        protected System.Web.UI.WebControls.Label lbl_phone_description2_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS2;
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS2;
        protected System.Web.UI.WebControls.Label lbl_IsSMS2;
        protected System.Web.UI.WebControls.Label lbl_IsSMS2_original;
        protected System.Web.UI.WebControls.Label lbl_IsSMS2_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency2;
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency2;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency2;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency2_original;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency2_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated2;
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated2;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated2;
        protected System.Web.UI.WebControls.Label lbl_Student_Related2_original;
        protected System.Web.UI.WebControls.Label lbl_Student_Related2_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo2;
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo2;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo2;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo2_original;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo2_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone3;
        protected System.Web.UI.WebControls.CheckBox cb_phone3;
        protected System.Web.UI.WebControls.Label lbl_phone3;
        protected System.Web.UI.WebControls.Label lbl_phone3_original;
        protected System.Web.UI.WebControls.Label lbl_phone3_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type3;
        protected System.Web.UI.WebControls.CheckBox cb_phone_type3;
        protected System.Web.UI.WebControls.Label lbl_phone_type3;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc3_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type3_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc3_merge;
        protected System.Web.UI.WebControls.Label lbl_phone_type3_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description3;
        protected System.Web.UI.WebControls.CheckBox cb_phone_description3;
        protected System.Web.UI.WebControls.Label lbl_phone_description3;
        protected System.Web.UI.WebControls.Label lbl_phone_description3_original;
        protected System.Web.UI.WebControls.Label lbl_phone_description3_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS3;
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS3;
        protected System.Web.UI.WebControls.Label lbl_IsSMS3;
        protected System.Web.UI.WebControls.Label lbl_IsSMS3_original;
        protected System.Web.UI.WebControls.Label lbl_IsSMS3_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency3;
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency3;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency3;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency3_original;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency3_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated3;
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated3;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated3;
        protected System.Web.UI.WebControls.Label lbl_Student_Related3_original;
        protected System.Web.UI.WebControls.Label lbl_Student_Related3_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo3;
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo3;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo3;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo3_original;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo3_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone4;
        protected System.Web.UI.WebControls.CheckBox cb_phone4;
        protected System.Web.UI.WebControls.Label lbl_phone4;
        protected System.Web.UI.WebControls.Label lbl_phone4_original;
        protected System.Web.UI.WebControls.Label lbl_phone4_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type4;
        protected System.Web.UI.WebControls.CheckBox cb_phone_type4;
        protected System.Web.UI.WebControls.Label lbl_phone_type4;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc4_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type4_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc4_merge;
        protected System.Web.UI.WebControls.Label lbl_phone_type4_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description4;
        protected System.Web.UI.WebControls.CheckBox cb_phone_description4;
        protected System.Web.UI.WebControls.Label lbl_phone_description4;
        protected System.Web.UI.WebControls.Label lbl_phone_description4_original;
        protected System.Web.UI.WebControls.Label lbl_phone_description4_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS4;
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS4;
        protected System.Web.UI.WebControls.Label lbl_IsSMS4;
        protected System.Web.UI.WebControls.Label lbl_IsSMS4_original;
        protected System.Web.UI.WebControls.Label lbl_IsSMS4_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency4;
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency4;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency4;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency4_original;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency4_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated4;
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated4;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated4;
        protected System.Web.UI.WebControls.Label lbl_Student_Related4_original;
        protected System.Web.UI.WebControls.Label lbl_Student_Related4_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo4;
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo4;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo4;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo4_original;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo4_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone5;
        protected System.Web.UI.WebControls.CheckBox cb_phone5;
        protected System.Web.UI.WebControls.Label lbl_phone5;
        protected System.Web.UI.WebControls.Label lbl_phone5_original;
        protected System.Web.UI.WebControls.Label lbl_phone5_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type5;
        protected System.Web.UI.WebControls.CheckBox cb_phone_type5;
        protected System.Web.UI.WebControls.Label lbl_phone_type5;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc5_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type5_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc5_merge;
        protected System.Web.UI.WebControls.Label lbl_phone_type5_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description5;
        protected System.Web.UI.WebControls.CheckBox cb_phone_description5;
        protected System.Web.UI.WebControls.Label lbl_phone_description5;
        protected System.Web.UI.WebControls.Label lbl_phone_description5_original;
        protected System.Web.UI.WebControls.Label lbl_phone_description5_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS5;
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS5;
        protected System.Web.UI.WebControls.Label lbl_IsSMS5;
        protected System.Web.UI.WebControls.Label lbl_IsSMS5_original;
        protected System.Web.UI.WebControls.Label lbl_IsSMS5_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency5;
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency5;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency5;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency5_original;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency5_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated5;
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated5;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated5;
        protected System.Web.UI.WebControls.Label lbl_Student_Related5_original;
        protected System.Web.UI.WebControls.Label lbl_Student_Related5_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo5;
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo5;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo5;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo5_original;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo5_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone6;
        protected System.Web.UI.WebControls.CheckBox cb_phone6;
        protected System.Web.UI.WebControls.Label lbl_phone6;
        protected System.Web.UI.WebControls.Label lbl_phone6_original;
        protected System.Web.UI.WebControls.Label lbl_phone6_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type6;
        protected System.Web.UI.WebControls.CheckBox cb_phone_type6;
        protected System.Web.UI.WebControls.Label lbl_phone_type6;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc6_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type6_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc6_merge;
        protected System.Web.UI.WebControls.Label lbl_phone_type6_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description6;
        protected System.Web.UI.WebControls.CheckBox cb_phone_description6;
        protected System.Web.UI.WebControls.Label lbl_phone_description6;
        protected System.Web.UI.WebControls.Label lbl_phone_description6_original;
        protected System.Web.UI.WebControls.Label lbl_phone_description6_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS6;
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS6;
        protected System.Web.UI.WebControls.Label lbl_IsSMS6;
        protected System.Web.UI.WebControls.Label lbl_IsSMS6_original;
        protected System.Web.UI.WebControls.Label lbl_IsSMS6_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency6;
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency6;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency6;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency6_original;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency6_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated6;
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated6;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated6;
        protected System.Web.UI.WebControls.Label lbl_Student_Related6_original;
        protected System.Web.UI.WebControls.Label lbl_Student_Related6_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo6;
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo6;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo6;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo6_original;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo6_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone7;
        protected System.Web.UI.WebControls.CheckBox cb_phone7;
        protected System.Web.UI.WebControls.Label lbl_phone7;
        protected System.Web.UI.WebControls.Label lbl_phone7_original;
        protected System.Web.UI.WebControls.Label lbl_phone7_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type7;
        protected System.Web.UI.WebControls.CheckBox cb_phone_type7;
        protected System.Web.UI.WebControls.Label lbl_phone_type7;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc7_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type7_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc7_merge;
        protected System.Web.UI.WebControls.Label lbl_phone_type7_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description7;
        protected System.Web.UI.WebControls.CheckBox cb_phone_description7;
        protected System.Web.UI.WebControls.Label lbl_phone_description7;
        protected System.Web.UI.WebControls.Label lbl_phone_description7_original;
        protected System.Web.UI.WebControls.Label lbl_phone_description7_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS7;
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS7;
        protected System.Web.UI.WebControls.Label lbl_IsSMS7;
        protected System.Web.UI.WebControls.Label lbl_IsSMS7_original;
        protected System.Web.UI.WebControls.Label lbl_IsSMS7_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency7;
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency7;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency7;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency7_original;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency7_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated7;
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated7;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated7;
        protected System.Web.UI.WebControls.Label lbl_Student_Related7_original;
        protected System.Web.UI.WebControls.Label lbl_Student_Related7_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo7;
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo7;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo7;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo7_original;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo7_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone8;
        protected System.Web.UI.WebControls.CheckBox cb_phone8;
        protected System.Web.UI.WebControls.Label lbl_phone8;
        protected System.Web.UI.WebControls.Label lbl_phone8_original;
        protected System.Web.UI.WebControls.Label lbl_phone8_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_type8;
        protected System.Web.UI.WebControls.CheckBox cb_phone_type8;
        protected System.Web.UI.WebControls.Label lbl_phone_type8;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc8_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type8_original;
        protected System.Web.UI.WebControls.Label lbl_phone_type_desc8_merge;
        protected System.Web.UI.WebControls.Label lbl_phone_type8_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_phone_description8;
        protected System.Web.UI.WebControls.CheckBox cb_phone_description8;
        protected System.Web.UI.WebControls.Label lbl_phone_description8;
        protected System.Web.UI.WebControls.Label lbl_phone_description8_original;
        protected System.Web.UI.WebControls.Label lbl_phone_description8_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsSMS8;
        protected System.Web.UI.WebControls.CheckBox cb_IsSMS8;
        protected System.Web.UI.WebControls.Label lbl_IsSMS8;
        protected System.Web.UI.WebControls.Label lbl_IsSMS8_original;
        protected System.Web.UI.WebControls.Label lbl_IsSMS8_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsEmergency8;
        protected System.Web.UI.WebControls.CheckBox cb_IsEmergency8;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency8;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency8_original;
        protected System.Web.UI.WebControls.Label lbl_IsEmergency8_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsStudentRelated8;
        protected System.Web.UI.WebControls.CheckBox cb_IsStudentRelated8;
        protected System.Web.UI.WebControls.Label lbl_IsStudentRelated8;
        protected System.Web.UI.WebControls.Label lbl_Student_Related8_original;
        protected System.Web.UI.WebControls.Label lbl_Student_Related8_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_IsGeneralInfo8;
        protected System.Web.UI.WebControls.CheckBox cb_IsGeneralInfo8;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo8;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo8_original;
        protected System.Web.UI.WebControls.Label lbl_IsGeneralInfo8_merge;
        protected System.Web.UI.WebControls.PlaceHolder ph_nochange;
        protected System.Web.UI.WebControls.Label lbl_nochange;
        protected System.Web.UI.WebControls.Button btn_reject;
        protected System.Web.UI.WebControls.Button btn_accept;
        protected System.Web.UI.WebControls.Button btn_print;

        #endregion

        #region page_compare_requirement beginning declares

        private int _userId;
        private static int _parentAccessLevel = 5;

        private long FamRefNumber
        {
            get
            {
                long famRefNumber;
                long.TryParse(hdn_FamRefNum.Value, out famRefNumber);
                return famRefNumber;
            }
        }

        #endregion


        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["ParentUserId"] != null && int.TryParse(Session["ParentUserId"].ToString(), out _userId)) { }
            else
            {
                Response.Redirect("https://portal.example/Family/");
                return;
            }


            //not logged in as an parent ||OR|| user logged into a student account
            if ((Session["UserAccess"] == null || Convert.ToInt32(Session["UserAccess"]) != _parentAccessLevel) && Session["StudentUserId"] == null)
            {
                Response.Redirect("Login.aspx");
                return;
            }


            if (!IsPostBack) LoadEmergencyContacts();
        }

        protected void lbox_emergency_contacts_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadEmergencyContact();
        }

        protected void btn_accept_new_Click(object sender, EventArgs e)
        {
            string id = hdn_FamRefNum.Value + "_" + (lbox_emergency_contacts.SelectedIndex + 1);
            string studentID = Utilities.ExecuteString("select IcStudentId from casparentstudent_v where iccontactid = " + FamRefNumber);

            string containsQuery = "select IcStudentId from ic.casparentstudent_v where iccontactid = " + FamRefNumber + " and IcStudentId != " + studentID;
            bool submitted_for_multiple_students = Utilities.ExecuteString(containsQuery) != null;


            btn_accept_new.Attributes.Add("OnClientClick", "if (!confirm('Are you sure you want to apply the selected Emergency Contact changes" + (submitted_for_multiple_students ? "? NOTE: This parent has submitted changes for multiple students. Therefore, the updates you have selected will be applied for all students as well. If you do not want the changes applied for all students, cancel this operation and update the individual students." : "?") + "')) return false;");

            ArrayList parameters = new ArrayList();
            parameters.Add(new MySqlParameter("@form_id", id));
            parameters.Add(new MySqlParameter("@updated_by", _userId));
            Utilities.ExecuteStoredProcedureNonQuery("EmergencyContactSubmissions_ProcessSubmission_Accept", parameters);
        }

        protected void btn_reject_new_Click(object sender, EventArgs e)
        {
            string id = hdn_FamRefNum.Value + "_" + (lbox_emergency_contacts.SelectedIndex + 1);
            //decline the update

            string studentID = Utilities.ExecuteString("select IcStudentId from casparentstudent_v where iccontactid = " + FamRefNumber);
            string containsQuery = "select IcStudentId from ic.casparentstudent_v where iccontactid = " + FamRefNumber + " and IcStudentId != " + studentID;
            bool submitted_for_multiple_students = Utilities.ExecuteString(containsQuery) != null;

            btn_reject_new.Attributes.Add("OnClientClick", "if (!confirm('Are you sure you want to decline the selected Emergency Contact changes" + (submitted_for_multiple_students ? "? NOTE: This parent has submitted changes for multiple students. Therefore, the updates you have selected will be applied for all students as well. If you do not want the changes applied for all students, cancel this operation and update the individual students." : "?") + "')) return false;");

            ArrayList parameters = new ArrayList();
            parameters.Add(new MySqlParameter("@form_id", id));
            parameters.Add(new MySqlParameter("@updated_by", _userId));
            Utilities.ExecuteStoredProcedureNonQuery("EmergencyContactSubmissions_ProcessSubmission_Reject", parameters);
        }

        protected void btn_accept_Click(object sender, EventArgs e)
        {
            string id = hdn_FamRefNum.Value + "_" + (lbox_emergency_contacts.SelectedIndex + 1) + "_" + (lbox_possible_existing.SelectedIndex + 1);
            string studentID = Utilities.ExecuteString("select IcStudentId from casparentstudent_v where iccontactid = " + FamRefNumber);
            string containsQuery = "select IcStudentId from ic.casparentstudent_v where iccontactid = " + FamRefNumber + " and IcStudentId != " + studentID;
            bool submitted_for_multiple_students = Utilities.ExecuteString(containsQuery) != null;

            btn_accept.Attributes.Add("OnClientClick", "if (!confirm('Are you sure you want to merge the selected Emergency Contact changes" + (submitted_for_multiple_students ? "? NOTE: This parent has submitted changes for multiple students. Therefore, the updates you have selected will be applied for all students as well. If you do not want the changes applied for all students, cancel this operation and update the individual students." : "?") + "')) return false;");

            ArrayList parameters = new ArrayList();
            parameters.Add(new MySqlParameter("@id", id));
            parameters.Add(new MySqlParameter("@updated_by", _userId));
            parameters.Add(new MySqlParameter("@cb_title", cb_title.Checked));
            parameters.Add(new MySqlParameter("@cb_first_name", cb_first_name.Checked));
            parameters.Add(new MySqlParameter("@cb_last_name", cb_last_name.Checked));
            parameters.Add(new MySqlParameter("@cb_address", cb_address.Checked));
            parameters.Add(new MySqlParameter("@cb_address2", cb_address2.Checked));
            parameters.Add(new MySqlParameter("@cb_city", cb_city.Checked));
            parameters.Add(new MySqlParameter("@cb_state", cb_state.Checked));
            parameters.Add(new MySqlParameter("@cb_zip", cb_zip.Checked));
            parameters.Add(new MySqlParameter("@cb_email", cb_email.Checked));
            parameters.Add(new MySqlParameter("@cb_email2", cb_email2.Checked));
            parameters.Add(new MySqlParameter("@cb_email3", cb_email3.Checked));
            parameters.Add(new MySqlParameter("@cb_email4", cb_email4.Checked));
            parameters.Add(new MySqlParameter("@cb_email5", cb_email5.Checked));
            parameters.Add(new MySqlParameter("@cb_email6", cb_email6.Checked));
            parameters.Add(new MySqlParameter("@cb_email7", cb_email7.Checked));
            parameters.Add(new MySqlParameter("@cb_email8", cb_email8.Checked));
            parameters.Add(new MySqlParameter("@cb_phone1", cb_phone1.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_type1", cb_phone_type1.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_description1", cb_phone_description1.Checked));
            parameters.Add(new MySqlParameter("@cb_IsSMS1", cb_IsSMS1.Checked));
            parameters.Add(new MySqlParameter("@cb_IsEmergency1", cb_IsEmergency1.Checked));
            parameters.Add(new MySqlParameter("@cb_IsStudentRelated1", cb_IsStudentRelated1.Checked));
            parameters.Add(new MySqlParameter("@cb_IsGeneralInfo1", cb_IsGeneralInfo1.Checked));
            parameters.Add(new MySqlParameter("@cb_phone2", cb_phone2.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_type2", cb_phone_type2.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_description2", cb_phone_description2.Checked));
            parameters.Add(new MySqlParameter("@cb_IsSMS2", cb_IsSMS2.Checked));
            parameters.Add(new MySqlParameter("@cb_IsEmergency2", cb_IsEmergency2.Checked));
            parameters.Add(new MySqlParameter("@cb_IsStudentRelated2", cb_IsStudentRelated2.Checked));
            parameters.Add(new MySqlParameter("@cb_IsGeneralInfo2", cb_IsGeneralInfo2.Checked));
            parameters.Add(new MySqlParameter("@cb_phone3", cb_phone3.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_type3", cb_phone_type3.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_description3", cb_phone_description3.Checked));
            parameters.Add(new MySqlParameter("@cb_IsSMS3", cb_IsSMS3.Checked));
            parameters.Add(new MySqlParameter("@cb_IsEmergency3", cb_IsEmergency3.Checked));
            parameters.Add(new MySqlParameter("@cb_IsStudentRelated3", cb_IsStudentRelated3.Checked));
            parameters.Add(new MySqlParameter("@cb_IsGeneralInfo3", cb_IsGeneralInfo3.Checked));
            parameters.Add(new MySqlParameter("@cb_phone4", cb_phone4.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_type4", cb_phone_type4.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_description4", cb_phone_description4.Checked));
            parameters.Add(new MySqlParameter("@cb_IsSMS4", cb_IsSMS4.Checked));
            parameters.Add(new MySqlParameter("@cb_IsEmergency4", cb_IsEmergency4.Checked));
            parameters.Add(new MySqlParameter("@cb_IsStudentRelated4", cb_IsStudentRelated4.Checked));
            parameters.Add(new MySqlParameter("@cb_IsGeneralInfo4", cb_IsGeneralInfo4.Checked));
            parameters.Add(new MySqlParameter("@cb_phone5", cb_phone5.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_type5", cb_phone_type5.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_description5", cb_phone_description5.Checked));
            parameters.Add(new MySqlParameter("@cb_IsSMS5", cb_IsSMS5.Checked));
            parameters.Add(new MySqlParameter("@cb_IsEmergency5", cb_IsEmergency5.Checked));
            parameters.Add(new MySqlParameter("@cb_IsStudentRelated5", cb_IsStudentRelated5.Checked));
            parameters.Add(new MySqlParameter("@cb_IsGeneralInfo5", cb_IsGeneralInfo5.Checked));
            parameters.Add(new MySqlParameter("@cb_phone6", cb_phone6.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_type6", cb_phone_type6.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_description6", cb_phone_description6.Checked));
            parameters.Add(new MySqlParameter("@cb_IsSMS6", cb_IsSMS6.Checked));
            parameters.Add(new MySqlParameter("@cb_IsEmergency6", cb_IsEmergency6.Checked));
            parameters.Add(new MySqlParameter("@cb_IsStudentRelated6", cb_IsStudentRelated6.Checked));
            parameters.Add(new MySqlParameter("@cb_IsGeneralInfo6", cb_IsGeneralInfo6.Checked));
            parameters.Add(new MySqlParameter("@cb_phone7", cb_phone7.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_type7", cb_phone_type7.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_description7", cb_phone_description7.Checked));
            parameters.Add(new MySqlParameter("@cb_IsSMS7", cb_IsSMS7.Checked));
            parameters.Add(new MySqlParameter("@cb_IsEmergency7", cb_IsEmergency7.Checked));
            parameters.Add(new MySqlParameter("@cb_IsStudentRelated7", cb_IsStudentRelated7.Checked));
            parameters.Add(new MySqlParameter("@cb_IsGeneralInfo7", cb_IsGeneralInfo7.Checked));
            parameters.Add(new MySqlParameter("@cb_phone8", cb_phone8.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_type8", cb_phone_type8.Checked));
            parameters.Add(new MySqlParameter("@cb_phone_description8", cb_phone_description8.Checked));
            parameters.Add(new MySqlParameter("@cb_IsSMS8", cb_IsSMS8.Checked));
            parameters.Add(new MySqlParameter("@cb_IsEmergency8", cb_IsEmergency8.Checked));
            parameters.Add(new MySqlParameter("@cb_IsStudentRelated8", cb_IsStudentRelated8.Checked));
            parameters.Add(new MySqlParameter("@cb_IsGeneralInfo8", cb_IsGeneralInfo8.Checked));

            Utilities.ExecuteStoredProcedureNonQuery("EmergencyContactSubmissions_ProcessSubmission_Merge", parameters);
        }

        protected void btn_reject_Click(object sender, EventArgs e)
        {
            string form_id = hdn_FamRefNum.Value + "_" + (lbox_emergency_contacts.SelectedIndex + 1);
            int student_rel_id = lbox_possible_existing.SelectedIndex + 1;
            string studentID = Utilities.ExecuteString("select IcStudentId from casparentstudent_v where iccontactid = " + FamRefNumber);
            string containsQuery = "select IcStudentId from ic.casparentstudent_v where iccontactid = " + FamRefNumber + " and IcStudentId != " + studentID;
            bool submitted_for_multiple_students = Utilities.ExecuteString(containsQuery) != null;

            btn_reject.Attributes.Add("OnClientClick", "if (!confirm('Are you sure you want to decline the selected Emergency Contact changes" + (submitted_for_multiple_students ? "? NOTE: This parent has submitted changes for multiple students. Therefore, the updates you have selected will be applied for all students as well. If you do not want the changes applied for all students, cancel this operation and update the individual students." : "?") + "')) return false;");

            ArrayList parameters = new ArrayList();
            parameters.Add(new MySqlParameter("@form_id", form_id));
            parameters.Add(new MySqlParameter("@student_rel_id", student_rel_id));
            parameters.Add(new MySqlParameter("@updated_by", _userId));
            Utilities.ExecuteStoredProcedureNonQuery("EmergencyContactSubmissions_ProcessSubmission_Reject_Merge", parameters);
        }

        #endregion

        #region Methods

        private void LoadEmergencyContacts()
        {
            lbox_emergency_contacts.Items.Clear();

            string hdn_id = Request.QueryString["hdn_id"];


            string fullQuery = "SELECT distinct g.id FROM ic.guardianform g WHERE g.Merged = 0 AND (g.Deleted = 0 or g.Deleted is null) AND g.FamRefnum = " + _userId + ";";

            if (hdn_id != null)
                fullQuery = "SELECT g.id FROM ic.guardianform g WHERE g.Merged = 0 AND (g.Deleted = 0 or g.Deleted is null) AND g.ID = '" + MySqlHelper.EscapeString(hdn_id) + "'";

            List<List<object>> results = Utilities.ExecuteQuery(fullQuery);


            if (results.Count == 0 || (results.Count == 1 && results[0].Count == 0))
            {
                ph_nochange.Visible = true;
                btn_accept.Visible = false;
                btn_reject.Visible = false;
                btn_print.Visible = false;
                update_panel_main.Update();
                return;
            }

            for (int i = 0; i < results.Count; ++i)
            {
                ListItem li = new ListItem();
                li.Text = "(" + (i + 1) + ")";
                li.Value = results[i][0].ToString();

                lbox_emergency_contacts.Items.Add(li);


            }

            lbox_emergency_contacts.SelectedIndex = 0;
            LoadEmergencyContact();
        }

        private void LoadEmergencyContact()
        {
            lbl_title.Visible = false;
            lbl_title_original.Visible = false;
            lbl_title_merge.Visible = false;
            ph_title.Visible = false;

            lbl_first_name.Visible = false;
            lbl_first_name_original.Visible = false;
            lbl_first_name_merge.Visible = false;
            ph_first_name.Visible = false;

            lbl_last_name.Visible = false;
            lbl_last_name_original.Visible = false;
            lbl_last_name_merge.Visible = false;
            ph_last_name.Visible = false;

            lbl_address.Visible = false;
            lbl_address_original.Visible = false;
            lbl_address_merge.Visible = false;
            ph_address.Visible = false;

            lbl_address2.Visible = false;
            lbl_address2_original.Visible = false;
            lbl_address2_merge.Visible = false;
            ph_address2.Visible = false;

            lbl_city.Visible = false;
            lbl_city_original.Visible = false;
            lbl_city_merge.Visible = false;
            ph_city.Visible = false;

            lbl_state.Visible = false;
            lbl_state_original.Visible = false;
            lbl_state_merge.Visible = false;
            ph_state.Visible = false;

            lbl_zip.Visible = false;
            lbl_zip_original.Visible = false;
            lbl_zip_merge.Visible = false;
            ph_zip.Visible = false;

            lbl_email.Visible = false;
            lbl_email_original.Visible = false;
            lbl_email_merge.Visible = false;
            ph_email.Visible = false;
            lbl_email_Invalid.Visible = false;

            lbl_email2.Visible = false;
            lbl_email2_original.Visible = false;
            lbl_email2_merge.Visible = false;
            ph_email2.Visible = false;
            lbl_email2_Invalid.Visible = false;

            lbl_email3.Visible = false;
            lbl_email3_original.Visible = false;
            lbl_email3_merge.Visible = false;
            ph_email3.Visible = false;
            lbl_email3_Invalid.Visible = false;

            lbl_email4.Visible = false;
            lbl_email4_original.Visible = false;
            lbl_email4_merge.Visible = false;
            ph_email4.Visible = false;
            lbl_email4_Invalid.Visible = false;

            lbl_email5.Visible = false;
            lbl_email5_original.Visible = false;
            lbl_email5_merge.Visible = false;
            ph_email5.Visible = false;
            lbl_email5_Invalid.Visible = false;

            lbl_email6.Visible = false;
            lbl_email6_original.Visible = false;
            lbl_email6_merge.Visible = false;
            ph_email6.Visible = false;
            lbl_email6_Invalid.Visible = false;

            lbl_email7.Visible = false;
            lbl_email7_original.Visible = false;
            lbl_email7_merge.Visible = false;
            ph_email7.Visible = false;
            lbl_email7_Invalid.Visible = false;

            lbl_email8.Visible = false;
            lbl_email8_original.Visible = false;
            lbl_email8_merge.Visible = false;
            ph_email8.Visible = false;
            lbl_email8_Invalid.Visible = false;

            lbl_phone1.Visible = false;
            lbl_phone1_original.Visible = false;
            lbl_phone1_merge.Visible = false;
            ph_phone1.Visible = false;

            lbl_phone_type1.Visible = false;
            lbl_phone_type_desc1_original.Visible = false;
            lbl_phone_type1_original.Visible = false;
            lbl_phone_type_desc1_merge.Visible = false;
            lbl_phone_type1_merge.Visible = false;
            ph_phone_type1.Visible = false;

            lbl_phone_description1.Visible = false;
            lbl_phone_description1_original.Visible = false;
            lbl_phone_description1_merge.Visible = false;
            ph_phone_description1.Visible = false;

            lbl_IsSMS1.Visible = false;
            lbl_IsSMS1_original.Visible = false;
            lbl_IsSMS1_merge.Visible = false;
            ph_IsSMS1.Visible = false;

            lbl_IsEmergency1.Visible = false;
            lbl_IsEmergency1_original.Visible = false;
            lbl_IsEmergency1_merge.Visible = false;
            ph_IsEmergency1.Visible = false;

            lbl_IsStudentRelated1.Visible = false;
            lbl_Student_Related1_original.Visible = false;
            lbl_Student_Related1_merge.Visible = false;
            ph_IsStudentRelated1.Visible = false;

            lbl_IsGeneralInfo1.Visible = false;
            lbl_IsGeneralInfo1_original.Visible = false;
            lbl_IsGeneralInfo1_merge.Visible = false;
            ph_IsGeneralInfo1.Visible = false;

            lbl_phone2.Visible = false;
            lbl_phone2_original.Visible = false;
            lbl_phone2_merge.Visible = false;
            ph_phone2.Visible = false;

            lbl_phone_type2.Visible = false;
            lbl_phone_type_desc2_original.Visible = false;
            lbl_phone_type2_original.Visible = false;
            lbl_phone_type_desc2_merge.Visible = false;
            lbl_phone_type2_merge.Visible = false;
            ph_phone_type2.Visible = false;

            lbl_phone_description2.Visible = false;
            lbl_phone_description2_original.Visible = false;
            lbl_phone_description2_merge.Visible = false;
            ph_phone_description2.Visible = false;

            lbl_IsSMS2.Visible = false;
            lbl_IsSMS2_original.Visible = false;
            lbl_IsSMS2_merge.Visible = false;
            ph_IsSMS2.Visible = false;

            lbl_IsEmergency2.Visible = false;
            lbl_IsEmergency2_original.Visible = false;
            lbl_IsEmergency2_merge.Visible = false;
            ph_IsEmergency2.Visible = false;

            lbl_IsStudentRelated2.Visible = false;
            lbl_Student_Related2_original.Visible = false;
            lbl_Student_Related2_merge.Visible = false;
            ph_IsStudentRelated2.Visible = false;

            lbl_IsGeneralInfo2.Visible = false;
            lbl_IsGeneralInfo2_original.Visible = false;
            lbl_IsGeneralInfo2_merge.Visible = false;
            ph_IsGeneralInfo2.Visible = false;

            lbl_phone3.Visible = false;
            lbl_phone3_original.Visible = false;
            lbl_phone3_merge.Visible = false;
            ph_phone3.Visible = false;

            lbl_phone_type3.Visible = false;
            lbl_phone_type_desc3_original.Visible = false;
            lbl_phone_type3_original.Visible = false;
            lbl_phone_type_desc3_merge.Visible = false;
            lbl_phone_type3_merge.Visible = false;
            ph_phone_type3.Visible = false;

            lbl_phone_description3.Visible = false;
            lbl_phone_description3_original.Visible = false;
            lbl_phone_description3_merge.Visible = false;
            ph_phone_description3.Visible = false;

            lbl_IsSMS3.Visible = false;
            lbl_IsSMS3_original.Visible = false;
            lbl_IsSMS3_merge.Visible = false;
            ph_IsSMS3.Visible = false;

            lbl_IsEmergency3.Visible = false;
            lbl_IsEmergency3_original.Visible = false;
            lbl_IsEmergency3_merge.Visible = false;
            ph_IsEmergency3.Visible = false;

            lbl_IsStudentRelated3.Visible = false;
            lbl_Student_Related3_original.Visible = false;
            lbl_Student_Related3_merge.Visible = false;
            ph_IsStudentRelated3.Visible = false;

            lbl_IsGeneralInfo3.Visible = false;
            lbl_IsGeneralInfo3_original.Visible = false;
            lbl_IsGeneralInfo3_merge.Visible = false;
            ph_IsGeneralInfo3.Visible = false;

            lbl_phone4.Visible = false;
            lbl_phone4_original.Visible = false;
            lbl_phone4_merge.Visible = false;
            ph_phone4.Visible = false;

            lbl_phone_type4.Visible = false;
            lbl_phone_type_desc4_original.Visible = false;
            lbl_phone_type4_original.Visible = false;
            lbl_phone_type_desc4_merge.Visible = false;
            lbl_phone_type4_merge.Visible = false;
            ph_phone_type4.Visible = false;

            lbl_phone_description4.Visible = false;
            lbl_phone_description4_original.Visible = false;
            lbl_phone_description4_merge.Visible = false;
            ph_phone_description4.Visible = false;

            lbl_IsSMS4.Visible = false;
            lbl_IsSMS4_original.Visible = false;
            lbl_IsSMS4_merge.Visible = false;
            ph_IsSMS4.Visible = false;

            lbl_IsEmergency4.Visible = false;
            lbl_IsEmergency4_original.Visible = false;
            lbl_IsEmergency4_merge.Visible = false;
            ph_IsEmergency4.Visible = false;

            lbl_IsStudentRelated4.Visible = false;
            lbl_Student_Related4_original.Visible = false;
            lbl_Student_Related4_merge.Visible = false;
            ph_IsStudentRelated4.Visible = false;

            lbl_IsGeneralInfo4.Visible = false;
            lbl_IsGeneralInfo4_original.Visible = false;
            lbl_IsGeneralInfo4_merge.Visible = false;
            ph_IsGeneralInfo4.Visible = false;

            lbl_phone5.Visible = false;
            lbl_phone5_original.Visible = false;
            lbl_phone5_merge.Visible = false;
            ph_phone5.Visible = false;

            lbl_phone_type5.Visible = false;
            lbl_phone_type_desc5_original.Visible = false;
            lbl_phone_type5_original.Visible = false;
            lbl_phone_type_desc5_merge.Visible = false;
            lbl_phone_type5_merge.Visible = false;
            ph_phone_type5.Visible = false;

            lbl_phone_description5.Visible = false;
            lbl_phone_description5_original.Visible = false;
            lbl_phone_description5_merge.Visible = false;
            ph_phone_description5.Visible = false;

            lbl_IsSMS5.Visible = false;
            lbl_IsSMS5_original.Visible = false;
            lbl_IsSMS5_merge.Visible = false;
            ph_IsSMS5.Visible = false;

            lbl_IsEmergency5.Visible = false;
            lbl_IsEmergency5_original.Visible = false;
            lbl_IsEmergency5_merge.Visible = false;
            ph_IsEmergency5.Visible = false;

            lbl_IsStudentRelated5.Visible = false;
            lbl_Student_Related5_original.Visible = false;
            lbl_Student_Related5_merge.Visible = false;
            ph_IsStudentRelated5.Visible = false;

            lbl_IsGeneralInfo5.Visible = false;
            lbl_IsGeneralInfo5_original.Visible = false;
            lbl_IsGeneralInfo5_merge.Visible = false;
            ph_IsGeneralInfo5.Visible = false;

            lbl_phone6.Visible = false;
            lbl_phone6_original.Visible = false;
            lbl_phone6_merge.Visible = false;
            ph_phone6.Visible = false;

            lbl_phone_type6.Visible = false;
            lbl_phone_type_desc6_original.Visible = false;
            lbl_phone_type6_original.Visible = false;
            lbl_phone_type_desc6_merge.Visible = false;
            lbl_phone_type6_merge.Visible = false;
            ph_phone_type6.Visible = false;

            lbl_phone_description6.Visible = false;
            lbl_phone_description6_original.Visible = false;
            lbl_phone_description6_merge.Visible = false;
            ph_phone_description6.Visible = false;

            lbl_IsSMS6.Visible = false;
            lbl_IsSMS6_original.Visible = false;
            lbl_IsSMS6_merge.Visible = false;
            ph_IsSMS6.Visible = false;

            lbl_IsEmergency6.Visible = false;
            lbl_IsEmergency6_original.Visible = false;
            lbl_IsEmergency6_merge.Visible = false;
            ph_IsEmergency6.Visible = false;

            lbl_IsStudentRelated6.Visible = false;
            lbl_Student_Related6_original.Visible = false;
            lbl_Student_Related6_merge.Visible = false;
            ph_IsStudentRelated6.Visible = false;

            lbl_IsGeneralInfo6.Visible = false;
            lbl_IsGeneralInfo6_original.Visible = false;
            lbl_IsGeneralInfo6_merge.Visible = false;
            ph_IsGeneralInfo6.Visible = false;

            lbl_phone7.Visible = false;
            lbl_phone7_original.Visible = false;
            lbl_phone7_merge.Visible = false;
            ph_phone7.Visible = false;

            lbl_phone_type7.Visible = false;
            lbl_phone_type_desc7_original.Visible = false;
            lbl_phone_type7_original.Visible = false;
            lbl_phone_type_desc7_merge.Visible = false;
            lbl_phone_type7_merge.Visible = false;
            ph_phone_type7.Visible = false;

            lbl_phone_description7.Visible = false;
            lbl_phone_description7_original.Visible = false;
            lbl_phone_description7_merge.Visible = false;
            ph_phone_description7.Visible = false;

            lbl_IsSMS7.Visible = false;
            lbl_IsSMS7_original.Visible = false;
            lbl_IsSMS7_merge.Visible = false;
            ph_IsSMS7.Visible = false;

            lbl_IsEmergency7.Visible = false;
            lbl_IsEmergency7_original.Visible = false;
            lbl_IsEmergency7_merge.Visible = false;
            ph_IsEmergency7.Visible = false;

            lbl_IsStudentRelated7.Visible = false;
            lbl_Student_Related7_original.Visible = false;
            lbl_Student_Related7_merge.Visible = false;
            ph_IsStudentRelated7.Visible = false;

            lbl_IsGeneralInfo7.Visible = false;
            lbl_IsGeneralInfo7_original.Visible = false;
            lbl_IsGeneralInfo7_merge.Visible = false;
            ph_IsGeneralInfo7.Visible = false;

            lbl_phone8.Visible = false;
            lbl_phone8_original.Visible = false;
            lbl_phone8_merge.Visible = false;
            ph_phone8.Visible = false;

            lbl_phone_type8.Visible = false;
            lbl_phone_type_desc8_original.Visible = false;
            lbl_phone_type8_original.Visible = false;
            lbl_phone_type_desc8_merge.Visible = false;
            lbl_phone_type8_merge.Visible = false;
            ph_phone_type8.Visible = false;

            lbl_phone_description8.Visible = false;
            lbl_phone_description8_original.Visible = false;
            lbl_phone_description8_merge.Visible = false;
            ph_phone_description8.Visible = false;

            lbl_IsSMS8.Visible = false;
            lbl_IsSMS8_original.Visible = false;
            lbl_IsSMS8_merge.Visible = false;
            ph_IsSMS8.Visible = false;

            lbl_IsEmergency8.Visible = false;
            lbl_IsEmergency8_original.Visible = false;
            lbl_IsEmergency8_merge.Visible = false;
            ph_IsEmergency8.Visible = false;

            lbl_IsStudentRelated8.Visible = false;
            lbl_Student_Related8_original.Visible = false;
            lbl_Student_Related8_merge.Visible = false;
            ph_IsStudentRelated8.Visible = false;

            lbl_IsGeneralInfo8.Visible = false;
            lbl_IsGeneralInfo8_original.Visible = false;
            lbl_IsGeneralInfo8_merge.Visible = false;
            ph_IsGeneralInfo8.Visible = false;

            string id = lbox_emergency_contacts.SelectedValue;
            hdn_FamRefNum.Value = id.Split('_')[0];

            string studentFullName = Utilities.ExecuteString("select concat(StagingStudentFirstNameLegal, ' ', COALESCE(StagingStudentMiddleNameLegal, StagingStudentFirstNameLegal), ' (#', StagingStudentLocalID, ') ', StagingStudentLastNameLegal) from ic.emergencycontactpendingupdates where PendingUpdateID= '" + MySqlHelper.EscapeString(id) + "'");
            lbl_student_name.Text = lbl_student_name_new.Text = studentFullName;

            #region Submitted Contact

            string fullQuery = "SELECT PendingFirstName, PendingLastName, PendingIsSMS1, PendingIsEmergency1, PendingIsStudentRelated1, PendingIsGeneralInfo1, PendingIsSMS2, PendingIsEmergency2, PendingIsStudentRelated2, PendingIsGeneralInfo2, PendingIsSMS3, PendingIsEmergency3, PendingIsStudentRelated3, PendingIsGeneralInfo3, PendingIsSMS4, PendingIsEmergency4, PendingIsStudentRelated4, PendingIsGeneralInfo4, PendingIsSMS5, PendingIsEmergency5, PendingIsStudentRelated5, PendingIsGeneralInfo5, PendingIsSMS6, PendingIsEmergency6, PendingIsStudentRelated6, PendingIsGeneralInfo6, PendingIsSMS7, PendingIsEmergency7, PendingIsStudentRelated7, PendingIsGeneralInfo7, PendingIsSMS8, PendingIsEmergency8, PendingIsStudentRelated8, PendingIsGeneralInfo8, PendingTitle, PendingAddress, PendingCity, PendingState, PendingZip, PendingPhoneSetting1, PendingPhone1, PendingPhoneSetting2, PendingPhone2, PendingPhoneSetting3, PendingPhone3, PendingPhoneSetting4, PendingPhone4, PendingPhoneSetting5, PendingPhone5, PendingPhoneSetting6, PendingPhone6, PendingPhoneSetting7, PendingPhone7, PendingPhoneSetting8, PendingPhone8, PendingEmail1, PendingEmail2, PendingEmail3, PendingEmail4, PendingEmail5, PendingEmail6, PendingEmail7, PendingEmail8, PendingPhoneNumberType1, PendingPhoneNumberType2, PendingPhoneNumberType3, PendingPhoneNumberType4, PendingPhoneNumberType5, PendingPhoneNumberType6, PendingPhoneNumberType7, PendingPhoneNumberType8, PendingAddress2, PendingPhoneNumberComments1, PendingPhoneNumberComments2, PendingPhoneNumberComments3, PendingPhoneNumberComments4, PendingPhoneNumberComments5, PendingPhoneNumberComments6, PendingPhoneNumberComments7, PendingPhoneNumberComments8 FROM ic.emergencycontactpendingupdates WHERE PendingUpdateID = '" + MySqlHelper.EscapeString(id) + "'";
            List<List<object>> results = Utilities.ExecuteQuery(fullQuery);


            lbl_title_new_data.Text = "(none)";
            lbl_first_name_new_data.Text = (string)results[0][0] + "";
            lbl_last_name_new_data.Text = (string)results[0][1] + "";
            lbl_address_new_data.Text = (string)results[0][35] + "";
            lbl_address2_new_data.Text = (string)results[0][71] + "";
            lbl_city_new_data.Text = (string)results[0][36] + "";
            lbl_state_new_data.Text = (string)results[0][37] + "";
            lbl_zip_new_data.Text = (string)results[0][38] + "";

            lbl_email1_new_data.Text = (string)results[0][55] + "";
            lbl_email2_new_data.Text = (string)results[0][56] + "";
            lbl_email3_new_data.Text = (string)results[0][57] + "";
            lbl_email4_new_data.Text = (string)results[0][58] + "";
            lbl_email5_new_data.Text = (string)results[0][59] + "";
            lbl_email6_new_data.Text = (string)results[0][60] + "";
            lbl_email7_new_data.Text = (string)results[0][61] + "";
            lbl_email8_new_data.Text = (string)results[0][62] + "";

            lbl_phone1_new_data.Text = (string)results[0][40] + "";
            lbl_phone2_new_data.Text = (string)results[0][42] + "";
            lbl_phone3_new_data.Text = (string)results[0][44] + "";
            lbl_phone4_new_data.Text = (string)results[0][46] + "";
            lbl_phone5_new_data.Text = (string)results[0][48] + "";
            lbl_phone6_new_data.Text = (string)results[0][50] + "";
            lbl_phone7_new_data.Text = (string)results[0][52] + "";
            lbl_phone8_new_data.Text = (string)results[0][54] + "";

            lbl_phone_type1_new_data.Text = (string)results[0][39] + "";
            lbl_phone_type2_new_data.Text = (string)results[0][41] + "";
            lbl_phone_type3_new_data.Text = (string)results[0][43] + "";
            lbl_phone_type4_new_data.Text = (string)results[0][45] + "";
            lbl_phone_type5_new_data.Text = (string)results[0][47] + "";
            lbl_phone_type6_new_data.Text = (string)results[0][49] + "";
            lbl_phone_type7_new_data.Text = (string)results[0][51] + "";
            lbl_phone_type8_new_data.Text = (string)results[0][53] + "";

            lbl_phone_type1_description_new_data.Text = (string)results[0][63] + "";
            lbl_phone_type2_description_new_data.Text = (string)results[0][64] + "";
            lbl_phone_type3_description_new_data.Text = (string)results[0][65] + "";
            lbl_phone_type4_description_new_data.Text = (string)results[0][66] + "";
            lbl_phone_type5_description_new_data.Text = (string)results[0][67] + "";
            lbl_phone_type6_description_new_data.Text = (string)results[0][68] + "";
            lbl_phone_type7_description_new_data.Text = (string)results[0][69] + "";
            lbl_phone_type8_description_new_data.Text = (string)results[0][70] + "";

            lbl_phone_description1_new_data.Text = (string)results[0][72] + "";
            lbl_phone_description2_new_data.Text = (string)results[0][73] + "";
            lbl_phone_description3_new_data.Text = (string)results[0][74] + "";
            lbl_phone_description4_new_data.Text = (string)results[0][75] + "";
            lbl_phone_description5_new_data.Text = (string)results[0][76] + "";
            lbl_phone_description6_new_data.Text = (string)results[0][77] + "";
            lbl_phone_description7_new_data.Text = (string)results[0][78] + "";
            lbl_phone_description8_new_data.Text = (string)results[0][79] + "";

            lbl_IsSMS1_new_data.Text = (string)results[0][2] + "";
            lbl_IsSMS2_new_data.Text = (string)results[0][6] + "";
            lbl_IsSMS3_new_data.Text = (string)results[0][10] + "";
            lbl_IsSMS4_new_data.Text = (string)results[0][14] + "";
            lbl_IsSMS5_new_data.Text = (string)results[0][18] + "";
            lbl_IsSMS6_new_data.Text = (string)results[0][22] + "";
            lbl_IsSMS7_new_data.Text = (string)results[0][26] + "";
            lbl_IsSMS8_new_data.Text = (string)results[0][30] + "";

            lbl_IsEmergency1_new_data.Text = (string)results[0][3] + "";
            lbl_IsEmergency2_new_data.Text = (string)results[0][7] + "";
            lbl_IsEmergency3_new_data.Text = (string)results[0][11] + "";
            lbl_IsEmergency4_new_data.Text = (string)results[0][15] + "";
            lbl_IsEmergency5_new_data.Text = (string)results[0][19] + "";
            lbl_IsEmergency6_new_data.Text = (string)results[0][23] + "";
            lbl_IsEmergency7_new_data.Text = (string)results[0][27] + "";
            lbl_IsEmergency8_new_data.Text = (string)results[0][31] + "";

            lbl_IsStudentRelated1_new_data.Text = (string)results[0][4] + "";
            lbl_IsStudentRelated2_new_data.Text = (string)results[0][8] + "";
            lbl_IsStudentRelated3_new_data.Text = (string)results[0][12] + "";
            lbl_IsStudentRelated4_new_data.Text = (string)results[0][16] + "";
            lbl_IsStudentRelated5_new_data.Text = (string)results[0][20] + "";
            lbl_IsStudentRelated6_new_data.Text = (string)results[0][24] + "";
            lbl_IsStudentRelated7_new_data.Text = (string)results[0][28] + "";
            lbl_IsStudentRelated8_new_data.Text = (string)results[0][32] + "";

            lbl_IsGeneralInfo1_new_data.Text = (string)results[0][5] + "";
            lbl_IsGeneralInfo2_new_data.Text = (string)results[0][9] + "";
            lbl_IsGeneralInfo3_new_data.Text = (string)results[0][13] + "";
            lbl_IsGeneralInfo4_new_data.Text = (string)results[0][17] + "";
            lbl_IsGeneralInfo5_new_data.Text = (string)results[0][21] + "";
            lbl_IsGeneralInfo6_new_data.Text = (string)results[0][25] + "";
            lbl_IsGeneralInfo7_new_data.Text = (string)results[0][29] + "";
            lbl_IsGeneralInfo8_new_data.Text = (string)results[0][33] + "";


            bool isInvalid;

            isInvalid = !Regex.IsMatch(lbl_email1_new_data.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            lbl_email_Invalid.Visible = isInvalid;

            isInvalid = !Regex.IsMatch(lbl_email2_new_data.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            lbl_email2_Invalid.Visible = isInvalid;

            isInvalid = !Regex.IsMatch(lbl_email3_new_data.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            lbl_email3_Invalid.Visible = isInvalid;

            isInvalid = !Regex.IsMatch(lbl_email4_new_data.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            lbl_email4_Invalid.Visible = isInvalid;

            isInvalid = !Regex.IsMatch(lbl_email5_new_data.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            lbl_email5_Invalid.Visible = isInvalid;

            isInvalid = !Regex.IsMatch(lbl_email6_new_data.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            lbl_email6_Invalid.Visible = isInvalid;

            isInvalid = !Regex.IsMatch(lbl_email7_new_data.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            lbl_email7_Invalid.Visible = isInvalid;

            isInvalid = !Regex.IsMatch(lbl_email8_new_data.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            lbl_email8_Invalid.Visible = isInvalid;


            lbl_contact_name.Text = lbl_first_name_new_data.Text + " " + lbl_last_name_new_data.Text;
            lbl_contact_address.Text = lbl_address_new_data.Text;
            lbl_contact_address2.Text = lbl_address2_new_data.Text;
            if (lbl_city_new_data.Text != "" || lbl_state_new_data.Text != "" || lbl_zip_new_data.Text != "")
                lbl_contact_address2.Text += " / " + lbl_city_new_data.Text + ", " + lbl_state_new_data.Text + " " + lbl_zip_new_data.Text;


            lbl_contact_submission_datetime.Text = Utilities.ExecuteString("select StagingDateSubmitted from ic.emergencycontactpendingupdates where PendingUpdateID = '" + MySqlHelper.EscapeString(id) + "'");
            #endregion

            #region Existing Contacts
            ph_possible_existing_contacts.Visible = true;

            fullQuery = "select CONCAT('EMG_' ,rel.CICEmergencyContactId) as id, c.StudentLastName from relationship rel join contact c on (c.CICContactID = rel.CICEmergencyContactId and LENGTH(StudentLastName) > 0) join portalusers p on (p.IcStudentId = rel.CICStudentId and p.FamRefNum = " + FamRefNumber + ")";

            List<List<object>> results2 = Utilities.ExecuteQuery(fullQuery);


            if (results2.Count == 0 || (results2.Count == 1 && results2[0].Count == 0))
            {
                ph_possible_existing_contacts.Visible = false;
                return;
            }

            lbox_possible_existing.Items.Clear();
            for (int i = 0; i < results2.Count; ++i)
            {
                ListItem li = new ListItem();
                li.Text = "(" + (i + 1) + ")";
                li.Value = results2[i][0].ToString();

                lbox_possible_existing.Items.Add(li);


            }

            lbox_possible_existing.SelectedIndex = 0;

            LoadPossibleExisting();

            #endregion
        }

        private void LoadPossibleExisting()
        {
            if (lbox_possible_existing.SelectedValue.StartsWith("NEW"))
            {
                ph_new.Visible = true;
                ph_modifications.Visible = false;
                return;
            }

            ph_new.Visible = false;
            ph_modifications.Visible = true;

            string contact_id = lbox_possible_existing.SelectedValue.Remove(0, 4);

            string fullQueryExisting = "SELECT StudentFirstName, StudentLastName, CICIsSMS1, CICIsEmergency1, CICIsStudentRelated1, CICIsGeneralInfo1, CICIsSMS2, CICIsEmergency2, CICIsStudentRelated2, CICIsGeneralInfo2, CICIsSMS3, CICIsEmergency3, CICIsStudentRelated3, CICIsGeneralInfo3, CICIsSMS4, CICIsEmergency4, CICIsStudentRelated4, CICIsGeneralInfo4, CICIsSMS5, CICIsEmergency5, CICIsStudentRelated5, CICIsGeneralInfo5, CICIsSMS6, CICIsEmergency6, CICIsStudentRelated6, CICIsGeneralInfo6, CICIsSMS7, CICIsEmergency7, CICIsStudentRelated7, CICIsGeneralInfo7, CICIsSMS8, CICIsEmergency8, CICIsStudentRelated8, CICIsGeneralInfo8, StudentTitle, StudentAddress, StudentCity, StudentState, StudentZip, CICPhoneSetting1, StudentPhone1, CICPhoneSetting2, StudentPhone2, CICPhoneSetting3, StudentPhone3, CICPhoneSetting4, StudentPhone4, CICPhoneSetting5, StudentPhone5, CICPhoneSetting6, StudentPhone6, CICPhoneSetting7, StudentPhone7, CICPhoneSetting8, StudentPhone8, StudentEmailAddress1, StudentEmailAddress2, StudentEmailAddress3, StudentEmailAddress4, StudentEmailAddress5, StudentEmailAddress6, StudentEmailAddress7, StudentEmailAddress8, StudentPhoneNumberType1, StudentPhoneNumberType2, StudentPhoneNumberType3, StudentPhoneNumberType4, StudentPhoneNumberType5, StudentPhoneNumberType6, StudentPhoneNumberType7, StudentPhoneNumberType8, StudentAddress2, ContactComment1, ContactComment2, ContactComment3, ContactComment4, ContactComment5, ContactComment6, ContactComment7, ContactComment8 FROM ic.contact WHERE CICContactID = " + contact_id;
            List<List<object>> resultsExisting = Utilities.ExecuteQuery(fullQueryExisting);

            string fullQueryNew = "SELECT PendingFirstName, PendingLastName, PendingIsSMS1, PendingIsEmergency1, PendingIsStudentRelated1, PendingIsGeneralInfo1, PendingIsSMS2, PendingIsEmergency2, PendingIsStudentRelated2, PendingIsGeneralInfo2, PendingIsSMS3, PendingIsEmergency3, PendingIsStudentRelated3, PendingIsGeneralInfo3, PendingIsSMS4, PendingIsEmergency4, PendingIsStudentRelated4, PendingIsGeneralInfo4, PendingIsSMS5, PendingIsEmergency5, PendingIsStudentRelated5, PendingIsGeneralInfo5, PendingIsSMS6, PendingIsEmergency6, PendingIsStudentRelated6, PendingIsGeneralInfo6, PendingIsSMS7, PendingIsEmergency7, PendingIsStudentRelated7, PendingIsGeneralInfo7, PendingIsSMS8, PendingIsEmergency8, PendingIsStudentRelated8, PendingIsGeneralInfo8, PendingTitle, PendingAddress, PendingCity, PendingState, PendingZip, PendingPhoneSetting1, PendingPhone1, PendingPhoneSetting2, PendingPhone2, PendingPhoneSetting3, PendingPhone3, PendingPhoneSetting4, PendingPhone4, PendingPhoneSetting5, PendingPhone5, PendingPhoneSetting6, PendingPhone6, PendingPhoneSetting7, PendingPhone7, PendingPhoneSetting8, PendingPhone8, PendingEmail1, PendingEmail2, PendingEmail3, PendingEmail4, PendingEmail5, PendingEmail6, PendingEmail7, PendingEmail8, PendingPhoneNumberType1, PendingPhoneNumberType2, PendingPhoneNumberType3, PendingPhoneNumberType4, PendingPhoneNumberType5, PendingPhoneNumberType6, PendingPhoneNumberType7, PendingPhoneNumberType8, PendingAddress2, PendingPhoneNumberComments1, PendingPhoneNumberComments2, PendingPhoneNumberComments3, PendingPhoneNumberComments4, PendingPhoneNumberComments5, PendingPhoneNumberComments6, PendingPhoneNumberComments7, PendingPhoneNumberComments8 FROM ic.emergencycontactpendingupdates WHERE PendingUpdateID = '" + FamRefNumber + "_" + (lbox_emergency_contacts.SelectedIndex + 1) + "'";
            List<List<object>> resultsNew = Utilities.ExecuteQuery(fullQueryNew);


            #region Update Data

            lbl_title_merge.Text = "(none)";
            lbl_title_original.Text = "(none)";
            lbl_first_name_merge.Text = (string)resultsNew[0][0] + "";
            lbl_first_name_original.Text = (string)resultsExisting[0][0] + "";
            lbl_last_name_merge.Text = (string)resultsNew[0][1] + "";
            lbl_last_name_original.Text = (string)resultsExisting[0][1] + "";
            lbl_address_merge.Text = (string)resultsNew[0][35] + "";
            lbl_address_original.Text = (string)resultsExisting[0][35] + "";
            lbl_address2_merge.Text = (string)resultsNew[0][71] + "";
            lbl_address2_original.Text = (string)resultsExisting[0][71] + "";
            lbl_city_merge.Text = (string)resultsNew[0][36] + "";
            lbl_city_original.Text = (string)resultsExisting[0][36] + "";
            lbl_state_merge.Text = (string)resultsNew[0][37] + "";
            lbl_state_original.Text = (string)resultsExisting[0][37] + "";
            lbl_zip_merge.Text = (string)resultsNew[0][38] + "";
            lbl_zip_original.Text = (string)resultsExisting[0][38] + "";

            lbl_email_merge.Text = (string)resultsNew[0][55] + "";
            lbl_email_original.Text = (string)resultsExisting[0][55] + "";
            lbl_email2_merge.Text = (string)resultsNew[0][56] + "";
            lbl_email2_original.Text = (string)resultsExisting[0][56] + "";
            lbl_email3_merge.Text = (string)resultsNew[0][57] + "";
            lbl_email3_original.Text = (string)resultsExisting[0][57] + "";
            lbl_email4_merge.Text = (string)resultsNew[0][58] + "";
            lbl_email4_original.Text = (string)resultsExisting[0][58] + "";
            lbl_email5_merge.Text = (string)resultsNew[0][59] + "";
            lbl_email5_original.Text = (string)resultsExisting[0][59] + "";
            lbl_email6_merge.Text = (string)resultsNew[0][60] + "";
            lbl_email6_original.Text = (string)resultsExisting[0][60] + "";
            lbl_email7_merge.Text = (string)resultsNew[0][61] + "";
            lbl_email7_original.Text = (string)resultsExisting[0][61] + "";
            lbl_email8_merge.Text = (string)resultsNew[0][62] + "";
            lbl_email8_original.Text = (string)resultsExisting[0][62] + "";

            lbl_phone1_merge.Text = (string)resultsNew[0][40] + "";
            lbl_phone1_original.Text = (string)resultsExisting[0][40] + "";
            lbl_phone2_merge.Text = (string)resultsNew[0][42] + "";
            lbl_phone2_original.Text = (string)resultsExisting[0][42] + "";
            lbl_phone3_merge.Text = (string)resultsNew[0][44] + "";
            lbl_phone3_original.Text = (string)resultsExisting[0][44] + "";
            lbl_phone4_merge.Text = (string)resultsNew[0][46] + "";
            lbl_phone4_original.Text = (string)resultsExisting[0][46] + "";
            lbl_phone5_merge.Text = (string)resultsNew[0][48] + "";
            lbl_phone5_original.Text = (string)resultsExisting[0][48] + "";
            lbl_phone6_merge.Text = (string)resultsNew[0][50] + "";
            lbl_phone6_original.Text = (string)resultsExisting[0][50] + "";
            lbl_phone7_merge.Text = (string)resultsNew[0][52] + "";
            lbl_phone7_original.Text = (string)resultsExisting[0][52] + "";
            lbl_phone8_merge.Text = (string)resultsNew[0][54] + "";
            lbl_phone8_original.Text = (string)resultsExisting[0][54] + "";

            lbl_phone_type1_merge.Text = (string)resultsNew[0][39] + "";
            lbl_phone_type1_original.Text = (string)resultsExisting[0][39] + "";
            lbl_phone_type2_merge.Text = (string)resultsNew[0][41] + "";
            lbl_phone_type2_original.Text = (string)resultsExisting[0][41] + "";
            lbl_phone_type3_merge.Text = (string)resultsNew[0][43] + "";
            lbl_phone_type3_original.Text = (string)resultsExisting[0][43] + "";
            lbl_phone_type4_merge.Text = (string)resultsNew[0][45] + "";
            lbl_phone_type4_original.Text = (string)resultsExisting[0][45] + "";
            lbl_phone_type5_merge.Text = (string)resultsNew[0][47] + "";
            lbl_phone_type5_original.Text = (string)resultsExisting[0][47] + "";
            lbl_phone_type6_merge.Text = (string)resultsNew[0][49] + "";
            lbl_phone_type6_original.Text = (string)resultsExisting[0][49] + "";
            lbl_phone_type7_merge.Text = (string)resultsNew[0][51] + "";
            lbl_phone_type7_original.Text = (string)resultsExisting[0][51] + "";
            lbl_phone_type8_merge.Text = (string)resultsNew[0][53] + "";
            lbl_phone_type8_original.Text = (string)resultsExisting[0][53] + "";

            lbl_phone_type_desc1_merge.Text = (string)resultsNew[0][63] + "";
            lbl_phone_type_desc1_original.Text = (string)resultsExisting[0][63] + "";
            lbl_phone_type_desc2_merge.Text = (string)resultsNew[0][64] + "";
            lbl_phone_type_desc2_original.Text = (string)resultsExisting[0][64] + "";
            lbl_phone_type_desc3_merge.Text = (string)resultsNew[0][65] + "";
            lbl_phone_type_desc3_original.Text = (string)resultsExisting[0][65] + "";
            lbl_phone_type_desc4_merge.Text = (string)resultsNew[0][66] + "";
            lbl_phone_type_desc4_original.Text = (string)resultsExisting[0][66] + "";
            lbl_phone_type_desc5_merge.Text = (string)resultsNew[0][67] + "";
            lbl_phone_type_desc5_original.Text = (string)resultsExisting[0][67] + "";
            lbl_phone_type_desc6_merge.Text = (string)resultsNew[0][68] + "";
            lbl_phone_type_desc6_original.Text = (string)resultsExisting[0][68] + "";
            lbl_phone_type_desc7_merge.Text = (string)resultsNew[0][69] + "";
            lbl_phone_type_desc7_original.Text = (string)resultsExisting[0][69] + "";
            lbl_phone_type_desc8_merge.Text = (string)resultsNew[0][70] + "";
            lbl_phone_type_desc8_original.Text = (string)resultsExisting[0][70] + "";

            lbl_phone_description1_merge.Text = (string)resultsNew[0][72] + "";
            lbl_phone_description1_original.Text = (string)resultsExisting[0][72] + "";
            lbl_phone_description2_merge.Text = (string)resultsNew[0][73] + "";
            lbl_phone_description2_original.Text = (string)resultsExisting[0][73] + "";
            lbl_phone_description3_merge.Text = (string)resultsNew[0][74] + "";
            lbl_phone_description3_original.Text = (string)resultsExisting[0][74] + "";
            lbl_phone_description4_merge.Text = (string)resultsNew[0][75] + "";
            lbl_phone_description4_original.Text = (string)resultsExisting[0][75] + "";
            lbl_phone_description5_merge.Text = (string)resultsNew[0][76] + "";
            lbl_phone_description5_original.Text = (string)resultsExisting[0][76] + "";
            lbl_phone_description6_merge.Text = (string)resultsNew[0][77] + "";
            lbl_phone_description6_original.Text = (string)resultsExisting[0][77] + "";
            lbl_phone_description7_merge.Text = (string)resultsNew[0][78] + "";
            lbl_phone_description7_original.Text = (string)resultsExisting[0][78] + "";
            lbl_phone_description8_merge.Text = (string)resultsNew[0][79] + "";
            lbl_phone_description8_original.Text = (string)resultsExisting[0][79] + "";

            lbl_IsSMS1_merge.Text = (string)resultsNew[0][2] + "";
            lbl_IsSMS1_original.Text = (string)resultsExisting[0][2] + "";
            lbl_IsSMS2_merge.Text = (string)resultsNew[0][6] + "";
            lbl_IsSMS2_original.Text = (string)resultsExisting[0][6] + "";
            lbl_IsSMS3_merge.Text = (string)resultsNew[0][10] + "";
            lbl_IsSMS3_original.Text = (string)resultsExisting[0][10] + "";
            lbl_IsSMS4_merge.Text = (string)resultsNew[0][14] + "";
            lbl_IsSMS4_original.Text = (string)resultsExisting[0][14] + "";
            lbl_IsSMS5_merge.Text = (string)resultsNew[0][18] + "";
            lbl_IsSMS5_original.Text = (string)resultsExisting[0][18] + "";
            lbl_IsSMS6_merge.Text = (string)resultsNew[0][22] + "";
            lbl_IsSMS6_original.Text = (string)resultsExisting[0][22] + "";
            lbl_IsSMS7_merge.Text = (string)resultsNew[0][26] + "";
            lbl_IsSMS7_original.Text = (string)resultsExisting[0][26] + "";
            lbl_IsSMS8_merge.Text = (string)resultsNew[0][30] + "";
            lbl_IsSMS8_original.Text = (string)resultsExisting[0][30] + "";

            lbl_IsEmergency1_merge.Text = (string)resultsNew[0][3] + "";
            lbl_IsEmergency1_original.Text = (string)resultsExisting[0][3] + "";
            lbl_IsEmergency2_merge.Text = (string)resultsNew[0][7] + "";
            lbl_IsEmergency2_original.Text = (string)resultsExisting[0][7] + "";
            lbl_IsEmergency3_merge.Text = (string)resultsNew[0][11] + "";
            lbl_IsEmergency3_original.Text = (string)resultsExisting[0][11] + "";
            lbl_IsEmergency4_merge.Text = (string)resultsNew[0][15] + "";
            lbl_IsEmergency4_original.Text = (string)resultsExisting[0][15] + "";
            lbl_IsEmergency5_merge.Text = (string)resultsNew[0][19] + "";
            lbl_IsEmergency5_original.Text = (string)resultsExisting[0][19] + "";
            lbl_IsEmergency6_merge.Text = (string)resultsNew[0][23] + "";
            lbl_IsEmergency6_original.Text = (string)resultsExisting[0][23] + "";
            lbl_IsEmergency7_merge.Text = (string)resultsNew[0][27] + "";
            lbl_IsEmergency7_original.Text = (string)resultsExisting[0][27] + "";
            lbl_IsEmergency8_merge.Text = (string)resultsNew[0][31] + "";
            lbl_IsEmergency8_original.Text = (string)resultsExisting[0][31] + "";

            lbl_IsStudentRelated1_merge.Text = (string)resultsNew[0][4] + "";
            lbl_Student_Related1_original.Text = (string)resultsExisting[0][4] + "";
            lbl_IsStudentRelated2_merge.Text = (string)resultsNew[0][8] + "";
            lbl_Student_Related2_original.Text = (string)resultsExisting[0][8] + "";
            lbl_IsStudentRelated3_merge.Text = (string)resultsNew[0][12] + "";
            lbl_Student_Related3_original.Text = (string)resultsExisting[0][12] + "";
            lbl_IsStudentRelated4_merge.Text = (string)resultsNew[0][16] + "";
            lbl_Student_Related4_original.Text = (string)resultsExisting[0][16] + "";
            lbl_IsStudentRelated5_merge.Text = (string)resultsNew[0][20] + "";
            lbl_Student_Related5_original.Text = (string)resultsExisting[0][20] + "";
            lbl_IsStudentRelated6_merge.Text = (string)resultsNew[0][24] + "";
            lbl_Student_Related6_original.Text = (string)resultsExisting[0][24] + "";
            lbl_IsStudentRelated7_merge.Text = (string)resultsNew[0][28] + "";
            lbl_Student_Related7_original.Text = (string)resultsExisting[0][28] + "";
            lbl_IsStudentRelated8_merge.Text = (string)resultsNew[0][32] + "";
            lbl_Student_Related8_original.Text = (string)resultsExisting[0][32] + "";

            lbl_IsGeneralInfo1_merge.Text = (string)resultsNew[0][5] + "";
            lbl_IsGeneralInfo1_original.Text = (string)resultsExisting[0][5] + "";
            lbl_IsGeneralInfo2_merge.Text = (string)resultsNew[0][9] + "";
            lbl_IsGeneralInfo2_original.Text = (string)resultsExisting[0][9] + "";
            lbl_IsGeneralInfo3_merge.Text = (string)resultsNew[0][13] + "";
            lbl_IsGeneralInfo3_original.Text = (string)resultsExisting[0][13] + "";
            lbl_IsGeneralInfo4_merge.Text = (string)resultsNew[0][17] + "";
            lbl_IsGeneralInfo4_original.Text = (string)resultsExisting[0][17] + "";
            lbl_IsGeneralInfo5_merge.Text = (string)resultsNew[0][21] + "";
            lbl_IsGeneralInfo5_original.Text = (string)resultsExisting[0][21] + "";
            lbl_IsGeneralInfo6_merge.Text = (string)resultsNew[0][25] + "";
            lbl_IsGeneralInfo6_original.Text = (string)resultsExisting[0][25] + "";
            lbl_IsGeneralInfo7_merge.Text = (string)resultsNew[0][29] + "";
            lbl_IsGeneralInfo7_original.Text = (string)resultsExisting[0][29] + "";
            lbl_IsGeneralInfo8_merge.Text = (string)resultsNew[0][33] + "";
            lbl_IsGeneralInfo8_original.Text = (string)resultsExisting[0][33] + "";

            #endregion

            bool anyChanges = lbl_title_original.Text != lbl_title_merge.Text || lbl_first_name_original.Text != lbl_first_name_merge.Text || lbl_last_name_original.Text != lbl_last_name_merge.Text || lbl_address_original.Text != lbl_address_merge.Text || lbl_address2_original.Text != lbl_address2_merge.Text || lbl_city_original.Text != lbl_city_merge.Text || lbl_state_original.Text != lbl_state_merge.Text || lbl_zip_original.Text != lbl_zip_merge.Text || lbl_email_original.Text != lbl_email_merge.Text || lbl_email2_original.Text != lbl_email2_merge.Text || lbl_email3_original.Text != lbl_email3_merge.Text || lbl_email4_original.Text != lbl_email4_merge.Text || lbl_email5_original.Text != lbl_email5_merge.Text || lbl_email6_original.Text != lbl_email6_merge.Text || lbl_email7_original.Text != lbl_email7_merge.Text || lbl_email8_original.Text != lbl_email8_merge.Text || lbl_phone1_original.Text != lbl_phone1_merge.Text || lbl_phone_type1_original.Text != lbl_phone_type1_merge.Text || lbl_phone2_original.Text != lbl_phone2_merge.Text || lbl_phone_type2_original.Text != lbl_phone_type2_merge.Text || lbl_phone3_original.Text != lbl_phone3_merge.Text || lbl_phone_type3_original.Text != lbl_phone_type3_merge.Text || lbl_phone4_original.Text != lbl_phone4_merge.Text || lbl_phone_type4_original.Text != lbl_phone_type4_merge.Text || lbl_phone5_original.Text != lbl_phone5_merge.Text || lbl_phone_type5_original.Text != lbl_phone_type5_merge.Text || lbl_phone6_original.Text != lbl_phone6_merge.Text || lbl_phone_type6_original.Text != lbl_phone_type6_merge.Text || lbl_phone7_original.Text != lbl_phone7_merge.Text || lbl_phone_type7_original.Text != lbl_phone_type7_merge.Text || lbl_phone8_original.Text != lbl_phone8_merge.Text || lbl_phone_type8_original.Text != lbl_phone_type8_merge.Text || lbl_phone_type_desc1_original.Text != lbl_phone_type_desc1_merge.Text || lbl_phone_type_desc2_original.Text != lbl_phone_type_desc2_merge.Text || lbl_phone_type_desc3_original.Text != lbl_phone_type_desc3_merge.Text || lbl_phone_type_desc4_original.Text != lbl_phone_type_desc4_merge.Text || lbl_phone_type_desc5_original.Text != lbl_phone_type_desc5_merge.Text || lbl_phone_type_desc6_original.Text != lbl_phone_type_desc6_merge.Text || lbl_phone_type_desc7_original.Text != lbl_phone_type_desc7_merge.Text || lbl_phone_type_desc8_original.Text != lbl_phone_type_desc8_merge.Text || lbl_phone_description1_original.Text != lbl_phone_description1_merge.Text || lbl_phone_description2_original.Text != lbl_phone_description2_merge.Text || lbl_phone_description3_original.Text != lbl_phone_description3_merge.Text || lbl_phone_description4_original.Text != lbl_phone_description4_merge.Text || lbl_phone_description5_original.Text != lbl_phone_description5_merge.Text || lbl_phone_description6_original.Text != lbl_phone_description6_merge.Text || lbl_phone_description7_original.Text != lbl_phone_description7_merge.Text || lbl_phone_description8_original.Text != lbl_phone_description8_merge.Text || lbl_IsSMS1_original.Text != lbl_IsSMS1_merge.Text || lbl_IsSMS2_original.Text != lbl_IsSMS2_merge.Text || lbl_IsSMS3_original.Text != lbl_IsSMS3_merge.Text || lbl_IsSMS4_original.Text != lbl_IsSMS4_merge.Text || lbl_IsSMS5_original.Text != lbl_IsSMS5_merge.Text || lbl_IsSMS6_original.Text != lbl_IsSMS6_merge.Text || lbl_IsSMS7_original.Text != lbl_IsSMS7_merge.Text || lbl_IsSMS8_original.Text != lbl_IsSMS8_merge.Text || lbl_IsEmergency1_original.Text != lbl_IsEmergency1_merge.Text || lbl_IsEmergency2_original.Text != lbl_IsEmergency2_merge.Text || lbl_IsEmergency3_original.Text != lbl_IsEmergency3_merge.Text || lbl_IsEmergency4_original.Text != lbl_IsEmergency4_merge.Text || lbl_IsEmergency5_original.Text != lbl_IsEmergency5_merge.Text || lbl_IsEmergency6_original.Text != lbl_IsEmergency6_merge.Text || lbl_IsEmergency7_original.Text != lbl_IsEmergency7_merge.Text || lbl_IsEmergency8_original.Text != lbl_IsEmergency8_merge.Text || lbl_Student_Related1_original.Text != lbl_IsStudentRelated1_merge.Text || lbl_Student_Related2_original.Text != lbl_IsStudentRelated2_merge.Text || lbl_Student_Related3_original.Text != lbl_IsStudentRelated3_merge.Text || lbl_Student_Related4_original.Text != lbl_IsStudentRelated4_merge.Text || lbl_Student_Related5_original.Text != lbl_IsStudentRelated5_merge.Text || lbl_Student_Related6_original.Text != lbl_IsStudentRelated6_merge.Text || lbl_Student_Related7_original.Text != lbl_IsStudentRelated7_merge.Text || lbl_Student_Related8_original.Text != lbl_IsStudentRelated8_merge.Text || lbl_IsGeneralInfo1_original.Text != lbl_IsGeneralInfo1_merge.Text || lbl_IsGeneralInfo2_original.Text != lbl_IsGeneralInfo2_merge.Text || lbl_IsGeneralInfo3_original.Text != lbl_IsGeneralInfo3_merge.Text || lbl_IsGeneralInfo4_original.Text != lbl_IsGeneralInfo4_merge.Text || lbl_IsGeneralInfo5_original.Text != lbl_IsGeneralInfo5_merge.Text || lbl_IsGeneralInfo6_original.Text != lbl_IsGeneralInfo6_merge.Text || lbl_IsGeneralInfo7_original.Text != lbl_IsGeneralInfo7_merge.Text || lbl_IsGeneralInfo8_original.Text != lbl_IsGeneralInfo8_merge.Text;
            btn_reject.Visible = btn_accept.Visible = anyChanges;
            ph_nochange.Visible = !anyChanges;

            if (lbl_first_name_original.Text == lbl_first_name_merge.Text && lbl_last_name_original.Text == lbl_last_name_merge.Text && lbl_address_original.Text == lbl_address_merge.Text && lbl_address2_original.Text == lbl_address2_merge.Text && lbl_city_original.Text == lbl_city_merge.Text && lbl_state_original.Text == lbl_state_merge.Text && lbl_zip_original.Text == lbl_zip_merge.Text && lbl_email_original.Text == lbl_email_merge.Text && lbl_email2_original.Text == lbl_email2_merge.Text && lbl_email3_original.Text == lbl_email3_merge.Text && lbl_email4_original.Text == lbl_email4_merge.Text && lbl_email5_original.Text == lbl_email5_merge.Text && lbl_email6_original.Text == lbl_email6_merge.Text && lbl_email7_original.Text == lbl_email7_merge.Text && lbl_email8_original.Text == lbl_email8_merge.Text && lbl_phone1_original.Text == lbl_phone1_merge.Text && lbl_phone_type1_original.Text == lbl_phone_type1_merge.Text && lbl_phone2_original.Text == lbl_phone2_merge.Text && lbl_phone_type2_original.Text == lbl_phone_type2_merge.Text && lbl_phone3_original.Text == lbl_phone3_merge.Text && lbl_phone_type3_original.Text == lbl_phone_type3_merge.Text && lbl_phone4_original.Text == lbl_phone4_merge.Text && lbl_phone_type4_original.Text == lbl_phone_type4_merge.Text && lbl_phone5_original.Text == lbl_phone5_merge.Text && lbl_phone_type5_original.Text == lbl_phone_type5_merge.Text && lbl_phone6_original.Text == lbl_phone6_merge.Text && lbl_phone_type6_original.Text == lbl_phone_type6_merge.Text && lbl_phone7_original.Text == lbl_phone7_merge.Text && lbl_phone_type7_original.Text == lbl_phone_type7_merge.Text && lbl_phone8_original.Text == lbl_phone8_merge.Text && lbl_phone_type8_original.Text == lbl_phone_type8_merge.Text && lbl_phone_type_desc1_original.Text == lbl_phone_type_desc1_merge.Text && lbl_phone_type_desc2_original.Text == lbl_phone_type_desc2_merge.Text && lbl_phone_type_desc3_original.Text == lbl_phone_type_desc3_merge.Text && lbl_phone_type_desc4_original.Text == lbl_phone_type_desc4_merge.Text && lbl_phone_type_desc5_original.Text == lbl_phone_type_desc5_merge.Text && lbl_phone_type_desc6_original.Text == lbl_phone_type_desc6_merge.Text && lbl_phone_type_desc7_original.Text == lbl_phone_type_desc7_merge.Text && lbl_phone_type_desc8_original.Text == lbl_phone_type_desc8_merge.Text && lbl_phone_description1_original.Text == lbl_phone_description1_merge.Text && lbl_phone_description2_original.Text == lbl_phone_description2_merge.Text && lbl_phone_description3_original.Text == lbl_phone_description3_merge.Text && lbl_phone_description4_original.Text == lbl_phone_description4_merge.Text && lbl_phone_description5_original.Text == lbl_phone_description5_merge.Text && lbl_phone_description6_original.Text == lbl_phone_description6_merge.Text && lbl_phone_description7_original.Text == lbl_phone_description7_merge.Text && lbl_phone_description8_original.Text == lbl_phone_description8_merge.Text && lbl_IsSMS1_original.Text == lbl_IsSMS1_merge.Text && lbl_IsSMS2_original.Text == lbl_IsSMS2_merge.Text && lbl_IsSMS3_original.Text == lbl_IsSMS3_merge.Text && lbl_IsSMS4_original.Text == lbl_IsSMS4_merge.Text && lbl_IsSMS5_original.Text == lbl_IsSMS5_merge.Text && lbl_IsSMS6_original.Text == lbl_IsSMS6_merge.Text && lbl_IsSMS7_original.Text == lbl_IsSMS7_merge.Text && lbl_IsSMS8_original.Text == lbl_IsSMS8_merge.Text && lbl_IsEmergency1_original.Text == lbl_IsEmergency1_merge.Text && lbl_IsEmergency2_original.Text == lbl_IsEmergency2_merge.Text && lbl_IsEmergency3_original.Text == lbl_IsEmergency3_merge.Text && lbl_IsEmergency4_original.Text == lbl_IsEmergency4_merge.Text && lbl_IsEmergency5_original.Text == lbl_IsEmergency5_merge.Text && lbl_IsEmergency6_original.Text == lbl_IsEmergency6_merge.Text && lbl_IsEmergency7_original.Text == lbl_IsEmergency7_merge.Text && lbl_IsEmergency8_original.Text == lbl_IsEmergency8_merge.Text && lbl_Student_Related1_original.Text == lbl_IsStudentRelated1_merge.Text && lbl_Student_Related2_original.Text == lbl_IsStudentRelated2_merge.Text && lbl_Student_Related3_original.Text == lbl_IsStudentRelated3_merge.Text && lbl_Student_Related4_original.Text == lbl_IsStudentRelated4_merge.Text && lbl_Student_Related5_original.Text == lbl_IsStudentRelated5_merge.Text && lbl_Student_Related6_original.Text == lbl_IsStudentRelated6_merge.Text && lbl_Student_Related7_original.Text == lbl_IsStudentRelated7_merge.Text && lbl_Student_Related8_original.Text == lbl_IsStudentRelated8_merge.Text && lbl_IsGeneralInfo1_original.Text == lbl_IsGeneralInfo1_merge.Text && lbl_IsGeneralInfo2_original.Text == lbl_IsGeneralInfo2_merge.Text && lbl_IsGeneralInfo3_original.Text == lbl_IsGeneralInfo3_merge.Text && lbl_IsGeneralInfo4_original.Text == lbl_IsGeneralInfo4_merge.Text && lbl_IsGeneralInfo5_original.Text == lbl_IsGeneralInfo5_merge.Text && lbl_IsGeneralInfo6_original.Text == lbl_IsGeneralInfo6_merge.Text && lbl_IsGeneralInfo7_original.Text == lbl_IsGeneralInfo7_merge.Text && lbl_IsGeneralInfo8_original.Text == lbl_IsGeneralInfo8_merge.Text) return;

            #region Update Design

            if (lbl_title_original.Text != lbl_title_merge.Text)
            {
                cb_title.Checked = true;
                lbl_title.Visible = true;
                lbl_title_original.Visible = true;
                lbl_title_merge.Visible = true;
                ph_title.Visible = true;
            }

            if (lbl_first_name_original.Text != lbl_first_name_merge.Text)
            {
                cb_first_name.Checked = true;
                lbl_first_name.Visible = true;
                lbl_first_name_original.Visible = true;
                lbl_first_name_merge.Visible = true;
                ph_first_name.Visible = true;
            }

            if (lbl_last_name_original.Text != lbl_last_name_merge.Text)
            {
                cb_last_name.Checked = true;
                lbl_last_name.Visible = true;
                lbl_last_name_original.Visible = true;
                lbl_last_name_merge.Visible = true;
                ph_last_name.Visible = true;
            }

            if (lbl_address_original.Text != lbl_address_merge.Text)
            {
                cb_address.Checked = true;
                lbl_address.Visible = true;
                lbl_address_original.Visible = true;
                lbl_address_merge.Visible = true;
                ph_address.Visible = true;
            }

            if (lbl_address2_original.Text != lbl_address2_merge.Text)
            {
                cb_address2.Checked = true;
                lbl_address2.Visible = true;
                lbl_address2_original.Visible = true;
                lbl_address2_merge.Visible = true;
                ph_address2.Visible = true;
            }

            if (lbl_city_original.Text != lbl_city_merge.Text)
            {
                cb_city.Checked = true;
                lbl_city.Visible = true;
                lbl_city_original.Visible = true;
                lbl_city_merge.Visible = true;
                ph_city.Visible = true;
            }

            if (lbl_state_original.Text != lbl_state_merge.Text)
            {
                cb_state.Checked = true;
                lbl_state.Visible = true;
                lbl_state_original.Visible = true;
                lbl_state_merge.Visible = true;
                ph_state.Visible = true;
            }

            if (lbl_zip_original.Text != lbl_zip_merge.Text)
            {
                cb_zip.Checked = true;
                lbl_zip.Visible = true;
                lbl_zip_original.Visible = true;
                lbl_zip_merge.Visible = true;
                ph_zip.Visible = true;
            }

            if (lbl_email_original.Text != lbl_email_merge.Text)
            {
                cb_email.Checked = true;
                lbl_email.Visible = true;
                lbl_email_original.Visible = true;
                lbl_email_merge.Visible = true;
                ph_email.Visible = true;
            }

            if (lbl_email2_original.Text != lbl_email2_merge.Text)
            {
                cb_email2.Checked = true;
                lbl_email2.Visible = true;
                lbl_email2_original.Visible = true;
                lbl_email2_merge.Visible = true;
                ph_email2.Visible = true;
            }

            if (lbl_email3_original.Text != lbl_email3_merge.Text)
            {
                cb_email3.Checked = true;
                lbl_email3.Visible = true;
                lbl_email3_original.Visible = true;
                lbl_email3_merge.Visible = true;
                ph_email3.Visible = true;
            }

            if (lbl_email4_original.Text != lbl_email4_merge.Text)
            {
                cb_email4.Checked = true;
                lbl_email4.Visible = true;
                lbl_email4_original.Visible = true;
                lbl_email4_merge.Visible = true;
                ph_email4.Visible = true;
            }

            if (lbl_email5_original.Text != lbl_email5_merge.Text)
            {
                cb_email5.Checked = true;
                lbl_email5.Visible = true;
                lbl_email5_original.Visible = true;
                lbl_email5_merge.Visible = true;
                ph_email5.Visible = true;
            }

            if (lbl_email6_original.Text != lbl_email6_merge.Text)
            {
                cb_email6.Checked = true;
                lbl_email6.Visible = true;
                lbl_email6_original.Visible = true;
                lbl_email6_merge.Visible = true;
                ph_email6.Visible = true;
            }

            if (lbl_email7_original.Text != lbl_email7_merge.Text)
            {
                cb_email7.Checked = true;
                lbl_email7.Visible = true;
                lbl_email7_original.Visible = true;
                lbl_email7_merge.Visible = true;
                ph_email7.Visible = true;
            }

            if (lbl_email8_original.Text != lbl_email8_merge.Text)
            {
                cb_email8.Checked = true;
                lbl_email8.Visible = true;
                lbl_email8_original.Visible = true;
                lbl_email8_merge.Visible = true;
                ph_email8.Visible = true;
            }

            if (lbl_phone1_original.Text != lbl_phone1_merge.Text)
            {
                cb_phone1.Checked = true;
                lbl_phone1.Visible = true;
                lbl_phone1_original.Visible = true;
                lbl_phone1_merge.Visible = true;
                ph_phone1.Visible = true;
            }

            if (lbl_phone_type1_original.Text != lbl_phone_type1_merge.Text)
            {
                cb_phone_type1.Checked = true;
                lbl_phone_type1.Visible = true;
                lbl_phone_type_desc1_original.Visible = true;
                lbl_phone_type1_original.Visible = true;
                lbl_phone_type_desc1_merge.Visible = true;
                lbl_phone_type1_merge.Visible = true;
                ph_phone_type1.Visible = true;
            }

            if (lbl_phone_description1_original.Text != lbl_phone_description1_merge.Text)
            {
                cb_phone_description1.Checked = true;
                lbl_phone_description1.Visible = true;
                lbl_phone_description1_original.Visible = true;
                lbl_phone_description1_merge.Visible = true;
                ph_phone_description1.Visible = true;
            }

            if (lbl_IsSMS1_original.Text != lbl_IsSMS1_merge.Text)
            {
                cb_IsSMS1.Checked = true;
                lbl_IsSMS1.Visible = true;
                lbl_IsSMS1_original.Visible = true;
                lbl_IsSMS1_merge.Visible = true;
                ph_IsSMS1.Visible = true;
            }

            if (lbl_IsEmergency1_original.Text != lbl_IsEmergency1_merge.Text)
            {
                cb_IsEmergency1.Checked = true;
                lbl_IsEmergency1.Visible = true;
                lbl_IsEmergency1_original.Visible = true;
                lbl_IsEmergency1_merge.Visible = true;
                ph_IsEmergency1.Visible = true;
            }

            if (lbl_Student_Related1_original.Text != lbl_IsStudentRelated1_merge.Text)
            {
                cb_IsStudentRelated1.Checked = true;
                lbl_IsStudentRelated1.Visible = true;
                lbl_Student_Related1_original.Visible = true;
                lbl_Student_Related1_merge.Visible = true;
                ph_IsStudentRelated1.Visible = true;
            }

            if (lbl_IsGeneralInfo1_original.Text != lbl_IsGeneralInfo1_merge.Text)
            {
                cb_IsGeneralInfo1.Checked = true;
                lbl_IsGeneralInfo1.Visible = true;
                lbl_IsGeneralInfo1_original.Visible = true;
                lbl_IsGeneralInfo1_merge.Visible = true;
                ph_IsGeneralInfo1.Visible = true;
            }

            if (lbl_phone2_original.Text != lbl_phone2_merge.Text)
            {
                cb_phone2.Checked = true;
                lbl_phone2.Visible = true;
                lbl_phone2_original.Visible = true;
                lbl_phone2_merge.Visible = true;
                ph_phone2.Visible = true;
            }

            if (lbl_phone_type2_original.Text != lbl_phone_type2_merge.Text)
            {
                cb_phone_type2.Checked = true;
                lbl_phone_type2.Visible = true;
                lbl_phone_type_desc2_original.Visible = true;
                lbl_phone_type2_original.Visible = true;
                lbl_phone_type_desc2_merge.Visible = true;
                lbl_phone_type2_merge.Visible = true;
                ph_phone_type2.Visible = true;
            }

            if (lbl_phone_description2_original.Text != lbl_phone_description2_merge.Text)
            {
                cb_phone_description2.Checked = true;
                lbl_phone_description2.Visible = true;
                lbl_phone_description2_original.Visible = true;
                lbl_phone_description2_merge.Visible = true;
                ph_phone_description2.Visible = true;
            }

            if (lbl_IsSMS2_original.Text != lbl_IsSMS2_merge.Text)
            {
                cb_IsSMS2.Checked = true;
                lbl_IsSMS2.Visible = true;
                lbl_IsSMS2_original.Visible = true;
                lbl_IsSMS2_merge.Visible = true;
                ph_IsSMS2.Visible = true;
            }

            if (lbl_IsEmergency2_original.Text != lbl_IsEmergency2_merge.Text)
            {
                cb_IsEmergency2.Checked = true;
                lbl_IsEmergency2.Visible = true;
                lbl_IsEmergency2_original.Visible = true;
                lbl_IsEmergency2_merge.Visible = true;
                ph_IsEmergency2.Visible = true;
            }

            if (lbl_Student_Related2_original.Text != lbl_IsStudentRelated2_merge.Text)
            {
                cb_IsStudentRelated2.Checked = true;
                lbl_IsStudentRelated2.Visible = true;
                lbl_Student_Related2_original.Visible = true;
                lbl_Student_Related2_merge.Visible = true;
                ph_IsStudentRelated2.Visible = true;
            }

            if (lbl_IsGeneralInfo2_original.Text != lbl_IsGeneralInfo2_merge.Text)
            {
                cb_IsGeneralInfo2.Checked = true;
                lbl_IsGeneralInfo2.Visible = true;
                lbl_IsGeneralInfo2_original.Visible = true;
                lbl_IsGeneralInfo2_merge.Visible = true;
                ph_IsGeneralInfo2.Visible = true;
            }

            if (lbl_phone3_original.Text != lbl_phone3_merge.Text)
            {
                cb_phone3.Checked = true;
                lbl_phone3.Visible = true;
                lbl_phone3_original.Visible = true;
                lbl_phone3_merge.Visible = true;
                ph_phone3.Visible = true;
            }

            if (lbl_phone_type3_original.Text != lbl_phone_type3_merge.Text)
            {
                cb_phone_type3.Checked = true;
                lbl_phone_type3.Visible = true;
                lbl_phone_type_desc3_original.Visible = true;
                lbl_phone_type3_original.Visible = true;
                lbl_phone_type_desc3_merge.Visible = true;
                lbl_phone_type3_merge.Visible = true;
                ph_phone_type3.Visible = true;
            }

            if (lbl_phone_description3_original.Text != lbl_phone_description3_merge.Text)
            {
                cb_phone_description3.Checked = true;
                lbl_phone_description3.Visible = true;
                lbl_phone_description3_original.Visible = true;
                lbl_phone_description3_merge.Visible = true;
                ph_phone_description3.Visible = true;
            }

            if (lbl_IsSMS3_original.Text != lbl_IsSMS3_merge.Text)
            {
                cb_IsSMS3.Checked = true;
                lbl_IsSMS3.Visible = true;
                lbl_IsSMS3_original.Visible = true;
                lbl_IsSMS3_merge.Visible = true;
                ph_IsSMS3.Visible = true;
            }

            if (lbl_IsEmergency3_original.Text != lbl_IsEmergency3_merge.Text)
            {
                cb_IsEmergency3.Checked = true;
                lbl_IsEmergency3.Visible = true;
                lbl_IsEmergency3_original.Visible = true;
                lbl_IsEmergency3_merge.Visible = true;
                ph_IsEmergency3.Visible = true;
            }

            if (lbl_Student_Related3_original.Text != lbl_IsStudentRelated3_merge.Text)
            {
                cb_IsStudentRelated3.Checked = true;
                lbl_IsStudentRelated3.Visible = true;
                lbl_Student_Related3_original.Visible = true;
                lbl_Student_Related3_merge.Visible = true;
                ph_IsStudentRelated3.Visible = true;
            }

            if (lbl_IsGeneralInfo3_original.Text != lbl_IsGeneralInfo3_merge.Text)
            {
                cb_IsGeneralInfo3.Checked = true;
                lbl_IsGeneralInfo3.Visible = true;
                lbl_IsGeneralInfo3_original.Visible = true;
                lbl_IsGeneralInfo3_merge.Visible = true;
                ph_IsGeneralInfo3.Visible = true;
            }

            if (lbl_phone4_original.Text != lbl_phone4_merge.Text)
            {
                cb_phone4.Checked = true;
                lbl_phone4.Visible = true;
                lbl_phone4_original.Visible = true;
                lbl_phone4_merge.Visible = true;
                ph_phone4.Visible = true;
            }

            if (lbl_phone_type4_original.Text != lbl_phone_type4_merge.Text)
            {
                cb_phone_type4.Checked = true;
                lbl_phone_type4.Visible = true;
                lbl_phone_type_desc4_original.Visible = true;
                lbl_phone_type4_original.Visible = true;
                lbl_phone_type_desc4_merge.Visible = true;
                lbl_phone_type4_merge.Visible = true;
                ph_phone_type4.Visible = true;
            }

            if (lbl_phone_description4_original.Text != lbl_phone_description4_merge.Text)
            {
                cb_phone_description4.Checked = true;
                lbl_phone_description4.Visible = true;
                lbl_phone_description4_original.Visible = true;
                lbl_phone_description4_merge.Visible = true;
                ph_phone_description4.Visible = true;
            }

            if (lbl_IsSMS4_original.Text != lbl_IsSMS4_merge.Text)
            {
                cb_IsSMS4.Checked = true;
                lbl_IsSMS4.Visible = true;
                lbl_IsSMS4_original.Visible = true;
                lbl_IsSMS4_merge.Visible = true;
                ph_IsSMS4.Visible = true;
            }

            if (lbl_IsEmergency4_original.Text != lbl_IsEmergency4_merge.Text)
            {
                cb_IsEmergency4.Checked = true;
                lbl_IsEmergency4.Visible = true;
                lbl_IsEmergency4_original.Visible = true;
                lbl_IsEmergency4_merge.Visible = true;
                ph_IsEmergency4.Visible = true;
            }

            if (lbl_Student_Related4_original.Text != lbl_IsStudentRelated4_merge.Text)
            {
                cb_IsStudentRelated4.Checked = true;
                lbl_IsStudentRelated4.Visible = true;
                lbl_Student_Related4_original.Visible = true;
                lbl_Student_Related4_merge.Visible = true;
                ph_IsStudentRelated4.Visible = true;
            }

            if (lbl_IsGeneralInfo4_original.Text != lbl_IsGeneralInfo4_merge.Text)
            {
                cb_IsGeneralInfo4.Checked = true;
                lbl_IsGeneralInfo4.Visible = true;
                lbl_IsGeneralInfo4_original.Visible = true;
                lbl_IsGeneralInfo4_merge.Visible = true;
                ph_IsGeneralInfo4.Visible = true;
            }

            if (lbl_phone5_original.Text != lbl_phone5_merge.Text)
            {
                cb_phone5.Checked = true;
                lbl_phone5.Visible = true;
                lbl_phone5_original.Visible = true;
                lbl_phone5_merge.Visible = true;
                ph_phone5.Visible = true;
            }

            if (lbl_phone_type5_original.Text != lbl_phone_type5_merge.Text)
            {
                cb_phone_type5.Checked = true;
                lbl_phone_type5.Visible = true;
                lbl_phone_type_desc5_original.Visible = true;
                lbl_phone_type5_original.Visible = true;
                lbl_phone_type_desc5_merge.Visible = true;
                lbl_phone_type5_merge.Visible = true;
                ph_phone_type5.Visible = true;
            }

            if (lbl_phone_description5_original.Text != lbl_phone_description5_merge.Text)
            {
                cb_phone_description5.Checked = true;
                lbl_phone_description5.Visible = true;
                lbl_phone_description5_original.Visible = true;
                lbl_phone_description5_merge.Visible = true;
                ph_phone_description5.Visible = true;
            }

            if (lbl_IsSMS5_original.Text != lbl_IsSMS5_merge.Text)
            {
                cb_IsSMS5.Checked = true;
                lbl_IsSMS5.Visible = true;
                lbl_IsSMS5_original.Visible = true;
                lbl_IsSMS5_merge.Visible = true;
                ph_IsSMS5.Visible = true;
            }

            if (lbl_IsEmergency5_original.Text != lbl_IsEmergency5_merge.Text)
            {
                cb_IsEmergency5.Checked = true;
                lbl_IsEmergency5.Visible = true;
                lbl_IsEmergency5_original.Visible = true;
                lbl_IsEmergency5_merge.Visible = true;
                ph_IsEmergency5.Visible = true;
            }

            if (lbl_Student_Related5_original.Text != lbl_IsStudentRelated5_merge.Text)
            {
                cb_IsStudentRelated5.Checked = true;
                lbl_IsStudentRelated5.Visible = true;
                lbl_Student_Related5_original.Visible = true;
                lbl_Student_Related5_merge.Visible = true;
                ph_IsStudentRelated5.Visible = true;
            }

            if (lbl_IsGeneralInfo5_original.Text != lbl_IsGeneralInfo5_merge.Text)
            {
                cb_IsGeneralInfo5.Checked = true;
                lbl_IsGeneralInfo5.Visible = true;
                lbl_IsGeneralInfo5_original.Visible = true;
                lbl_IsGeneralInfo5_merge.Visible = true;
                ph_IsGeneralInfo5.Visible = true;
            }

            if (lbl_phone6_original.Text != lbl_phone6_merge.Text)
            {
                cb_phone6.Checked = true;
                lbl_phone6.Visible = true;
                lbl_phone6_original.Visible = true;
                lbl_phone6_merge.Visible = true;
                ph_phone6.Visible = true;
            }

            if (lbl_phone_type6_original.Text != lbl_phone_type6_merge.Text)
            {
                cb_phone_type6.Checked = true;
                lbl_phone_type6.Visible = true;
                lbl_phone_type_desc6_original.Visible = true;
                lbl_phone_type6_original.Visible = true;
                lbl_phone_type_desc6_merge.Visible = true;
                lbl_phone_type6_merge.Visible = true;
                ph_phone_type6.Visible = true;
            }

            if (lbl_phone_description6_original.Text != lbl_phone_description6_merge.Text)
            {
                cb_phone_description6.Checked = true;
                lbl_phone_description6.Visible = true;
                lbl_phone_description6_original.Visible = true;
                lbl_phone_description6_merge.Visible = true;
                ph_phone_description6.Visible = true;
            }

            if (lbl_IsSMS6_original.Text != lbl_IsSMS6_merge.Text)
            {
                cb_IsSMS6.Checked = true;
                lbl_IsSMS6.Visible = true;
                lbl_IsSMS6_original.Visible = true;
                lbl_IsSMS6_merge.Visible = true;
                ph_IsSMS6.Visible = true;
            }

            if (lbl_IsEmergency6_original.Text != lbl_IsEmergency6_merge.Text)
            {
                cb_IsEmergency6.Checked = true;
                lbl_IsEmergency6.Visible = true;
                lbl_IsEmergency6_original.Visible = true;
                lbl_IsEmergency6_merge.Visible = true;
                ph_IsEmergency6.Visible = true;
            }

            if (lbl_Student_Related6_original.Text != lbl_IsStudentRelated6_merge.Text)
            {
                cb_IsStudentRelated6.Checked = true;
                lbl_IsStudentRelated6.Visible = true;
                lbl_Student_Related6_original.Visible = true;
                lbl_Student_Related6_merge.Visible = true;
                ph_IsStudentRelated6.Visible = true;
            }

            if (lbl_IsGeneralInfo6_original.Text != lbl_IsGeneralInfo6_merge.Text)
            {
                cb_IsGeneralInfo6.Checked = true;
                lbl_IsGeneralInfo6.Visible = true;
                lbl_IsGeneralInfo6_original.Visible = true;
                lbl_IsGeneralInfo6_merge.Visible = true;
                ph_IsGeneralInfo6.Visible = true;
            }

            if (lbl_phone7_original.Text != lbl_phone7_merge.Text)
            {
                cb_phone7.Checked = true;
                lbl_phone7.Visible = true;
                lbl_phone7_original.Visible = true;
                lbl_phone7_merge.Visible = true;
                ph_phone7.Visible = true;
            }

            if (lbl_phone_type7_original.Text != lbl_phone_type7_merge.Text)
            {
                cb_phone_type7.Checked = true;
                lbl_phone_type7.Visible = true;
                lbl_phone_type_desc7_original.Visible = true;
                lbl_phone_type7_original.Visible = true;
                lbl_phone_type_desc7_merge.Visible = true;
                lbl_phone_type7_merge.Visible = true;
                ph_phone_type7.Visible = true;
            }

            if (lbl_phone_description7_original.Text != lbl_phone_description7_merge.Text)
            {
                cb_phone_description7.Checked = true;
                lbl_phone_description7.Visible = true;
                lbl_phone_description7_original.Visible = true;
                lbl_phone_description7_merge.Visible = true;
                ph_phone_description7.Visible = true;
            }

            if (lbl_IsSMS7_original.Text != lbl_IsSMS7_merge.Text)
            {
                cb_IsSMS7.Checked = true;
                lbl_IsSMS7.Visible = true;
                lbl_IsSMS7_original.Visible = true;
                lbl_IsSMS7_merge.Visible = true;
                ph_IsSMS7.Visible = true;
            }

            if (lbl_IsEmergency7_original.Text != lbl_IsEmergency7_merge.Text)
            {
                cb_IsEmergency7.Checked = true;
                lbl_IsEmergency7.Visible = true;
                lbl_IsEmergency7_original.Visible = true;
                lbl_IsEmergency7_merge.Visible = true;
                ph_IsEmergency7.Visible = true;
            }

            if (lbl_Student_Related7_original.Text != lbl_IsStudentRelated7_merge.Text)
            {
                cb_IsStudentRelated7.Checked = true;
                lbl_IsStudentRelated7.Visible = true;
                lbl_Student_Related7_original.Visible = true;
                lbl_Student_Related7_merge.Visible = true;
                ph_IsStudentRelated7.Visible = true;
            }

            if (lbl_IsGeneralInfo7_original.Text != lbl_IsGeneralInfo7_merge.Text)
            {
                cb_IsGeneralInfo7.Checked = true;
                lbl_IsGeneralInfo7.Visible = true;
                lbl_IsGeneralInfo7_original.Visible = true;
                lbl_IsGeneralInfo7_merge.Visible = true;
                ph_IsGeneralInfo7.Visible = true;
            }

            if (lbl_phone8_original.Text != lbl_phone8_merge.Text)
            {
                cb_phone8.Checked = true;
                lbl_phone8.Visible = true;
                lbl_phone8_original.Visible = true;
                lbl_phone8_merge.Visible = true;
                ph_phone8.Visible = true;
            }

            if (lbl_phone_type8_original.Text != lbl_phone_type8_merge.Text)
            {
                cb_phone_type8.Checked = true;
                lbl_phone_type8.Visible = true;
                lbl_phone_type_desc8_original.Visible = true;
                lbl_phone_type8_original.Visible = true;
                lbl_phone_type_desc8_merge.Visible = true;
                lbl_phone_type8_merge.Visible = true;
                ph_phone_type8.Visible = true;
            }

            if (lbl_phone_description8_original.Text != lbl_phone_description8_merge.Text)
            {
                cb_phone_description8.Checked = true;
                lbl_phone_description8.Visible = true;
                lbl_phone_description8_original.Visible = true;
                lbl_phone_description8_merge.Visible = true;
                ph_phone_description8.Visible = true;
            }

            if (lbl_IsSMS8_original.Text != lbl_IsSMS8_merge.Text)
            {
                cb_IsSMS8.Checked = true;
                lbl_IsSMS8.Visible = true;
                lbl_IsSMS8_original.Visible = true;
                lbl_IsSMS8_merge.Visible = true;
                ph_IsSMS8.Visible = true;
            }

            if (lbl_IsEmergency8_original.Text != lbl_IsEmergency8_merge.Text)
            {
                cb_IsEmergency8.Checked = true;
                lbl_IsEmergency8.Visible = true;
                lbl_IsEmergency8_original.Visible = true;
                lbl_IsEmergency8_merge.Visible = true;
                ph_IsEmergency8.Visible = true;
            }

            if (lbl_Student_Related8_original.Text != lbl_IsStudentRelated8_merge.Text)
            {
                cb_IsStudentRelated8.Checked = true;
                lbl_IsStudentRelated8.Visible = true;
                lbl_Student_Related8_original.Visible = true;
                lbl_Student_Related8_merge.Visible = true;
                ph_IsStudentRelated8.Visible = true;
            }

            if (lbl_IsGeneralInfo8_original.Text != lbl_IsGeneralInfo8_merge.Text)
            {
                cb_IsGeneralInfo8.Checked = true;
                lbl_IsGeneralInfo8.Visible = true;
                lbl_IsGeneralInfo8_original.Visible = true;
                lbl_IsGeneralInfo8_merge.Visible = true;
                ph_IsGeneralInfo8.Visible = true;
            }

            #endregion
        }

        #endregion


    }
}
