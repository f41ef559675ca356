/*
 * Builds the student submission form for one student. It reads the building's submission settings,
 * then decides for each field whether it is hidden, shown read-only or shown editable, and then
 * fills the fields with the student's data. Every placeholder is hidden and both permission flags
 * are cleared first, so a missing settings row or an unhandled code leaves that part of the form
 * hidden. Student values come from the newest incoming submission when there is one, and otherwise
 * from the student and contact reference tables; both queries return the same column names, so one
 * block of code can read either result. All visibility decisions are made before the ethnicity
 * variables are reused to hold the student's stored codes, and the update panel is refreshed at
 * the end on every path.
 */
using System;
using System.Data;
using System.Web.UI;
using TelmeLio;
public partial class student_submission : System.Web.UI.Page
{
    /// <summary>
    /// Reads pBuildingNumber and pStuRefNum, which must both convert to numbers, and
    /// pShowMNDemographicDesignationForm. Writes control visibility and values, the
    /// canEditEmergencyContacts and canAddNewStudents fields, and the update panel. Returns nothing
    /// and has no early exit, so the final panel refresh always runs.
    /// </summary>
    protected void LoadStudentSubmission()
    {
        string YearTablename_Student = SqlTableDefinitions.GetAYearTablename("Students");
        // Used as a fixed table name, unlike the three names around it, which are resolved through
        // the year lookup.
        string YearTablename_StudentRef = "StuContactRefOther";
        string YearTablename_SubmissionSave = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string YearTablename_TeacherSysInfo = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // The building number picks which settings table is read, so each building in a year has
        // its own submission settings.
        int buildingNumIndex = Convert.ToInt32(pBuildingNumber);
        string tablenameSettingsSubmission = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", buildingNumIndex);

        // The full settings row is used only for the emergency-contact edit flag and the
        // add-new-student flag read further down.
        string qry = "SELECT * FROM " + tablenameSettingsSubmission + ";";

        #region what fields to display
        // Each flag is cast to CHAR without an alias, so its result column is named after the
        // expression text itself. That is why the lookups below use keys such as "CAST(IsFirstName
        // AS CHAR)", and renaming a column here means changing its lookup key too. The values are
        // read as display codes: 0 hides a field, and 1 and 2 show it in different states
        // depending on the field.
        string qry_fields = string.Concat(
            "SELECT CAST(IsFirstName AS CHAR), CAST(IsMiddleName AS CHAR), CAST(IsLastName AS CHAR), CAST(IsSuffixName AS CHAR), CAST(IsStudentID AS CHAR), CAST(IsGender AS CHAR), CAST(IsSex AS CHAR), CAST(IsGrade AS CHAR), CAST(IsUsername AS CHAR), CAST(IsPassword AS CHAR), CAST(IsLicensePlateNumber AS CHAR), CAST(IsCellPhoneNumber AS CHAR), CAST(IsEmailAddress AS CHAR), CAST(IsEmailAddress2 AS CHAR), CAST(IsDateOfBirth AS CHAR), CAST(IsBirthPlace AS CHAR), CAST(IsBirthCountry AS CHAR), CAST(IsAdvisor AS CHAR), CAST(IsLockerNumber AS CHAR), CAST(IsLockerCombination AS CHAR), CAST(IsLastSchoolAttended AS CHAR), CAST(IsResidentDistrict AS CHAR), CAST(IsResidentCounty AS CHAR), CAST(IsRace AS CHAR), CAST(IsEthnicityPacificIslander AS CHAR), CAST(IsEthnicityHispanic AS CHAR), CAST(IsEthnicityIndian AS CHAR), CAST(IsEthnicityAsian AS CHAR), CAST(IsEthnicityBlack AS CHAR), CAST(IsEthnicityWhite AS CHAR) FROM ",
            tablenameSettingsSubmission, "; "
            );
        #endregion

        // Both queries read the same settings table and only their first rows are used, so the
        // permission flags and the field codes come from the same row.
        DataTable dtBuildSettings = DataAccess.RunSqlQuerywithDataTable(qry);
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(qry_fields);

        // This reset is what makes hidden the default. For example, IsFirstName of 2 matches
        // neither branch below, so first name stays hidden, and with no settings row at all, every
        // field and both permissions stay off.
        ph_first_name.Visible = false;
        ph_middle_name.Visible = false;
        ph_last_name.Visible = false;
        ph_suffix_name.Visible = false;
        ph_gender.Visible = false;
        ph_sex.Visible = false;
        ph_grade.Visible = false;
        ph_student_id.Visible = false;
        ph_advisor.Visible = false;
        ph_birth_date.Visible = false;
        ph_email_1.Visible = false;
        ph_email_2.Visible = false;
        ph_username.Visible = false;
        ph_password.Visible = false;
        ph_locker.Visible = false;
        ph_combination.Visible = false;
        ph_birth_place.Visible = false;
        ph_birth_country.Visible = false;
        ph_last_school_attended.Visible = false;
        ph_hispanic.Visible = false;
        ph_indian.Visible = false;
        ph_asian.Visible = false;
        ph_black.Visible = false;
        ph_pacific.Visible = false;
        ph_white.Visible = false;
        ph_declineRace.Visible = false;
        ph_race.Visible = false;
        ph_license_plate_number.Visible = false;
        ph_cell_phone_number.Visible = false;
        canEditEmergencyContacts = false;
        canAddNewStudents = false;

        // With no settings row, the form is left hidden and unfilled and only the panel refresh
        // runs. Inside this block, dtBuildSettings.Rows[0] is read on the assumption that the
        // other query on the same table also returned a row.
        if (dt.Rows.Count > 0)
        {
            // Convert.ToInt16 parses the CHAR text, so "2" becomes 2, and the result is held as
            // int. A null flag column would make this conversion throw, so every flag read here
            // needs a value.
            int IsFirstName = Convert.ToInt16(dt.Rows[0]["CAST(IsFirstName AS CHAR)"]);
            int IsMiddleName = Convert.ToInt16(dt.Rows[0]["CAST(IsMiddleName AS CHAR)"]);
            int IsLastName = Convert.ToInt16(dt.Rows[0]["CAST(IsLastName AS CHAR)"]);
            int IsSuffixName = Convert.ToInt16(dt.Rows[0]["CAST(IsSuffixName AS CHAR)"]);
            int IsStudentID = Convert.ToInt16(dt.Rows[0]["CAST(IsStudentID AS CHAR)"]);
            int IsGender = Convert.ToInt16(dt.Rows[0]["CAST(IsGender AS CHAR)"]);
            int IsSex = Convert.ToInt16(dt.Rows[0]["CAST(IsSex AS CHAR)"]);
            int IsGrade = Convert.ToInt16(dt.Rows[0]["CAST(IsGrade AS CHAR)"]);
            int IsUsername = Convert.ToInt16(dt.Rows[0]["CAST(IsUsername AS CHAR)"]);
            int IsPassword = Convert.ToInt16(dt.Rows[0]["CAST(IsPassword AS CHAR)"]);
            int IsLicensePlateNumber = Convert.ToInt16(dt.Rows[0]["CAST(IsLicensePlateNumber AS CHAR)"]);
            int IsCellPhoneNumber = Convert.ToInt16(dt.Rows[0]["CAST(IsCellPhoneNumber AS CHAR)"]);
            int IsEmailAddress = Convert.ToInt16(dt.Rows[0]["CAST(IsEmailAddress AS CHAR)"]);
            int IsEmailAddress2 = Convert.ToInt16(dt.Rows[0]["CAST(IsEmailAddress2 AS CHAR)"]);
            int IsDateOfBirth = Convert.ToInt16(dt.Rows[0]["CAST(IsDateOfBirth AS CHAR)"]);
            int IsBirthPlace = Convert.ToInt16(dt.Rows[0]["CAST(IsBirthPlace AS CHAR)"]);
            int IsBirthCountry = Convert.ToInt16(dt.Rows[0]["CAST(IsBirthCountry AS CHAR)"]);
            int IsAdvisor = Convert.ToInt16(dt.Rows[0]["CAST(IsAdvisor AS CHAR)"]);
            int IsLockerNumber = Convert.ToInt16(dt.Rows[0]["CAST(IsLockerNumber AS CHAR)"]);
            int IsLockerCombination = Convert.ToInt16(dt.Rows[0]["CAST(IsLockerCombination AS CHAR)"]);
            int IsLastSchoolAttended = Convert.ToInt16(dt.Rows[0]["CAST(IsLastSchoolAttended AS CHAR)"]);
            // These two flags are the only values taken from the full settings row. They stay
            // false when the settings table is empty, because this block is skipped.
            canEditEmergencyContacts = Convert.ToBoolean(dtBuildSettings.Rows[0]["IsAllowEmergencyContactEdit"]);
            canAddNewStudents = Convert.ToBoolean(dtBuildSettings.Rows[0]["IsAllowAddNewStudent"]);

            // The race codes default to 0, which means hidden. When the MN demographic form is
            // shown they are never read from settings, so every race and ethnicity placeholder and
            // the decline option stay hidden.
            int IsRace = 0;
            int IsEthnicityPacificIslander = 0;
            int IsEthnicityHispanic = 0;
            int IsEthnicityIndian = 0;
            int IsEthnicityAsian = 0;
            int IsEthnicityBlack = 0;
            int IsEthnicityWhite = 0;

            if (!pShowMNDemographicDesignationForm)
            {
                // These seven columns are read only on this path, so the MN form setting decides
                // whether the race and ethnicity settings matter at all.
                IsRace = Convert.ToInt16(dt.Rows[0]["CAST(IsRace AS CHAR)"]);
                IsEthnicityPacificIslander = Convert.ToInt16(dt.Rows[0]["CAST(IsEthnicityPacificIslander AS CHAR)"]);
                IsEthnicityHispanic = Convert.ToInt16(dt.Rows[0]["CAST(IsEthnicityHispanic AS CHAR)"]);
                IsEthnicityIndian = Convert.ToInt16(dt.Rows[0]["CAST(IsEthnicityIndian AS CHAR)"]);
                IsEthnicityAsian = Convert.ToInt16(dt.Rows[0]["CAST(IsEthnicityAsian AS CHAR)"]);
                IsEthnicityBlack = Convert.ToInt16(dt.Rows[0]["CAST(IsEthnicityBlack AS CHAR)"]);
                IsEthnicityWhite = Convert.ToInt16(dt.Rows[0]["CAST(IsEthnicityWhite AS CHAR)"]);
            }

            // first name
            if (IsFirstName == 0)
            {
                ph_first_name.Visible = false;
            }
            else if (IsFirstName == 1)
            {
                // First name uses the two-state scheme shared by last name, student ID, grade,
                // username, password, first email, birth date, advisor, locker number and
                // combination. In that scheme, 1 shows the field disabled with a grey background
                // and no code makes it editable.
                ph_first_name.Visible = true;
                lbl_first_name.Enabled = false;
                txt_first_name.Enabled = false;
                txt_first_name.BackColor = System.Drawing.Color.LightGray;
            }

            // middle name
            if (IsMiddleName == 0)
            {
                ph_middle_name.Visible = false;
            }
            else if (IsMiddleName == 1 || IsMiddleName == 2)
            {
                // Middle name treats 1 and 2 alike at this point, both read-only. Code 2 can later
                // switch the field to editable once the stored value is known to be empty.
                ph_middle_name.Visible = true;
                lbl_middle_name.Enabled = false;
                txt_middle_name.Enabled = false;
                txt_middle_name.BackColor = System.Drawing.Color.LightGray;
            }

            // last name
            if (IsLastName == 0)
            {
                ph_last_name.Visible = false;
            }
            else if (IsLastName == 1)
            {
                // Read-only, in the same way as first name.
                ph_last_name.Visible = true;
                lbl_last_name.Enabled = false;
                txt_last_name.Enabled = false;
                txt_last_name.BackColor = System.Drawing.Color.LightGray;
            }

            // suffix
            if (IsSuffixName == 0)
            {
                ph_suffix_name.Visible = false;
            }
            else if (IsSuffixName == 1 || IsSuffixName == 2)
            {
                // Suffix follows the middle-name rule. Code 2 starts read-only here and is
                // re-checked against the stored suffix after the values are filled in.
                ph_suffix_name.Visible = true;
                lbl_suffix_name.Enabled = false;
                txt_suffix_name.Enabled = false;
                txt_suffix_name.BackColor = System.Drawing.Color.LightGray;
            }

            // student id
            if (IsStudentID == 0)
            {
                ph_student_id.Visible = false;
            }
            else if (IsStudentID == 1)
            {
                // Student ID has no editable code, so code 1 shows it read-only.
                ph_student_id.Visible = true;
                lbl_student_id.Enabled = false;
                txt_student_id.Enabled = false;
                txt_student_id.BackColor = System.Drawing.Color.LightGray;
            }

            // gender
            if (IsGender == 0)
            {
                ph_gender.Visible = false;
            }
            else if (IsGender == 1)
            {
                // Gender uses the three-state scheme shared by sex, license plate, cell phone,
                // second email, birth place, birth country, last school, race and the ethnicity
                // items. In that scheme, 1 is editable with a white background and 2 is read-only
                // grey. Both states set the enabled flag and the colour explicitly rather than
                // relying on the markup defaults.
                ph_gender.Visible = true;
                lbl_gender.Enabled = true;
                ddl_gender.Enabled = true;
                ddl_gender.BackColor = System.Drawing.Color.White;
            }
            else if (IsGender == 2)
            {
                // Code 2 keeps the gender dropdown visible but disabled. Its selected value is
                // still set from the student data further down.
                ph_gender.Visible = true;
                lbl_gender.Enabled = false;
                ddl_gender.Enabled = false;
                ddl_gender.BackColor = System.Drawing.Color.LightGray;
            }

            // sex
            if (IsSex == 0)
            {
                ph_sex.Visible = false;
            }
            else if (IsSex == 1)
            {
                // Editable sex dropdown. The stored value selected later must match one of its
                // item values.
                ph_sex.Visible = true;
                lbl_sex.Enabled = true;
                ddl_sex.Enabled = true;
                ddl_sex.BackColor = System.Drawing.Color.White;
            }
            else if (IsSex == 2)
            {
                ph_sex.Visible = true;
                lbl_sex.Enabled = false;
                ddl_sex.Enabled = false;
                ddl_sex.BackColor = System.Drawing.Color.LightGray;
            }

            // grade
            if (IsGrade == 0)
            {
                ph_grade.Visible = false;
            }
            else if (IsGrade == 1)
            {
                // Grade, like the other two-state fields, is never editable through this form.
                ph_grade.Visible = true;
                lbl_grade.Enabled = false;
                txt_grade.Enabled = false;
                txt_grade.BackColor = System.Drawing.Color.LightGray;
            }

            // username
            if (IsUsername == 0)
            {
                ph_username.Visible = false;
            }
            else if (IsUsername == 1)
            {
                // Username can only be shown read-only.
                ph_username.Visible = true;
                lbl_username.Enabled = false;
                txt_username.Enabled = false;
                txt_username.BackColor = System.Drawing.Color.LightGray;
            }

            // license plate
            if (IsLicensePlateNumber == 0)
            {
                ph_license_plate_number.Visible = false;
            }
            else if (IsLicensePlateNumber == 1)
            {
                // License plate is one of the fields editable by code, and it receives a change
                // handler further down.
                ph_license_plate_number.Visible = true;
                lbl_license_plate_number.Enabled = true;
                txt_license_plate_number.Enabled = true;
                txt_license_plate_number.BackColor = System.Drawing.Color.White;
            }
            else if (IsLicensePlateNumber == 2)
            {
                ph_license_plate_number.Visible = true;
                lbl_license_plate_number.Enabled = false;
                txt_license_plate_number.Enabled = false;
                txt_license_plate_number.BackColor = System.Drawing.Color.LightGray;
            }

            // password
            if (IsPassword == 0)
            {
                ph_password.Visible = false;
            }
            else if (IsPassword == 1)
            {
                // Password has no editable code. When it is shown, it holds the decrypted stored
                // password that is filled in further down.
                ph_password.Visible = true;
                lbl_password.Enabled = false;
                txt_password.Enabled = false;
                txt_password.BackColor = System.Drawing.Color.LightGray;
            }

            // cell phone number
            if (IsCellPhoneNumber == 0)
            {
                ph_cell_phone_number.Visible = false;
            }
            else if (IsCellPhoneNumber == 1)
            {
                // Editable cell phone number, with the same 1 and 2 meanings as license plate.
                ph_cell_phone_number.Visible = true;
                lbl_cell_phone_number.Enabled = true;
                txt_cell_phone_number.Enabled = true;
                txt_cell_phone_number.BackColor = System.Drawing.Color.White;
            }
            else if (IsCellPhoneNumber == 2)
            {
                ph_cell_phone_number.Visible = true;
                lbl_cell_phone_number.Enabled = false;
                txt_cell_phone_number.Enabled = false;
                txt_cell_phone_number.BackColor = System.Drawing.Color.LightGray;
            }

            // email
            if (IsEmailAddress == 0)
            {
                ph_email_1.Visible = false;
            }
            else if (IsEmailAddress == 1)
            {
                // The first email can only be shown read-only, while the second email below can be
                // made editable.
                ph_email_1.Visible = true;
                lbl_email_1.Enabled = false;
                txt_email_1.Enabled = false;
                txt_email_1.BackColor = System.Drawing.Color.LightGray;
            }

            // email 2
            if (IsEmailAddress2 == 0)
            {
                ph_email_2.Visible = false;
            }
            else if (IsEmailAddress2 == 1)
            {
                // Second email, editable under code 1.
                ph_email_2.Visible = true;
                lbl_email_2.Enabled = true;
                txt_email_2.Enabled = true;
                txt_email_2.BackColor = System.Drawing.Color.White;
            }
            else if (IsEmailAddress2 == 2)
            {
                ph_email_2.Visible = true;
                lbl_email_2.Enabled = false;
                txt_email_2.Enabled = false;
                txt_email_2.BackColor = System.Drawing.Color.LightGray;
            }

            // birth date
            if (IsDateOfBirth == 0)
            {
                ph_birth_date.Visible = false;
            }
            else if (IsDateOfBirth == 1)
            {
                // Birth date has no editable code.
                ph_birth_date.Visible = true;
                lbl_birth_date.Enabled = false;
                txt_birth_date.Enabled = false;
                txt_birth_date.BackColor = System.Drawing.Color.LightGray;
            }

            // birth place
            if (IsBirthPlace == 0)
            {
                ph_birth_place.Visible = false;
            }
            else if (IsBirthPlace == 1)
            {
                // Editable birth place under code 1. Its value is later read from the Birthplace
                // column.
                ph_birth_place.Visible = true;
                lbl_birth_place.Enabled = true;
                txt_birth_place.Enabled = true;
                txt_birth_place.BackColor = System.Drawing.Color.White;
            }
            else if (IsBirthPlace == 2)
            {
                ph_birth_place.Visible = true;
                lbl_birth_place.Enabled = false;
                txt_birth_place.Enabled = false;
                txt_birth_place.BackColor = System.Drawing.Color.LightGray;
            }

            // birth country
            if (IsBirthCountry == 0)
            {
                ph_birth_country.Visible = false;
            }
            else if (IsBirthCountry == 1)
            {
                // Birth country is a dropdown, so the stored country value must match one of its
                // items when it is selected later.
                ph_birth_country.Visible = true;
                lbl_birth_country.Enabled = true;
                ddl_birth_country.Enabled = true;
                ddl_birth_country.BackColor = System.Drawing.Color.White;
            }
            else if (IsBirthCountry == 2)
            {
                ph_birth_country.Visible = true;
                lbl_birth_country.Enabled = false;
                ddl_birth_country.Enabled = false;
                ddl_birth_country.BackColor = System.Drawing.Color.LightGray;
            }

            // advisor
            if (IsAdvisor == 0)
            {
                ph_advisor.Visible = false;
            }
            else if (IsAdvisor == 1)
            {
                // The advisor text is a teacher name from the homeroom join, shown read-only.
                ph_advisor.Visible = true;
                lbl_advisor.Enabled = false;
                txt_advisor.Enabled = false;
                txt_advisor.BackColor = System.Drawing.Color.LightGray;
            }

            // locker #
            if (IsLockerNumber == 0)
            {
                ph_locker.Visible = false;
            }
            else if (IsLockerNumber == 1)
            {
                // Locker number has no editable code.
                ph_locker.Visible = true;
                lbl_locker.Enabled = false;
                txt_locker.Enabled = false;
                txt_locker.BackColor = System.Drawing.Color.LightGray;
            }

            // locker comb
            if (IsLockerCombination == 0)
            {
                ph_combination.Visible = false;
            }
            else if (IsLockerCombination == 1)
            {
                // The locker combination is shown read-only under code 1.
                ph_combination.Visible = true;
                lbl_combination.Enabled = false;
                txt_combination.Enabled = false;
                txt_combination.BackColor = System.Drawing.Color.LightGray;
            }

            // last school Attended
            if (IsLastSchoolAttended == 0)
            {
                ph_last_school_attended.Visible = false;
            }
            else if (IsLastSchoolAttended == 1)
            {
                // Last school attended, editable under code 1.
                ph_last_school_attended.Visible = true;
                lbl_last_school_attended.Enabled = true;
                txt_last_school_attended.Enabled = true;
                txt_last_school_attended.BackColor = System.Drawing.Color.White;
            }
            else if (IsLastSchoolAttended == 2)
            {
                ph_last_school_attended.Visible = true;
                lbl_last_school_attended.Enabled = false;
                txt_last_school_attended.Enabled = false;
                txt_last_school_attended.BackColor = System.Drawing.Color.LightGray;
            }

            // race
            if (IsRace == 0)
            {
                ph_race.Visible = false;
            }
            else if (IsRace == 1)
            {
                ph_race.Visible = true;
                lbl_race.Enabled = true;
                txt_race.Enabled = true;
                txt_race.BackColor = System.Drawing.Color.White;
                // An editable race field also reveals the decline-race option, which the read-only
                // case does not. The same line appears in every ethnicity item's editable branch,
                // so ph_declineRace shows once any race or ethnicity item is editable.
                ph_declineRace.Visible = true;
            }
            else if (IsRace == 2)
            {
                ph_race.Visible = true;
                lbl_race.Enabled = false;
                txt_race.Enabled = false;
                txt_race.BackColor = System.Drawing.Color.LightGray;
            }

            // Ethnicity checkboxes use the three-state scheme but have no separate label to
            // enable. The codes checked here are still the display settings, not the student's
            // data.
            if (IsEthnicityBlack == 0)
            {
                ph_black.Visible = false;
            }
            else if (IsEthnicityBlack == 1)
            {
                ph_black.Visible = true;
                cb_black.Enabled = true;
                cb_black.BackColor = System.Drawing.Color.White;
                // Editable Black ethnicity checkbox, which also reveals the decline option.
                ph_declineRace.Visible = true;
            }
            else if (IsEthnicityBlack == 2)
            {
                ph_black.Visible = true;
                cb_black.Enabled = false;
                cb_black.BackColor = System.Drawing.Color.LightGray;
            }

            if (IsEthnicityPacificIslander == 0)
            {
                ph_pacific.Visible = false;
            }
            else if (IsEthnicityPacificIslander == 1)
            {
                // Editable Pacific Islander checkbox, which also reveals the decline option.
                ph_pacific.Visible = true;
                cb_pacific_islander.Enabled = true;
                cb_pacific_islander.BackColor = System.Drawing.Color.White;
                ph_declineRace.Visible = true;
            }
            else if (IsEthnicityPacificIslander == 2)
            {
                ph_pacific.Visible = true;
                cb_pacific_islander.Enabled = false;
                cb_pacific_islander.BackColor = System.Drawing.Color.LightGray;
            }

            if (IsEthnicityWhite == 0)
            {
                ph_white.Visible = false;
            }
            else if (IsEthnicityWhite == 1)
            {
                // Editable White checkbox, which also reveals the decline option.
                ph_white.Visible = true;
                cb_white.Enabled = true;
                cb_white.BackColor = System.Drawing.Color.White;
                ph_declineRace.Visible = true;
            }
            else if (IsEthnicityWhite == 2)
            {
                ph_white.Visible = true;
                cb_white.Enabled = false;
                cb_white.BackColor = System.Drawing.Color.LightGray;
            }

            if (IsEthnicityAsian == 0)
            {
                ph_asian.Visible = false;
            }
            else if (IsEthnicityAsian == 1)
            {
                // Editable Asian checkbox, which also reveals the decline option.
                ph_asian.Visible = true;
                cb_asian.Enabled = true;
                cb_asian.BackColor = System.Drawing.Color.White;
                ph_declineRace.Visible = true;
            }
            else if (IsEthnicityAsian == 2)
            {
                ph_asian.Visible = true;
                cb_asian.Enabled = false;
                cb_asian.BackColor = System.Drawing.Color.LightGray;
            }

            if (IsEthnicityIndian == 0)
            {
                ph_indian.Visible = false;
            }
            else if (IsEthnicityIndian == 1)
            {
                // Editable American Indian checkbox, which also reveals the decline option.
                ph_indian.Visible = true;
                cb_american_indian.Enabled = true;
                cb_american_indian.BackColor = System.Drawing.Color.White;
                ph_declineRace.Visible = true;
            }
            else if (IsEthnicityIndian == 2)
            {
                ph_indian.Visible = true;
                cb_american_indian.Enabled = false;
                cb_american_indian.BackColor = System.Drawing.Color.LightGray;
            }

            if (IsEthnicityHispanic == 0)
            {
                ph_hispanic.Visible = false;
            }
            else if (IsEthnicityHispanic == 1)
            {
                // Hispanic has both a dropdown and a checkbox, and both get the same enabled state
                // and colour. Which of the two is actually visible is decided later by the state
                // switch.
                ph_hispanic.Visible = true;
                ddl_hispanic.Enabled = true;
                ddl_hispanic.BackColor = System.Drawing.Color.White;
                cb_hispanic.Enabled = true;
                cb_hispanic.BackColor = System.Drawing.Color.White;
                ph_declineRace.Visible = true;
            }
            else if (IsEthnicityHispanic == 2)
            {
                // Read-only Hispanic leaves both controls disabled, but the stored code is still
                // selected in the dropdown further down.
                ph_hispanic.Visible = true;
                ddl_hispanic.Enabled = false;
                ddl_hispanic.BackColor = System.Drawing.Color.LightGray;
                cb_hispanic.Enabled = false;
                cb_hispanic.BackColor = System.Drawing.Color.LightGray;
            }

            // The numeric value is concatenated into the WHERE clause of both student queries.
            long stuRefNum = Convert.ToInt64(pStuRefNum);

            DataTable dt_student1 = new DataTable();
            // Picks the newest submission for the student: ORDER BY SubmitDate DESC with LIMIT 1
            // keeps one row. Names, ID, grade, birth date, locker and homeroom come from the
            // student table, and the gender, sex, race, contact and ethnicity answers from the
            // submission. Username, password and email addresses come from the reference table.
            // The inner JOINs drop a submission that has no matching student and reference rows.
            // The LEFT JOIN with IFNULL yields an empty advisor name instead of dropping the row
            // when the homeroom has no matching teacher.
            dt_student1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                 "SELECT i.SubmitDate " +
                 ", s.StuRefNum " +
                 ", s.StudentID " +
                 ", s.FirstName " +
                 ", s.LastName " +
                 ", s.MiddleName " +
                 ", s.SuffixName " +
                 ", s.Grade " +
                 ", i.Gender " +
                 ", i.Sex " +
                 ", s.DateOfBirth " +
                 ", s.ResidentDistrict " +
                 ", s.County " +
                 ", i.Race " +
                 ", s.LockerNumber " +
                 ", s.LockerCombination " +
                 ", s.HomeRoom " +
                 ", i.Birthplace " +
                 ", i.LastSchoolAttended " +
                 ", i.BirthCountry " +
                 ", sr.Username " +
                 ", sr.StudentPassword " +
                 ", s.IsDirectAdmissions " +
                 ", i.LicensePlateNumber " +
                 ", i.CellPhoneNumber " +
                 ", i.IsSMS " +
                 ", i.IsEmergency " +
                 ", i.IsStudentRelated " +
                 ", i.IsGeneralInfo " +
                 ", sr.EmailAddress AS EmailAddress1 " +
                 ", sr.EmailAddress2 " +
                 ", i.EthnicityHispanic " +
                 ", i.EthnicityIndian " +
                 ", i.EthnicityAsian " +
                 ", i.EthnicityBlack " +
                 ", i.EthnicityPacificIslander " +
                 ", i.EthnicityWhite " +
                 ", IFNULL(t.Teacher,'') AS AdvisorName " +
                 ", i.Comment " +
                 "FROM " + YearTablename_SubmissionSave + " i " +
                 "JOIN " + YearTablename_Student + " s ON i.StuRefNum = s.StuRefNum " +
                 "JOIN " + YearTablename_StudentRef + " sr ON s.StuRefNum = sr.StuRefNum " +
                 "LEFT JOIN " + YearTablename_TeacherSysInfo + " t ON s.Homeroom = t.TeacherNumber " +
                 "WHERE i.StuRefNum = " + stuRefNum + " " +
                 "ORDER BY i.SubmitDate DESC " +
                 "LIMIT 1;");
            // With no submission, the same columns are read from the student and reference tables
            // instead. Sex is aliased from BirthSex, and Comment is a constant empty string, so
            // every column read below exists in either result. Any column added to one query must
            // be added to the other.
            if (dt_student1.Rows.Count == 0)
            {
                dt_student1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                 "SELECT s.StuRefNum " +
                 ", s.StudentID " +
                 ", s.FirstName " +
                 ", s.LastName " +
                 ", s.MiddleName " +
                 ", s.SuffixName " +
                 ", s.Grade " +
                 ", s.Gender " +
                 ", sr.BirthSex AS Sex " +
                 ", s.DateOfBirth " +
                 ", s.ResidentDistrict " +
                 ", s.County " +
                 ", s.IsDirectAdmissions " +
                 ", s.Race " +
                 ", s.LockerNumber " +
                 ", s.LockerCombination " +
                 ", s.HomeRoom " +
                 ", sr.Birthplace " +
                 ", sr.LastSchoolAttended " +
                 ", sr.BirthCountry " +
                 ", sr.Username " +
                 ", sr.StudentPassword " +
                 ", sr.LicensePlateNumber " +
                 ", sr.CellPhoneNumber " +
                 ", sr.IsSMS " +
                 ", sr.IsEmergency " +
                 ", sr.IsStudentRelated " +
                 ", sr.IsGeneralInfo " +
                 ", sr.EmailAddress AS EmailAddress1 " +
                 ", sr.EmailAddress2 " +
                 ", sr.EthnicityHispanic " +
                 ", sr.EthnicityIndian " +
                 ", sr.EthnicityAsian " +
                 ", sr.EthnicityBlack " +
                 ", sr.EthnicityPacificIslander " +
                 ", sr.EthnicityWhite " +
                 ", IFNULL(t.Teacher,'') AS AdvisorName " +
                 ", '' AS Comment " +
                 "FROM " + YearTablename_Student + " s " +
                 "JOIN " + YearTablename_StudentRef + " sr ON s.StuRefNum = sr.StuRefNum " +
                 "LEFT JOIN " + YearTablename_TeacherSysInfo + " t ON s.Homeroom = t.TeacherNumber " +
                 "WHERE s.StuRefNum = " + stuRefNum + ";");
            }

