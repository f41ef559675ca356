/*
 * Creates placeholder student records in bulk. For each pair of reference number and student ID,
 * it first clears any existing rows for that reference number from the year-specific tables. It
 * then fills one main row and one supplementary row with fixed defaults and inserts them for the
 * session's school year. Nearly every field gets a constant, so the students created in one call
 * differ only in their IDs and their update timestamp. After the current-year insert and a log
 * entry, it repeats the clearing and the main-row fill against next-year tables and inserts under
 * the following year id, inside a try with an empty catch.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Web;

using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Ionic.Zip;
using rtelerik = Telerik.Web.UI;

public partial class Utilities_import_from_text_file : System.Web.UI.Page
{

    /// <summary>
    /// Pairs entries by index, so sturefnum_list[j] goes with student_id_list[j]. If
    /// student_id_list is shorter than sturefnum_list, the indexer throws
    /// ArgumentOutOfRangeException partway through, after the earlier students have already been
    /// written. Extra entries in student_id_list are ignored. An empty sturefnum_list does nothing
    /// beyond reading the two session values.
    /// </summary>
    private void CreateNewStudents_NE(List<long> sturefnum_list, List<long> student_id_list)
    {

        // Convert.ToInt16 on a missing session entry returns 0 rather than throwing. This year
        // feeds both year-id strings built further down, so a wrong value here sends both inserts
        // to different years.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Unlike the year lookup above, a missing or wrong-typed currUserObject throws here, with
        // NullReferenceException or InvalidCastException, before any student is touched. The name
        // is written into UpdateUsername on both the current-year row and the next-year row.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        for (int j = 0; j < sturefnum_list.Count; j++)
        {

            // Both values come from the same index j. currSturefnum keys every clearing call and
            // both inserted rows, while student_id is written only to the StudentID column.
            long currSturefnum = sturefnum_list[j];
            long student_id = student_id_list[j];

            //validates if old records exist for this student, and if so, clears them
            string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
            string incidentsTable = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
            string removalsTable_WI = SqlTableDefinitions.GetAYearTablename("Removals_WI");
            string removalsTable = SqlTableDefinitions.GetAYearTablename("Removals");
            string lunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string enrollmentHistoryTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string scheduleGradesOtherTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
            string contactRefTable = "StuContactRef";
            string contactRefOtherTable = "StuContactRefOther";
            string attLastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

            // Each clearing call takes the reference number as text. Table names that come from
            // GetAYearTablename are the year-specific ones. All of these calls finish before
            // InsertNewStudentFromDataTable runs further down.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stuTable, currSturefnum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removalsTable, currSturefnum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(lunchTable, currSturefnum.ToString());
            // The schedule and grade tables are cleared only when the building is not licensed as
            // attendance-only. In an attendance-only building, any rows there for this reference
            // number are left in place.
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGradesTable, currSturefnum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGradesOtherTable, currSturefnum.ToString());
            }
            // The two contact tables are named directly rather than through GetAYearTablename, so
            // the same table is cleared whatever the school year. The next-year block does not
            // clear them again.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(contactRefTable, currSturefnum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(contactRefOtherTable, currSturefnum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(attLastLocationTable, currSturefnum.ToString());

            // new student
            // set up default values for any that aren't in the text file list
            // variable values required for importing into database
            //Building number
            int i = 0;
            // The index chosen here picks which building's specs supply the two building numbers
            // below. Example: in a district install (lic_Number "000") with buildingIndex 2 in
            // session, the specs at index 3 are used. In a single building with index 2, index 2
            // is kept.
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
            {
                i = Convert.ToInt32(Session["buildingIndex"]) + 1;  //assume this is a district, so use the current building index as passed in (0 for district)
            }
            else
            {
                i = Convert.ToInt32(Session["buildingIndex"]);      //this is building, use current building index (0) to keep it as is for building 
            }

            // These defaults are the literal four-character text "NULL", not DBNull. The date
            // fields further down test for that text and substitute emptyDate, but text columns
            // such as LastName receive the text as given.
            string LastName = "NULL";
            string FirstName = "NULL";
            string MiddleName = "NULL";
            string SuffixName = "NULL";
            string GeneralStateID = "NULL";
            string SocialSecurityNumber = "NULL";
            string FTE = "0";
            string Grade = "0";
            string AdultPriceGroupID = "0";
            string KindergartenGroup = "0";
            string AccountableBuilding = "0";
            string migrantdate = "NULL";
            string immigrantdate = "NULL";
            string commentsString = "NULL";
            // The same sex value goes to Gender in the main row and to BirthSex in the
            // supplementary row.
            string sex = "F";
            string last_school_attended = "NULL";
            string residentStatus = "0";
            string transported = "0";
            string entrydate_district = "NULL";
            string graduationDate = "NULL";
            string graduation_year = "NULL";
            string district_alt_id = "NULL";
            string locker_number = "NULL";
            string locker_combination = "NULL";
            string bus_number = "NULL";
            string homeroom = "0";
            bool lep_part = false;
            bool lep_eligibility = false;
            string lep_duration = "0";
            string lep_redesignation = "0";
            string ell_placementDate = "NULL";
            string ell_exitDate = "NULL";
            string race = "5";
            // Converting to int and back drops leading zeros, so a lic_Number of "007" becomes "7"
            // here, while BuildingNumber on the next line keeps "007". A lic_Number that is not a
            // whole number makes Convert.ToInt32 throw FormatException.
            string MN_DBBuildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number).ToString();
            string MN_BuildingNumber = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number;
            bool MN_TitleOneParticipation = false;

            string DateOfBirth = "NULL";

            //IEP
            string SpecialEdDate = "NULL";
            string IepDate = "NULL";
            NorleTro.Student.GetStudentDefaultResDist();
            Lic_Specs.CurrentBuildingSpecs();
            int IepValue = 0;

            //new IEP fields, default in IEP interface
            bool IsSpecialEducation = false;
            bool SpecialEdSchoolAgedIndicator = false;
            bool SpecialEdSurrogateAppointed = false;
            bool SpecialEdAlternativeAssessment = false;
            string SpecialEdPercentage = "NULL";

            string SpecialEdPrimaryDisability = "0";
            string SpecialEdRelatedServices = "0";   //not yet used?
            string SpecialEdPlacementType = "0";   //used? local to state cd??
            string SpecialEdSetting = "0";   //used?
            string SpecialEdPlacementReason = "0";   //used?
            string SpecialEdExitReason = "0";    //used?
            bool isInHonorRoll = true;
            string Homeless = "0";
            bool IsTitle3 = false;
            bool Has504Plan = false;
            string Has504PlanDate = "NULL";
            bool IsTitle1Math = false;
            bool IsTitle1Science = false;
            bool IsTitle1SocialStudy = false;
            bool IsTitle1SocialWork = false;
            bool IsTitle1GuidanceCounseling = false;
            bool IsTitle1Dental = false;
            bool IsTitle1EarlyChildEducation = false;
            bool IsTitle1VocCar = false;
            bool IsTitle1Other = false;
            bool IsSpecialConsiderations = false;
            bool IsHighAbilityLearnerCheck = false;
            bool IsHonorsOrAdvancedPlacementCheck = false;
            bool IsTeenParent = false;
            bool IsNonpublicTargetedAssistance = false;
            bool IsForeignExchangeStudent = false;

            string EmailAddress = "NULL";
            string EmailAddress2 = "NULL";
            // This is the two-character text of two single quotes, not an empty string. It is
            // stored as StudentPassword in the supplementary row.
            string StudentPassword = "''";

            string LanguageNCES = "1290";

            //IEP tab
            bool IncludeInState = true;
            // Unlike most flags in this method, IsMember, IsRanked, IncludeInState and
            // IncludeInAttendance default to true, as does isInHonorRoll above.
            bool IsMember = true;
            bool IsRanked = true;
            bool IsGifted = false;
            bool IncludeInAttendance = true;

            //default date value for null value
            string TestDate = "1970/1/1";
            // emptyDate is what every date column receives when its variable holds the text
            // "NULL". It is built once per student through MySqlDateTime's string constructor.
            MySqlDateTime emptyDate = new MySqlDateTime(TestDate);
            // currentDate is taken once per student, so the main, supplementary and next-year rows
            // for one student share the same UpdateDate.
            MySqlDateTime currentDate = new MySqlDateTime(DateTime.Now);

            //passed in value holder arrays
            DataTable stuDataOtherTable = null;

            #region ASSIGN VALUES TO BE ADDED TO NEW STUDENT
            //assign values that are needed for feijoa_14, feijoa = 13

            DataTable importTable = PrireTia.Common.CreateStudentsDataTableToFillForNewStudentCreation(ref stuDataOtherTable);

            // NewRow gives a row with the table's columns, but the row is not part of the table
            // until Rows.Add further down. All column assignments happen before that.
            DataRow importDataRow = importTable.NewRow();
            // stuDataOtherTable is set only through the ref parameter of the factory call above.
            // If it were still null here, this line would throw NullReferenceException.
            DataRow importDatatOtherRow = stuDataOtherTable.NewRow();

            //warning! Column 'StuRefNum' does not allow nulls!

            //enter in known values
            importDataRow["StudentID"] = student_id;
            importDataRow["StuRefNum"] = currSturefnum;
            importDataRow["LastName"] = LastName;
            importDataRow["FirstName"] = FirstName;
            importDataRow["MiddleName"] = MiddleName;
            importDataRow["SuffixName"] = SuffixName;
            importDataRow["GeneralStateID"] = GeneralStateID;
            importDataRow["LockerNumber"] = locker_number;
            importDataRow["LockerCombination"] = locker_combination;
            importDataRow["SocialSecurityNumber"] = SocialSecurityNumber;
            importDataRow["FTE"] = FTE;
            importDataRow["BusNumber"] = bus_number;
            importDataRow["Homeroom"] = homeroom;
            // Homeroom2 gets the same default as Homeroom.
            importDataRow["Homeroom2"] = homeroom;
            importDataRow["Grade"] = Grade;
            importDataRow["AdultPriceGroupID"] = AdultPriceGroupID;
            importDataRow["Gender"] = sex;
            importDataRow["KindergartenGroup"] = KindergartenGroup;
            importDataRow["ResidentStatus"] = residentStatus;
            importDataRow["AccountableBuilding"] = AccountableBuilding;
            importDataRow["Transported"] = transported;
            importDataRow["IsIncludeInStateReporting"] = IncludeInState;
            importDataRow["IsMember"] = IsMember;
            importDataRow["IsRanked"] = IsRanked;
            importDataRow["IsGifted"] = IsGifted;
            importDataRow["LepPart"] = lep_part;
            importDataRow["LepEligibility"] = lep_eligibility;
            importDataRow["LepDuration"] = lep_duration;
            importDataRow["LepRedesignatedAsFluent"] = lep_redesignation;
            importDataRow["Race"] = race;
            importDataRow["IncludeInAttendance"] = IncludeInAttendance;
            // DBBuildingNumber and BuildingNumber differ only in the leading zeros removed above.
            importDataRow["DBBuildingNumber"] = MN_DBBuildingNumber;
            importDataRow["BuildingNumber"] = MN_BuildingNumber;
            importDataRow["MN_TitleOneParticipation"] = MN_TitleOneParticipation;
            importDataRow["IsSpecialEducation"] = IsSpecialEducation;
            importDataRow["SpecialEdSchoolAgedIndicator"] = SpecialEdSchoolAgedIndicator;
            importDataRow["SpecialEdSurrogateAppointed"] = SpecialEdSurrogateAppointed;
            importDataRow["SpecialEdAlternativeAssessment"] = SpecialEdAlternativeAssessment;
            importDataRow["PrimaryDisability"] = SpecialEdPrimaryDisability;
            importDataRow["SpecialEdRelatedServices"] = SpecialEdRelatedServices;
            importDataRow["SpecialEdPlacementType"] = SpecialEdPlacementType;
            importDataRow["SpecialEdSetting"] = SpecialEdSetting;
            importDataRow["SpecialEdPlacementReason"] = SpecialEdPlacementReason;
            importDataRow["SpecialEdExitReason"] = SpecialEdExitReason;
            importDataRow["IepValue"] = IepValue;
            importDataRow["IsInHonorRoll"] = isInHonorRoll;
            importDataRow["Homeless"] = Homeless;
            importDataRow["IsTitle3"] = IsTitle3;
            importDataRow["IsHas504Plan"] = Has504Plan;
            importDataRow["IsTitle1Math"] = IsTitle1Math;
            importDataRow["IsTitle1Science"] = IsTitle1Science;
            importDataRow["IsTitle1SocialStudy"] = IsTitle1SocialStudy;
            importDataRow["IsTitle1SocialWork"] = IsTitle1SocialWork;
            importDataRow["IsTitle1GuidanceCounseling"] = IsTitle1GuidanceCounseling;
            importDataRow["IsTitle1Dental"] = IsTitle1Dental;
            importDataRow["IsTitle1EarlyChildEducation"] = IsTitle1EarlyChildEducation;
            importDataRow["IsTitle1VocCar"] = IsTitle1VocCar;
            importDataRow["IsTitle1Other"] = IsTitle1Other;
            importDataRow["IsSpecialConsiderations"] = IsSpecialConsiderations;
            importDataRow["IsHighAbilityLearnerCheck"] = IsHighAbilityLearnerCheck;
            importDataRow["IsHonorsOrAdvancedPlacementCheck"] = IsHonorsOrAdvancedPlacementCheck;
            importDataRow["IsTeenParent"] = IsTeenParent;
            importDataRow["IsNonpublicTargetedAssistance"] = IsNonpublicTargetedAssistance;
            importDataRow["IsForeignExchangeStudent"] = IsForeignExchangeStudent;
            importDataRow["LanguageNCES"] = LanguageNCES;
            importDataRow["UpdateUsername"] = userName;
            importDataRow["UpdateDate"] = currentDate;



            // With the default "NULL" this test is false, so SpecialEdPercentage is never assigned
            // and keeps the column's default in the row. Any other non-empty text must parse as a
            // 16-bit integer, or Convert.ToInt16 throws FormatException or OverflowException.
            if (SpecialEdPercentage != "" && SpecialEdPercentage != "NULL")
            {
                importDataRow["SpecialEdPercentage"] = Convert.ToInt16(SpecialEdPercentage);
            }
            // Each date column follows one pattern: the text "NULL" maps to emptyDate, and
            // anything else is parsed by MySqlDateTime's string constructor. With the defaults
            // above, all six date columns in this row take the emptyDate branch.
            if (ell_placementDate == "NULL")
            {
                importDataRow["EllPlacementDate"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(ell_placementDate);
                importDataRow["EllPlacementDate"] = converted_date;
            }

            if (ell_exitDate == "NULL")
            {
                importDataRow["EllExitDate"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(ell_exitDate);
                importDataRow["EllExitDate"] = converted_date;
            }

            if (DateOfBirth == "NULL")
            {
                importDataRow["DateOfBirth"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(DateOfBirth);
                importDataRow["DateOfBirth"] = converted_date;
            }

            if (SpecialEdDate == "NULL")
            {
                importDataRow["SpecialEducationDate"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(SpecialEdDate);
                importDataRow["SpecialEducationDate"] = converted_date;
            }

            if (IepDate == "NULL")
            {
                importDataRow["IepDate"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(IepDate);
                importDataRow["IepDate"] = converted_date;
            }

            if (Has504PlanDate == "NULL")
            {
                importDataRow["Has504PlanDate"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(Has504PlanDate);
                importDataRow["Has504PlanDate"] = converted_date;
            }

            // The row is added only after every assignment, so the table holds one complete main
            // row for this student when it reaches the insert.
            importTable.Rows.Add(importDataRow);



            //assign stuDataOtherTable values

            string entry_date_school_other = "NULL";
            string birthCountry_other = "US";
            bool isImmigrant_other = false;
            string birthplace_other = "NULL";
            string migrant_other = "0";
            string username_other = "NULL";
            string immigrant_from_other = "NULL";
            short ethnicity_hispanic_other = 0;
            // EthnicityHispanic defaults to 0, while the other five ethnicity columns default to
            // 1. All six are short values written straight into the supplementary row.
            short ethnicity_indian_other = 1;
            short ethnicity_asian_other = 1;
            short ethnicity_black_other = 1;
            short ethnicity_pacific_islander_other = 1;
            short ethnicity_white_other = 1;

            //new incoming data fill ins should be carried through here
            importDatatOtherRow["StuRefNum"] = currSturefnum;
            // StuRefNum ties the supplementary row to the main row, since both carry
            // currSturefnum.
            importDatatOtherRow["Comments"] = commentsString;
            importDatatOtherRow["Birthplace"] = birthplace_other;
            importDatatOtherRow["LastSchoolAttended"] = last_school_attended;
            importDatatOtherRow["BirthCountry"] = birthCountry_other;
            importDatatOtherRow["IsImmigrant"] = isImmigrant_other;
            importDatatOtherRow["Migrant"] = migrant_other;
            importDatatOtherRow["BirthSex"] = sex;
            importDatatOtherRow["Username"] = username_other;
            importDatatOtherRow["StudentPassword"] = StudentPassword;
            importDatatOtherRow["EmailAddress"] = EmailAddress;
            importDatatOtherRow["EmailAddress2"] = EmailAddress2;
            importDatatOtherRow["ImmigrantFrom"] = immigrant_from_other;
            importDatatOtherRow["EthnicityHispanic"] = ethnicity_hispanic_other;
            importDatatOtherRow["EthnicityIndian"] = ethnicity_indian_other;
            importDatatOtherRow["EthnicityAsian"] = ethnicity_asian_other;
            importDatatOtherRow["EthnicityBlack"] = ethnicity_black_other;
            importDatatOtherRow["EthnicityPacificIslander"] = ethnicity_pacific_islander_other;
            importDatatOtherRow["EthnicityWhite"] = ethnicity_white_other;
            // MarssAlternateID takes district_alt_id, which is the text "NULL" by default.
            importDatatOtherRow["MarssAlternateID"] = district_alt_id;
            importDatatOtherRow["UpdateDate"] = currentDate;

            //ASSIGN ANY THAT ARE NULLABLE, JUST LEAVE BLANK
            if (graduationDate == "NULL")
            {
                importDatatOtherRow["GraduationDate"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(graduationDate);
                importDatatOtherRow["GraduationDate"] = converted_date;
            }
            // GradYear is assigned only when graduation_year is not "NULL". Under the default it
            // is left unassigned, unlike the date columns, which always get emptyDate.
            if (graduation_year != "NULL")
            {
                importDatatOtherRow["GradYear"] = graduation_year;
            }

            // EntryDateDistrict and EntryDateSchool follow the same rule of "NULL" mapping to
            // emptyDate. Both defaults are "NULL", so both get emptyDate.
            if (entrydate_district == "NULL")
            {
                importDatatOtherRow["EntryDateDistrict"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(entrydate_district);
                importDatatOtherRow["EntryDateDistrict"] = converted_date;
            }

            if (entry_date_school_other == "NULL")
            {
                importDatatOtherRow["EntryDateSchool"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(entry_date_school_other);
                importDatatOtherRow["EntryDateSchool"] = converted_date;
            }

            if (migrantdate == "NULL")
            {
                importDatatOtherRow["MigrantDate"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(migrantdate);
                importDatatOtherRow["MigrantDate"] = converted_date;
            }

            if (immigrantdate == "NULL")
            {
                importDatatOtherRow["ImmigrantDate"] = emptyDate;
            }
            else
            {
                MySqlDateTime converted_date = new MySqlDateTime(immigrantdate);
                importDatatOtherRow["ImmigrantDate"] = converted_date;
            }

            // Both rows are now in their tables. Nothing reaches the database until the insert
            // call below.
            stuDataOtherTable.Rows.Add(importDatatOtherRow);

            #endregion

            // One connection object is built per student and passed to both inserts for that
            // student.
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // Builds a four-digit year id from the last two digits of schoolYear and of the year
            // after it. Example: schoolYear 2099 gives 99 and 2100 % 100 = 0, so the result is
            // "9900".
            string NextYearTable = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

            // This insert sits outside the try block. An exception here ends the loop, leaving
            // earlier students in the list created and later ones unprocessed. The log line below
            // is written only after this call returns.
            PrireTia.Common.InsertNewStudentFromDataTable(importTable, stuDataOtherTable, NextYearTable, true, conn);

            // One entry per student goes to the warning log path, after the current-year insert
            // has returned.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + currSturefnum.ToString());

            //FOR THE NEXT YEAR, IF STUDENT WAS CREATED, SHOULD BE BASICALLY DUPLICATING MOST OF THE RECORD
            string nextYearStuTable = SqlTableDefinitions.GetANextYearTablename("Students");
            string nextYearqueryString = "SELECT * FROM " + nextYearStuTable + ";";

            // Everything from here to the end of the loop body runs inside this try, so a failure
            // in the next-year work cannot stop the loop.
            try
            {
                // The query result is discarded; the call matters only if it throws. An exception
                // jumps to the empty catch, so all next-year clearing and inserting is skipped for
                // this student and the loop moves on.
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(nextYearqueryString);

                //validates if old records exist for this student, and if so, clears them
                string nextYearLunchTable = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                string nextYearAttLastLocationTable = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
                string nextYearScheduleGradesTable = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                string nextYearScheduleGradesOtherTable = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
                string nextYearRemovalsTable = SqlTableDefinitions.GetANextYearTablename("Removals");
                // The next-year clearing mirrors the current-year list but leaves out the two
                // contact tables. The attendance-only check again gates the schedule tables.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearStuTable, currSturefnum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearRemovalsTable, currSturefnum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearLunchTable, currSturefnum.ToString());
                if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearScheduleGradesTable, currSturefnum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearScheduleGradesOtherTable, currSturefnum.ToString());
                }
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearAttLastLocationTable, currSturefnum.ToString());

                DataTable stuDataOtherTable2 = null;
                // A fresh pair of tables is built for the next year instead of reusing the ones
                // already inserted. The main row is then refilled field by field with the same
                // values as importDataRow.
                DataTable stuDataTable2 = PrireTia.Common.CreateStudentsDataTableToFillForNewStudentCreation(ref stuDataOtherTable2);

                //replicate table setup, might be a better way to do this, but brute force for now
                DataRow importDataRow2 = stuDataTable2.NewRow();

                // Every assignment from here to UpdateDate repeats the current-year row. A column
                // added to the current-year row must also be added here, or the next-year record
                // will not get it.
                importDataRow2["StudentID"] = student_id;
                importDataRow2["StuRefNum"] = currSturefnum;
                importDataRow2["LastName"] = LastName;
                importDataRow2["FirstName"] = FirstName;
                importDataRow2["MiddleName"] = MiddleName;
                importDataRow2["SuffixName"] = SuffixName;
                importDataRow2["GeneralStateID"] = GeneralStateID;
                importDataRow2["LockerNumber"] = locker_number;
                importDataRow2["LockerCombination"] = locker_combination;
                importDataRow2["SocialSecurityNumber"] = SocialSecurityNumber;
                importDataRow2["FTE"] = FTE;
                importDataRow2["BusNumber"] = bus_number;
                importDataRow2["Homeroom"] = homeroom;
                importDataRow2["Homeroom2"] = homeroom;
                importDataRow2["Grade"] = Grade;
                importDataRow2["AdultPriceGroupID"] = AdultPriceGroupID;
                importDataRow2["Gender"] = sex;
                importDataRow2["KindergartenGroup"] = KindergartenGroup;
                importDataRow2["ResidentStatus"] = residentStatus;
                importDataRow2["AccountableBuilding"] = AccountableBuilding;
                importDataRow2["Transported"] = transported;
                importDataRow2["IsIncludeInStateReporting"] = IncludeInState;
                importDataRow2["IsMember"] = IsMember;
                importDataRow2["IsRanked"] = IsRanked;
                importDataRow2["IsGifted"] = IsGifted;
                importDataRow2["LepPart"] = lep_part;
                importDataRow2["LepEligibility"] = lep_eligibility;
                importDataRow2["LepDuration"] = lep_duration;
                importDataRow2["LepRedesignatedAsFluent"] = lep_redesignation;
                importDataRow2["Race"] = race;
                importDataRow2["IncludeInAttendance"] = IncludeInAttendance;
                importDataRow2["DBBuildingNumber"] = MN_DBBuildingNumber;
                importDataRow2["BuildingNumber"] = MN_BuildingNumber;
                importDataRow2["MN_TitleOneParticipation"] = MN_TitleOneParticipation;
                importDataRow2["IsSpecialEducation"] = IsSpecialEducation;
                importDataRow2["SpecialEdSchoolAgedIndicator"] = SpecialEdSchoolAgedIndicator;
                importDataRow2["SpecialEdSurrogateAppointed"] = SpecialEdSurrogateAppointed;
                importDataRow2["SpecialEdAlternativeAssessment"] = SpecialEdAlternativeAssessment;
                importDataRow2["PrimaryDisability"] = SpecialEdPrimaryDisability;
                importDataRow2["SpecialEdRelatedServices"] = SpecialEdRelatedServices;
                importDataRow2["SpecialEdPlacementType"] = SpecialEdPlacementType;
                importDataRow2["SpecialEdSetting"] = SpecialEdSetting;
                importDataRow2["SpecialEdPlacementReason"] = SpecialEdPlacementReason;
                importDataRow2["SpecialEdExitReason"] = SpecialEdExitReason;
                importDataRow2["IepValue"] = IepValue;
                importDataRow2["IsInHonorRoll"] = isInHonorRoll;
                importDataRow2["Homeless"] = Homeless;
                importDataRow2["IsTitle3"] = IsTitle3;
                importDataRow2["IsHas504Plan"] = Has504Plan;
                importDataRow2["IsTitle1Math"] = IsTitle1Math;
                importDataRow2["IsTitle1Science"] = IsTitle1Science;
                importDataRow2["IsTitle1SocialStudy"] = IsTitle1SocialStudy;
                importDataRow2["IsTitle1SocialWork"] = IsTitle1SocialWork;
                importDataRow2["IsTitle1GuidanceCounseling"] = IsTitle1GuidanceCounseling;
                importDataRow2["IsTitle1Dental"] = IsTitle1Dental;
                importDataRow2["IsTitle1EarlyChildEducation"] = IsTitle1EarlyChildEducation;
                importDataRow2["IsTitle1VocCar"] = IsTitle1VocCar;
                importDataRow2["IsTitle1Other"] = IsTitle1Other;
                importDataRow2["IsSpecialConsiderations"] = IsSpecialConsiderations;
                importDataRow2["IsHighAbilityLearnerCheck"] = IsHighAbilityLearnerCheck;
                importDataRow2["IsHonorsOrAdvancedPlacementCheck"] = IsHonorsOrAdvancedPlacementCheck;
                importDataRow2["IsTeenParent"] = IsTeenParent;
                importDataRow2["IsNonpublicTargetedAssistance"] = IsNonpublicTargetedAssistance;
                importDataRow2["IsForeignExchangeStudent"] = IsForeignExchangeStudent;
                importDataRow2["LanguageNCES"] = LanguageNCES;
                importDataRow2["UpdateUsername"] = userName;
                importDataRow2["UpdateDate"] = currentDate;



                // The same rules as the current-year row apply: SpecialEdPercentage stays
                // unassigned under the default, and each date gets emptyDate unless its text
                // differs from "NULL".
                if (SpecialEdPercentage != "" && SpecialEdPercentage != "NULL")
                {
                    importDataRow2["SpecialEdPercentage"] = Convert.ToInt16(SpecialEdPercentage);
                }
                if (ell_placementDate == "NULL")
                {
                    importDataRow2["EllPlacementDate"] = emptyDate;
                }
                else
                {
                    MySqlDateTime converted_date = new MySqlDateTime(ell_placementDate);
                    importDataRow2["EllPlacementDate"] = converted_date;
                }

                if (ell_exitDate == "NULL")
                {
                    importDataRow2["EllExitDate"] = emptyDate;
                }
                else
                {
                    MySqlDateTime converted_date = new MySqlDateTime(ell_exitDate);
                    importDataRow2["EllExitDate"] = converted_date;
                }

                if (DateOfBirth == "NULL")
                {
                    importDataRow2["DateOfBirth"] = emptyDate;
                }
                else
                {
                    MySqlDateTime converted_date = new MySqlDateTime(DateOfBirth);
                    importDataRow2["DateOfBirth"] = converted_date;
                }

                if (SpecialEdDate == "NULL")
                {
                    importDataRow2["SpecialEducationDate"] = emptyDate;
                }
                else
                {
                    MySqlDateTime converted_date = new MySqlDateTime(SpecialEdDate);
                    importDataRow2["SpecialEducationDate"] = converted_date;
                }

                if (IepDate == "NULL")
                {
                    importDataRow2["IepDate"] = emptyDate;
                }
                else
                {
                    MySqlDateTime converted_date = new MySqlDateTime(IepDate);
                    importDataRow2["IepDate"] = converted_date;
                }

                if (Has504PlanDate == "NULL")
                {
                    importDataRow2["Has504PlanDate"] = emptyDate;
                }
                else
                {
                    MySqlDateTime converted_date = new MySqlDateTime(Has504PlanDate);
                    importDataRow2["Has504PlanDate"] = converted_date;
                }

                // This block adds no row to stuDataOtherTable2. The next-year insert therefore
                // receives that table holding only what the factory call put in it.
                stuDataTable2.Rows.Add(importDataRow2);

                // This year id is shifted one year from NextYearTable. Example: schoolYear 2099
                // gives 2100 % 100 = 0 and 2101 % 100 = 1, so the result is "0001".
                string nextYearId = string.Format("{0:00}{1:00}", (schoolYear + 1) % 100, (schoolYear + 2) % 100);
                // This uses the same connection object as the current-year insert. An exception
                // here is also swallowed by the empty catch, possibly after the next-year tables
                // above have already been cleared for this reference number.
                PrireTia.Common.InsertNewStudentFromDataTable(stuDataTable2, stuDataOtherTable2, nextYearId, true, conn);
            }
            catch { }

        }

    }

}
