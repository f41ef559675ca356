/*
 * Shows one pending emergency-contact submission on a page so it can be compared with existing
 * contacts. LoadNewEmergencyContactInfo reads the submission row chosen by its AutoSequenceID,
 * joined to the student it belongs to and to the phone-type lookup for each of its eight phone
 * slots. It copies every column into the "_new_data" labels, records the family and student
 * reference numbers in pFamRefNum and pStuRefNum, and then passes the submitted first and last
 * name to LoadPossibleExistingContacts. Whether or not a row is found, it ends by calling Update
 * on update_panel_main.
 */
using Ionic.Zip;
using TelmeLio;
using ZENRETIXSharedBackendLibrary;
using RestSharp;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Twilio;
using Telerik.Web.UI;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using HtmlAgilityPack;

public partial class merge_emergency_contact_submissions : System.Web.UI.Page
{
                /// <summary>
                /// Fills the "proposed new contact" side of the page from one
                /// IncomingEmergencyContactSubmissions row. auto_sequence_id is joined into the SQL
                /// text as its decimal digits, so 42 produces "WHERE i.AutoSequenceID = 42;". The
                /// query can return at most the rows that match that ID, and only Rows[0] is read.
                /// If nothing matches, no label is written and no lookup of existing contacts is
                /// made.
                /// </summary>
                protected void LoadNewEmergencyContactInfo(int auto_sequence_id)
            {
                // Both table names are literal strings spliced into the FROM and JOIN clauses.
                // Renaming either table means changing these strings, because the query text holds
                // no other reference to them.
                string current_table = "IncomingEmergencyContactSubmissions";
                string static_phonetypes = "static_phonetypes";
                // The students table name comes from SqlTableDefinitions rather than from a
                // literal. The join below therefore uses whatever table name that helper returns
                // at call time.
                string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

                // The join to the students table is an inner JOIN. A submission whose StuRefNum
                // has no matching student row returns zero rows and is treated like a missing
                // submission. The eight phone-type joins are LEFT JOINs, so an unknown or null
                // type code still keeps the row. Through IFNULL, such a slot reports PhoneType 0
                // and an empty description. CONCAT with IFNULL keeps StudentName from becoming
                // NULL: a student with no last name and first name Ann yields ", Ann". DATE_FORMAT
                // returns the submission time as text with month and day unpadded, a four-digit
                // year, a two-digit 12-hour hour, minutes and AM/PM.
                DataTable currentEmergencyContactSubmission = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT i.FamRefNum , " +
                    "i.StuRefNum , " +
                    "CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentName , " +
                    "i.Title , i.FirstName , i.LastName , i.Address , i.Address2 , i.City , i.State , i.Zip , i.Email , i.Email2 , i.Email3 , i.Email4 , i.Email5 , i.Email6 , i.Email7 , i.Email8 , " +
                    "DATE_FORMAT(i.DateTime, '%c/%e/%Y %h:%i %p') AS DateTime , " +
                    "IFNULL(i.PhoneType1, 0) AS PhoneType1 , IFNULL(z1.PhoneTypeDescription, '') AS PhoneTypeDesc1 , i.Phone1 AS PhoneNumber1 , i.Description1 AS PhoneDescription1 , " +
                    "IFNULL(i.PhoneType2, 0) AS PhoneType2 , IFNULL(z2.PhoneTypeDescription, '') AS PhoneTypeDesc2 , i.Phone2 AS PhoneNumber2 , i.Description2 AS PhoneDescription2 , " +
                    "IFNULL(i.PhoneType3, 0) AS PhoneType3 , IFNULL(z3.PhoneTypeDescription, '') AS PhoneTypeDesc3 , i.Phone3 AS PhoneNumber3 , i.Description3 AS PhoneDescription3 , " +
                    "IFNULL(i.PhoneType4, 0) AS PhoneType4 , IFNULL(z4.PhoneTypeDescription, '') AS PhoneTypeDesc4 , i.Phone4 AS PhoneNumber4 , i.Description4 AS PhoneDescription4 , " +
                    "IFNULL(i.PhoneType5, 0) AS PhoneType5 , IFNULL(z5.PhoneTypeDescription, '') AS PhoneTypeDesc5 , i.Phone5 AS PhoneNumber5 , i.Description5 AS PhoneDescription5 , " +
                    "IFNULL(i.PhoneType6, 0) AS PhoneType6 , IFNULL(z6.PhoneTypeDescription, '') AS PhoneTypeDesc6 , i.Phone6 AS PhoneNumber6 , i.Description6 AS PhoneDescription6 , " +
                    "IFNULL(i.PhoneType7, 0) AS PhoneType7 , IFNULL(z7.PhoneTypeDescription, '') AS PhoneTypeDesc7 , i.Phone7 AS PhoneNumber7 , i.Description7 AS PhoneDescription7 , " +
                    "IFNULL(i.PhoneType8, 0) AS PhoneType8 , IFNULL(z8.PhoneTypeDescription, '') AS PhoneTypeDesc8 , i.Phone8 AS PhoneNumber8 , i.Description8 AS PhoneDescription8 , " +
                    "i.IsSMS1 , i.IsSMS2 , i.IsSMS3 , i.IsSMS4 , i.IsSMS5 , i.IsSMS6 , i.IsSMS7 , i.IsSMS8 , " +
                    "i.IsEmergency1 , i.IsEmergency2 , i.IsEmergency3 , i.IsEmergency4 , i.IsEmergency5 , i.IsEmergency6 , i.IsEmergency7 , i.IsEmergency8 , " +
                    "i.IsStudentRelated1 , i.IsStudentRelated2 , i.IsStudentRelated3 , i.IsStudentRelated4 , i.IsStudentRelated5 , i.IsStudentRelated6 , i.IsStudentRelated7 , i.IsStudentRelated8 , " +
                    "i.IsGeneralInfo1 , i.IsGeneralInfo2 , i.IsGeneralInfo3 , i.IsGeneralInfo4 , i.IsGeneralInfo5 , i.IsGeneralInfo6 , i.IsGeneralInfo7 , i.IsGeneralInfo8 " +
                    "FROM " + current_table + " i " +
                    "JOIN " + studentTable + " s ON i.StuRefNum = s.StuRefNum " +
                    "LEFT JOIN " + static_phonetypes + " z1 ON i.PhoneType1 = z1.PhoneType " +
                    "LEFT JOIN " + static_phonetypes + " z2 ON i.PhoneType2 = z2.PhoneType " +
                    "LEFT JOIN " + static_phonetypes + " z3 ON i.PhoneType3 = z3.PhoneType " +
                    "LEFT JOIN " + static_phonetypes + " z4 ON i.PhoneType4 = z4.PhoneType " +
                    "LEFT JOIN " + static_phonetypes + " z5 ON i.PhoneType5 = z5.PhoneType " +
                    "LEFT JOIN " + static_phonetypes + " z6 ON i.PhoneType6 = z6.PhoneType " +
                    "LEFT JOIN " + static_phonetypes + " z7 ON i.PhoneType7 = z7.PhoneType " +
                    "LEFT JOIN " + static_phonetypes + " z8 ON i.PhoneType8 = z8.PhoneType " +
                    "WHERE i.AutoSequenceID = " + auto_sequence_id + ";");

