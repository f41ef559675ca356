/*
 * Creates placeholder student records for each reference number in a list. The records go first
 * into the academic-year tables and then, when the next-year student table can be queried, into
 * the next-year tables. For each pair of reference number and student id, it calls the
 * check-and-clear helper on each student-related table. It then fills one full-student row and one
 * basic-student row with fixed defaults and passes both, with a four-digit year code, to
 * Common.InsertNewStudentFromDataTable. After the current-year insert it logs the creation, may
 * queue a SIF add event and loads an enrollment record. School year and username are read from
 * session once per call; building license specs are read again for every student.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using MySql.Data.MySqlClient;
using MySql.Data.Types;

using TelmeLio;
using PrireTia;
using NorleTro;
using ZENRETIXFamily;
using ZENRETIXSchedule;
using ZENRETIX_Search;
using ZENRETIX_Comment_Settings;
using ZENRETIX_Attendance_Element;
using ZENRETIX_Staff;
using ZENRETIX_Textbook_Element;

public partial class Utilities_import_from_text_file : System.Web.UI.Page {
    /// <summary>
    /// Takes two parallel lists, where element i of student_id_list belongs with element i of
    /// sturefnum_list. The loop runs sturefnum_list.Count times, so a shorter student_id_list
    /// throws ArgumentOutOfRangeException part way through, after earlier students have already
    /// been inserted. An empty sturefnum_list does nothing. Nothing is returned; the results are
    /// database writes, log lines and possible SIF events.
    /// </summary>
    void CreateNewStudents_IA(List<long> sturefnum_list, List<long> student_id_list) {

        // Read once for the whole batch. Convert.ToInt16 turns a missing (null) session value into
        // 0, which later produces year codes such as "0001". A non-numeric value throws before any
        // student is touched.
        short this_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The session user object is cast and dereferenced directly, so a missing entry throws
        // NullReferenceException before the loop starts. The name is stamped into UpdateUsername
        // and passed to both enrollment-loader calls.
        string logged_username = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        for (int i = 0; i < sturefnum_list.Count; i++) {



            // Pairing is purely positional. Nothing checks that the id and the reference number
            // describe the same student.
            long sturefnum = (long)sturefnum_list[i];
            long student_id = (long)student_id_list[i];
            
            // Table names are resolved on every pass through the loop. GetAYearTablename maps a
            // base name to its academic-year table, while the try block below uses
            // GetANextYearTablename for the next year's tables.
            string ay_students = SqlTableDefinitions.GetAYearTablename("Students");
           
            string a_incident = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
          
            string a_removals = SqlTableDefinitions.GetAYearTablename("Removals_WI");
            string a_clubs = SqlTableDefinitions.GetAYearTablename("Removals");

            string stu_lunch_ay_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string stuattlastlocation_ay_table = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

            
            string a_enroll = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

            
     
            string sched_grades_ay_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string sched_grades_other_ay_table = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");

            // These two contact-reference names are used exactly as written, with no year lookup,
            // unlike the names above.
            string student_ext_ay_table = "StuContactRef";
            string student_ext_other_ay_table = "StuContactRefOther";
            
            

            //CheckAndClearTable__ calls here                                           
                                                       
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ay_students, sturefnum.ToString());
            // Every clear call gets the table name plus the reference number as text. All of them
            // run before any row is built, so the inserts further down follow the helper's work on
            // these tables for this reference number.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(a_clubs, sturefnum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stu_lunch_ay_table, sturefnum.ToString());


            // Enrollment history is cleared only when the current building's license state is
            // "IA"; for other states this table is left alone here.
            if(Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(a_enroll, sturefnum.ToString());
            }

            // Attendance-only licenses skip the two schedule-grade tables, both here and in the
            // next-year block.
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY) {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sched_grades_ay_table, sturefnum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sched_grades_other_ay_table, sturefnum.ToString());
            }
           
            // The contact-reference and last-location tables are cleared unconditionally, whatever
            // the license state or attendance-only flag.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_ext_ay_table, sturefnum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(student_ext_other_ay_table, sturefnum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stuattlastlocation_ay_table, sturefnum.ToString());
            //END of AY creation   
            
            
            int lic_building_index = 0;
            // Chooses which building spec to read. When the current building's license number is
            // "000", the session index is shifted up by one, so a session index of 2 reads specs
            // at index 3; otherwise index 2 is used as is. A missing session value converts to 0,
            // giving index 1 or 0.
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000")) {
                lic_building_index = Convert.ToInt32(Session["buildingIndex"]) + 1;
            }
            else {
                lic_building_index = Convert.ToInt32(Session["buildingIndex"]);
            }

            //student name
           
            String lastName = "NULL";
            String firstName = "NULL";
            String middleName = "NULL";
            String suffixName = "NULL";

            //local student id
            String generalStudentId = "NULL";

            // Defaults for the new record. Many text fields hold the literal string "NULL" rather
            // than DBNull, and unset codes use "99" or "0". The same locals feed the current-year
            // and next-year rows, so a changed default affects both.
            String lepAssessment = "99";
            String lepProfLevel = "99";
            String lepProgram = "99";

            String locker_number = "NULL";
            String locker_combination = "NULL";

            String SSN = "NULL";
            String county = "NULL";
            String busNumber = "NULL";
            String homeRoom = "0";
            String homeRoom2 = "0";
            String grade = "0";

            String adultPriceGroupID = "0";
            // This default goes into Gender in the full row and also into BirthSex in the basic
            // row.
            String gender = "F";

            String kindergartenGroup = "0";
            String residentStatus = "0";

            NorleTro.Student.GetStudentDefaultResDist();

            Lic_Specs.CurrentBuildingSpecs();
            String transported = "0";

            bool isMember = true;
            bool isIncludeInStateReporting = true;
            bool isRanked = true;
            bool isGifted = false;

            string yr_ipp = "99";
            string cdcc = "0";
            string headStart = "0";
            string empowerment = "0";
            string parent = "0";
            string title1 = "0";
            string swvpp = "0";
            string otherFund = "0";
            string swvppHours = "0";
            string swvppParentPaidTuition = "0";
            string swvppEmpowermentTuitionAssistance = "0";
            string preschoolAttendance = "0";
            string preschoolStandards = "99";
            string prog1Type = "99";
            string prog2Type = "99";
            double prog1Hours = 0;
            double prog2Hours = 0;
            string prog1Sessions = "NULL";
            string prog2Sessions = "NULL";
            string kindergartenLiteracyMeasure = "99";
            string lepPart = "99";
            string race = "5";

            bool includeInAttendance = true;

            // dbBuildingNumber round-trips the license number through Int32, which drops leading
            // zeros: "007" becomes "7". buildingNumber keeps "007" and is converted to Int64 only
            // when stored. A non-numeric license number makes this line throw FormatException.
            String dbBuildingNumber = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(lic_building_index).lic_Number).ToString();
            String buildingNumber = Lic_Specs.GetABuildingSpecsByIndex(lic_building_index).lic_Number;

            bool minco_TitleI = false;
            string minco_diploma_category = "99";
            string minco_PostgradLocation = "99";
            string minco_PostgradPlan = "99";
            string minco_SupplementalServices = "99";
            bool minco_21stCentury = false;
            bool minco_SportsPartcipation = false;
            string minco_ReasonForNoAssessment_Reading = "99";
            string minco_ReasonForNoAssessment_Math = "99";
            string minco_ReasonForNoAssessment_Science = "99";

            //Special progams
            int prog_1 = 0;
            int prog_2 = 0;
            int prog_3 = 0;

            //Special Ed
            bool isSpecialEd = false;
            int specialEDLevel = 0;
            // Shared by MN_MigrantIndicator in the full row and Migrant in the basic row.
            string migrantStatus = "0";
            bool IE_HonorRollCheck = true;
            string homeless = "99";

            // Stored in the IsSpecialConsiderations column, not in a column with a matching name.
            bool staffedOutIEP = false;

            bool has504Plan = false;
            bool title1math = false;


            string FullAcademicYear = "0";
            string milconnected = "0";
            string studentopttransfer = "99";
            string title1schoolchoicestatus = "99";
            string homelessservedthroughmcking = "99";
            string unaccompaniedyouth = "99";
            string eis = "0";
            bool charterpartcheck = false;

            //extra fields
            string title1schooloption = "NULL";

            string basicInfoLanguage = "eng";

            string iaAtRisk = "0";

            string l_ell_placementdate = "NULL";
            string l_ell_exitdate = "NULL";
            string l_dob = "NULL";
            string l_sped_ref = "NULL";
            string l_iep = "NULL";
            string l_ha504  = "NULL";
            string l_ieptestdate = "NULL";
            // Every date field below falls back to this value when its source string is the text
            // "NULL". Every date string in this method is "NULL", so each date column receives
            // 1970/1/1.
            string l_statusStartDate = "1970/1/1";
            
            // Parsed once and reused as the fallback for every date column in the full, basic and
            // next-year rows.
            MySqlDateTime mdle_statusStartDate = new MySqlDateTime(l_statusStartDate);
            // Taken once per student, so the current-year and next-year rows for that student
            // carry the same UpdateDate.
            MySqlDateTime mdl_updatedDate = new MySqlDateTime(System.DateTime.Now);

            DataTable dtFullStudents = new DataTable();
            DataTable dtBasicStudents = new DataTable();

            // dtBasicStudents is passed by ref so the helper can set up the basic-student table
            // alongside the full-student table it returns. Rows must come from these tables to
            // carry the columns the insert expects.
            dtFullStudents = Common.CreateStudentsDataTableToFillForNewStudentCreation(ref dtBasicStudents);

            // NewRow shapes each row by its table's columns. Assigning a column name the table
            // lacks throws ArgumentException, so the names below must match the helper's schema
            // exactly.
            DataRow drStudent = dtFullStudents.NewRow();
            DataRow drBasicStu = dtBasicStudents.NewRow();

            drStudent["StudentID"] = (long)student_id;
            drStudent["StuRefNum"] = sturefnum;

            drStudent["LastName"] = lastName;
            drStudent["FirstName"] = firstName;
            drStudent["MiddleName"] = middleName;
            drStudent["SuffixName"] = suffixName;
            drStudent["GeneralStateID"] = generalStudentId;

            drStudent["LockerNumber"] = locker_number;
            drStudent["LockerCombination"] = locker_combination;
            drStudent["SocialSecurityNumber"] = SSN;
            drStudent["County"] = county;
            drStudent["BusNumber"] = busNumber;

            drStudent["Homeroom"] = homeRoom;
            drStudent["Homeroom2"] = homeRoom2;
            drStudent["Grade"] = grade;
            drStudent["AdultPriceGroupID"] = adultPriceGroupID;
            drStudent["Gender"] = gender;

            drStudent["KindergartenGroup"] = kindergartenGroup;
            drStudent["ResidentStatus"] = residentStatus;
            drStudent["Transported"] = transported;

            drStudent["IsMember"] = isMember;
            drStudent["IsIncludeInStateReporting"] = isIncludeInStateReporting;
            drStudent["IsRanked"] = isRanked;
            drStudent["IsGifted"] = isGifted;
            drStudent["LepPart"] = lepPart;

            drStudent["Race"] = race;
            drStudent["IncludeInAttendance"] = includeInAttendance;
            drStudent["DbBuildingNumber"] = dbBuildingNumber;
            // DbBuildingNumber receives the zero-stripped string, while BuildingNumber receives
            // the original license number parsed to Int64; "007" is stored as "7" and as 7.
            drStudent["BuildingNumber"] = Convert.ToInt64(buildingNumber);
            drStudent["MN_MigrantIndicator"] = migrantStatus;
            drStudent["MN_TitleOneParticipation"] = minco_TitleI;
            // This column gets the raw "1970/1/1" string, not the MySqlDateTime built from it.
            drStudent["SD_StatusStartDate"] = l_statusStartDate;
            drStudent["IsSpecialEducation"] = isSpecialEd;
            // specialEDLevel is written twice, here as IepValue and again below as SpecialEdLevel.
            drStudent["IepValue"] = specialEDLevel;
            drStudent["IsInHonorRoll"] = IE_HonorRollCheck;
            drStudent["Homeless"] = homeless;
            drStudent["IsHas504Plan"] = has504Plan;
            drStudent["IsSpecialConsiderations"] = staffedOutIEP;
            drStudent["LanguageISO"] = basicInfoLanguage;

            drStudent["LepAssessment"] = lepAssessment;
            drStudent["LepProfLevel"] = lepProfLevel;
            drStudent["LepProgram"] = lepProgram;
            // charterpartcheck fills both PreschoolAttendanceCheck and IsCharterCheck.
            drStudent["PreschoolAttendanceCheck"] = charterpartcheck;

            drStudent["StateWideVoluntaryPreschool"] = yr_ipp;

            drStudent["PkFundedBy_HeadStart"] = headStart;
            drStudent["PkFundedBy_CDCC"] = cdcc;
            drStudent["PkFundedBy_Empowerment"] = empowerment;
            drStudent["PkFundedBy_Parent"] = parent;
            drStudent["PkFundedBy_Title1"] = title1;
            drStudent["PkFundedBy_SWVPP"] = swvpp;
            drStudent["PkFundedBy_Other"] = otherFund;

            drStudent["SwvppHours"] = swvppHours;
            drStudent["SwvppParentPaidTuition"] = swvppParentPaidTuition;
            drStudent["SwvppEmpowermentTuitionAssistance"] = swvppEmpowermentTuitionAssistance;
            drStudent["PreschoolAttendance"] = preschoolAttendance;
            drStudent["PreschoolStandards"] = preschoolStandards;

            drStudent["PreschoolProgramOneType"] = prog1Type;
            drStudent["PreschoolProgramTwoType"] = prog2Type;
            // Preschool hours are doubles, whereas most other numeric-looking defaults are held as
            // strings.
            drStudent["PreschoolProgramOneHours"] = prog1Hours;
            drStudent["PreschoolProgramTwoHours"] = prog2Hours;
            drStudent["PreschoolProgramOneSession"] = prog1Sessions;
            drStudent["PreschoolProgramTwoSession"] = prog2Sessions;
            drStudent["KindergartenLiteracyAssessment"] = kindergartenLiteracyMeasure;

            //IA CODE
            drStudent["IA_DiplomaCategory"] = minco_diploma_category;
            drStudent["IA_PostGradLocation"] = minco_PostgradLocation;
            drStudent["IA_PostGradPlan"] = minco_PostgradPlan;
            drStudent["AtRisk"] = iaAtRisk;

            drStudent["IA_d0305_SupplementalServices"] = minco_SupplementalServices;
            drStudent["IA_d0335_21stCentury"] = minco_21stCentury;
            drStudent["IsSportsParticipation"] = minco_SportsPartcipation;
            drStudent["ReasonNoAssessment_Reading"] = minco_ReasonForNoAssessment_Reading;
            drStudent["ReasonNoAssessment_Math"] = minco_ReasonForNoAssessment_Math;
            drStudent["ReasonNoAssessment_Science"] = minco_ReasonForNoAssessment_Science;

            drStudent["Program1"] = prog_1;
            drStudent["Program2"] = prog_2;
            drStudent["Program3"] = prog_3;
            drStudent["SpecialEdLevel"] = specialEDLevel;
            drStudent["IsTitle1Math"] = title1math;

            drStudent["FullAcademicYear"] = FullAcademicYear;
            drStudent["MilitaryConnectedStatus"] = milconnected;
            drStudent["StudentOptionTransfer"] = studentopttransfer;
            drStudent["Title1SchoolChoiceStatus"] = title1schoolchoicestatus;
            drStudent["HomelessServedThroughMcKinneyVento"] = homelessservedthroughmcking;
            drStudent["UnaccompaniedYouth"] = unaccompaniedyouth;
            drStudent["EarlyInterveningServices"] = eis;
            drStudent["IsCharterCheck"] = charterpartcheck;
            drStudent["Title1SchoolChoiceSchool"] = title1schooloption;

            drStudent["UpdateUsername"] = logged_username;
            drStudent["UpdateDate"] = mdl_updatedDate;


            // All date columns follow one pattern. The literal "NULL" selects the 1970/1/1
            // fallback, and any other string goes to the MySqlDateTime string constructor. The
            // comparison is exact and case-sensitive, so "null" would be parsed rather than
            // replaced.
            if (l_ell_placementdate == "NULL") {
                drStudent["EllPlacementDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlellplacementdate = new MySqlDateTime(l_ell_placementdate);
                drStudent["EllPlacementDate"] = mdlellplacementdate;
            }

            if (l_ell_exitdate == "NULL") {
                drStudent["EllExitDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlellexitdate = new MySqlDateTime(l_ell_exitdate);
                drStudent["EllExitDate"] = mdlellexitdate;
            }

            if (l_dob == "NULL") {
                drStudent["DateOfBirth"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdldob = new MySqlDateTime(l_dob);
                drStudent["DateOfBirth"] = mdldob;
            }

            if (l_sped_ref == "NULL") {
                drStudent["SpecialEducationDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlspedref = new MySqlDateTime(l_sped_ref);
                drStudent["SpecialEducationDate"] = mdlspedref;
            }

            if (l_iep == "NULL") {
                drStudent["IepDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdliep = new MySqlDateTime(l_iep);
                drStudent["IepDate"] = mdliep;
            }

            if (l_ha504 == "NULL") {
                drStudent["Has504PlanDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlha504 = new MySqlDateTime(l_ha504);
                drStudent["Has504PlanDate"] = mdlha504;
            }

            if(l_ieptestdate == "NULL") {
                drStudent["IepStaffedOutDate"] = mdle_statusStartDate;
            } else {
                MySqlDateTime mdlieptestdate = new MySqlDateTime(l_ieptestdate);
                drStudent["IepStaffedOutDate"] = mdlieptestdate;
            }

            // The full row joins its table only after every date column is set; the basic row is
            // built and added the same way below.
            dtFullStudents.Rows.Add(drStudent);


            string lastSchoolAttended = "NULL";
            string comments = "NULL";
            string birthPlace = "NULL";

            // Birth country defaults to "US", not to the "NULL" text most other basic fields use.
            string birthCountry = "US";
            bool isImmigrant = false;
            string username = "NULL";
            // Holds two apostrophe characters, not the "NULL" text the other empty defaults use.
            string studentPassword = "''";

            string emailAddress = "NULL";
            string emailAddress2 = "NULL";
            string immigrantFrom = "NULL";

            // Ethnicity flags default to 0 for Hispanic and 1 for each of the other five columns.
            int ethHispanic = 0;
            int ethIndian = 1;
            int ethAsian = 1;
            int ethBlack = 1;
            int ethPacificIs = 1;
            int ethWhite = 1;

            string marssAlternateId = "NULL";
            string miscCprCourseCompletion = "0";

            string eligible_gradDate = "NULL";


            string entryDateDistrict = "NULL";
            string entryDateSchool = "NULL";
            string migrantDate = "NULL";
            string immigrantDate = "NULL";
            string immigrantFirstEnrollDate = "NULL";

            // The basic row is keyed only by StuRefNum; StudentID goes only into the full row.
            drBasicStu["StuRefNum"] = sturefnum;
            drBasicStu["Comments"] = comments;
            drBasicStu["Birthplace"] = birthPlace;
            drBasicStu["LastSchoolAttended"] = lastSchoolAttended;
            drBasicStu["BirthCountry"] = birthCountry;
            drBasicStu["IsImmigrant"] = isImmigrant;
            drBasicStu["Migrant"] = migrantStatus;
            drBasicStu["Username"] = username;
            drBasicStu["StudentPassword"] = studentPassword;
            drBasicStu["BirthSex"] = gender;

            drBasicStu["EmailAddress"] = emailAddress;
            drBasicStu["EmailAddress2"] = emailAddress2;
            drBasicStu["ImmigrantFrom"] = immigrantFrom;
            drBasicStu["EthnicityHispanic"] = ethHispanic;
            drBasicStu["EthnicityIndian"] = ethIndian;
            drBasicStu["EthnicityAsian"] = ethAsian;
            drBasicStu["EthnicityBlack"] = ethBlack;
            drBasicStu["EthnicityPacificIslander"] = ethPacificIs;
            drBasicStu["EthnicityWhite"] = ethWhite;
            drBasicStu["MarssAlternateID"] = marssAlternateId;
            drBasicStu["CprCourseCompletion"] = miscCprCourseCompletion;
            drBasicStu["UpdateDate"] = mdl_updatedDate;

            // Graduation and entry dates use the same "NULL"-to-1970/1/1 rule as the full row's
            // dates.
            if (eligible_gradDate == "NULL") {
                drBasicStu["GraduationDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlgraddate = new MySqlDateTime(eligible_gradDate);
                drBasicStu["GraduationDate"] = mdlgraddate;
            }

            if (entryDateDistrict == "NULL") {
                drBasicStu["EntryDateDistrict"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlentryDateDistrict = new MySqlDateTime(entryDateDistrict);
                drBasicStu["EntryDateDistrict"] = mdlentryDateDistrict;
            }

            if (entryDateSchool == "NULL") {
                drBasicStu["EntryDateSchool"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlentryDateSchool = new MySqlDateTime(entryDateSchool);
                drBasicStu["EntryDateSchool"] = mdlentryDateSchool;
            }

            if (migrantDate == "NULL") {
                drBasicStu["MigrantDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlmigrantDate = new MySqlDateTime(migrantDate);
                drBasicStu["MigrantDate"] = mdlmigrantDate;
            }

            if (immigrantDate == "NULL") {
                drBasicStu["ImmigrantDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlimmigrantDate = new MySqlDateTime(immigrantDate);
                drBasicStu["ImmigrantDate"] = mdlimmigrantDate;
            }


            if (immigrantFirstEnrollDate == "NULL") {
                drBasicStu["ImmigrantFirstEnrollDate"] = mdle_statusStartDate;
            }
            else {
                MySqlDateTime mdlimmigrantFirstEnrollDate = new MySqlDateTime(immigrantFirstEnrollDate);
                drBasicStu["ImmigrantFirstEnrollDate"] = mdlimmigrantFirstEnrollDate;
            }

            // Both current-year rows are now in their tables and ready for the insert.
            dtBasicStudents.Rows.Add(drBasicStu);

            // One connection object per student is shared by the current-year and next-year
            // inserts. This method neither opens nor closes it.
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            // Builds a four-digit year code from the last two digits of this year and the next.
            // Year 2024 gives "2425", and 2099 gives "9900" because 2100 % 100 is 0.
            string projectedAY = String.Format("{0:00}{1:00}", (this_school_year) % 100, (this_school_year + 1) % 100);

            // Inserts both current-year rows under the year code; the fourth argument is true in
            // both insert calls in this method.
            Common.InsertNewStudentFromDataTable(dtFullStudents, dtBasicStudents, projectedAY, true, conn);
            // The creation notice goes through the error-log writer to the warning log path, once
            // for each student inserted.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + sturefnum.ToString());

            // A SIF add event is queued only for reference numbers the check selects; other
            // students get no event.
            if (Common.IsInterestingSifStudent(sturefnum.ToString())) {
                Common.Insert_SIF_Event(sturefnum.ToString(), "ADD", "StudentPersonal", "A", "New Student");
            }

            // Loads the current-year enrollment record; the next-year call below passes false here
            // instead of true.
            NorleTro.Student.LoadEnrollmentRecord_IA(sturefnum.ToString(), true, logged_username);

            string stu_table_ny = SqlTableDefinitions.GetANextYearTablename("Students");
            
            // The query serves as a probe of the next-year student table. If the call throws, the
            // catch below skips the whole next-year block for this student.
            string aSqlquery = "SELECT * FROM " + stu_table_ny + ";";
            
            
            // Any exception raised in this block, whether from the probe or a later step, is
            // caught and discarded. The current-year records stay in place and the loop moves on
            // to the next student. Exceptions before this try are not caught and end the whole
            // batch.
            try {
                DataAccess.RunSqlQuerywithDataTable(aSqlquery);
                // Next-year names are resolved for students, lunch, Removals, last location,
                // enrollment and schedule grades. The contact-reference tables are cleared only in
                // the current-year pass above.
                string stu_lunch_ny_table = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                string stuattlastlocation_ny_table = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");

                string a_clubs_ny = SqlTableDefinitions.GetANextYearTablename("Removals");
                string a_enroll_ny = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistoryV3");

                string sched_grades_ny_table = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                string sched_grades_other_ny_table = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");

                //CheckAndClearTable__ calls here                                           

                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stu_table_ny, sturefnum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stu_lunch_ny_table, sturefnum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(a_clubs_ny, sturefnum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stuattlastlocation_ny_table, sturefnum.ToString());

                // License state and attendance-only flag are read again, so the same conditions as
                // the current-year clears apply.
                if(Lic_Specs.CurrentBuildingSpecs().lic_State == "IA") {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(a_enroll_ny, sturefnum.ToString());
                }

                if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY) {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sched_grades_ny_table, sturefnum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sched_grades_other_ny_table, sturefnum.ToString());
                }
                

                DataTable dtFullStudents_ny = new DataTable();
                DataTable dtBasicStudents_ny = new DataTable();

                // A fresh pair of tables from the same helper, separate from the current-year
                // pair.
                dtFullStudents_ny = Common.CreateStudentsDataTableToFillForNewStudentCreation(ref dtBasicStudents_ny);
                DataRow drStudent_ny = dtFullStudents.NewRow();
                DataRow drBasicStu_ny = dtBasicStudents_ny.NewRow();

                // The next-year full row gets the same default values and update stamp as the
                // current-year row.
                drStudent_ny["StudentID"] = (long)student_id;
                drStudent_ny["StuRefNum"] = sturefnum;

                drStudent_ny["LastName"] = lastName;
                drStudent_ny["FirstName"] = firstName;
                drStudent_ny["MiddleName"] = middleName;
                drStudent_ny["SuffixName"] = suffixName;
                drStudent_ny["GeneralStateID"] = generalStudentId;

                drStudent_ny["LockerNumber"] = locker_number;
                drStudent_ny["LockerCombination"] = locker_combination;
                drStudent_ny["SocialSecurityNumber"] = SSN;
                drStudent_ny["County"] = county;
                drStudent_ny["BusNumber"] = busNumber;

                drStudent_ny["Homeroom"] = homeRoom;
                drStudent_ny["Homeroom2"] = homeRoom2;
                drStudent_ny["Grade"] = grade;
                drStudent_ny["AdultPriceGroupID"] = adultPriceGroupID;
                drStudent_ny["Gender"] = gender;

                drStudent_ny["KindergartenGroup"] = kindergartenGroup;
                drStudent_ny["ResidentStatus"] = residentStatus;
                drStudent_ny["Transported"] = transported;

                drStudent_ny["IsMember"] = isMember;
                drStudent_ny["IsIncludeInStateReporting"] = isIncludeInStateReporting;
                drStudent_ny["IsRanked"] = isRanked;
                drStudent_ny["IsGifted"] = isGifted;
                drStudent_ny["LepPart"] = lepPart;

                drStudent_ny["Race"] = race;
                drStudent_ny["IncludeInAttendance"] = includeInAttendance;
                drStudent_ny["DbBuildingNumber"] = dbBuildingNumber;
                drStudent_ny["BuildingNumber"] = Convert.ToInt64(buildingNumber);
                drStudent_ny["MN_MigrantIndicator"] = migrantStatus;
                drStudent_ny["MN_TitleOneParticipation"] = minco_TitleI;
                drStudent_ny["SD_StatusStartDate"] = l_statusStartDate;
                drStudent_ny["IsSpecialEducation"] = isSpecialEd;
                drStudent_ny["IepValue"] = specialEDLevel;
                drStudent_ny["IsInHonorRoll"] = IE_HonorRollCheck;
                drStudent_ny["Homeless"] = homeless;
                drStudent_ny["IsHas504Plan"] = has504Plan;
                drStudent_ny["IsSpecialConsiderations"] = staffedOutIEP;
                drStudent_ny["LanguageISO"] = basicInfoLanguage;

                drStudent_ny["LepAssessment"] = lepAssessment;
                drStudent_ny["LepProfLevel"] = lepProfLevel;
                drStudent_ny["LepProgram"] = lepProgram;
                drStudent_ny["PreschoolAttendanceCheck"] = charterpartcheck;

                drStudent_ny["StateWideVoluntaryPreschool"] = yr_ipp;

                drStudent_ny["PkFundedBy_HeadStart"] = headStart;
                drStudent_ny["PkFundedBy_CDCC"] = cdcc;
                drStudent_ny["PkFundedBy_Empowerment"] = empowerment;
                drStudent_ny["PkFundedBy_Parent"] = parent;
                drStudent_ny["PkFundedBy_Title1"] = title1;
                drStudent_ny["PkFundedBy_SWVPP"] = swvpp;
                drStudent_ny["PkFundedBy_Other"] = otherFund;

                drStudent_ny["SwvppHours"] = swvppHours;
                drStudent_ny["SwvppParentPaidTuition"] = swvppParentPaidTuition;
                drStudent_ny["SwvppEmpowermentTuitionAssistance"] = swvppEmpowermentTuitionAssistance;
                drStudent_ny["PreschoolAttendance"] = preschoolAttendance;
                drStudent_ny["PreschoolStandards"] = preschoolStandards;

                drStudent_ny["PreschoolProgramOneType"] = prog1Type;
                drStudent_ny["PreschoolProgramTwoType"] = prog2Type;
                drStudent_ny["PreschoolProgramOneHours"] = prog1Hours;
                drStudent_ny["PreschoolProgramTwoHours"] = prog2Hours;
                drStudent_ny["PreschoolProgramOneSession"] = prog1Sessions;
                drStudent_ny["PreschoolProgramTwoSession"] = prog2Sessions;
                drStudent_ny["KindergartenLiteracyAssessment"] = kindergartenLiteracyMeasure;

                //IA CODE
                drStudent_ny["IA_DiplomaCategory"] = minco_diploma_category;
                drStudent_ny["IA_PostGradLocation"] = minco_PostgradLocation;
                drStudent_ny["IA_PostGradPlan"] = minco_PostgradPlan;
                drStudent_ny["AtRisk"] = iaAtRisk;

                drStudent_ny["IA_d0305_SupplementalServices"] = minco_SupplementalServices;
                drStudent_ny["IA_d0335_21stCentury"] = minco_21stCentury;
                drStudent_ny["IsSportsParticipation"] = minco_SportsPartcipation;
                drStudent_ny["ReasonNoAssessment_Reading"] = minco_ReasonForNoAssessment_Reading;
                drStudent_ny["ReasonNoAssessment_Math"] = minco_ReasonForNoAssessment_Math;
                drStudent_ny["ReasonNoAssessment_Science"] = minco_ReasonForNoAssessment_Science;

                drStudent_ny["Program1"] = prog_1;
                drStudent_ny["Program2"] = prog_2;
                drStudent_ny["Program3"] = prog_3;
                drStudent_ny["SpecialEdLevel"] = specialEDLevel;
                drStudent_ny["IsTitle1Math"] = title1math;

                drStudent_ny["FullAcademicYear"] = FullAcademicYear;
                drStudent_ny["MilitaryConnectedStatus"] = milconnected;
                drStudent_ny["StudentOptionTransfer"] = studentopttransfer;
                drStudent_ny["Title1SchoolChoiceStatus"] = title1schoolchoicestatus;
                drStudent_ny["HomelessServedThroughMcKinneyVento"] = homelessservedthroughmcking;
                drStudent_ny["UnaccompaniedYouth"] = unaccompaniedyouth;
                drStudent_ny["EarlyInterveningServices"] = eis;
                drStudent_ny["IsCharterCheck"] = charterpartcheck;
                drStudent_ny["Title1SchoolChoiceSchool"] = title1schooloption;

                drStudent_ny["UpdateUsername"] = logged_username;
                drStudent_ny["UpdateDate"] = mdl_updatedDate;


                // The same "NULL"-to-1970/1/1 date rule as the current-year row.
                if (l_ell_placementdate == "NULL") {
                    drStudent_ny["EllPlacementDate"] = mdle_statusStartDate;
                }
                else {
                    MySqlDateTime mdlellplacementdate = new MySqlDateTime(l_ell_placementdate);
                    drStudent_ny["EllPlacementDate"] = mdlellplacementdate;
                }

                if (l_ell_exitdate == "NULL") {
                    drStudent_ny["EllExitDate"] = mdle_statusStartDate;
                }
                else {
                    MySqlDateTime mdlellexitdate = new MySqlDateTime(l_ell_exitdate);
                    drStudent_ny["EllExitDate"] = mdlellexitdate;
                }

                if (l_dob == "NULL") {
                    drStudent_ny["DateOfBirth"] = mdle_statusStartDate;
                }
                else {
                    MySqlDateTime mdldob = new MySqlDateTime(l_dob);
                    drStudent_ny["DateOfBirth"] = mdldob;
                }

                if (l_sped_ref == "NULL") {
                    drStudent_ny["SpecialEducationDate"] = mdle_statusStartDate;
                }
                else {
                    MySqlDateTime mdlspedref = new MySqlDateTime(l_sped_ref);
                    drStudent_ny["SpecialEducationDate"] = mdlspedref;
                }

                if (l_iep == "NULL") {
                    drStudent_ny["IepDate"] = mdle_statusStartDate;
                }
                else {
                    MySqlDateTime mdliep = new MySqlDateTime(l_iep);
                    drStudent_ny["IepDate"] = mdliep;
                }

                if (l_ha504 == "NULL") {
                    drStudent_ny["Has504PlanDate"] = mdle_statusStartDate;
                }
                else {
                    MySqlDateTime mdlha504 = new MySqlDateTime(l_ha504);
                    drStudent_ny["Has504PlanDate"] = mdlha504;
                }
                
                if(l_ieptestdate == "NULL") {
                    drStudent_ny["IepStaffedOutDate"] = mdle_statusStartDate;
                } else {
                    MySqlDateTime mdlieptestdate = new MySqlDateTime(l_ieptestdate);
                    drStudent_ny["IepStaffedOutDate"] = mdlieptestdate;
                }

                dtFullStudents.Rows.Add(drStudent_ny);

                // The next-year code is shifted one year ahead. Year 2024 gives "2526", and 2098
                // gives "9900".
                string targeted_projAY = String.Format("{0:00}{1:00}", ((this_school_year + 1) % 100), ((this_school_year + 2) % 100));
                // Calls the same insert routine with the next-year tables, year code and the
                // connection already used for the current-year insert.
                Common.InsertNewStudentFromDataTable(dtFullStudents_ny, dtBasicStudents_ny, targeted_projAY, true, conn);

                // Loads the enrollment record again with false as the second argument, after the
                // next-year insert.
                NorleTro.Student.LoadEnrollmentRecord_IA(sturefnum.ToString(), false, logged_username);
            } catch (Exception) {
            }
        }
    }
}