            // If neither query finds the student, for example because there is no reference row,
            // none of the values, SMS options or change handlers below are set. Only the
            // visibility decisions above apply.
            if (dt_student1.Rows.Count > 0)
            {
                // fills out forms with the latest submission values if they exist, otherwise with database values
                #region populate student values
                txt_first_name.Text = dt_student1.Rows[0]["FirstName"].ToString();
                // Text values come from ToString, so a null column shows as an empty string, which
                // the middle-name and suffix checks below rely on.
                txt_middle_name.Text = dt_student1.Rows[0]["MiddleName"].ToString();
                txt_last_name.Text = dt_student1.Rows[0]["LastName"].ToString();
                txt_suffix_name.Text = dt_student1.Rows[0]["SuffixName"].ToString();
                txt_student_id.Text = dt_student1.Rows[0]["StudentID"].ToString();
                txt_grade.Text = dt_student1.Rows[0]["Grade"].ToString();
                txt_birth_date.Text = dt_student1.Rows[0]["DateOfBirth"].ToString();
                // The result column is spelled Birthplace, and DataRow lookup falls back to a
                // case-insensitive match, so this key still finds it.
                txt_birth_place.Text = dt_student1.Rows[0]["BirthPlace"].ToString();
                txt_license_plate_number.Text = dt_student1.Rows[0]["LicensePlateNumber"].ToString();
                txt_cell_phone_number.Text = dt_student1.Rows[0]["CellPhoneNumber"].ToString();
                // Convert.ToBoolean accepts the numeric or boolean flag values, but a null in
                // these columns would throw, so both queries must return values here.
                cb_IsSMS.Checked = Convert.ToBoolean(dt_student1.Rows[0]["IsSMS"]);
                cb_IsEmergency.Checked = Convert.ToBoolean(dt_student1.Rows[0]["IsEmergency"]);
                cb_IsStudentRelated.Checked = Convert.ToBoolean(dt_student1.Rows[0]["IsStudentRelated"]);
                cb_IsGeneralInfo.Checked = Convert.ToBoolean(dt_student1.Rows[0]["IsGeneralInfo"]);

                // This runs after the text is filled because it tests it. With setting 2, an empty
                // middle name turns the field white and editable, while a stored value such as "A"
                // leaves it grey and read-only. With setting 1, the field stays read-only either
                // way.
                if (txt_middle_name.Text == "" && IsMiddleName == 2)
                {
                    ph_middle_name.Visible = true;
                    lbl_middle_name.Enabled = true;
                    txt_middle_name.Enabled = true;
                    txt_middle_name.BackColor = System.Drawing.Color.White;
                }
                // Same rule for the suffix: setting 2 with no stored suffix lets the student enter
                // one.
                if (txt_suffix_name.Text == "" && IsSuffixName == 2)
                {
                    ph_suffix_name.Visible = true;
                    lbl_suffix_name.Enabled = true;
                    txt_suffix_name.Enabled = true;
                    txt_suffix_name.BackColor = System.Drawing.Color.White;
                }

                #region hide PhoneSMS
                // The SMS settings decide whether the messaging options appear at all,
                // independently of the building's field settings.
                PhoneSMSSettings settings = PhoneSMS.LoadSettings();
                if (!Convert.ToBoolean(settings.IsEnabled))
                {
                    // With SMS disabled, the panel, the messaging label and the disclaimer are all
                    // hidden. The checkboxes were still filled above, so their stored values
                    // remain set.
                    pnl_phoneSMS.Visible = false;
                    lbl_messaging_info.Visible = false;
                    RT_Disclaimer.Visible = false;
                }
                else
                {
                    // SMS-only mode leaves just the SMS checkbox visible. When SMS is enabled but
                    // not SMS-only, nothing here changes, so the visibility comes from the
                    // controls' existing state.
                    if (Convert.ToBoolean(settings.IsSMSOnly))
                    {
                        pnl_phoneSMS.Visible = true;
                        cb_IsSMS.Visible = true;
                        cb_IsEmergency.Visible = false;
                        cb_IsStudentRelated.Visible = false;
                        cb_IsGeneralInfo.Visible = false;
                    }
                }
                #endregion

                txt_email_1.Text = dt_student1.Rows[0]["EmailAddress1"].ToString();
                txt_email_2.Text = dt_student1.Rows[0]["EmailAddress2"].ToString();
                txt_username.Text = dt_student1.Rows[0]["Username"].ToString();
                // An empty stored password skips decryption and leaves the box empty. Otherwise
                // the stored text is decrypted with the student-password key ID, converted to
                // Int16 before the call.
                string txt_pw = dt_student1.Rows[0]["StudentPassword"].ToString();
                string pw_decrypt = "";
                if (txt_pw != "")
                {
                    pw_decrypt = AESEncryption.DecryptPassword(txt_pw, Convert.ToInt16(AESEncryption.AppAESIDs.DecryptStudentPassword));
                }
                txt_password.Text = pw_decrypt;
                txt_locker.Text = dt_student1.Rows[0]["LockerNumber"].ToString();
                txt_combination.Text = dt_student1.Rows[0]["LockerCombination"].ToString();
                txt_last_school_attended.Text = dt_student1.Rows[0]["LastSchoolAttended"].ToString();
                txt_advisor.Text = dt_student1.Rows[0]["AdvisorName"].ToString();
                txt_comment.Text = dt_student1.Rows[0]["Comment"].ToString();

                string ddl_gender_value = dt_student1.Rows[0]["Gender"].ToString();
                // ListControl.SelectedValue throws when the value matches no item, so stored
                // gender, sex and birth country values must match the dropdowns' item values.
                ddl_gender.SelectedValue = ddl_gender_value;

                string ddl_sex_value = dt_student1.Rows[0]["Sex"].ToString();
                ddl_sex.SelectedValue = ddl_sex_value;

                ddl_birth_country.SelectedValue = dt_student1.Rows[0]["BirthCountry"].ToString();

                // The direct-admission flag is read from the student table in both queries, so a
                // submission never changes it.
                cb_direct_admit_wi.Checked = Convert.ToBoolean(dt_student1.Rows[0]["IsDirectAdmissions"]);

                // Race is shown as free text from the submission or from the student table, not
                // chosen from a list.
                txt_race.Text = dt_student1.Rows[0]["Race"].ToString();

                //codes: 
                //1 = NONHISPANIC; 
                //2 = HISPANIC; 
                //3 = NOTATED; 
                IsEthnicityHispanic = Convert.ToInt32(dt_student1.Rows[0]["EthnicityHispanic"]);
                // From here the Ethnicity variables no longer hold display settings but the
                // student's stored codes. This reuse works only because every visibility decision
                // above has already run, so moving this block higher would change which fields are
                // shown.
                IsEthnicityIndian = Convert.ToInt32(dt_student1.Rows[0]["EthnicityIndian"]);
                IsEthnicityAsian = Convert.ToInt32(dt_student1.Rows[0]["EthnicityAsian"]);
                IsEthnicityBlack = Convert.ToInt32(dt_student1.Rows[0]["EthnicityBlack"]);
                IsEthnicityPacificIslander = Convert.ToInt32(dt_student1.Rows[0]["EthnicityPacificIslander"]);
                IsEthnicityWhite = Convert.ToInt32(dt_student1.Rows[0]["EthnicityWhite"]);

                #region check for ethnicity
                // A checkbox is ticked only for code 2. Codes 1 and 3, or any other value, leave
                // it unticked, so "not notated" and "no" look the same on the form.
                if (IsEthnicityIndian == 2)
                {
                    cb_american_indian.Checked = true;
                }
                else
                {
                    cb_american_indian.Checked = false;
                }
                if (IsEthnicityAsian == 2)
                {
                    cb_asian.Checked = true;
                }
                else
                {
                    cb_asian.Checked = false;
                }
                if (IsEthnicityBlack == 2)
                {
                    cb_black.Checked = true;
                }
                else
                {
                    cb_black.Checked = false;
                }
                if (IsEthnicityPacificIslander == 2)
                {
                    cb_pacific_islander.Checked = true;
                }
                else
                {
                    cb_pacific_islander.Checked = false;
                }
                if (IsEthnicityWhite == 2)
                {
                    cb_white.Checked = true;
                }
                else
                {
                    cb_white.Checked = false;
                }
                #endregion

                #region Hispanic Ethnic Origin check
                // Every branch, the default included, hides the checkbox, shows the dropdown and
                // selects the stored code as text. For example, 2 selects "2", so the dropdown
                // needs items with the values 1, 2 and 3 that a student can hold, or setting
                // SelectedValue throws.
                switch (Lic_Specs.CurrentBuildingSpecs().lic_State)
                {
                    case "WI":
                        // The Hispanic checkbox is hidden here even when its placeholder was made
                        // visible, so only the dropdown shows the answer.
                        cb_hispanic.Visible = false;
                        lbl_hispanic.Visible = true;
                        ddl_hispanic.Visible = true;
                        ddl_hispanic.SelectedValue = IsEthnicityHispanic.ToString();
                        break;
                    case "IA":
                        cb_hispanic.Visible = false;
                        lbl_hispanic.Visible = true;
                        ddl_hispanic.Visible = true;
                        ddl_hispanic.SelectedValue = IsEthnicityHispanic.ToString();
                        break;
                    case "NE":
                        cb_hispanic.Visible = false;
                        lbl_hispanic.Visible = true;
                        ddl_hispanic.Visible = true;
                        ddl_hispanic.SelectedValue = IsEthnicityHispanic.ToString();
                        break;
                    default:
                        // States other than the three listed get the same dropdown display.
                        cb_hispanic.Visible = false;
                        lbl_hispanic.Visible = true;
                        ddl_hispanic.Visible = true;
                        ddl_hispanic.SelectedValue = IsEthnicityHispanic.ToString();
                        break;
                }
                #endregion

                #region javascript for marking changes in update status
                // Only fields that some setting can make editable get the change handler, and the
                // name must match a client-side function on the page. The handlers are added only
                // when student data was found.
                txt_birth_place.Attributes.Add("onchange", "handleFormChanged();");
                txt_license_plate_number.Attributes.Add("onchange", "handleFormChanged();");
                txt_cell_phone_number.Attributes.Add("onchange", "handleFormChanged();");
                txt_email_2.Attributes.Add("onchange", "handleFormChanged();");
                txt_last_school_attended.Attributes.Add("onchange", "handleFormChanged();");
                txt_race.Attributes.Add("onchange", "handleFormChanged();");
                cb_american_indian.Attributes.Add("onchange", "handleFormChanged();");
                cb_asian.Attributes.Add("onchange", "handleFormChanged();");
                cb_black.Attributes.Add("onchange", "handleFormChanged();");
                cb_pacific_islander.Attributes.Add("onchange", "handleFormChanged();");
                cb_white.Attributes.Add("onchange", "handleFormChanged();");
                cb_hispanic.Attributes.Add("onchange", "handleFormChanged();");
                // Both Hispanic controls get the handler, although only the dropdown is left
                // visible by the switch above.
                ddl_hispanic.Attributes.Add("onchange", "handleFormChanged();");
                ddl_gender.Attributes.Add("onchange", "handleFormChanged();");
                ddl_sex.Attributes.Add("onchange", "handleFormChanged();");
                ddl_birth_country.Attributes.Add("onchange", "handleFormChanged();");
                #endregion
                #endregion
            }
        }
        // Runs on every path, including when no settings or student row was found, so the hidden
        // state reaches the browser on a partial postback. UpdatePanel.Update throws when the
        // panel's UpdateMode is Always, so this panel must be set to Conditional.
        update_panel_main.Update();
    }
}