                // Without a row, the labels keep whatever values they already held, and pFamRefNum
                // and pStuRefNum are not reassigned.
                if (currentEmergencyContactSubmission.Rows.Count > 0)
                {
                    // The names are read once into locals because three places use them: the
                    // heading label, the detail labels and the search for existing contacts at the
                    // end. A NULL column becomes an empty string here, because DBNull.ToString
                    // returns String.Empty.
                    string first_name = currentEmergencyContactSubmission.Rows[0]["FirstName"].ToString();
                    string last_name = currentEmergencyContactSubmission.Rows[0]["LastName"].ToString();

                    // Shown as "Last, First". With both names empty, the label reads ", ".
                    lbl_contact_name.Text = last_name + ", " + first_name;
                    // The summary block uses only Address. Address2 appears solely in the detail
                    // labels further down.
                    lbl_contact_address.Text = currentEmergencyContactSubmission.Rows[0]["Address"].ToString();
                    // Builds the city line as "City, State  Zip", with a comma after the city and
                    // two spaces before the zip. A row with all three empty still shows ", " and
                    // the two spaces.
                    lbl_contact_address2.Text = currentEmergencyContactSubmission.Rows[0]["City"].ToString() + ", " + currentEmergencyContactSubmission.Rows[0]["State"].ToString() + "  " + currentEmergencyContactSubmission.Rows[0]["Zip"].ToString();
                    // This text is already formatted by DATE_FORMAT in the query, so no .NET date
                    // formatting is applied here.
                    lbl_contact_submission_datetime.Text = currentEmergencyContactSubmission.Rows[0]["DateTime"].ToString();
                        lbl_student_name_new.Text = "Proposed New Emergency Contact for Student:  " + currentEmergencyContactSubmission.Rows[0]["StudentName"].ToString();
                        // The reference numbers are stored as strings taken from the submission,
                        // not from the joined student row. They change only on this path, when a
                        // row was found.
                        pFamRefNum = currentEmergencyContactSubmission.Rows[0]["FamRefNum"].ToString();
                        pStuRefNum = currentEmergencyContactSubmission.Rows[0]["StuRefNum"].ToString();
                        // From here down, each submitted column is copied to its own detail label.
                        // A NULL text column displays as an empty label.
                        lbl_title_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Title"].ToString();
                        lbl_first_name_new_data.Text = first_name;
                        lbl_last_name_new_data.Text = last_name;
                        lbl_address_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Address"].ToString();
                        lbl_address2_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Address2"].ToString();
                        lbl_city_new_data.Text = currentEmergencyContactSubmission.Rows[0]["City"].ToString();
                        lbl_state_new_data.Text = currentEmergencyContactSubmission.Rows[0]["State"].ToString();
                        lbl_zip_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Zip"].ToString();
                        lbl_email1_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Email"].ToString();
                        lbl_email2_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Email2"].ToString();
                        lbl_email3_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Email3"].ToString();
                        lbl_email4_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Email4"].ToString();
                        lbl_email5_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Email5"].ToString();
                        lbl_email6_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Email6"].ToString();
                        lbl_email7_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Email7"].ToString();
                        lbl_email8_new_data.Text = currentEmergencyContactSubmission.Rows[0]["Email8"].ToString();
                        // Phone slot 1 shows four values: the number, the looked-up type
                        // description, the raw type code and the free-text description. The raw
                        // code reads "0" when the submission had no type. The description is empty
                        // when the code has no static_phonetypes match.
                        lbl_phone1_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneNumber1"].ToString();
                        lbl_phone_type1_description_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneTypeDesc1"].ToString();
                        lbl_phone_type1_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneType1"].ToString();
                        lbl_phone_description1_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneDescription1"].ToString();
                        // The four flag columns are not wrapped in IFNULL. Convert.ToBoolean
                        // therefore receives DBNull for a NULL flag and throws
                        // InvalidCastException, so each flag must hold a value. A nonzero number
                        // becomes true, and the label shows "True" or "False".
                        lbl_IsSMS1_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsSMS1"]).ToString();
                        lbl_IsEmergency1_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsEmergency1"]).ToString();
                        lbl_IsStudentRelated1_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsStudentRelated1"]).ToString();
                        lbl_IsGeneralInfo1_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsGeneralInfo1"]).ToString();

                        // Slots 2 to 8 repeat the slot 1 pattern with the matching numbered
                        // aliases from the query. Adding or removing a slot means editing the
                        // SELECT list, the LEFT JOINs and this block together.
                        lbl_phone2_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneNumber2"].ToString();
                        lbl_phone_type2_description_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneTypeDesc2"].ToString();
                        lbl_phone_type2_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneType2"].ToString();
                        lbl_phone_description2_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneDescription2"].ToString();
                        lbl_IsSMS2_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsSMS2"]).ToString();
                        lbl_IsEmergency2_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsEmergency2"]).ToString();
                        lbl_IsStudentRelated2_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsStudentRelated2"]).ToString();
                        lbl_IsGeneralInfo2_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsGeneralInfo2"]).ToString();

                        // Slot 3 reads the z3 join's description. A label that reads a mismatched
                        // alias would show another slot's type without any error.
                        lbl_phone3_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneNumber3"].ToString();
                        lbl_phone_type3_description_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneTypeDesc3"].ToString();
                        lbl_phone_type3_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneType3"].ToString();
                        lbl_phone_description3_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneDescription3"].ToString();
                        lbl_IsSMS3_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsSMS3"]).ToString();
                        lbl_IsEmergency3_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsEmergency3"]).ToString();
                        lbl_IsStudentRelated3_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsStudentRelated3"]).ToString();
                        lbl_IsGeneralInfo3_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsGeneralInfo3"]).ToString();

                        // Slot 4 copies the same eight values. Its flags carry the same non-null
                        // expectation described for slot 1.
                        lbl_phone4_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneNumber4"].ToString();
                        lbl_phone_type4_description_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneTypeDesc4"].ToString();
                        lbl_phone_type4_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneType4"].ToString();
                        lbl_phone_description4_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneDescription4"].ToString();
                        lbl_IsSMS4_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsSMS4"]).ToString();
                        lbl_IsEmergency4_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsEmergency4"]).ToString();
                        lbl_IsStudentRelated4_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsStudentRelated4"]).ToString();
                        lbl_IsGeneralInfo4_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsGeneralInfo4"]).ToString();

                        // Slot 5 follows the same pattern. PhoneType5 reads "0" here whenever the
                        // submitted type was NULL.
                        lbl_phone5_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneNumber5"].ToString();
                        lbl_phone_type5_description_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneTypeDesc5"].ToString();
                        lbl_phone_type5_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneType5"].ToString();
                        lbl_phone_description5_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneDescription5"].ToString();
                        lbl_IsSMS5_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsSMS5"]).ToString();
                        lbl_IsEmergency5_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsEmergency5"]).ToString();
                        lbl_IsStudentRelated5_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsStudentRelated5"]).ToString();
                        lbl_IsGeneralInfo5_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsGeneralInfo5"]).ToString();

                        // Slot 6 follows the same pattern, reading its description from the z6
                        // join.
                        lbl_phone6_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneNumber6"].ToString();
                        lbl_phone_type6_description_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneTypeDesc6"].ToString();
                        lbl_phone_type6_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneType6"].ToString();
                        lbl_phone_description6_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneDescription6"].ToString();
                        lbl_IsSMS6_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsSMS6"]).ToString();
                        lbl_IsEmergency6_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsEmergency6"]).ToString();
                        lbl_IsStudentRelated6_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsStudentRelated6"]).ToString();
                        lbl_IsGeneralInfo6_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsGeneralInfo6"]).ToString();

                        // Slot 7 follows the same pattern, reading its description from the z7
                        // join.
                        lbl_phone7_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneNumber7"].ToString();
                        lbl_phone_type7_description_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneTypeDesc7"].ToString();
                        lbl_phone_type7_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneType7"].ToString();
                        lbl_phone_description7_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneDescription7"].ToString();
                        lbl_IsSMS7_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsSMS7"]).ToString();
                        lbl_IsEmergency7_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsEmergency7"]).ToString();
                        lbl_IsStudentRelated7_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsStudentRelated7"]).ToString();
                        lbl_IsGeneralInfo7_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsGeneralInfo7"]).ToString();

                        // Slot 8 is the last phone slot the query selects. No loop covers the
                        // slots, so the count of eight is fixed in both the SQL and these
                        // assignments.
                        lbl_phone8_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneNumber8"].ToString();
                        lbl_phone_type8_description_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneTypeDesc8"].ToString();
                        lbl_phone_type8_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneType8"].ToString();
                        lbl_phone_description8_new_data.Text = currentEmergencyContactSubmission.Rows[0]["PhoneDescription8"].ToString();
                        lbl_IsSMS8_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsSMS8"]).ToString();
                        lbl_IsEmergency8_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsEmergency8"]).ToString();
                        lbl_IsStudentRelated8_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsStudentRelated8"]).ToString();
                        lbl_IsGeneralInfo8_new_data.Text = Convert.ToBoolean(currentEmergencyContactSubmission.Rows[0]["IsGeneralInfo8"]).ToString();

                        // Runs only after every new-data label and both reference numbers are set,
                        // so anything it reads from them sees this submission. It gets the raw
                        // submitted names, which may be empty strings if those columns were NULL.
                        LoadPossibleExistingContacts(first_name, last_name);

                }
                // Called on both paths, so the panel is asked to refresh even when no submission
                // row was found and nothing was changed.
                update_panel_main.Update();

            }
        

}
