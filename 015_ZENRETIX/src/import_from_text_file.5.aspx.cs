/*
 * Imports student and contact records from an uploaded comma-separated file into the MySQL
 * database, as part of a partial ASP.NET page class. btn_import_Click parses the upload with
 * ExcelToDatatable into a session-held table and lists its headers in gv_select. Each dropdown
 * change then runs ddl_select_TextChanged, which looks up the chosen target column through
 * GetVariableToInsert_v2 and GetColumnsFromNeededTables and records it in dt_columnDecisions.
 * btn_begin_import_Click branches on ddl_contacts to send the data through optional contact
 * splitting, address checks and duplicate checks before the insert routines. The record builders
 * compose literal SQL from default values and pass each insert to ExecuteChangeOrSaveSyntax, which
 * runs it or appends it to output_syntax depending on ddl_output_destination. State between
 * postbacks lives in Session, so the upload must come before the column choices and the import.
 */
using TelmeLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BririVio;
using MySql.Data.MySqlClient;
using static TelmeLio.DataAccess;

public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
    /// <summary>
    /// Pairs sturefnum_list[i] with student_id_list[i] by index, so student_id_list must have at
    /// least as many entries as sturefnum_list; a shorter one throws ArgumentOutOfRangeException
    /// partway through, after earlier students are already written. For each student it clears the
    /// current-year rows, sends one batch of placeholder inserts, and then repeats the
    /// clear-and-insert for the next-year tables inside a try whose empty catch absorbs any failure
    /// there. An empty sturefnum_list does nothing.
    /// </summary>
    private void CreateNewStudents_XX(List<long> sturefnum_list, List<long> student_id_list)
    {
        // The cast tolerates a missing session entry, but cus is then null and reading UserName on
        // the next line throws NullReferenceException, so a logged-in session is a precondition.
        CurrentUserSettings cus = ((CurrentUserSettings)Session["currUserObject"]);

        string username = cus.UserName;


        // Each iteration handles one student completely (clear, insert current year, log, next
        // year) before the next begins, so a failure stops the remaining students but leaves
        // earlier ones written.
        for (Int32 i = 0; i < sturefnum_list.Count; i++)
        {
            long x_stuRefNum = sturefnum_list[i];
            long x_studentId = student_id_list[i];

            #region EstablishAttandceTables

            // Table names are resolved through GetAYearTablename on every iteration. The two
            // contact-reference names are fixed strings with no year-specific variant, so the same
            // tables are used for both passes.
            string students_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("Students");
            string incidents_wi_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
            string Removals_wi_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("Removals_WI");
            string Removals_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("Removals");
            string studentlunch_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string enrollment_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string grades_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string grades_other_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
            string first_contact_ref_PresentAttendanceYear = "StuContactRef";
            string second_contact_ref_PresentAttendanceYear = "StuContactRefOther";
            string attendancelastlocation_PresentAttendanceYear = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

            #endregion

            #region Students

            // Every current-year table that receives a row for this StuRefNum below is passed to
            // CheckAndClearTableBeforeCreatingNewStudent first. The clearing must come before the
            // insert batch, because the batch itself does no checks.
            string[] tables_to_clear = { students_PresentAttendanceYear,
                                             Removals_PresentAttendanceYear,
                                             studentlunch_PresentAttendanceYear
                                         };
            foreach (string x in tables_to_clear)
            {
                // StuRefNum goes in as text, so the clearing helper receives the same digits that
                // appear in the INSERT statements.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(x, x_stuRefNum.ToString());
            }

            // Enrollment history is cleared only when the current building's license state is
            // "IA"; neither pass inserts an enrollment row.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(enrollment_PresentAttendanceYear, x_stuRefNum.ToString());
            }

            // The two ScheduleGrades tables are cleared only when the license is not
            // attendance-only.
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(grades_PresentAttendanceYear, x_stuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(grades_other_PresentAttendanceYear, x_stuRefNum.ToString());
            }

            // StuContactRef is cleared here even though this method inserts nothing into it;
            // CreateNewStuContactRef is the method that writes that table.
            string[] tables_to_clear_again = { first_contact_ref_PresentAttendanceYear,
                                                   second_contact_ref_PresentAttendanceYear,
                                                   attendancelastlocation_PresentAttendanceYear
                                               };
            foreach (string x in tables_to_clear_again)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(x, x_stuRefNum.ToString());
            }

            // Index into the building list used for DBBuildingNumber and BuildingNumber below.
            Int32 building_index = 0;

            // if building number is 000, this indicates a 'whole district' source.  
            // we don't want to creata a 'whole district' student.  we'll skip to the first real buliding
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
            {
                // Example: on a license whose number is "000" with Session["buildingIndex"] at 0,
                // building_index becomes 1, so the student is placed in the building at index 1. A
                // missing session value converts to 0 before the +1.
                building_index = System.Convert.ToInt32(Session["buildingIndex"]) + 1;
            }
            else
            {
                building_index = System.Convert.ToInt32(Session["buildingIndex"]);
            }

            // These defaults are spliced into SQL as literal text, so unquoted "NULL" becomes an
            // SQL NULL. Any value concatenated without quotes must already be a valid SQL literal.
            // The statement adds quotes only around BusNumber, Gender and LanguageISO, so
            // BusNumber is written as the quoted text 'NULL'.
            string LastName = "NULL";
            string FirstName = "NULL";
            string MiddleName = "NULL";
            string SuffixName = "NULL";

            string GeneralStateID = "NULL";
            string EllPlacementDate = "NULL";
            string EllExitDate = "NULL";
            string LockerNumber = "NULL";
            string LockerCombination = "NULL";
            string SocialSecurityNumber = "NULL";
            string County = "NULL";
            string BusNumber = "NULL";
            string Homeroom = "0";
            string Grade = "0";
            string AdultPriceGroupID = "0";
            string Gender = "F";
            string KindergartenGroup = "0";
            string ResidentStatus = "0";
            // Written unquoted into the statement, so the value returned by
            // GetStudentDefaultResDist must format as a numeric literal.
            string ResidentDistrict = NorleTro.Student.GetStudentDefaultResDist().ToString();
            // The current license's district number, also written unquoted.
            string AttendingDistrict = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
            string Transported = "0";
            // Booleans are written with bool.ToString(), which gives True or False; MySQL reads
            // these as its TRUE and FALSE keywords, stored as 1 and 0.
            bool IsMember = true;
            bool IsIncludeInStateReporting = true;
            bool IsRanked = true;
            bool IsGifted = false;
            bool LepPart = false;
            string Race = "5";
            bool IncludeInAttendance = true;
            string DateOfBirth = "NULL";
            // DBBuildingNumber parses lic_Number as an integer to drop leading zeros, while
            // BuildingNumber keeps the raw text. For a building number "005" these are 5 and 005.
            // A non-numeric lic_Number makes Convert.ToInt32 throw FormatException before any
            // insert is built.
            string DBBuildingNumber = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number).ToString(); ;
            string BuildingNumber = Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number;
            Int16 MN_MigrantIndicator = 0;
            bool MN_TitleOneParticipation = false;
            Int16 MN_Transportation = 1;
            bool IsSpecialEducation = false;
            string SpecialEducationDate = "NULL";
            Int32 IepValue = 0;
            string IepDate = "NULL";
            bool IsInHonorRoll = true;
            string Homeless = "0";
            bool IsTitle3 = false;
            bool IsHas504Plan = false;
            string Has504PlanDate = "NULL";
            bool IsTitle1Math = false;
            bool IsSpecialConsiderations = false;
            string LanguageISO = "eng";

            // Uses MySQL's INSERT ... SET form, so each column is named beside its value and the
            // table's column order does not matter. The trailing semicolon lets this statement be
            // joined with the contact and lunch statements into one batch.
            string student_insert_syntax = "INSERT INTO " + students_PresentAttendanceYear + " SET StudentID=" + x_studentId.ToString() + ", " +
                                                                               "StuRefNum=" + x_stuRefNum.ToString() + ", " +
                                                                               "LastName=" + LastName + ", " +
                                                                               "FirstName=" + FirstName + ", " +
                                                                               "MiddleName=" + MiddleName + ", " +
                                                                               "SuffixName=" + SuffixName + ", " +
                                                                               "GeneralStateID=" + GeneralStateID + ", " +
                                                                               "EllPlacementDate=" + EllPlacementDate + ", " +
                                                                               "EllExitDate=" + EllExitDate + ", " +
                                                                               "LockerNumber=" + LockerNumber + ", " +
                                                                               "LockerCombination=" + LockerCombination + ", " +
                                                                               "SocialSecurityNumber=" + SocialSecurityNumber + ", " +
                                                                               "County=" + County + ", " +
                                                                               "BusNumber='" + BusNumber + "', " +
                                                                               "Homeroom=" + Homeroom + ", " +
                                                                               "Grade=" + Grade + ", " +
                                                                               "AdultPriceGroupID=" + AdultPriceGroupID + ", " +
                                                                               "Gender='" + Gender + "', " +
                                                                               "KindergartenGroup=" + KindergartenGroup + ", " +
                                                                               "ResidentStatus=" + ResidentStatus + ", " +
                                                                               "ResidentDistrict=" + ResidentDistrict + ", " +
                                                                               "AttendingDistrict=" + AttendingDistrict + ", " +
                                                                               "Transported=" + Transported + ", " +
                                                                               "IsMember=" + IsMember.ToString() + ", " +
                                                                               "IsIncludeInStateReporting=" + IsIncludeInStateReporting.ToString() + ", " +
                                                                               "IsRanked=" + IsRanked.ToString() + ", " +
                                                                               "IsGifted=" + IsGifted.ToString() + ", " +
                                                                               "LepPart=" + LepPart.ToString() + ", " +
                                                                               "Race=" + Race + ", " +
                                                                               "IncludeInAttendance=" + IncludeInAttendance.ToString() + ", " +
                                                                               "DateOfBirth=" + DateOfBirth + ", " +
                                                                               "DBBuildingNumber=" + DBBuildingNumber + ", " +
                                                                               "BuildingNumber=" + BuildingNumber + ", " +
                                                                               "MN_MigrantIndicator=" + MN_MigrantIndicator.ToString() + ", " +
                                                                               "MN_TitleOneParticipation=" + MN_TitleOneParticipation.ToString() + ", " +
                                                                               "MN_Transportation=" + MN_Transportation.ToString() + ", " +
                                                                               "SD_StatusStartDate=NULL, " +
                                                                               "IsSpecialEducation=" + IsSpecialEducation.ToString() + ", " +
                                                                               "SpecialEducationDate=" + SpecialEducationDate + ", " +
                                                                               "IepValue=" + IepValue.ToString() + ", " +
                                                                               "IepDate=" + IepDate + ", " +
                                                                               "IsInHonorRoll=" + IsInHonorRoll.ToString() + ", " +
                                                                               "Homeless=" + Homeless + ", " +
                                                                               "IsTitle3=" + IsTitle3.ToString() + ", " +
                                                                               "IsHas504Plan=" + IsHas504Plan.ToString() + ", " +
                                                                               "Has504PlanDate=" + Has504PlanDate + ", " +
                                                                               "IsTitle1Math=" + IsTitle1Math.ToString() + ", " +
                                                                               "IsSpecialConsiderations=" + IsSpecialConsiderations.ToString() + ", " +
                                                                               "LanguageISO='" + LanguageISO + "', " +
                                                                               "UpdateDate=NOW();";
            #endregion

            #region StuContactRef
            // Defaults for the StuContactRefOther row; as with the student values, unquoted "NULL"
            // text becomes SQL NULL.
            string Comments = "NULL";
            string Birthplace = "NULL";
            string LastSchoolAttended = "NULL";
            string GraduationDate = "NULL";
            string EntryDateDistrict = "NULL";
            string EntryDateSchool = "NULL";
            string MigrantDate = "NULL";
            string ImmigrantDate = "NULL";
            string BirthCountry = "US";
            bool IsImmigrant = false;
            string Migrant = "0";
            string Username = "NULL";
            // Two single quotes make the column receive an empty string literal, not NULL.
            string StudentPassword = "''";
            string MarssAlternateID = "NULL";
            string EmailAddress = "NULL";
            string EmailAddress2 = "NULL";
            string ImmigrantFrom = "NULL";
            string ImmigrantFirstEnrollDate = "NULL";
            // Ethnicity flags are Int16 values written as plain numbers, so the columns receive 0
            // or 1.
            Int16 EthnicityHispanic = 0;
            Int16 EthnicityIndian = 1;
            Int16 EthnicityAsian = 1;
            Int16 EthnicityBlack = 1;
            Int16 EthnicityPacificIslander = 1;
            Int16 EthnicityWhite = 1;

            // Inserts into the fixed StuContactRefOther table, keyed only by StuRefNum;
            // BirthCountry is the only quoted value apart from the empty password.
            string stucontactref_insert_syntax = "INSERT INTO " + second_contact_ref_PresentAttendanceYear + " SET   " +
                                                                                            "StuRefNum=" + x_stuRefNum.ToString() + ", " +
                                                                                            "Comments=" + Comments + ", " +
                                                                                            "Birthplace=" + Birthplace + ", " +
                                                                                            "LastSchoolAttended=" + LastSchoolAttended + ", " +
                                                                                            "GraduationDate=" + GraduationDate + ", " +
                                                                                            "EntryDateDistrict=" + EntryDateDistrict + ", " +
                                                                                            "EntryDateSchool=" + EntryDateSchool + ", " +
                                                                                            "MigrantDate=" + MigrantDate + ", " +
                                                                                            "ImmigrantDate=" + ImmigrantDate + ", " +
                                                                                            "BirthCountry='" + BirthCountry + "', " +
                                                                                            "IsImmigrant=" + IsImmigrant.ToString() + ", " +
                                                                                            "Migrant=" + Migrant + ", " +
                                                                                            "Username=" + Username + ", " +
                                                                                            "StudentPassword=" + StudentPassword + ", " +
                                                                                            "MarssAlternateID=" + MarssAlternateID + ", " +
                                                                                            "EmailAddress=" + EmailAddress + ", " +
                                                                                            "EmailAddress2=" + EmailAddress2 + ", " +
                                                                                            "ImmigrantFrom=" + ImmigrantFrom + ", " +
                                                                                            "ImmigrantFirstEnrollDate=" + ImmigrantFirstEnrollDate + ", " +
                                                                                            "EthnicityHispanic=" + EthnicityHispanic.ToString() + ", " +
                                                                                            "EthnicityIndian=" + EthnicityIndian.ToString() + ", " +
                                                                                            "EthnicityAsian=" + EthnicityAsian.ToString() + ", " +
                                                                                            "EthnicityBlack=" + EthnicityBlack.ToString() + ", " +
                                                                                            "EthnicityPacificIslander=" + EthnicityPacificIslander.ToString() + ", " +
                                                                                            "EthnicityWhite=" + EthnicityWhite.ToString() + ", " +
                                                                                            "UpdateDate=NOW();";
            #endregion

            #region stulunch, scgradesother, attlastlocation
            // Three statements in one string: a StudentLunch row with status 'P' and
            // IsAllowedCharges 1, a ScheduleGradesOther row with zero earned, attempted and grade
            // points, and an AttLastLocation row with LastLocation 0. These use explicit column
            // lists, so other columns take their table defaults.
            string studentlunch_insert_syntax = "INSERT INTO " + studentlunch_PresentAttendanceYear + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateDate) VALUES (" + x_stuRefNum.ToString() + ", 'P', 1, NOW()); " +
                                        "INSERT INTO " + grades_other_PresentAttendanceYear + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateDate) VALUES (" + x_stuRefNum.ToString() + ", 0.000000, 0.000000, 0.000000, 0, NOW()); " +
                                        "INSERT INTO " + attendancelastlocation_PresentAttendanceYear + " (StuRefNum, LastLocation, UpdateDate) VALUES (" + x_stuRefNum.ToString() + ", 0, NOW());";
            #endregion

            #region INSERT
            // All five current-year inserts go out in a single ExecuteChangeOrSaveSyntax call.
            // With destination "C" they reach RunNonQueryTransaction together; with "S" they are
            // appended to output_syntax as one entry.
            string x_literal_syntax = (student_insert_syntax + stucontactref_insert_syntax + studentlunch_insert_syntax);
            ExecuteChangeOrSaveSyntax(x_literal_syntax);
            #endregion

            // log
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + x_stuRefNum.ToString());

            #region NextAttendanceYearRecords

            // The next-year pass mirrors the current-year one but uses GetANextYearTablename
            // names.
            string students_NextAttendanceYear = SqlTableDefinitions.GetANextYearTablename("Students");

            // The rows this query returns are not read. Any exception from the query, or from the
            // clearing and inserts after it, falls into the empty catch and skips the rest of this
            // student's next-year work while the outer loop continues.
            string copy_syntax = $"SELECT * FROM {students_NextAttendanceYear};";

            try
            {
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(copy_syntax);

                // Next-year names for the tables that get rows below, plus removals and
                // enrollment, which are only cleared.
                string studentsLunch_NextAttendanceYear = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                string attendancelastlocation_NextAttendanceYear = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
                string grades_NextAttendanceYear = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                string grades_other_NextAttendanceYear = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
                string removals_NextAttendanceYear = SqlTableDefinitions.GetANextYearTablename("Removals");

                #region EnrollmentHistoryOnlyForIowa
                // Resolved for every student, but used only inside the "IA" check below.
                string enrollment_NextAttendanceYear = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistoryV3");
                #endregion

                // Next-year Students and Removals are cleared unconditionally, matching the first
                // pass.
                string[] tables_to_clear_yet_again = { students_NextAttendanceYear,
                                                        removals_NextAttendanceYear
                                                 };
                foreach (string x in tables_to_clear_yet_again)
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(x, x_stuRefNum.ToString());
                }

                #region EnrollmentHistoryOnlyForIowa
                // Same Iowa-only rule as the current-year pass: next-year enrollment history is
                // cleared only for license state "IA".
                if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(enrollment_NextAttendanceYear, x_stuRefNum.ToString());
                }

                #endregion

                // Lunch is cleared on its own here because, unlike the first pass, it is not part
                // of an array loop; it still comes before the insert that recreates it.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentsLunch_NextAttendanceYear, x_stuRefNum.ToString());

                // Next-year grade tables follow the same attendance-only rule as the current year.
                if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(grades_NextAttendanceYear, x_stuRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(grades_other_NextAttendanceYear, x_stuRefNum.ToString());
                }

                // Last-location is cleared last among the next-year tables and is recreated by the
                // batch below.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(attendancelastlocation_NextAttendanceYear, x_stuRefNum.ToString());

                // Rebuilds the Students insert against the next-year table with the same
                // StudentID, StuRefNum and placeholder values used for the current year.
                student_insert_syntax = "INSERT INTO " + students_NextAttendanceYear + " SET StudentID=" + x_studentId.ToString() + ", " +
                                                                                         "StuRefNum=" + x_stuRefNum.ToString() + ", " +
                                                                                        "LastName=" + LastName + ", " +
                                                                                        "FirstName=" + FirstName + ", " +
                                                                                        "MiddleName=" + MiddleName + ", " +
                                                                                        "SuffixName=" + SuffixName + ", " +
                                                                                        "GeneralStateID=" + GeneralStateID + ", " +
                                                                                        "EllPlacementDate=" + EllPlacementDate + ", " +
                                                                                        "EllExitDate=" + EllExitDate + ", " +
                                                                                        "LockerNumber=" + LockerNumber + ", " +
                                                                                        "LockerCombination=" + LockerCombination + ", " +
                                                                                        "SocialSecurityNumber=" + SocialSecurityNumber + ", " +
                                                                                        "County=" + County + ", " +
                                                                                        "BusNumber='" + BusNumber + "', " +
                                                                                        "Homeroom=" + Homeroom + ", " +
                                                                                        "Grade=" + Grade + ", " +
                                                                                        "AdultPriceGroupID=" + AdultPriceGroupID + ", " +
                                                                                        "Gender='" + Gender + "', " +
                                                                                        "KindergartenGroup=" + KindergartenGroup + ", " +
                                                                                        "ResidentStatus=" + ResidentStatus + ", " +
                                                                                        "ResidentDistrict=" + ResidentDistrict + ", " +
                                                                                        "AttendingDistrict=" + AttendingDistrict + ", " +
                                                                                        "Transported=" + Transported + ", " +
                                                                                        "IsMember=" + IsMember.ToString() + ", " +
                                                                                        "IsIncludeInStateReporting=" + IsIncludeInStateReporting.ToString() + ", " +
                                                                                        "IsRanked=" + IsRanked.ToString() + ", " +
                                                                                        "IsGifted=" + IsGifted.ToString() + ", " +
                                                                                        "LepPart=" + LepPart.ToString() + ", " +
                                                                                        "Race=" + Race + ", " +
                                                                                        "IncludeInAttendance=" + IncludeInAttendance.ToString() + ", " +
                                                                                        "DateOfBirth=" + DateOfBirth + ", " +
                                                                                        "DBBuildingNumber=" + DBBuildingNumber + ", " +
                                                                                        "BuildingNumber=" + BuildingNumber + ", " +
                                                                                        "MN_MigrantIndicator=" + MN_MigrantIndicator.ToString() + ", " +
                                                                                        "MN_TitleOneParticipation=" + MN_TitleOneParticipation.ToString() + ", " +
                                                                                        "MN_Transportation=" + MN_Transportation.ToString() + ", " +
                                                                                        "SD_StatusStartDate=NULL, " +
                                                                                        "IsSpecialEducation=" + IsSpecialEducation.ToString() + ", " +
                                                                                        "SpecialEducationDate=" + SpecialEducationDate + ", " +
                                                                                        "IepValue=" + IepValue.ToString() + ", " +
                                                                                        "IepDate=" + IepDate + ", " +
                                                                                        "IsInHonorRoll=" + IsInHonorRoll.ToString() + ", " +
                                                                                        "Homeless=" + Homeless + ", " +
                                                                                        "IsTitle3=" + IsTitle3.ToString() + ", " +
                                                                                        "IsHas504Plan=" + IsHas504Plan.ToString() + ", " +
                                                                                        "Has504PlanDate=" + Has504PlanDate + ", " +
                                                                                        "IsTitle1Math=" + IsTitle1Math.ToString() + ", " +
                                                                                        "IsSpecialConsiderations=" + IsSpecialConsiderations.ToString() + ", " +
                                                                                        "LanguageISO='" + LanguageISO + "', " +
                                                                                        "UpdateDate=NOW();";

                // Same lunch, grades-other and last-location statements as the first pass, now
                // pointed at the next-year tables.
                studentlunch_insert_syntax = "INSERT INTO " + studentsLunch_NextAttendanceYear + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateDate) VALUES (" + x_stuRefNum.ToString() + ", 'P', 1, NOW()); " +
                                                                "INSERT INTO " + grades_other_NextAttendanceYear + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateDate) VALUES (" + x_stuRefNum.ToString() + ", 0.000000, 0.000000, 0.000000, 0, NOW()); " +
                                                                "INSERT INTO " + attendancelastlocation_NextAttendanceYear + " (StuRefNum, LastLocation, UpdateDate) VALUES (" + x_stuRefNum.ToString() + ", 0, NOW());";

                // The next-year batch has no contact-reference insert: StuContactRefOther has a
                // single fixed name and was already written in the first pass.
                x_literal_syntax = (student_insert_syntax + studentlunch_insert_syntax);
                ExecuteChangeOrSaveSyntax(x_literal_syntax);
            }
            catch { };
            #endregion
        }
    }

    /// <summary>
    /// Find any students added to contacts, but missing records in studentbusinfo
    /// </summary>
    protected void WhichStudentsMissingBusRecord(string key_column_name, List<string> key_values, ref List<long> students_missing_bus_records)
    {
        // Both table names are resolved for the current year, so the anti-join below compares
        // current-year students with current-year bus rows.
        string students_Table = SqlTableDefinitions.GetAYearTablename("Students");
        string bus_Table = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        // Holds the derived-table SQL built from the parameters in the loop below.
        string dt_parent_table_syntax = "";
        // Backticks inside the column name are doubled and the whole name is wrapped in backticks,
        // following MySQL's identifier-quoting rule; for example, Grade becomes `Grade`.
        string quoted_key_column = "`" + key_column_name.Replace("`", "``") + "`";

        // Filled by the adapter below; it stays empty if no student is missing a bus row.
        DataTable x_dt_parent_table = new DataTable();

        // Both the connection and the command are disposed at the end of the block.
        using (MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
        using (MySqlCommand myCommand = new MySqlCommand())
        {
            myCommand.Connection = myConnection;

            // Each key becomes a parameter (@key0, @key1, ...), and the parameters are joined with
            // UNION ALL into a derived table. Only the first SELECT names the column, because a
            // UNION takes its column names from its first branch. Example: two keys give SELECT
            // @key0 AS `Col` UNION ALL SELECT @key1. With an empty key_values the derived table is
            // empty text and the query is malformed, so at least one key is required. The short
            // counter wraps negative past 32767 keys, and the indexer then throws.
            for (short i = 0; i < key_values.Count; i++)
            {
                string param_name = "@key" + i.ToString();
                myCommand.Parameters.AddWithValue(param_name, key_values[i]);

                if (i == 0)
                {
                    // The first branch carries the alias so the join below can refer to
                    // tab.`column`.
                    dt_parent_table_syntax = "SELECT " + param_name + " AS " + quoted_key_column;
                }
                else
                {
                    // UNION ALL keeps repeated keys, so a key listed twice returns its student
                    // twice.
                    dt_parent_table_syntax += " UNION ALL SELECT " + param_name;
                }
            };

            // The inner join keeps only keys that match a student row. The left join with the IS
            // NULL filter then keeps only those students that have no studentbusinfo row, which
            // makes this an anti-join.
            myCommand.CommandText = "SELECT stu.StuRefNum " +
                                    $"FROM ({dt_parent_table_syntax}) tab " +
                                    $"INNER JOIN {students_Table} stu " +
                                            $"ON stu.{quoted_key_column}=tab.{quoted_key_column} " +
                                    $"LEFT JOIN {bus_Table} bus " +
                                            $"ON bus.StuRefNum=stu.StuRefNum " +
                                    $"WHERE bus.StuRefNum IS NULL;";

            // Fill opens the closed connection itself and closes it again when done.
            using (MySqlDataAdapter myAdapter = new MySqlDataAdapter(myCommand))
            {
                myAdapter.Fill(x_dt_parent_table);
            }
        }

        // Results are appended to the caller's list, so whatever the list already holds is kept
        // and may end up holding repeated StuRefNums.
        for (short y = 0; y < x_dt_parent_table.Rows.Count; y++)
        {
            long x_stuRefNum = System.Convert.ToInt64(x_dt_parent_table.Rows[y]["StuRefNum"]);
            students_missing_bus_records.Add(x_stuRefNum);
        }
    }

    /// <summary>
    /// insert a studentbusinfo record for each student
    /// </summary>
    protected void CreateStudentBusRecords(List<long> students_missing_bus_records)
    {
        // The table name is resolved once. Each StuRefNum then gets its own INSERT sent through a
        // separate ExecuteChangeOrSaveSyntax call, so rows are written or saved one student at a
        // time.
        string studentbusinfo_Table = SqlTableDefinitions.GetAYearTablename("studentbusinfo");

        for (int x = 0; x < students_missing_bus_records.Count; x++)
        {
            long x_stuRefNum = students_missing_bus_records[x];

            // All defaults are SQL literals written unquoted: LocationType is 0 and every other
            // value is NULL.
            string LocationType = ("0");
            string Description = ("NULL");
            string RouteBusNumber = ("NULL");
            string ShuttleBus = ("NULL");
            string AuthorizedBy = ("NULL");
            string DateAuthorized = ("NULL");
            string RouteBusPickupTimeAM = ("NULL");
            string RouteBusPickupLocationAM = ("NULL");
            string RouteBusPickupTimePM = ("NULL");
            string RouteBusPickupLocationPM = ("NULL");
            string HardSurfacePickupTimeAM = ("NULL");
            string HardSurfacePickupLocationAM = ("NULL");
            string HardSurfacePickupTimePM = ("NULL");
            string HardSurfacePickupLocationPM = ("NULL");
            string BusNote = ("NULL");

            // The explicit column list ties each value to its column by name position in this
            // statement, not by the table's declared order, and UpdateDate is set with NOW().
            string sqlData = "INSERT INTO " + studentbusinfo_Table + "(StuRefNum, " +
                                               "LocationType, " +
                                               "Description, " +
                                               "RouteBusNumber, " +
                                               "ShuttleBus, " +
                                               "AuthorizedBy, " +
                                               "DateAuthorized, " +
                                               "RouteBusPickupTimeAM, " +
                                               "RouteBusPickupLocationAM, " +
                                               "RouteBusPickupTimePM, " +
                                               "RouteBusPickupLocationPM, " +
                                               "HardSurfacePickupTimeAM, " +
                                               "HardSurfacePickupLocationAM, " +
                                               "HardSurfacePickupTimePM, " +
                                               "HardSurfacePickupLocationPM, " +
                                               "BusNote, " +
                                               "UpdateDate) " +
                                  "VALUES ( " + x_stuRefNum.ToString() + ", " +
                                              LocationType + ", " +
                                              Description + ", " +
                                              RouteBusNumber + ", " +
                                              ShuttleBus + ", " +
                                              AuthorizedBy + ", " +
                                              DateAuthorized + ", " +
                                              RouteBusPickupTimeAM + ", " +
                                              RouteBusPickupLocationAM + ", " +
                                              RouteBusPickupTimePM + ", " +
                                              RouteBusPickupLocationPM + ", " +
                                              HardSurfacePickupTimeAM + ", " +
                                              HardSurfacePickupLocationAM + ", " +
                                              HardSurfacePickupTimePM + ", " +
                                              HardSurfacePickupLocationPM + ", " +
                                              BusNote + ", " +
                                              "NOW());";

            // An empty list sends nothing.
            ExecuteChangeOrSaveSyntax(sqlData);
        }
    }
    
    /// <summary>
    /// Pairs sturefnum_list[i] with famrefnum_list[i] by index, so famrefnum_list must be at least
    /// as long as sturefnum_list. Each pair becomes one StuContactRef row with relation type 1,
    /// marked primary, at priority 1.
    /// </summary>
    protected void CreateNewStuContactRef(List<long> sturefnum_list, List<long> famrefnum_list)
    {
        // StuContactRef has a fixed name with no year variant, matching the table
        // CreateNewStudents_XX clears.
        string stu_cont_ref_d_table = "StuContactRef";

        for (Int32 i = 0; i < sturefnum_list.Count; i++)
        {
            long x_stuRefNum = sturefnum_list[i];
            long x_famRefNum = famrefnum_list[i];

            string relation_type = "1";
            Boolean sc_primary = true;
            Int32 contact_priority = 1;
            string contact_priority_s = Convert.ToString(contact_priority);
            string verified_status = "NULL";

            bool sc_inshouse, sc_intake;

            // With contact_priority at 1, both the intake flag and the in-house flag come out
            // true.
            if (contact_priority == 1)
            {
                sc_intake = true;
                sc_inshouse = true;
            }
            else
            {
                sc_intake = false;
                sc_inshouse = false;
            }

            string x_debugcomment = "";
            string x_literal_syntax = "";

            // The VALUES list names no columns, so its nine values bind to StuContactRef's columns
            // in declared order. Adding, removing or reordering a column in that table changes
            // what this insert writes or makes it fail. The booleans appear as True and False.
            x_literal_syntax = $"INSERT INTO {stu_cont_ref_d_table} VALUES({x_stuRefNum.ToString()}, { relation_type }, { x_famRefNum.ToString()}, { sc_primary.ToString()}, { sc_inshouse.ToString()}, { sc_intake.ToString()}, { contact_priority_s }, { verified_status }, NOW());";

            // x_debugcomment is placed before the statement, so any text assigned to it must be
            // valid in front of the SQL.
            ExecuteChangeOrSaveSyntax(x_debugcomment + x_literal_syntax);
        }
    }

    /// <summary>
    /// Creates one placeholder Contacts row per FamRefNum; an empty list sends nothing.
    /// </summary>
    protected void CreateNewContacts(List<long> famrefnum_list)
    {
        string contacts_d_table = "Contacts";

        for (Int32 i = 0; i < famrefnum_list.Count; i++)
        {
            long x_famRefNum = famrefnum_list[i];

            string LastName = "NULL";
            string FirstName = "NULL";
            string MiddleName = "NULL";
            string Address1 = "NULL";
            string Address2 = "NULL";
            string City = "NULL";
            // State is the only value built with its own quotes; it comes from the current
            // building's license, for example 'IA'.
            string State = $"'{Lic_Specs.CurrentBuildingSpecs().lic_State}'";
            string Zip = "NULL";
            string CountryISO = "NULL";
            string AddressStartDate = "NULL";
            string AddressEndDate = "NULL";
            string Relation = "NULL";
            string EmailAddress = "NULL";
            string LoginID = "NULL";
            string Password = "NULL";
            string GeneralStateID = "NULL";
            string Username = "NULL";

            // A positional insert of 26 values with no column list: the FamRefNum, 17 placeholder
            // fields, four further NULLs, 0, a quoted account literal, NULL and NOW(). The count
            // and order must match the Contacts table's columns exactly.
            string x_literal_syntax = $"INSERT INTO {contacts_d_table} " +
                                        $"VALUES(" +
                                            $"{x_famRefNum.ToString()}, " +
                                            $"{LastName}, " +
                                            $"{FirstName}, " +
                                            $"{MiddleName}, " +
                                            $"{Address1}, " +
                                            $"{Address2}, " +
                                            $"{City}, " +
                                            $"{State}, " +
                                            $"{Zip}, " +
                                            $"{CountryISO}, " +
                                            $"{AddressStartDate}, " +
                                            $"{AddressEndDate}, " +
                                            $"{Relation}, " +
                                            $"{EmailAddress}, " +
                                            $"{LoginID}, " +
                                            $"{Password}, " +
                                            $"{GeneralStateID}, " +
                                            $"{Username}, NULL, NULL, NULL, NULL, 0, 'JMCADMIN', NULL, NOW());";

            // Each contact is its own ExecuteChangeOrSaveSyntax call.
            ExecuteChangeOrSaveSyntax(x_literal_syntax);
        }
    }


    /// <summary>
    /// Inserts one placeholder phone row for a family. phone_id is written twice, once directly and
    /// once through PhoneID, so the second and third values are always equal. Example: famrefnum 88
    /// and phone_id 2 give VALUES(88,2, 2, 0, NULL, NULL,0, 0, 0, 0, followed by the quoted
    /// email_address).
    /// </summary>
    protected void CreateNewContactPhoneNumber(long famrefnum, short phone_id)
    {
        string contactsphones_d_table = "ContactsPhones";

        string PhoneID = Convert.ToString(phone_id);
        string CountryCode = "0";
        string PhoneNumber = "NULL";
        string PhoneLabel = "NULL";
        // The permission and consent flags are plain ints, so they appear in the SQL as 0.
        int AllowText = 0;
        int AllowCall = 0;
        int AllowEmail = 0;
        int SMSConsent = 0;
        string email_address = "";

        // Eleven positional values with no column list, so they must line up with the
        // ContactsPhones column order.
        string s_literal_syntax = $"INSERT INTO {contactsphones_d_table} VALUES({famrefnum.ToString()},{phone_id.ToString()}, " +
                                                                               $"{PhoneID}, " +
                                                                               $"{CountryCode}, " +
                                                                               $"{PhoneNumber}, " +
                                                                               $"{PhoneLabel}," +
                                                                               $"{AllowText}, " +
                                                                               $"{AllowCall}, " +
                                                                               $"{AllowEmail}, " +
                                                                               $"{SMSConsent}, " +
                                                                               $"'{email_address}');";


        ExecuteChangeOrSaveSyntax(s_literal_syntax);
    }

    /// <summary>
    /// executes or saves sql syntax provided.  will automatically contain the syntax withing a transaction INSERT or DELETE transaction (with rollback) when needed, as in a full execution
    /// </summary>
    protected int ExecuteChangeOrSaveSyntax(string syntax_to_execute)
    {

        // Stays 0 when the syntax is only saved or the destination is unknown, so a caller cannot
        // tell saving from a change that affected no rows by this value alone.
        int query_result = 0;

        // "C" runs the text through RunNonQueryTransaction and returns its result.
        if (ddl_output_destination.SelectedValue == "C")
        {
            query_result = TelmeLio.DataAccess.RunNonQueryTransaction(syntax_to_execute);
        }
        else if (ddl_output_destination.SelectedValue == "S")
        {
            // "S" appends the text as a line to output_syntax, so saved statements build up in
            // call order and reproduce the sequence in which the builders ran.
            output_syntax.AppendLine(syntax_to_execute);
        }
        else
        {
            // Any other dropdown value executes and saves nothing; it only raises the programmer
            // prompt.
            SqlGenericFunctions.PromptProgrammer($"Unknown value '{ddl_output_destination.SelectedValue}' for ddl_output_destination.");
        }

        return query_result;

    }
    #region VARIABLES

    /// <summary>
    /// ZENRETIX variables that are given by the user aka student, contact, etc
    /// </summary>
    public DataTable dt_dataToImport
    {
        get
        {
            // When the session holds nothing, each read returns a new empty table that is not
            // stored, so changes to it are lost unless they are assigned back through the setter.
            if (Session["dt_dataToImport"] == null)
            {
                return new DataTable();
            }
            else
            {
                // The cast throws InvalidCastException if another part of the page has stored a
                // different type under this key.
                return (DataTable)Session["dt_dataToImport"];
            }
        }
        set
        {
            // Assigning null clears the entry, so later reads return empty tables again.
            Session["dt_dataToImport"] = value;
        }
    }

    /// <summary>
    /// Contains the users decisions with a column for Imported column and a column for the ZENRETIX column
    /// </summary>
    public DataTable dt_columnDecisions
    {
        get
        {
            // Same rule as dt_dataToImport: with no session entry, each read returns a new unsaved
            // empty table.
            if (Session["dt_columnDecisions"] == null)
            {
                return new DataTable();
            }
            else
            {
                return (DataTable)Session["dt_columnDecisions"];
            }
        }
        set
        {
            Session["dt_columnDecisions"] = value;
        }
    }

    /// <summary>
    /// Limits the amount of contacts we can split in a spreadsheet - can be increased if we need more
    /// </summary>
    public int total_contacts_we_can_split
    {
        get
        {
            // Defaults to 4 when nothing is stored. GetColumnsFromNeededTables uses this value as
            // the number of Contact1..ContactN column groups it offers.
            if (Session["total_contacts_we_can_split"] == null)
            {
                return 4;
            }
            else
            {
                // Unboxes the stored value, so it must have been stored as an int.
                return (int)Session["total_contacts_we_can_split"];
            }
        }
        set
        {
            Session["total_contacts_we_can_split"] = value;
        }
    }

    /// <summary>
    /// How many variables that are managed such as first names, last names, home phone bus, emails, etc
    /// </summary>
    public int total_variables_per_contact
    {
        get
        {
            // A fixed count with no session backing and no setter.
            return 10;
        }
    }


    #endregion

    #region FUNCTIONS

    /// <summary>
    /// Take the contents of the csv file, split through the commas, make the headers into the columns, then add the rest in the following rows
    /// </summary>
    protected DataTable ExcelToDatatable()
    {
        #region VARIABLES FOR THIS FUNCTION
        // Every column is added as string, so all imported values stay text until later code
        // converts them.
        DataTable dt = new DataTable();
        string csvData;

        #endregion

        // Reads the posted file's stream to the end; disposing the reader also closes that stream.
        using (StreamReader sr = new StreamReader(fu_new_school_file.PostedFile.InputStream))
        {
            #region READ CSV FILE
            //Read the contents of CSV file.
            csvData = sr.ReadToEnd();
            #endregion

            // Position of the first line feed; the header is everything before it. A file with no
            // line feed, or one that starts with one, gives -1 or 0, and the method returns the
            // empty table without storing anything in dt_dataToImport.
            int columnadded = csvData.IndexOf("\n");
            if (columnadded > 0)
            {
                #region COLUMNS

                // The header line is split on every comma, and all spaces are removed from each
                // name, so "First Name" becomes FirstName.
                foreach (string columnName in csvData.Substring(0, columnadded).Split(','))
                {
                    string x_columnName = columnName;
                    x_columnName = x_columnName.Replace(" ", string.Empty);

                    #region CHECK COLUMN VALIDITY
                    // If Datatable already contains the column then add a counter
                    // to the column name and add it into the Datatable Column else simply
                    // add the column name into the Datatable Column
                    bool x = dt.Columns.Contains(x_columnName);
                    // Repeated names get a counter built on the unsuffixed name, so the loop
                    // climbs until a free name is found. Example: headers Phone,Phone,Phone become
                    // Phone, Phone(1) and Phone(2).
                    int counter = 0;
                    string placeholder = x_columnName;
                    while (x == true)
                    {
                        counter = counter + 1;
                        x_columnName = placeholder + "(" + counter.ToString() + ")";
                        x = dt.Columns.Contains(x_columnName);
                    }
                    #endregion

                    dt.Columns.Add(x_columnName, typeof(string));
                }

                #endregion COLUMNS

                dt.AcceptChanges();

                #region ROWS

                // The row text starts at the header's line feed, and each following line feed
                // separates one row from the next.
                foreach (string row in csvData.Substring(columnadded, csvData.Length - columnadded).Split('\n'))
                {
                    string[] text_contents = row.Split(',');

                    DataRow currentRow = dt.NewRow();

                    // A row is added only when its last field falls inside the column count. A
                    // line with more fields than headers never reaches that point and is dropped,
                    // while a shorter line is kept with its remaining columns left null. Example:
                    // with three headers, a,b is kept with the third column empty, and a,b,c,d is
                    // dropped.
                    for (int i = 0; i < text_contents.Length; i++)
                    {
                        if (i < dt.Columns.Count)
                        {
                            string value = text_contents[i];
                            currentRow[i] = value;

                            if (i == (text_contents.Length - 1))
                            {
                                dt.Rows.Add(currentRow);
                            }
                        }
                    }

                }
                #endregion ROWS

                #region ADD ROW NUMBER

                // RowNumber is added after parsing, so it is the last column and holds each row's
                // zero-based position as text.
                dt.Columns.Add("RowNumber", typeof(string));

                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["RowNumber"] = i;
                }

                #endregion ADD ROW NUMBER

                dt.AcceptChanges();

                // A copy is stored in the session so that later postbacks (column choices and the
                // import) read the parsed rows; the caller gets the original table.
                dt_dataToImport = dt.Copy();

                return dt;
            }
        }

        return dt;
    }



    /// <summary>
    /// Read the uploaded file and show the column selection
    /// </summary>
    protected void btn_import_Click(object sender, EventArgs e)
    {
        // Without an uploaded file the click does nothing, and the grid and import controls stay
        // as they were.
        if (fu_new_school_file.HasFile)
        {
            DataTable x_dt_dataToImport = ExcelToDatatable();

            // Column choices are offered only when at least one data row was parsed.
            if (x_dt_dataToImport.Rows.Count > 0)
            {
                #region COLUMN DECISIONS

                #region SET UP THE TABLE

                // One row per parsed column, including the RowNumber column appended by
                // ExcelToDatatable, so the grid lists that column as well.
                DataTable dt = new DataTable();

                dt.Columns.Add("Column Titles"); // Column1

                DataRow dr = default(DataRow);

                #region LOOP FOR RETRIEVING CSV COLUMN NAMES
                //loop for retrieving csv column names
                for (int i = 0; i < x_dt_dataToImport.Columns.Count; i++)
                {
                    dr = dt.NewRow();

                    // CSV Table's column name
                    string colName = x_dt_dataToImport.Columns[i].ColumnName;
                    dr["Column Titles"] = colName; // column 1

                    dt.Rows.Add(dr);
                }
                #endregion

                // Because the rows are copied one for one, row i of dt_columnDecisions describes
                // column i of the parsed data. GetVariableToInsert_v2 fills the added columns and
                // ddl_select_TextChanged fills UserSelectedVariable.
                dt_columnDecisions = dt.Copy();
                dt_columnDecisions.Columns.Add("zenretix Variable Type");
                dt_columnDecisions.Columns.Add("IsContact", typeof(bool));
                dt_columnDecisions.Columns.Add("UserSelectedVariable"); // this is for the user selection, ddl_select
                dt_columnDecisions.Columns.Add("TableNameForInsert");

                #endregion

                // The grid is bound to the one-column table, not to the decision table with its
                // extra columns.
                gv_select.DataSource = dt;
                gv_select.DataBind();
                gv_select.Visible = true;
                ddl_contacts.Visible = true;
                btn_begin_import.Visible = true;

                #endregion


            }
        }
    }

    /// <summary>
    /// When user selects a variable this is fired off
    /// </summary>
    protected void ddl_select_TextChanged(object sender, EventArgs e)
    {
        // The dropdown's text is the COLUMN_NAME value that GetVariableToInsert_v2 looks up, for
        // example LastName_s or FirstNamec2.
        DropDownList ddl_Type = (DropDownList)sender;
        string x_userChoice = ddl_Type.Text;

        // The control's UniqueID encodes its grid row; the loop below reads the row number from
        // it.
        string testColVal = ddl_Type.UniqueID;

        // The connection is never opened here; downstream, only its Database name is read, to
        // filter INFORMATION_SCHEMA.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        int dollaCounter = 0;
        for (int i = 0; i < testColVal.Length; i++)
        {
            if (testColVal[i] == '$')
            {
                dollaCounter++;

                if (dollaCounter == 3)
                {
                    // Takes the five characters after the third '$' and parses the two at offsets
                    // 3 and 4. Example: if that segment is ctl05, the digits are 05, and the
                    // adjustment below makes row 3. Exactly two digits are read, so a segment such
                    // as ctl105 gives 10. If UniqueID has fewer than three '$', the handler does
                    // nothing.
                    int row_working_in = System.Convert.ToInt16(testColVal.Substring((i + 1), 5).Substring(3, 2));

                    #region ADJUST ROW

                    // we were adding one due to the previous method of the accordion of different controls that collapsed in
                    // but we don't have any of this anymore so we must subtract 2 from row working in
                    row_working_in = row_working_in - 2;

                    #endregion ADJUST ROW

                    // GetVariableToInsert_v2 fills the type, contact flag and table columns first.
                    // If the choice matches no catalog row, only UserSelectedVariable below
                    // changes.
                    GetVariableToInsert_v2(x_userChoice, row_working_in, myConnection);
                    dt_columnDecisions.Rows[row_working_in]["UserSelectedVariable"] = x_userChoice;

                    // Returns after the first match, so any later '$' in the ID is ignored.
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Start importing process after user has seleced the options and begins inserting and processing the information
    /// </summary>
    protected void btn_begin_import_Click(object sender, EventArgs e)
    {
        // Results table with Student and Error columns. It is passed to the insert routines as
        // their second argument and is bound to gv_results only in the "1" and "0" branches.
        DataTable dt_results_new = new DataTable();

        DataColumn dc;
        dc = new DataColumn();
        // Type.GetType("System.String") yields the same type as typeof(string).
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Student";
        dt_results_new.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Error";
        dt_results_new.Columns.Add(dc);

        // Value "1": contacts that share a line are split out first, and the split table drives
        // the address, duplicate and insert steps.
        if (ddl_contacts.SelectedValue == "1")
        {
            DataTable dt_splitTable = SplitContactsOnSameLine(dt_dataToImport);
            DataTable x_data_valid_address = new DataTable();

            #region GET WHICH COLUMN IS ADDRESS

            string x = "Contact Address";
            // Address validation runs only when GetColumnNameByName returns a non-empty name for
            // "Contact Address".
            string x_columnName = GetColumnNameByName(x);

            #endregion GET WHICH COLUMN IS ADDRESS
             
            if (x_columnName != "")
            {
                // This branch sends the split table to the address API, while branches "0" and "3"
                // send the unsplit dt_dataToImport.
                x_data_valid_address = SendInformationThroughAddressAPI(dt_splitTable);
            }

            #region CHECK FOR DUPLICATE EMAILS OR PHONE NUMBERS

            #region NORMAL SPLIT

            // Combine Phone Numbers with Descriptions and Types
            CombinePhoneNumsDescriptionsAndTypes_v2(dt_dataToImport);

            DataTable x_resultToUse = new DataTable();

            // Duplicate checking runs only on the address-checked table. When the address step was
            // skipped or returned no rows, the split table goes to the insert without a duplicate
            // check.
            if (x_data_valid_address.Rows.Count != 0)
            {
                x_resultToUse = CheckForDuplicates(x_data_valid_address);
            }
            else
            {
                x_resultToUse = dt_splitTable;
            }

            #endregion NORMAL SPLIT

            //Insert into new tables
            if (InsertStudentAndContactNewSchoolData(x_resultToUse, dt_results_new) == false)
            {
                // A false return from the insert shows the failure label and hides the success
                // label; any other result does the reverse.
                lbl_fail.Visible = true;
                lbl_success.Visible = false;
            }
            else
            {
                lbl_fail.Visible = false;
                lbl_success.Visible = true;
            }

            #endregion CHECK FOR DUPLICATE EMAILS OR PHONE NUMBERS

            // Shows any per-student messages the insert routine wrote into the results table.
            gv_results.DataSource = dt_results_new;
            gv_results.DataBind();
        }
        else if (ddl_contacts.SelectedValue == "0")
        {
            #region GET WHICH COLUMN IS ADDRESS

            // Value "0": the same flow as "1" but without splitting, working directly on the
            // session table.
            string x = "Contact Address";
            string x_columnName = GetColumnNameByName(x);

            #endregion GET WHICH COLUMN IS ADDRESS

            DataTable x_data_valid_address = new DataTable();

            if (x_columnName != "")
            {
                // The address API receives the full imported table here.
                x_data_valid_address = SendInformationThroughAddressAPI(dt_dataToImport);
            }

            #region CHECK FOR DUPLICATE EMAILS OR PHONE NUMBERS

            #region NORMAL SPLIT

            // Combine Phone Numbers with Descriptions and Types
            CombinePhoneNumsDescriptionsAndTypes_v2(dt_dataToImport);

            DataTable x_resultToUse = new DataTable();

            // The same rule as branch "1": duplicates are checked only on a non-empty address
            // result.
            if (x_data_valid_address.Rows.Count != 0)
            {
                x_resultToUse = CheckForDuplicates(x_data_valid_address);
            }
            else
            {
                // The fallback here is the session table itself, not a split copy.
                x_resultToUse = dt_dataToImport;
            }

            #endregion NORMAL SPLIT

            //Insert into new tables
            if (InsertStudentAndContactNewSchoolData(x_resultToUse, dt_results_new) == false)
            {
                lbl_fail.Visible = true;
                lbl_success.Visible = false;
            }
            else
            {
                lbl_fail.Visible = false;
                lbl_success.Visible = true;
            }

            #endregion CHECK FOR DUPLICATE EMAILS OR PHONE NUMBERS

            // Bound the same way as in branch "1".
            gv_results.DataSource = (dt_results_new);
            gv_results.DataBind();
        }
        else if (ddl_contacts.SelectedValue == "2")
        {
            //Insert into new tables
            if (InsertStudentData(dt_dataToImport) == false)
            {
                lbl_fail.Visible = true;
                lbl_success.Visible = false;
            }
            else
            {
                lbl_fail.Visible = false;
                lbl_success.Visible = true;
            }
        }
        else if (ddl_contacts.SelectedValue == "3")
        {
            // Value "3": contacts only, with the same address and duplicate steps as "0", ending
            // in InsertContactData.
            DataTable x_data_valid_address = new DataTable();

            #region GET WHICH COLUMN IS ADDRESS

            string x = "Contact Address";
            string x_columnName = GetColumnNameByName(x);

            #endregion GET WHICH COLUMN IS ADDRESS

            if (x_columnName != "")
            {
                // Validation again uses the unsplit session table.
                x_data_valid_address = SendInformationThroughAddressAPI(dt_dataToImport);
            }

            #region CHECK FOR DUPLICATE EMAILS OR PHONE NUMBERS

            #region NORMAL SPLIT

            // Combine Phone Numbers with Descriptions and Types
            CombinePhoneNumsDescriptionsAndTypes_v2(dt_dataToImport);

            DataTable x_resultToUse = new DataTable();

            if (x_data_valid_address.Rows.Count != 0)
            {
                // As in the other branches, an empty address result skips the duplicate check.
                x_resultToUse = CheckForDuplicates(x_data_valid_address);
            }
            else
            {
                x_resultToUse = dt_dataToImport;
            }

            #endregion NORMAL SPLIT

            //Insert into new tables
            if (InsertContactData(x_resultToUse, dt_results_new) == false)
            {
                // The results table is filled here but not bound to gv_results in this branch.
                lbl_fail.Visible = true;
                lbl_success.Visible = false;
            }
            else
            {
                lbl_fail.Visible = false;
                lbl_success.Visible = true;
            }

            #endregion CHECK FOR DUPLICATE EMAILS OR PHONE NUMBERS
        }
    }

    protected void GetVariableToInsert_v2(string selected_column, int row_working_in, MySqlConnection myConnection)
    {
        // Rebuilds the whole column catalog on every call and filters it with DataTable.Select on
        // the suffixed COLUMN_NAME. A name present in both student tables, such as StuRefNum_s
        // (both Students and StuContactRefOther have a StuRefNum column), matches two rows, and
        // the first returned row decides the table.
        var x = GetColumnsFromNeededTables(myConnection).Select("COLUMN_NAME = '" + selected_column + "'");

        // With no match, the decision row keeps its earlier values.
        if (x.Length != 0)
        {
            string columnName = x[0]["COLUMN_NAME"].ToString();
            bool isContact = Convert.ToBoolean(x[0]["IsContact"]);
            string tableName = x[0]["TABLE_NAME"].ToString();

            // Stores the suffixed name (for example FirstNamec2), not the bare column name, along
            // with the table chosen for the insert.
            dt_columnDecisions.Rows[row_working_in]["zenretix Variable Type"] = columnName;
            dt_columnDecisions.Rows[row_working_in]["IsContact"] = isContact;
            dt_columnDecisions.Rows[row_working_in]["TableNameForInsert"] = tableName;
        }
    }

    protected DataTable GetColumnsFromNeededTables(MySqlConnection myConnection)
    {
        // Contacts, ContactsPhones and StuContactRefOther are fixed names; only Students is
        // resolved for the current year.
        string tableName_contacts = "Contacts";
        string tableName_contactPhones = "ContactsPhones";
        string tableName_studentsInformation = "StuContactRefOther";
        string tableName_students = SqlTableDefinitions.GetAYearTablename("Students");

        // The first branch adds a DO_NOT_WANT_d opt-out entry with IsContact false. Student
        // columns get ' - Student' in the display text and '_s' on the value, and both student
        // queries filter on the connection's database as TABLE_SCHEMA. UNION, unlike UNION ALL,
        // removes exactly repeated rows.
        string select_option = "SELECT 'DO_NOT_WANT' AS COLUMN_NAME_TEXT, 'DO_NOT_WANT_d' AS COLUMN_NAME, '' AS COLUMN_DEFAULT, '' AS DATA_TYPE, '' AS TABLE_NAME, false AS IsContact " +
                               "UNION " +
                               "SELECT DISTINCT CONCAT(COLUMN_NAME, ' - Student') AS COLUMN_NAME_TEXT, CONCAT(COLUMN_NAME, '_s') AS COLUMN_NAME, COLUMN_DEFAULT, DATA_TYPE, TABLE_NAME, false AS IsContact FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + tableName_students + "' AND TABLE_SCHEMA = '" + myConnection.Database + "' " +
                               "UNION " +
                               "SELECT DISTINCT CONCAT(COLUMN_NAME, ' - Student') AS COLUMN_NAME_TEXT, CONCAT(COLUMN_NAME, '_s') AS COLUMN_NAME, COLUMN_DEFAULT, DATA_TYPE, TABLE_NAME, false AS IsContact FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + tableName_studentsInformation + "' AND TABLE_SCHEMA = '" + myConnection.Database + "' ";

        // For each contact number i from 1 to total_contacts_we_can_split inclusive, Contacts and
        // ContactsPhones columns get ' - Contact{i}' text, a 'c{i}' value suffix and IsContact
        // true. Example: with the default of 4, Contacts.FirstName appears as FirstNamec1 through
        // FirstNamec4. A limit of 0 or less adds no contact entries.
        for (int i = 1; i <= total_contacts_we_can_split; i++)
        {
            select_option = select_option + "UNION " +
                               "SELECT DISTINCT CONCAT(COLUMN_NAME, ' - Contact" + i + "') AS COLUMN_NAME_TEXT, CONCAT(COLUMN_NAME, 'c" + i + "') AS COLUMN_NAME, COLUMN_DEFAULT, DATA_TYPE, TABLE_NAME, true AS IsContact FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + tableName_contacts + "' AND TABLE_SCHEMA = '" + myConnection.Database + "' " +
                               "UNION " +
                               "SELECT DISTINCT CONCAT(COLUMN_NAME, ' - Contact" + i + "') AS COLUMN_NAME_TEXT, CONCAT(COLUMN_NAME, 'c" + i + "') AS COLUMN_NAME, COLUMN_DEFAULT, DATA_TYPE, TABLE_NAME, true AS IsContact FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + tableName_contactPhones + "' AND TABLE_SCHEMA = '" + myConnection.Database + "' ";
        }

        // Returns the catalog with COLUMN_NAME_TEXT, COLUMN_NAME, COLUMN_DEFAULT, DATA_TYPE,
        // TABLE_NAME and IsContact columns, which GetVariableToInsert_v2 reads by name.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_option);
    }
    #endregion
}
