/*
 * Creates placeholder student records, filled with fixed defaults, for a batch of reference
 * numbers paired with new student IDs. For each pair it reads session settings, runs the per-table
 * pre-creation call on the current-year tables, and builds one students row and one companion data
 * row. It then inserts them through a shared connection, logs the creation, may queue a SIF event
 * and calls Marss_Setup. It then repeats the table calls, rows and insert for the next-year tables
 * inside a try block. The session keys "schoolSpecsYear", "currUserObject" and "buildingIndex"
 * must be set before the method runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using PrireTia;
using TelmeLio;
using ZENRETIXUtilityFunctions;
using NorleTro;

public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
/// <summary>
/// Both lists are read by the same index, so student_id_list must have at least as many entries as
/// sturefnum_list, or indexing at the loop's second line throws ArgumentOutOfRangeException. An
/// empty sturefnum_list runs no iterations and touches no table. Any exception outside the
/// next-year try block stops the whole batch, and students already inserted stay inserted.
/// </summary>
private void CreateNewStudents_MN(List<long> sturefnum_list, List<long> student_id_list)
    {
        // Read once for the whole batch and used only to build the two four-digit strings passed
        // to the inserts. Convert.ToInt16 turns a missing session value into 0.
        short srcBuildingIndex = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The cast needs a CurrentUserSettings object in the session, or this line throws before
        // any student is processed. The name is stamped into UpdateUsername and passed to both
        // Marss_Setup calls.
        string useName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // Create the rows
        for (int xx = 0; xx < sturefnum_list.Count; xx++)
        {
            // Each StuRefNum is paired with the StudentID at the same position, and both rows for
            // both years carry that pair.
            long stuRefNum = sturefnum_list[xx];
            long newStudentID = student_id_list[xx];
            // These names come from GetAYearTablename, but the two contact tables below are plain
            // fixed names. The contact tables are therefore handled only in this current-year pass
            // and never in the next-year block.
            string studTablename = SqlTableDefinitions.GetAYearTablename("Students");
            string incidTable_wi = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
            string remWI_tbl = SqlTableDefinitions.GetAYearTablename("Removals_WI");
            string removalsTable = SqlTableDefinitions.GetAYearTablename("Removals");
            string studLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string enrollHistTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string schedGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string schedGradesOtherTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
            string contactsTable = "StuContactRef";
            string contactsOtherTable = "StuContactRefOther";
            string lastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
            // Every pre-creation call runs before the insert, so whatever it does to a table is
            // finished before the new rows for this reference number exist.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studTablename, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removalsTable, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studLunchTable, stuRefNum.ToString());
            // Buildings whose license is attendance-only skip the two schedule/grade tables. The
            // next-year block applies the same test.
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(schedGradesTable, stuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(schedGradesOtherTable, stuRefNum.ToString());
            }
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(contactsTable, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(contactsOtherTable, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(lastLocationTable, stuRefNum.ToString());
            // The index chosen here selects the building specs used for both building number
            // columns.
            int buildingIndex = 0;
            // With lic_Number "000" the session index is shifted up by one. For example, a session
            // value of 2 selects building specs 3, while any other license number selects 2.
            // Convert.ToInt32 turns a missing session value into 0.
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
            {
                buildingIndex = Convert.ToInt32(Session["buildingIndex"]) + 1;//this Session not sure what all it's used for.
            }
            else
            {
                buildingIndex = Convert.ToInt32(Session["buildingIndex"]);
            }
            // The string "NULL" serves two roles below. Date fields holding it are swapped for
            // nullDate, and text fields holding it are assigned to the rows as the literal
            // four-character text.
            string lastName = "NULL";
            string firstName = "NULL";
            string middleName = "NULL";
            string suffixName = "NULL";
            string ellPlacementDate = "NULL";
            string ellExitDate = "NULL";
            string lockerNumber = "NULL";
            string lockerComninationText = "NULL";
            string marssAlternateID = "NULL";
            string socialSecurityNumber = "NULL";
            string schoolYearCounty = "NULL";
            string busNumber = "NULL";
            string homeRoom = "0";
            string grade = "0";
            string adultPriceGroupID = "0";
            string gender = "F";
            string kindergartenGroup = "0";
            string residentStatus = "0";
            // Unlike the fixed defaults around it, the resident district comes from Student, and
            // the attending district comes from the current building's license specs.
            string residentDistrictNumber = Student.GetStudentDefaultResDist().ToString();
            string accountableBuilding = "NULL";
            string attendingDistrictNumber = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
            string transported = "0";
            bool isMember = true;
            bool isStateReporting = true;
            bool isRanked = true;
            bool isGifted = false;
            bool isPartLEP = false;
            string race = "5";// 5=W
            string primaryDisability = "0";
            bool IncludeInAttendance = true;// 6-17-15
            string dateOfBirth = "NULL";
            string gradStandardYear = "NULL";
            // Convert.ToInt32 drops leading zeros, so a lic_Number of "007" becomes "7" here,
            // while buildingNumber keeps "007" until it is converted to Int64 for BuildingNumber.
            // A non-numeric lic_Number throws FormatException.
            string dbBuildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Number).ToString();
            string buildingNumber = Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Number;
            // MN Specific
            string minn_MigrantIndicator = "0";
            bool minn_TitleIIparticipation = false;
            bool minn_WardOfState = false;
            short minn_Transportation = 1;
            bool minn_OptOutMnCare = false;
            bool minn_OptOutMaGaCare = false;
            bool isSpecialEducation = false; // =='Status: Special Education (Free & Reduced Lunch State Category)
            string specialEducationDate = "NULL";
            int iEPvalue = 0;// != 'IEP: IEP Plan Indicator (Free & Reduced Lunch)
            string iepDate = "NULL";
            bool isInHonorRoll = true;// Honor Roll='!= 'Honor roll (Required)
            string homeless = "0";//  != 'Homeless: McKinney-Vento
            //
            string MN_TransportationDistrictNumber = "0";
            string MN_TransportationDistrictType = "0";
            bool isTitle3 = false; // = 'Title-III
            bool isTeenParent = false; // == 'Teen Parent
            bool IsDisplacedHomemaker = false;//  != 'Displaced Homemaker (Free & Reduced Lunch)
            bool has504plan = false;//!= '504: 504 Plan Indicator (Free & Reduced Lunch)
            string has504PlanDate = "NULL";
            bool isSpecialConsideration = false; // != 'Special Consideration (Free & Reduced Lunch)
            string language = "11";//K12 student
            //
            string comments = "NULL";
            string birthplace = "NULL";
            string lastSchoolAttended = "NULL";
            string graduationDate = "NULL";
            string entryDateDistrict = "NULL";
            string entryDateSchool = "NULL";
            string migrantDate = "NULL";
            string immigrantDate = "NULL";
            string birthCountry = "US";
            bool isImmigrant = false;
            string studentUsername = "NULL";
            // This is a two-character string of single quotes, not an empty string and not the
            // "NULL" sentinel.
            string studentPassword = "''";
            string emailAddress = "NULL";
            string emailAddress2 = "NULL";
            string immigrantFrom = "NULL";
            short ethnicityHispanic = 1;
            short ethnicityIndian = 1;
            short ethnicityAsian = 1;
            short ethnicityBlack = 1;
            short ethnicityPacificIslander = 1;
            short ethnicityWhite = 1;
            // This string is written as text to SD_StatusStartDate and also parsed into nullDate,
            // the value every "NULL" date field is replaced with.
            string minn_statusStartDate = "1970/1/1";
            MySqlDateTime nullDate = new MySqlDateTime(minn_statusStartDate);
            // Taken once per student, so both rows and both years' inserts for that student share
            // the same update timestamp.
            MySqlDateTime updateDate = new MySqlDateTime(DateTime.Now);
            // Begin row creation
            DataTable studentDataTable = null;
            // The helper returns the students table and assigns the companion table through the
            // ref argument. The next two lines depend on that assignment; if it stayed null,
            // NewRow would throw NullReferenceException.
            DataTable studentsTable = PrireTia.Common.CreateStudentsDataTableToFillForNewStudentCreation(ref studentDataTable);
            DataRow studentRow = studentsTable.NewRow();
            DataRow studentDataRow = studentDataTable.NewRow();
            // Every field is set before Rows.Add. Column types are fixed by the helper's table, so
            // values such as the string "0" for Grade go through DataRow conversion at assignment.
            studentRow["StudentID"] = newStudentID;
            studentRow["StuRefNum"] = stuRefNum;
            studentRow["LastName"] = lastName;
            studentRow["FirstName"] = firstName;
            studentRow["MiddleName"] = middleName;
            studentRow["SuffixName"] = suffixName;
            studentRow["LockerNumber"] = lockerNumber;
            studentRow["LockerCombination"] = lockerComninationText;
            studentRow["SocialSecurityNumber"] = socialSecurityNumber;
            studentRow["County"] = schoolYearCounty;
            studentRow["BusNumber"] = busNumber;
            studentRow["Homeroom"] = homeRoom;
            studentRow["Homeroom2"] = homeRoom;
            studentRow["Grade"] = grade;
            studentRow["TagNumber"] = -1;
            studentRow["AdultPriceGroupID"] = adultPriceGroupID;
            studentRow["Gender"] = gender;
            studentRow["KindergartenGroup"] = kindergartenGroup;
            studentRow["ResidentStatus"] = residentStatus;
            studentRow["ResidentDistrict"] = residentDistrictNumber;
            studentRow["AccountableBuilding"] = accountableBuilding;
            studentRow["AttendingDistrict"] = attendingDistrictNumber;
            studentRow["Transported"] = transported;
            studentRow["IsMember"] = isMember;
            studentRow["IsIncludeInStateReporting"] = isStateReporting;
            studentRow["IsIncludeInMCCC"] = 1;
            studentRow["IsRanked"] = isRanked;
            studentRow["IsGifted"] = isGifted;
            studentRow["LepPart"] = isPartLEP;
            studentRow["Race"] = race;
            studentRow["PrimaryDisability"] = primaryDisability;
            studentRow["IncludeInAttendance"] = IncludeInAttendance;
            studentRow["GradStandardYear"] = gradStandardYear;
            studentRow["DbBuildingNumber"] = dbBuildingNumber;
            studentRow["BuildingNumber"] = Convert.ToInt64(buildingNumber);
            studentRow["MN_MigrantIndicator"] = minn_MigrantIndicator;
            studentRow["MN_TitleOneParticipation"] = minn_TitleIIparticipation;
            studentRow["MN_WardOfState"] = minn_WardOfState;
            studentRow["MN_Transportation"] = minn_Transportation;
            studentRow["IsPseoConcurrent"] = 0;
            studentRow["OptOutRalsavioCare"] = minn_OptOutMnCare;
            studentRow["OptOutGeneralAssistMedicalCare"] = minn_OptOutMaGaCare;
            // This column gets the raw "1970/1/1" string rather than the MySqlDateTime built from
            // it.
            studentRow["SD_StatusStartDate"] = minn_statusStartDate;
            studentRow["IsSpecialEducation"] = isSpecialEducation;
            studentRow["IsCareerAndCollegeReadiness"] = 0;
            studentRow["IepValue"] = iEPvalue;
            studentRow["IepStatus"] = 0;
            studentRow["IsInHonorRoll"] = isInHonorRoll;
            studentRow["IsDirectAdmissions"] = 1;
            studentRow["Homeless"] = homeless;
            studentRow["TransportationDistrictNumber"] = MN_TransportationDistrictNumber;
            studentRow["TransportationDistrictType"] = MN_TransportationDistrictType;
            studentRow["IsTitle3"] = isTitle3;
            studentRow["IsTeenParent"] = isTeenParent;
            studentRow["IsDisplacedHomemaker"] = IsDisplacedHomemaker;
            studentRow["IsHas504Plan"] = has504plan;
            studentRow["IsSpecialConsiderations"] = isSpecialConsideration;
            studentRow["LanguageMN"] = language;
            studentRow["MN_EconomicIndicator"] = "0";
            studentRow["UpdateUsername"] = useName;
            studentRow["UpdateDate"] = updateDate;
            // Each date is tested against the "NULL" sentinel. With the defaults above, every one
            // of these tests picks nullDate, so no new MySqlDateTime is parsed here.
            studentRow["EllPlacementDate"] = ellPlacementDate == "NULL" ? nullDate : new MySqlDateTime(ellPlacementDate);
            studentRow["EllExitDate"] = ellExitDate == "NULL" ? nullDate : new MySqlDateTime(ellExitDate);
            studentRow["DateOfBirth"] = dateOfBirth == "NULL" ? nullDate : new MySqlDateTime(dateOfBirth);
            studentRow["SpecialEducationDate"] = specialEducationDate == "NULL" ? nullDate : new MySqlDateTime(specialEducationDate);
            studentRow["IepDate"] = iepDate == "NULL" ? nullDate : new MySqlDateTime(iepDate);
            studentRow["Has504PlanDate"] = has504PlanDate == "NULL" ? nullDate : new MySqlDateTime(has504PlanDate);
            studentsTable.Rows.Add(studentRow);
            // The companion row is linked to the students row only through StuRefNum, since it has
            // no StudentID column assignment.
            studentDataRow["StuRefNum"] = stuRefNum;
            studentDataRow["Comments"] = comments;
            studentDataRow["Birthplace"] = birthplace;
            studentDataRow["LastSchoolAttended"] = lastSchoolAttended;
            studentDataRow["BirthCountry"] = birthCountry;
            studentDataRow["IsImmigrant"] = isImmigrant;
            studentDataRow["Migrant"] = minn_MigrantIndicator;
            studentDataRow["Username"] = studentUsername;
            studentDataRow["StudentPassword"] = studentPassword;
            // BirthSex is set from a literal here rather than from the gender variable, though
            // both currently hold "F".
            studentDataRow["BirthSex"] = "F";
            studentDataRow["EmailAddress"] = emailAddress;
            studentDataRow["EmailAddress2"] = emailAddress2;
            studentDataRow["ImmigrantFrom"] = immigrantFrom;
            studentDataRow["EthnicityHispanic"] = ethnicityHispanic;
            studentDataRow["EthnicityIndian"] = ethnicityIndian;
            studentDataRow["EthnicityAsian"] = ethnicityAsian;
            studentDataRow["EthnicityBlack"] = ethnicityBlack;
            studentDataRow["EthnicityPacificIslander"] = ethnicityPacificIslander;
            studentDataRow["EthnicityWhite"] = ethnicityWhite;
            studentDataRow["MarssAlternateID"] = marssAlternateID;
            studentDataRow["IsIneligibleActivityEntry"] = 1;
            studentDataRow["IsIneligibleActivityParticipation"] = 1;
            studentDataRow["IneligibleActivityComments"] = 1;
            studentDataRow["UpdateDate"] = updateDate;
            studentDataRow["GraduationDate"] = graduationDate == "NULL" ? nullDate : new MySqlDateTime(graduationDate);
            studentDataRow["EntryDateDistrict"] = entryDateDistrict == "NULL" ? nullDate : new MySqlDateTime(entryDateDistrict);
            studentDataRow["EntryDateSchool"] = entryDateSchool == "NULL" ? nullDate : new MySqlDateTime(entryDateSchool);
            studentDataRow["MigrantDate"] = migrantDate == "NULL" ? nullDate : new MySqlDateTime(migrantDate);
            studentDataRow["ImmigrantDate"] = immigrantDate == "NULL" ? nullDate : new MySqlDateTime(immigrantDate);
            studentDataTable.Rows.Add(studentDataRow);
            // End row creation
            MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Both numbers are taken modulo 100 and padded to two digits. For example, 2024 gives
            // "2425", 99 gives "9900", and a missing session value (0) gives "0001".
            string days = String.Format("{0:00}{1:00}", (srcBuildingIndex % 100), (srcBuildingIndex + 1) % 100);
            // The current-year insert happens only after both rows were added to their tables. The
            // tables hold exactly one row each, so each call inserts one student.
            PrireTia.Common.InsertNewStudentFromDataTable(studentsTable, studentDataTable, days, true, connection);
            // The log entry is written after the insert returns, so a throwing insert leaves no
            // "New student created" line.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + stuRefNum.ToString());
            // The SIF event is queued only when IsInterestingSifStudent accepts this reference
            // number. Otherwise the student is created with no event.
            if (PrireTia.Common.IsInterestingSifStudent(stuRefNum.ToString()))
            {
                PrireTia.Common.Insert_SIF_Event(stuRefNum.ToString(), "ADD", "StudentPersonal", "A", "New Student");
            }
            //
            Student.Marss_Setup(11, stuRefNum.ToString(), true, useName);
            //
            //NEXT YEAR
            string nextYearMainTablename = SqlTableDefinitions.GetANextYearTablename("Students");
            // The query result is discarded. If the query throws, control jumps straight to the
            // empty catch, and this student gets no next-year rows.
            string aSql = "SELECT * FROM " + nextYearMainTablename + ";";
            // Any exception in this block is swallowed, including one from the next-year insert or
            // Marss_Setup. The loop then moves on to the next student with the current-year rows
            // already stored.
            try
            {
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(aSql);
                // -1 tables
                string nextYearLunchTable = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                string nextYearLastLocationTable = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
                string nextYearRemovalsTable = SqlTableDefinitions.GetANextYearTablename("Removals");
                string nextYearSchedGradesTable = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                string nextYearSchedGradesOtherTable = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
                // -2 tables
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearMainTablename, stuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearLunchTable, stuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearRemovalsTable, stuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearLastLocationTable, stuRefNum.ToString());
                // This is the same attendance-only test as the current-year pass, applied to the
                // next-year schedule/grade tables.
                if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearSchedGradesTable, stuRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(nextYearSchedGradesOtherTable, stuRefNum.ToString());
                }
                // Begin row creation
                DataTable studentDataTable2 = null;
                // A fresh table pair is built because a DataRow belongs to the table that created
                // it, so the current-year rows cannot be added to a second table. The same default
                // values are copied in.
                DataTable studentsTable2 = PrireTia.Common.CreateStudentsDataTableToFillForNewStudentCreation(ref studentDataTable2);
                DataRow studentRow2 = studentsTable2.NewRow();
                DataRow studentDataRow2 = studentDataTable2.NewRow();
                studentRow2["StudentID"] = newStudentID;
                studentRow2["StuRefNum"] = stuRefNum;
                studentRow2["LastName"] = lastName;
                studentRow2["FirstName"] = firstName;
                studentRow2["MiddleName"] = middleName;
                studentRow2["SuffixName"] = suffixName;
                studentRow2["LockerNumber"] = lockerNumber;
                studentRow2["LockerCombination"] = lockerComninationText;
                studentRow2["SocialSecurityNumber"] = socialSecurityNumber;
                studentRow2["County"] = schoolYearCounty;
                studentRow2["BusNumber"] = busNumber;
                studentRow2["Homeroom"] = homeRoom;
                studentRow2["Homeroom2"] = homeRoom;
                studentRow2["Grade"] = grade;
                studentRow2["TagNumber"] = -1;
                studentRow2["AdultPriceGroupID"] = adultPriceGroupID;
                studentRow2["Gender"] = gender;
                studentRow2["KindergartenGroup"] = kindergartenGroup;
                studentRow2["ResidentStatus"] = residentStatus;
                studentRow2["ResidentDistrict"] = residentDistrictNumber;
                studentRow2["AccountableBuilding"] = accountableBuilding;
                studentRow2["AttendingDistrict"] = attendingDistrictNumber;
                studentRow2["Transported"] = transported;
                studentRow2["IsMember"] = isMember;
                studentRow2["IsIncludeInStateReporting"] = isStateReporting;
                studentRow2["IsIncludeInMCCC"] = 1;
                studentRow2["IsRanked"] = isRanked;
                studentRow2["IsGifted"] = isGifted;
                studentRow2["LepPart"] = isPartLEP;
                studentRow2["Race"] = race;
                studentRow2["PrimaryDisability"] = primaryDisability;
                studentRow2["IncludeInAttendance"] = IncludeInAttendance;
                studentRow2["GradStandardYear"] = gradStandardYear;
                studentRow2["DbBuildingNumber"] = dbBuildingNumber;
                studentRow2["BuildingNumber"] = Convert.ToInt64(buildingNumber);
                studentRow2["MN_MigrantIndicator"] = minn_MigrantIndicator;
                studentRow2["MN_TitleOneParticipation"] = minn_TitleIIparticipation;
                studentRow2["MN_WardOfState"] = minn_WardOfState;
                studentRow2["MN_Transportation"] = minn_Transportation;
                studentRow2["IsPseoConcurrent"] = 0;
                studentRow2["OptOutRalsavioCare"] = minn_OptOutMnCare;
                studentRow2["OptOutGeneralAssistMedicalCare"] = minn_OptOutMaGaCare;
                studentRow2["SD_StatusStartDate"] = minn_statusStartDate;
                studentRow2["IsSpecialEducation"] = isSpecialEducation;
                studentRow2["IsCareerAndCollegeReadiness"] = 0;
                studentRow2["IepValue"] = iEPvalue;
                studentRow2["IepStatus"] = 0;
                studentRow2["IsInHonorRoll"] = isInHonorRoll;
                studentRow2["IsDirectAdmissions"] = 1;
                studentRow2["Homeless"] = homeless;
                studentRow2["TransportationDistrictNumber"] = MN_TransportationDistrictNumber;
                studentRow2["TransportationDistrictType"] = MN_TransportationDistrictType;
                studentRow2["IsTitle3"] = isTitle3;
                studentRow2["IsTeenParent"] = isTeenParent;
                studentRow2["IsDisplacedHomemaker"] = IsDisplacedHomemaker;
                studentRow2["IsHas504Plan"] = has504plan;
                studentRow2["IsSpecialConsiderations"] = isSpecialConsideration;
                studentRow2["LanguageMN"] = language;
                studentRow2["MN_EconomicIndicator"] = "0";
                studentRow2["UpdateUsername"] = useName;
                studentRow2["UpdateDate"] = updateDate;
                studentRow2["EllPlacementDate"] = ellPlacementDate == "NULL" ? nullDate : new MySqlDateTime(ellPlacementDate);
                studentRow2["EllExitDate"] = ellExitDate == "NULL" ? nullDate : new MySqlDateTime(ellExitDate);
                studentRow2["DateOfBirth"] = dateOfBirth == "NULL" ? nullDate : new MySqlDateTime(dateOfBirth);
                studentRow2["SpecialEducationDate"] = specialEducationDate == "NULL" ? nullDate : new MySqlDateTime(specialEducationDate);
                studentRow2["IepDate"] = iepDate == "NULL" ? nullDate : new MySqlDateTime(iepDate);
                studentRow2["Has504PlanDate"] = has504PlanDate == "NULL" ? nullDate : new MySqlDateTime(has504PlanDate);
                studentsTable2.Rows.Add(studentRow2);
                studentDataRow2["StuRefNum"] = stuRefNum;
                studentDataRow2["Comments"] = comments;
                studentDataRow2["Birthplace"] = birthplace;
                studentDataRow2["LastSchoolAttended"] = lastSchoolAttended;
                studentDataRow2["BirthCountry"] = birthCountry;
                studentDataRow2["IsImmigrant"] = isImmigrant;
                studentDataRow2["Migrant"] = minn_MigrantIndicator;
                studentDataRow2["Username"] = studentUsername;
                studentDataRow2["StudentPassword"] = studentPassword;
                studentDataRow2["BirthSex"] = "F";
                studentDataRow2["EmailAddress"] = emailAddress;
                studentDataRow2["EmailAddress2"] = emailAddress2;
                studentDataRow2["ImmigrantFrom"] = immigrantFrom;
                studentDataRow2["EthnicityHispanic"] = ethnicityHispanic;
                studentDataRow2["EthnicityIndian"] = ethnicityIndian;
                studentDataRow2["EthnicityAsian"] = ethnicityAsian;
                studentDataRow2["EthnicityBlack"] = ethnicityBlack;
                studentDataRow2["EthnicityPacificIslander"] = ethnicityPacificIslander;
                studentDataRow2["EthnicityWhite"] = ethnicityWhite;
                studentDataRow2["MarssAlternateID"] = marssAlternateID;
                studentDataRow2["IsIneligibleActivityEntry"] = 1;
                studentDataRow2["IsIneligibleActivityParticipation"] = 1;
                studentDataRow2["IneligibleActivityComments"] = 1;
                studentDataRow2["UpdateDate"] = updateDate;
                studentDataRow2["GraduationDate"] = graduationDate == "NULL" ? nullDate : new MySqlDateTime(graduationDate);
                studentDataRow2["EntryDateDistrict"] = entryDateDistrict == "NULL" ? nullDate : new MySqlDateTime(entryDateDistrict);
                studentDataRow2["EntryDateSchool"] = entryDateSchool == "NULL" ? nullDate : new MySqlDateTime(entryDateSchool);
                studentDataRow2["MigrantDate"] = migrantDate == "NULL" ? nullDate : new MySqlDateTime(migrantDate);
                studentDataRow2["ImmigrantDate"] = immigrantDate == "NULL" ? nullDate : new MySqlDateTime(immigrantDate);
                studentDataTable2.Rows.Add(studentDataRow2);
                // End row creation
                string newDays = String.Format("{0:00}{1:00}", (srcBuildingIndex + 1) % 100, ((srcBuildingIndex + 2) % 100));
                // This reuses the connection created for the current-year insert, with the shifted
                // string and the same true flag.
                PrireTia.Common.InsertNewStudentFromDataTable(studentsTable2, studentDataTable2, newDays, true, connection);
                //
                Student.Marss_Setup(11, stuRefNum.ToString(), false, useName);
            }
            catch { }
        }// End for
    }
}
