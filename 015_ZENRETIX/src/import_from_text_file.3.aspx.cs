/*
 * Creates placeholder student records in bulk, one for each position in two parallel lists that
 * pair a student reference number with a student id. For each pair, the code first passes the
 * reference number to a clearing helper for every current-year table involved. It then fills a
 * Students row and an additional-information row with fixed default values and inserts both under
 * the current school-year code. After writing a log line, it tries the same clear-and-insert steps
 * against the next-year tables. Any exception in that next-year part is swallowed, so the
 * current-year insert stands and the loop moves on. The school year, user name and building index
 * all come from session state that is set before this page runs.
 */
using PrireTia;
using TelmeLio;
using BririVio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
    /// <summary>
    /// Both lists are read by the same index i, so student_id_list must have at least as many
    /// entries as sturefnum_list, or the indexer throws partway through and the students already
    /// handled stay inserted. An empty sturefnum_list does nothing. Every student gets identical
    /// default data; only StudentID and StuRefNum differ between students.
    /// </summary>
    private void CreateNewStudents_WI(List<long> sturefnum_list, List<long> student_id_list)
    {
            // The session year drives both school-year codes built further down. Convert.ToInt16
            // turns a missing session value into 0, which would give the codes "0001" and "0102".
            Int16 schoolSpecs_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // The session must hold a CurrentUserSettings object under this key; without it the
            // cast-and-dereference throws before any student is touched. The name is stamped into
            // UpdateUsername on every row.
            string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            int i;
            // First create the new student
            for (i = 0; i < sturefnum_list.Count; i++)
            {
                // The reference number is the key passed to every clearing call and written into
                // both rows; the id only goes into the Students row.
                Int64 studentRefNum = sturefnum_list[i];
                Int64 studentId = student_id_list[i];
                // Table names are resolved through SqlTableDefinitions for the current year; the
                // names are fetched again on each pass of the loop.
                string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
                string incidentsDisplayWi = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
                string removalsDisplayWi = SqlTableDefinitions.GetAYearTablename("Removals_WI");
                string removalsDisplay = SqlTableDefinitions.GetAYearTablename("Removals");
                string studentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
                string enrollmentHistoryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
                string scheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                string scheduleGradesOther = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
                // Unlike the other tables, the two contact tables are plain names and are not
                // resolved per year, so the same tables are cleared whichever year is active.
                string stuContactRef = "StuContactRef";
                string stuContactRefOther = "StuContactRefOther";
                string attLastLocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

                // All clearing calls run before any row is built or inserted, and each gets the
                // table name plus the reference number as text.
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentsTablename, studentRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(incidentsDisplayWi, studentRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removalsDisplayWi, studentRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentLunch, studentRefNum.ToString());
                // Schedule and grade tables are touched only when the current building's license
                // is not attendance-only.
                if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                {
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGrades, studentRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGradesOther, studentRefNum.ToString());
                }
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stuContactRef, studentRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(stuContactRefOther, studentRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(attLastLocation, studentRefNum.ToString());

                // the indexOfBuilding must correspond to the building that the student is in
                int indexOfBuilding = 0;
                // A license number of "000" shifts the session building index up by one before the
                // building specs are looked up. For example, a session index of 2 reads the
                // building at index 3. Any other license number uses the index as stored. A
                // missing session value converts to 0.
                if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
                {
                    indexOfBuilding = Convert.ToInt32(HttpContext.Current.Session["buildingIndex"]) + 1;
                }
                else
                {
                    indexOfBuilding = Convert.ToInt32(HttpContext.Current.Session["buildingIndex"]);
                }

                // The text "NULL" acts as a marker. The date checks below compare against it to
                // pick the default date instead of parsing the string.
                string lastname = "NULL";
                string firstname = "NULL";
                string middlename = "NULL";
                string suffixname = "NULL";
                string stateId = "NULL";
                string lockerNumber = "NULL";
                string lockerCombination = "NULL";
                string ssn = "NULL";
                string busnumber = "NULL";
                string homeroom = "0";
                string grade = "0";
                string adultpricegroupid = "0";
                string gender = "F";
                string kindergartengroup = "0";
                string resstatus = "0";
                // The resident district is the only person-level value taken from a lookup rather
                // than a literal.
                string resdist = NorleTro.Student.GetStudentDefaultResDist().ToString();
                Lic_Specs.CurrentBuildingSpecs();
                string accountableBuilding = "0";
                string transported = "0";
                bool includeinstatereporting = true;
                bool includeinranking = true;
                bool giftedtalented = false;
                string lepdt = "NULL";
                string lepisaycur = "NULL";
                string iepcat = "NULL";
                string leppart = "7";
                string race = "5";
                string primaryDisability = "0";
                bool includedinattendance = true;
                // The building's license number is parsed as an integer and turned back into text,
                // which drops leading zeros: "007" becomes "7". A non-numeric license number makes
                // Convert.ToInt32 throw a FormatException here.
                string buildingnumber = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(indexOfBuilding).lic_Number)).ToString();
                string dbbuildingnumber = buildingnumber;

                bool mn_titleOneParticipation = false;
                // This string is both stored as SD_StatusStartDate and parsed into mdefaultDate,
                // the fallback used for every date column in both rows and for both years.
                string mn_sd_StatusStartDate = "1970/1/1";
                bool mn_sd_isSpecialEducation = false;
                string mn_sd_specialEducationDate = "NULL";
                int mn_sd_iepvalue = 0;
                string mn_sd_iepdate = "NULL";
                bool isInHonorRoll = true;
                string homeless = "0";
                bool isTitle3 = false;
                bool isHas504Plan = false;
                bool isSpecialConsiderations = false;
                string has504PlanDate = "NULL";
                string languageISO = "eng";

                MySql.Data.Types.MySqlDateTime mdefaultDate = new MySql.Data.Types.MySqlDateTime(mn_sd_StatusStartDate);
                // One timestamp is taken per student and reused as UpdateDate on the current-year
                // rows and the next-year row.
                MySql.Data.Types.MySqlDateTime Now = new MySql.Data.Types.MySqlDateTime(DateTime.Now);

                DataTable dt_AdditionalInformation = null;
                // The helper returns the Students table and hands back the additional-information
                // table through the ref argument. Both must exist before NewRow is called on
                // either, which is why dt_AdditionalInformation starts as null.
                DataTable dt_Student_du = Common.CreateStudentsDataTableToFillForNewStudentCreation(ref dt_AdditionalInformation);
                DataRow dRow = dt_Student_du.NewRow();
                DataRow dRow2 = dt_AdditionalInformation.NewRow();

                // The column assignments below are repeated field for field in the next-year
                // block; a column added here needs the same line there to keep the two years
                // matching.
                dRow["StudentID"] = studentId;
                dRow["StuRefNum"] = studentRefNum;
                dRow["LastName"] = lastname;
                dRow["FirstName"] = firstname;
                dRow["MiddleName"] = middlename;
                dRow["SuffixName"] = suffixname;
                dRow["LockerNumber"] = lockerNumber;
                dRow["LockerCombination"] = lockerCombination;
                dRow["SocialSecurityNumber"] = ssn;
                dRow["BusNumber"] = busnumber;
                dRow["Homeroom"] = homeroom;
                // Homeroom2 is given the same value as Homeroom.
                dRow["Homeroom2"] = homeroom;
                dRow["Grade"] = grade;
                dRow["AdultPriceGroupID"] = adultpricegroupid;
                dRow["Gender"] = gender;

                dRow["KindergartenGroup"] = kindergartengroup;
                dRow["ResidentStatus"] = resstatus;
                dRow["ResidentDistrict"] = resdist;
                dRow["AccountableBuilding"] = accountableBuilding;
                dRow["Transported"] = transported;
                // IsMember and IsIncludeInStateReporting both come from the same flag, so they
                // cannot differ for a student created here.
                dRow["IsMember"] = includeinstatereporting;
                dRow["IsIncludeInStateReporting"] = includeinstatereporting;
                dRow["IsRanked"] = includeinranking;
                dRow["IsGifted"] = giftedtalented;
                dRow["LepPart"] = leppart;
                dRow["Race"] = race;
                dRow["PrimaryDisability"] = primaryDisability;
                dRow["IncludeInAttendance"] = includedinattendance;
                dRow["DbBuildingNumber"] = dbbuildingnumber;
                // BuildingNumber is stored as a 64-bit number, while DbBuildingNumber keeps the
                // same digits as text.
                dRow["BuildingNumber"] = Convert.ToInt64(buildingnumber);
                dRow["MN_TitleOneParticipation"] = mn_titleOneParticipation;
                dRow["SD_StatusStartDate"] = mn_sd_StatusStartDate;
                dRow["IsSpecialEducation"] = mn_sd_isSpecialEducation;
                dRow["IepValue"] = mn_sd_iepvalue;
                dRow["IsInHonorRoll"] = isInHonorRoll;
                dRow["Homeless"] = homeless;
                dRow["IsTitle3"] = isTitle3;
                dRow["IsHas504Plan"] = isHas504Plan;
                dRow["IsSpecialConsiderations"] = isSpecialConsiderations;
                dRow["LanguageISO"] = languageISO;
                // MN_EconomicIndicator is set from a literal rather than from a local variable
                // like the other columns.
                dRow["MN_EconomicIndicator"] = "0";

                dRow["UpdateUsername"] = username;
                dRow["UpdateDate"] = Now;

                // Dates
                if (lepdt == "NULL")
                {
                    dRow["EllPlacementDate"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(lepdt);
                    dRow["EllPlacementDate"] = avmyd;
                }

                if (lepisaycur == "NULL")
                {
                    dRow["EllExitDate"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(lepisaycur);
                    dRow["EllExitDate"] = avmyd;
                }

                // DateOfBirth is chosen from iepcat, so it receives the 1970 default date here.
                if (iepcat == "NULL")
                {
                    dRow["DateOfBirth"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(iepcat);
                    dRow["DateOfBirth"] = avmyd;
                }

                if (mn_sd_specialEducationDate == "NULL")
                {
                    dRow["SpecialEducationDate"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(mn_sd_specialEducationDate);
                    dRow["SpecialEducationDate"] = avmyd;
                }

                if (mn_sd_iepdate == "NULL")
                {
                    dRow["IepDate"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(mn_sd_iepdate);
                    dRow["IepDate"] = avmyd;
                }

                if (has504PlanDate == "NULL")
                {
                    dRow["Has504PlanDate"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(has504PlanDate);
                    dRow["Has504PlanDate"] = avmyd;
                }
                // The row has to be added to its table before the insert helper runs, because the
                // table, not the loose row, is what gets passed on.
                dt_Student_du.Rows.Add(dRow);

                // Additional Info
                string comments = "NULL";
                string birthPlace = "NULL";
                string birthCountry = "US";
                string birthState = "WI";
                string lastSchoolAttended = "NULL";
                string graduationDate = "NULL";
                string entryDateDistrict = "NULL";
                string entryDateSchool = "NULL";
                string migrantDate = "NULL";
                string immigrantDate = "NULL";
                bool isImmigrant = false;
                string migrant = "0";
                string ew_Username = "NULL";
                string ew_studentPassword = "''";
                string ew_emailAddress = "NULL";
                string ew_emailAddress2 = "NULL";
                string ew_ImmigrantFrom = "NULL";
                // The ethnicity flags start with Hispanic at 0 and each of the other five at 1.
                Int16 ethnicityHispanic = 0;
                Int16 ethnicityIndian = 1;
                Int16 ethnicityAsian = 1;
                Int16 ethnicityBlack = 1;
                Int16 ethnicityPacificIslander = 1;
                Int16 ethnicityWhite = 1;

                // StuRefNum links this row to the Students row built above.
                dRow2["StuRefNum"] = studentRefNum;
                dRow2["Comments"] = comments;
                dRow2["Birthplace"] = birthPlace;
                dRow2["BirthCountry"] = birthCountry;
                dRow2["LastSchoolAttended"] = lastSchoolAttended;

                dRow2["BirthCountry"] = birthCountry;
                dRow2["BirthState"] = birthState;
                dRow2["IsImmigrant"] = isImmigrant;
                dRow2["Migrant"] = migrant;
                // BirthSex reuses the gender value given to the Students row.
                dRow2["BirthSex"] = gender;

                // MarssAlternateID gets the same value as SocialSecurityNumber, and StateId gets
                // the "NULL" marker text.
                dRow2["MarssAlternateID"] = ssn;
                dRow2["StateId"] = stateId;
                dRow2["UpdateDate"] = Now;
                dRow2["EmailAddress"] = ew_emailAddress;
                dRow2["EmailAddress2"] = ew_emailAddress2;

                dRow2["Username"] = ew_Username;
                dRow2["StudentPassword"] = ew_studentPassword;
                dRow2["ImmigrantFrom"] = ew_ImmigrantFrom;

                dRow2["EthnicityHispanic"] = ethnicityHispanic;
                dRow2["EthnicityIndian"] = ethnicityIndian;
                dRow2["EthnicityAsian"] = ethnicityAsian;
                dRow2["EthnicityBlack"] = ethnicityBlack;
                dRow2["EthnicityPacificIslander"] = ethnicityPacificIslander;
                dRow2["EthnicityWhite"] = ethnicityWhite;

                // Dates
                if (graduationDate == "NULL")
                {
                    dRow2["GraduationDate"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(graduationDate);
                    dRow2["GraduationDate"] = avmyd;
                }

                if (entryDateDistrict == "NULL")
                {
                    dRow2["EntryDateDistrict"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(entryDateDistrict);
                    dRow2["EntryDateDistrict"] = avmyd;
                }

                if (entryDateSchool == "NULL")
                {
                    dRow2["EntryDateSchool"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(entryDateSchool);
                    dRow2["EntryDateSchool"] = avmyd;
                }

                if (migrantDate == "NULL")
                {
                    dRow2["MigrantDate"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(migrantDate);
                    dRow2["MigrantDate"] = avmyd;
                }

                if (immigrantDate == "NULL")
                {
                    dRow2["ImmigrantDate"] = mdefaultDate;
                }
                else
                {
                    MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(immigrantDate);
                    dRow2["ImmigrantDate"] = avmyd;
                }

                // The additional-information row is added only here. After this, both current-year
                // tables hold exactly one row each for the insert.
                dt_AdditionalInformation.Rows.Add(dRow2);

                // One connection object is built per student and passed to both the current-year
                // and next-year inserts.
                MySql.Data.MySqlClient.MySqlConnection connectionForOtherYear = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                // The year code is two digits of the school year followed by two digits of the
                // next year. For example, 2024 gives "2425", and 2099 gives "9900" because of the
                // % 100 and zero padding.
                string year = String.Format("{0:00}{1:00}", schoolSpecs_year % 100, (schoolSpecs_year + 1) % 100);
                Common.InsertNewStudentFromDataTable(dt_Student_du, dt_AdditionalInformation, year, true, connectionForOtherYear);
                // The log line is written only after the current-year insert call returns, so a
                // throwing insert stops the loop before anything is logged.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + studentRefNum);
                string nextStuTable = SqlTableDefinitions.GetANextYearTablename("Students");
                // This query checks that the next-year Students table can be read. If it throws,
                // control jumps to the empty catch and every next-year step for this student is
                // skipped.
                string qryCheckNextYearTable = "SELECT * FROM " + nextStuTable + ";";
                // Any exception from the check, the clearing calls or the next-year insert is
                // swallowed here. The current-year rows stay in place and the loop continues with
                // the next student.
                try
                {
                    DataTable dtNextYearstdStudents = DataAccess.RunSqlQuerywithDataTable(qryCheckNextYearTable);

                    string studentsTablenameNextYear = nextStuTable;
                    string studentLunchNextYear= SqlTableDefinitions.GetANextYearTablename("StudentLunch");
                    string attLastLocationNextYear = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
                    string scheduleGradesNextYear= SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
                    string scheduleGradesOtherNextYear= SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
                    string incidentsDisplayWiNextYear = SqlTableDefinitions.GetANextYearTablename("Incidents_WI");
                    string removalsDisplayWiNextYear = SqlTableDefinitions.GetANextYearTablename("Removals_WI");

                    // Next-year clearing covers the year-resolved tables only; the contact tables
                    // were already cleared above because their names carry no year.
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentsTablenameNextYear, studentRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(incidentsDisplayWiNextYear, studentRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removalsDisplayWiNextYear, studentRefNum.ToString());
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentLunchNextYear, studentRefNum.ToString());
                    // The same attendance-only license check as the current year decides whether
                    // schedule and grade tables are cleared.
                    if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
                    {
                        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGradesNextYear, studentRefNum.ToString());
                        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGradesOtherNextYear, studentRefNum.ToString());
                    }
                    SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(attLastLocationNextYear, studentRefNum.ToString());

                    DataTable dtAddInfoNextYear = null;
                    // A fresh pair of tables is built for the next year, so rows added to the
                    // current-year tables are not carried over.
                    DataTable dtNextYear = Common.CreateStudentsDataTableToFillForNewStudentCreation(ref dtAddInfoNextYear);
                    DataRow dRowNextYear = dtNextYear.NewRow();

                    // These values come from the same locals as the current-year row, so both
                    // years start with identical defaults apart from the year code.
                    dRowNextYear["StudentID"] = studentId;
                    dRowNextYear["StuRefNum"] = studentRefNum;
                    dRowNextYear["LastName"] = lastname;
                    dRowNextYear["FirstName"] = firstname;
                    dRowNextYear["MiddleName"] = middlename;
                    dRowNextYear["SuffixName"] = suffixname;
                    dRowNextYear["LockerNumber"] = lockerNumber;
                    dRowNextYear["LockerCombination"] = lockerCombination;
                    dRowNextYear["SocialSecurityNumber"] = ssn;
                    dRowNextYear["BusNumber"] = busnumber;
                    dRowNextYear["Homeroom"] = homeroom;
                    dRowNextYear["Homeroom2"] = homeroom;
                    dRowNextYear["Grade"] = grade;
                    dRowNextYear["AdultPriceGroupID"] = adultpricegroupid;
                    dRowNextYear["Gender"] = gender;

                    dRowNextYear["KindergartenGroup"] = kindergartengroup;
                    dRowNextYear["ResidentStatus"] = resstatus;
                    dRowNextYear["ResidentDistrict"] = resdist;
                    dRowNextYear["AccountableBuilding"] = accountableBuilding;
                    dRowNextYear["Transported"] = transported;
                    dRowNextYear["IsMember"] = includeinstatereporting;
                    dRowNextYear["IsIncludeInStateReporting"] = includeinstatereporting;
                    dRowNextYear["IsRanked"] = includeinranking;
                    dRowNextYear["IsGifted"] = giftedtalented;
                    dRowNextYear["LepPart"] = leppart;
                    dRowNextYear["Race"] = race;
                    dRowNextYear["PrimaryDisability"] = primaryDisability;
                    dRowNextYear["IncludeInAttendance"] = includedinattendance;
                    dRowNextYear["DbBuildingNumber"] = dbbuildingnumber;
                    dRowNextYear["BuildingNumber"] = Convert.ToInt64(buildingnumber);

                    dRowNextYear["MN_TitleOneParticipation"] = mn_titleOneParticipation;
                    dRowNextYear["SD_StatusStartDate"] = mn_sd_StatusStartDate;
                    dRowNextYear["IsSpecialEducation"] = mn_sd_isSpecialEducation;
                    dRowNextYear["IepValue"] = mn_sd_iepvalue;
                    dRowNextYear["IsInHonorRoll"] = isInHonorRoll;
                    dRowNextYear["Homeless"] = homeless;
                    dRowNextYear["IsTitle3"] = isTitle3;
                    dRowNextYear["IsHas504Plan"] = isHas504Plan;
                    dRowNextYear["IsSpecialConsiderations"] = isSpecialConsiderations;
                    dRowNextYear["LanguageISO"] = languageISO;
                    dRowNextYear["MN_EconomicIndicator"] = "0";

                    dRowNextYear["UpdateUsername"] = username;
                    dRowNextYear["UpdateDate"] = Now;

                    // Dates
                    if (lepdt == "NULL")
                    {
                        dRowNextYear["EllPlacementDate"] = mdefaultDate;
                    }
                    else
                    {
                        MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(lepdt);
                        dRowNextYear["EllPlacementDate"] = avmyd;
                    }

                    if (lepisaycur == "NULL")
                    {
                        dRowNextYear["EllExitDate"] = mdefaultDate;
                    }
                    else
                    {
                        MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(lepisaycur);
                        dRowNextYear["EllExitDate"] = avmyd;
                    }

                    if (iepcat == "NULL")
                    {
                        dRowNextYear["DateOfBirth"] = mdefaultDate;
                    }
                    else
                    {
                        MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(iepcat);
                        dRowNextYear["DateOfBirth"] = avmyd;
                    }

                    if (mn_sd_specialEducationDate == "NULL")
                    {
                        dRowNextYear["SpecialEducationDate"] = mdefaultDate;
                    }
                    else
                    {
                        MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(mn_sd_specialEducationDate);
                        dRowNextYear["SpecialEducationDate"] = avmyd;
                    }

                    if (mn_sd_iepdate == "NULL")
                    {
                        dRowNextYear["IepDate"] = mdefaultDate;
                    }
                    else
                    {
                        MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(mn_sd_iepdate);
                        dRowNextYear["IepDate"] = avmyd;
                    }

                    if (has504PlanDate == "NULL")
                    {
                        dRowNextYear["Has504PlanDate"] = mdefaultDate;
                    }
                    else
                    {
                        MySql.Data.Types.MySqlDateTime avmyd = new MySql.Data.Types.MySqlDateTime(has504PlanDate);
                        dRowNextYear["Has504PlanDate"] = avmyd;
                    }

                    // Only the Students table gets a row added before the next-year insert.
                    dtNextYear.Rows.Add(dRowNextYear);
                    
                    // set up table names
                    string yearNextYear = String.Format("{0:00}{1:00}", (schoolSpecs_year+1) % 100, (schoolSpecs_year + 2) % 100 );
                    // insert info
                    Common.InsertNewStudentFromDataTable(dtNextYear, dtAddInfoNextYear, yearNextYear, true, connectionForOtherYear);

                }
                catch { }


                // End of new student
            }
        }
}
