/*
 * Builds, but does not run, the MySQL INSERT commands for one family enrollment submission: one
 * IncomingNewStudents row per row of dt_NewChildren and one IncomingNewContacts row per row of
 * dt_AdditionalContacts, all tied to the EnrollmentAutoSequenceID the caller passes in. The caller
 * must fill both tables and the comment text box, and set Session["DefaultLanguage"], before
 * calling a builder. Gender and birth-sex text is mapped to stored codes through a reference table
 * that getGenderRefTable loads once per student build. Both builders write back into the shared
 * DataTables, replacing "||" cells with empty strings, so later readers of those rows see the
 * cleaned values.
 */
using ZENRETIX.Material_UI_Controls;
using GalmeNia;
using TelmeLio;
using ZENRETIXUtilities;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using Telerik.Web.UI;

namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : System.Web.UI.Page
    {
        /// <summary>
        /// Its trimmed text is read once per contact row, so every contact inserted in one build
        /// carries the same Comment value.
        /// </summary>
        protected Material_TextBox txt_comment;
        public string lic_State { get; set; }
        /// <summary>
        /// Each row becomes one IncomingNewStudents insert; the Is504, IsIEP, IsGifted,
        /// NeedsBussing and PreviouslyAttendedDistrict cells must hold text Convert.ToBoolean
        /// accepts ("True"/"False" in any case), because an empty cell throws FormatException and
        /// aborts the whole build.
        /// </summary>
        public DataTable dt_NewChildren { get; set; }
        /// <summary>
        /// Each row becomes one IncomingNewContacts insert, read by column name (Relationship,
        /// ContactFirstName, ContactLastname, Address, Phone1, Description1 and so on), so renaming
        /// a column breaks the builder at run time.
        /// </summary>
        public DataTable dt_AdditionalContacts { get; set; }
        public string comment { get; set; }

        /// <summary>
        /// Returns one command per contact row in table order, with user text bound as parameters
        /// and numeric values written straight into the SQL text; an empty table gives an empty
        /// list.
        /// </summary>
        protected List<MySqlCommand> BuildSubmitAditionalContactsCommands(int EnrollmentAutoSequenceID)
        {
            List<MySqlCommand> new_commands = new List<MySqlCommand>();
            // The counter is incremented before use, so the first contact gets ContactID 2, the
            // second 3, and so on; changing the start value or moving the increment shifts every
            // ContactID.
            int i = 1;
            string tableSpec = "IncomingNewContacts";

            foreach (DataRow dr in dt_AdditionalContacts.Rows)
            {

                i++;

                // The cell is cleared in the DataTable itself, not just in a local copy, so the
                // row stays changed after this method returns.
                if (dr["State"].ToString().Trim() == "||")
                { dr["State"] = ""; }

                // Unlike the other fields, Relationship is not converted, so an empty relationship
                // is stored as an empty string rather than NULL.
                string Relationship = dr["Relationship"].ToString().Trim();
                // The comparisons below treat the string "NULL" returned by ChangeBlankToNULL as
                // the marker for a missing value; each such value is later bound as DBNull rather
                // than as text.
                string first_name = ChangeBlankToNULL(dr["ContactFirstName"].ToString().Trim());
                string last_name = ChangeBlankToNULL(dr["ContactLastname"].ToString().Trim());
                string address = ChangeBlankToNULL(dr["Address"].ToString().Trim());
                string address2 = ChangeBlankToNULL(dr["Address2"].ToString().Trim());
                string city = ChangeBlankToNULL(dr["City"].ToString().Trim());
                string state_code = ChangeBlankToNULL(dr["State"].ToString().Trim());
                string zip = ChangeBlankToNULL(dr["Zip"].ToString().Trim());
                string email1 = ChangeBlankToNULL(dr["Email1"].ToString().Trim());
                string email2 = ChangeBlankToNULL(dr["Email2"].ToString().Trim());
                // Email slots 3 to 8 have no form source; they go through the same blank
                // conversion, so they take the same DBNull path as an empty form field.
                string email3 = ChangeBlankToNULL("");
                string email4 = ChangeBlankToNULL("");
                string email5 = ChangeBlankToNULL("");
                string email6 = ChangeBlankToNULL("");
                string email7 = ChangeBlankToNULL("");
                string email8 = ChangeBlankToNULL("");

                string phoneNum1 = ChangeBlankToNULL(dr["Phone1"].ToString().Trim());
                int isSMS1 = (phoneNum1 != "NULL") ? 0 : 0;
                int IsEmergency1 = (phoneNum1 != "NULL") ? 0 : 0;
                int IsStudentRelated1 = (phoneNum1 != "NULL") ? 0 : 0;
                int IsGeneralInfo1 = (phoneNum1 != "NULL") ? 0 : 0;
                // A description is kept only when its phone number is present; for example Phone1
                // empty and Description1 "Work" gives phoneDesc1 "NULL", so the description is
                // dropped.
                string phoneDesc1 = (phoneNum1 != "NULL") ? ChangeBlankToNULL(dr["Description1"].ToString().Trim()) : "NULL";

                string phoneNum2 = ChangeBlankToNULL(dr["Phone2"].ToString().Trim());
                int isSMS2 = (phoneNum2 != "NULL") ? 0 : 0;
                int IsEmergency2 = (phoneNum2 != "NULL") ? 0 : 0;
                int IsStudentRelated2 = (phoneNum2 != "NULL") ? 0 : 0;
                int IsGeneralInfo2 = (phoneNum2 != "NULL") ? 0 : 0;
                string phoneDesc2 = (phoneNum2 != "NULL") ? ChangeBlankToNULL(dr["Description2"].ToString().Trim()) : "NULL";

                // --------------------
                string phoneNum3 = ChangeBlankToNULL("");
                int isSMS3 = (phoneNum3 != "NULL") ? 0 : 0;
                int IsEmergency3 = (phoneNum3 != "NULL") ? 0 : 0;
                int IsStudentRelated3 = (phoneNum3 != "NULL") ? 0 : 0;
                int IsGeneralInfo3 = (phoneNum3 != "NULL") ? 0 : 0;
                string phoneDesc3 = (phoneNum3 != "NULL") ? ChangeBlankToNULL("") : "NULL";

                // --------------
                string phoneNum4 = ChangeBlankToNULL("");
                int isSMS4 = (phoneNum4 != "NULL") ? 0 : 0;
                int IsEmergency4 = (phoneNum4 != "NULL") ? 0 : 0;
                int IsStudentRelated4 = (phoneNum4 != "NULL") ? 0 : 0;
                int IsGeneralInfo4 = (phoneNum4 != "NULL") ? 0 : 0;
                string phoneDesc4 = (phoneNum4 != "NULL") ? ChangeBlankToNULL("") : "NULL";

                // --------
                string phoneNum5 = ChangeBlankToNULL("");
                int isSMS5 = (phoneNum5 != "NULL") ? 0 : 0;
                int IsEmergency5 = (phoneNum5 != "NULL") ? 0 : 0;
                int IsStudentRelated5 = (phoneNum5 != "NULL") ? 0 : 0;
                int IsGeneralInfo5 = (phoneNum5 != "NULL") ? 0 : 0;
                string phoneDesc5 = (phoneNum5 != "NULL") ? ChangeBlankToNULL("") : "NULL";

                // --------
                string phoneNum6 = ChangeBlankToNULL("");
                int isSMS6 = (phoneNum6 != "NULL") ? 0 : 0;
                int IsEmergency6 = (phoneNum6 != "NULL") ? 0 : 0;
                int IsStudentRelated6 = (phoneNum6 != "NULL") ? 0 : 0;
                int IsGeneralInfo6 = (phoneNum6 != "NULL") ? 0 : 0;
                string phoneDesc6 = (phoneNum6 != "NULL") ? ChangeBlankToNULL("") : "NULL";

                // --------
                string phoneNum7 = ChangeBlankToNULL("");
                int isSMS7 = (phoneNum7 != "NULL") ? 0 : 0;
                int IsEmergency7 = (phoneNum7 != "NULL") ? 0 : 0;
                int IsStudentRelated7 = (phoneNum7 != "NULL") ? 0 : 0;
                int IsGeneralInfo7 = (phoneNum7 != "NULL") ? 0 : 0;
                string phoneDesc7 = (phoneNum7 != "NULL") ? ChangeBlankToNULL("") : "NULL";

                // --------
                string phoneNum8 = ChangeBlankToNULL("");
                int isSMS8 = (phoneNum8 != "NULL") ? 0 : 0;
                int IsEmergency8 = (phoneNum8 != "NULL") ? 0 : 0;
                int IsStudentRelated8 = (phoneNum8 != "NULL") ? 0 : 0;
                int IsGeneralInfo8 = (phoneNum8 != "NULL") ? 0 : 0;
                string phoneDesc8 = (phoneNum8 != "NULL") ? ChangeBlankToNULL("") : "NULL";

                // This local reads the text box and hides the class's comment property inside the
                // loop; the property itself is not read here.
                string comment = ChangeBlankToNULL(txt_comment.Text.Trim());

                MySqlCommand new_command = new MySqlCommand();
                // The column list and the VALUES list must stay aligned position by position; the
                // eight PhoneType columns get literal NULL, and ContactID,
                // EnrollmentAutoSequenceID and the flag values are concatenated from ints, so they
                // can only contain digits and a sign.
                new_command.CommandText = "INSERT INTO " + tableSpec + " " +
                                           "(ContactID , DateTime ,  EnrollmentAutoSequenceID , Relationship , FirstName , LastName , Address , Address2 , City , State , Zip , Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8 , Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8 , PhoneType1, PhoneType2, PhoneType3, PhoneType4, PhoneType5, PhoneType6, PhoneType7, PhoneType8 , Description1, Description2, Description3, Description4, Description5, Description6, Description7, Description8 , IsSMS1, IsSMS2, IsSMS3, IsSMS4, IsSMS5, IsSMS6, IsSMS7, IsSMS8 , IsEmergency1, IsEmergency2, IsEmergency3, IsEmergency4, IsEmergency5, IsEmergency6, IsEmergency7, IsEmergency8 , IsStudentRelated1, IsStudentRelated2, IsStudentRelated3, IsStudentRelated4, IsStudentRelated5, IsStudentRelated6, IsStudentRelated7, IsStudentRelated8 , IsGeneralInfo1, IsGeneralInfo2, IsGeneralInfo3, IsGeneralInfo4, IsGeneralInfo5, IsGeneralInfo6, IsGeneralInfo7, IsGeneralInfo8 , Comment ) VALUES (" +  // (the text before this line is the list of field names)
                                           i.ToString() + ", NOW(), " +
                                           EnrollmentAutoSequenceID.ToString() + ", @Relationship" + ", @first_name, @last_name, @address, @address2, @city, @state_code, @zip, @email1, @email2, @email3, @email4, @email5, @email6, @email7, @email8, @phoneNum1, @phoneNum2, @phoneNum3, @phoneNum4, @phoneNum5, @phoneNum6, @phoneNum7, @phoneNum8" + ",NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL" + ", @phoneDesc1, @phoneDesc2, @phoneDesc3, @phoneDesc4, @phoneDesc5, @phoneDesc6, @phoneDesc7, @phoneDesc8, " +
                                           isSMS1.ToString() + ", " + isSMS2.ToString() + ", " + isSMS3.ToString() + ", " + isSMS4.ToString() + ", " + isSMS5.ToString() + ", " + isSMS6.ToString() + ", " + isSMS7.ToString() + ", " + isSMS8.ToString() + ", " +
                                           IsEmergency1.ToString() + ", " + IsEmergency2.ToString() + ", " + IsEmergency3.ToString() + ", " + IsEmergency4.ToString() + ", " + IsEmergency5.ToString() + ", " + IsEmergency6.ToString() + ", " + IsEmergency7.ToString() + ", " + IsEmergency8.ToString() + ", " +
                                           IsStudentRelated1.ToString() + ", " + IsStudentRelated2.ToString() + ", " + IsStudentRelated3.ToString() + ", " + IsStudentRelated4.ToString() + ", " + IsStudentRelated5.ToString() + ", " + IsStudentRelated6.ToString() + ", " + IsStudentRelated7.ToString() + ", " + IsStudentRelated8.ToString() + ", " +
                                           IsGeneralInfo1.ToString() + ", " + IsGeneralInfo2.ToString() + ", " + IsGeneralInfo3.ToString() + ", " + IsGeneralInfo4.ToString() + ", " + IsGeneralInfo5.ToString() + ", " + IsGeneralInfo6.ToString() + ", " + IsGeneralInfo7.ToString() + ", " + IsGeneralInfo8.ToString() + ", @comment);";

                // Parameter names must match the @ placeholders in the command text exactly, or
                // MySQL reports an unknown parameter when the command runs.
                new_command.Parameters.AddWithValue("@Relationship", Relationship);
                // Casting to object lets the conditional mix DBNull.Value and string in one
                // expression.
                new_command.Parameters.AddWithValue("@first_name", first_name == "NULL" ? (object)DBNull.Value : first_name);
                new_command.Parameters.AddWithValue("@last_name", last_name == "NULL" ? (object)DBNull.Value : last_name);
                new_command.Parameters.AddWithValue("@address", address == "NULL" ? (object)DBNull.Value : address);
                new_command.Parameters.AddWithValue("@address2", address2 == "NULL" ? (object)DBNull.Value : address2);
                new_command.Parameters.AddWithValue("@city", city == "NULL" ? (object)DBNull.Value : city);
                new_command.Parameters.AddWithValue("@state_code", state_code == "NULL" ? (object)DBNull.Value : state_code);
                new_command.Parameters.AddWithValue("@zip", zip == "NULL" ? (object)DBNull.Value : zip);
                new_command.Parameters.AddWithValue("@email1", email1 == "NULL" ? (object)DBNull.Value : email1);
                new_command.Parameters.AddWithValue("@email2", email2 == "NULL" ? (object)DBNull.Value : email2);
                new_command.Parameters.AddWithValue("@email3", email3 == "NULL" ? (object)DBNull.Value : email3);
                new_command.Parameters.AddWithValue("@email4", email4 == "NULL" ? (object)DBNull.Value : email4);
                new_command.Parameters.AddWithValue("@email5", email5 == "NULL" ? (object)DBNull.Value : email5);
                new_command.Parameters.AddWithValue("@email6", email6 == "NULL" ? (object)DBNull.Value : email6);
                new_command.Parameters.AddWithValue("@email7", email7 == "NULL" ? (object)DBNull.Value : email7);
                new_command.Parameters.AddWithValue("@email8", email8 == "NULL" ? (object)DBNull.Value : email8);
                new_command.Parameters.AddWithValue("@phoneNum1", phoneNum1 == "NULL" ? (object)DBNull.Value : phoneNum1);
                new_command.Parameters.AddWithValue("@phoneNum2", phoneNum2 == "NULL" ? (object)DBNull.Value : phoneNum2);
                new_command.Parameters.AddWithValue("@phoneNum3", phoneNum3 == "NULL" ? (object)DBNull.Value : phoneNum3);
                new_command.Parameters.AddWithValue("@phoneNum4", phoneNum4 == "NULL" ? (object)DBNull.Value : phoneNum4);
                new_command.Parameters.AddWithValue("@phoneNum5", phoneNum5 == "NULL" ? (object)DBNull.Value : phoneNum5);
                new_command.Parameters.AddWithValue("@phoneNum6", phoneNum6 == "NULL" ? (object)DBNull.Value : phoneNum6);
                new_command.Parameters.AddWithValue("@phoneNum7", phoneNum7 == "NULL" ? (object)DBNull.Value : phoneNum7);
                new_command.Parameters.AddWithValue("@phoneNum8", phoneNum8 == "NULL" ? (object)DBNull.Value : phoneNum8);
                new_command.Parameters.AddWithValue("@phoneDesc1", phoneDesc1 == "NULL" ? (object)DBNull.Value : phoneDesc1);
                new_command.Parameters.AddWithValue("@phoneDesc2", phoneDesc2 == "NULL" ? (object)DBNull.Value : phoneDesc2);
                new_command.Parameters.AddWithValue("@phoneDesc3", phoneDesc3 == "NULL" ? (object)DBNull.Value : phoneDesc3);
                new_command.Parameters.AddWithValue("@phoneDesc4", phoneDesc4 == "NULL" ? (object)DBNull.Value : phoneDesc4);
                new_command.Parameters.AddWithValue("@phoneDesc5", phoneDesc5 == "NULL" ? (object)DBNull.Value : phoneDesc5);
                new_command.Parameters.AddWithValue("@phoneDesc6", phoneDesc6 == "NULL" ? (object)DBNull.Value : phoneDesc6);
                new_command.Parameters.AddWithValue("@phoneDesc7", phoneDesc7 == "NULL" ? (object)DBNull.Value : phoneDesc7);
                new_command.Parameters.AddWithValue("@phoneDesc8", phoneDesc8 == "NULL" ? (object)DBNull.Value : phoneDesc8);
                new_command.Parameters.AddWithValue("@comment", comment == "NULL" ? (object)DBNull.Value : comment);
                // The command has no connection or transaction set; the caller has to supply them
                // before it runs.
                new_commands.Add(new_command);
            }

            return new_commands;

        }

        /// <summary>
        /// Returns one parameterized insert per child row in table order; an empty table still
        /// loads the gender reference table and then returns an empty list.
        /// </summary>
        protected List<MySqlCommand> BuildSubmitNewStudentCommands(int EnrollmentAutoSequenceID)
        {
            List<MySqlCommand> new_commands = new List<MySqlCommand>();
            string tableSpec = "IncomingNewStudents";

            // Loaded once before the loop and reused for two lookups per child, so the database is
            // queried once per build, not once per child.
            DataTable gender_by_language_dt = getGenderRefTable();

            foreach (DataRow dr_child in dt_NewChildren.Rows)
            {
                // These three cells are cleared in the shared DataTable, as in the contact
                // builder, before they are read below.
                if (dr_child["Grade"].ToString().Trim() == "||")
                { dr_child["Grade"] = ""; }
                if (dr_child["HomeLanguage"].ToString().Trim() == "||")
                { dr_child["HomeLanguage"] = ""; }
                if (dr_child["PreviousSchoolState"].ToString().Trim() == "||")
                { dr_child["PreviousSchoolState"] = ""; }

                string first_name = ChangeBlankToNULL(dr_child["FirstName"].ToString().Trim());
                string middle_name = ChangeBlankToNULL(dr_child["Middlename"].ToString().Trim());
                string last_name = ChangeBlankToNULL(dr_child["Lastname"].ToString().Trim());
                string grade_level = ChangeBlankToNULL(dr_child["Grade"].ToString());
                // The reformatted date is bound as it comes back, with no DBNull mapping, so its
                // format must be one MySQL accepts for DateOfBirth.
                string date_of_birth = Common_thread_safe.ReformatDateForMySQL(dr_child["DateOfBirth"].ToString().Trim());
                // A value with no match in the reference table comes back as an empty string and
                // is stored as such.
                string gender = LookUpGender(dr_child["gender"].ToString(), gender_by_language_dt); // This is not the "birthsex" field
                string birthSex = LookUpGender(dr_child["birthSex"].ToString(), gender_by_language_dt);
                string homeLanguage = ChangeBlankToNULL(dr_child["HomeLanguage"].ToString());
                string previous_school_name = ChangeBlankToNULL(dr_child["PreviousSchoolName"].ToString().Trim());
                string previous_school_city = ChangeBlankToNULL(dr_child["PreviousSchoolCity"].ToString());
                string previous_school_state = ChangeBlankToNULL(dr_child["PreviousSchoolState"].ToString());
                string previous_school_webSite = ChangeBlankToNULL(dr_child["PreviousSchoolWebSite"].ToString());
                string cellPhoneNum = ChangeBlankToNULL(dr_child["CellPhoneNumber"].ToString().Trim());
                // Convert.ToBoolean followed by Convert.ToInt16 turns "True" into 1 and "False"
                // into 0, which is the form these flag columns receive.
                int is504 = Convert.ToInt16(Convert.ToBoolean(dr_child["Is504"].ToString()));
                int IsIEP = Convert.ToInt16(Convert.ToBoolean(dr_child["IsIEP"].ToString()));
                int IsGifted = Convert.ToInt16(Convert.ToBoolean(dr_child["IsGifted"].ToString()));
                int needsBussing = Convert.ToInt16(Convert.ToBoolean(dr_child["NeedsBussing"].ToString()));
                int prevAttended = Convert.ToInt16(Convert.ToBoolean(dr_child["PreviouslyAttendedDistrict"].ToString()));


                MySqlCommand new_command = new MySqlCommand();
                // Unlike the contact insert, every value here, including EnrollmentAutoSequenceID,
                // is bound as a parameter; SubmitDate comes from the database clock through NOW().
                new_command.CommandText = "INSERT INTO " + tableSpec + " " +
                    "(SubmitDate, EnrollmentAutoSequenceID, FirstName, MiddleName, LastName, Grade, Gender, BirthSex, DateOfBirth, HomeLanguage, PreviousSchoolName, PreviousSchoolCity, PreviousSchoolState, PreviousSchoolWebSite, Is504, IsIEP, IsGifted, NeedsBussing, PreviouslyAttendedDistrict, CellPhoneNumber) " +
                    "VALUES " +
                    "(NOW(),@EnrollmentAutoSequenceID,@New_first_name,@New_middle_name,@New_last_name,@Grade_level,@Gender,@BirthSex,@DateOfBirth,@HomeLanguage,@PreviousSchoolName,@PreviousSchoolCity,@PreviousSchoolState,@PreviousSchoolWebSite,@Is504,@IsIEP,@IsGifted,@NeedsBussing,@PreviouslyAttendedDistrict,@CellPhoneNumber);";

                new_command.Parameters.AddWithValue("@EnrollmentAutoSequenceID", EnrollmentAutoSequenceID);
                // First name, last name, grade, gender, birth sex and date of birth are bound as
                // they are, without the "NULL" to DBNull mapping the optional fields below
                // receive.
                new_command.Parameters.AddWithValue("@New_first_name", first_name);
                new_command.Parameters.AddWithValue("@New_middle_name", middle_name == "NULL" ? (object)DBNull.Value : middle_name);
                new_command.Parameters.AddWithValue("@New_last_name", last_name);
                new_command.Parameters.AddWithValue("@Grade_level", grade_level);
                new_command.Parameters.AddWithValue("@Gender", gender);
                new_command.Parameters.AddWithValue("@BirthSex", birthSex);
                new_command.Parameters.AddWithValue("@DateOfBirth", date_of_birth);
                new_command.Parameters.AddWithValue("@HomeLanguage", homeLanguage == "NULL" ? (object)DBNull.Value : homeLanguage);
                new_command.Parameters.AddWithValue("@PreviousSchoolName", previous_school_name == "NULL" ? (object)DBNull.Value : previous_school_name);
                new_command.Parameters.AddWithValue("@PreviousSchoolCity", previous_school_city == "NULL" ? (object)DBNull.Value : previous_school_city);
                new_command.Parameters.AddWithValue("@PreviousSchoolState", previous_school_state == "NULL" ? (object)DBNull.Value : previous_school_state);
                new_command.Parameters.AddWithValue("@PreviousSchoolWebSite", previous_school_webSite == "NULL" ? (object)DBNull.Value : previous_school_webSite);
                new_command.Parameters.AddWithValue("@Is504", is504);
                new_command.Parameters.AddWithValue("@IsIEP", IsIEP);
                new_command.Parameters.AddWithValue("@IsGifted", IsGifted);
                new_command.Parameters.AddWithValue("@NeedsBussing", needsBussing);
                new_command.Parameters.AddWithValue("@PreviouslyAttendedDistrict", prevAttended);
                new_command.Parameters.AddWithValue("@CellPhoneNumber", cellPhoneNum == "NULL" ? (object)DBNull.Value : cellPhoneNum);

                // As with contacts, the command has no connection assigned when it is added to the
                // list.
                new_commands.Add(new_command);
            }

            return new_commands;

        }

        /// <summary>
        /// Maps a displayed gender label to the reference table's Value column.
        /// Session["DefaultLanguage"] must be set, or the ToString call throws
        /// NullReferenceException. Example: language "es" and value "Femenino" become "Female", the
        /// filter is Text = 'Female', and the first matching row's Value is returned.
        /// </summary>
        private string LookUpGender(string value, DataTable dt_gender)
        {
            if (Session["DefaultLanguage"].ToString() != "en") //If the page was displayed in Spanish, instead of English, then lookup that value by adding translating the Spanish choice back to English
            {
                // Only Spanish labels are translated back, and only these three; any other
                // language or label is looked up unchanged.
                if (Session["DefaultLanguage"].ToString() == "es")
                {
                    if (value == "Masculino")
                    {
                        value = "Male";
                    }
                    else if (value == "Femenino")
                    {
                        value = "Female";
                    }
                    else if (value == "Género no binario")
                    {
                        value = "Non-Binary";
                    }
                }
            }

            // Single quotes are doubled because DataTable.Select expressions use quote-delimited
            // literals; a null value becomes an empty string, giving Text = ''.
            string filterExpression = "Text = '" + (value ?? "").Replace("'", "''") + "'";
            DataRow[] dr_gender = dt_gender.Select(filterExpression);

            // When several rows share the same Text, the first one returned by Select wins.
            if (dr_gender.Length > 0)
            {
                return dr_gender[0]["Value"].ToString();
            }
            else
            {
                // No match gives an empty string, which the caller binds as the column value.
                return "";
            }
        }

        /// <summary>
        /// Reads the current school year and default school, uses them to find the licence state
        /// and client number, and passes all of these to the gender description query.
        /// </summary>
        private System.Data.DataTable getGenderRefTable()
        {
            // The connection object is handed to every helper below, which share it for their
            // queries.
            MySqlConnection NuggetData_conn = new MySqlConnection(DataAccess.ConnectionString());

            string defaultSY = "";
            short defaultSchool = 0;
            string openDB = "";
            int openClient = 0;

            // Fills defaultSY and defaultSchool; if the call leaves them unchanged, the defaults
            // "" and 0 set above are used.
            Common_thread_safe.GetCurrentYearVars(out defaultSY, out defaultSchool, NuggetData_conn);

            // When no school-year data exists for the default school, openDB stays "" and
            // openClient stays 0, and the gender query runs with those values.
            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(defaultSchool, "", NuggetData_conn))
            {
                // Get State and ClientNum
                Int16 TotalMaxBuildings_UNUSED = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] bldg_data_UNUSED = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                Lic_Specs_thread_safe.SchoolSpecsData[] single_bldg_data;
                // The building count is passed by ref and may be changed by the call; only the
                // returned array is read afterwards.
                single_bldg_data = Lic_Specs_thread_safe.GetNuggetSpecs(defaultSY, ref TotalMaxBuildings_UNUSED, NuggetData_conn);
                // Only the first element of the returned array is read, so it must hold at least
                // one entry or this line throws IndexOutOfRangeException.
                openDB = single_bldg_data[0].lic_State;
                openClient = single_bldg_data[0].lic_ClientNum;

            }


            // The returned table must have Text and Value columns, because LookUpGender filters on
            // Text and reads Value.
            return BririVio.Person.GetZENRETIXGendersLongDescription(defaultSchool, openDB, openClient, NuggetData_conn);
        }

    }
}
