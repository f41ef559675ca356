/*
 * Builds per-student MARSS rows for a user control. Two loaders copy each row of a caller-supplied
 * student table into a target table; the export loader writes a narrower set of columns. A third
 * method checks whether a student has any row in the current year's MARSS table. Both loaders
 * first query that year's MARSS table once, joined to its day-name table, and fetch a grade lookup
 * from LoadMarssGrades, then walk the input rows in order. Along the way the grade is translated
 * through the lookup, stripped of leading zeros and replaced by "PS" for some low grades. Both
 * loaders read the same source columns, so the source table must carry all of them, and the target
 * table must already define every column written.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Services;
using System.Security.Cryptography;
using System.Xml.Serialization;



public partial class controls_student_data_mn : System.Web.UI.UserControl
{


	//Purpose: This will load the active students for export.
	protected void LoadActiveStudentMarssData_Export(DataTable dt_temp, DataTable dt_student)
	{
		//Get current MARSS table name
		String sql_tablename_12 = SqlTableDefinitions.GetAYearTablename("Marss");
		// Both table names come from SqlTableDefinitions for the current year. DayNames is joined
		// twice, once per status date, so the day numbers in StatusStartDate and StatusEndDate
		// gain two-digit month/day/year strings from MySQL DATE_FORMAT. A day number with no match
		// in DayNames leaves that formatted date null. The query runs once per call, not once per
		// student.
		String tbl_dayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
		//This will get all records (multiple sequences per ssn) for MARSS data table
		DataTable dt_temp2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , DbBuildingNumber , SequenceID , ResidentDistrictNumber   ,"
			+ " DistrictType , PercentEnrolled , MinutesPerDay , MembershipDays , DaysAttended , PSEOHours ,"
			+ " StatusStartDate , StatusEndDate ,"
			+ " DATE_FORMAT(d1.DayDate, '%m/%d/%y') AS StartDayDate ,"
			+ " DATE_FORMAT(d2.DayDate, '%m/%d/%y') AS EndDayDate ,"
			+ " Grade , StateAidCategory , LastLocationOfAttendance , StatusEndCode , "
			+ " SpecialEdEvalStatus , IsHomeBound , IsIndependentStudy , "
			+ " IsSpecialPupilForCareAndTreatment , SpecialEdInstrSetting , IsPSEOParticipation , SpecialEdServHours ,"
			+ " TransportingDistNum , TransportingDistType , TransportationCode , PrimaryDisability , "
			+ " Homeless , IncludeInMARSS "
			+ " FROM " + sql_tablename_12 + " m "
			+ " LEFT JOIN " + tbl_dayNames + " d1 ON m.StatusStartDate = d1.DayNumber"
			+ " LEFT JOIN " + tbl_dayNames + " d2 ON m.StatusEndDate = d2.DayNumber"
			+ " ORDER BY StuRefNum, SequenceID DESC;");

		// The result is indexed by row position further down, so its row order must line up with
		// the numeric Grade codes found in dt_temp.
		DataTable dt_grade = LoadMarssGrades();

		// One output row is made per input row, in input order, and an empty dt_temp adds nothing.
		// A read that throws (missing column, null boolean, non-numeric grade or state aid) ends
		// the loop, leaving the rows of earlier students already added to dt_student.
		for (int i_student = 0; i_student < dt_temp.Rows.Count; i_student++)
		{
			DataRow newrow = dt_student.NewRow();
			Int64 StuRefNum = Convert.ToInt64(dt_temp.Rows[i_student]["StuRefNum"]);
			String buildingNum = Convert.ToString(dt_temp.Rows[i_student]["BuildingNumber"]);
			// Pads to four characters, so building "52" becomes "0052"; values of four or more
			// characters are left as they are. This loader never writes the padded value.
			buildingNum = buildingNum.PadLeft(4, '0');
			//Next find the z records from dt_temp2
			String stuRefNumToSearch = "StuRefNum = " + StuRefNum.ToString();
			// The filter reads like "StuRefNum = 123" and matches every MARSS row of this student
			// in dt_temp2. No match gives an empty array, which the length check below handles.
			DataRow[] dr_sequence = dt_temp2.Select(stuRefNumToSearch);

			String value = dt_temp.Rows[i_student]["StuRefNum"].ToString();
			String last = dt_temp.Rows[i_student]["LastName"].ToString();
			String first = dt_temp.Rows[i_student]["FirstName"].ToString();
			bool incState = Convert.ToBoolean(dt_temp.Rows[i_student]["IsIncludeInStateReporting"]);
			String gender = dt_temp.Rows[i_student]["Gender"].ToString();
			String birth = dt_temp.Rows[i_student]["BirthDate"].ToString();
			String lepHome = dt_temp.Rows[i_student]["LanguageMn"].ToString();

			//get grade, it can be different if they are in sequence record
			String gradeTemp = "0"; //default
			// Without a MARSS row, gradeTemp keeps its default "0".
			if (dr_sequence.Length > 0)
			{
				// Only the first match's Grade is taken. The query sorts each student's rows by
				// SequenceID descending before Select filters them.
				gradeTemp = dr_sequence[0]["Grade"].ToString();
			}

			String grade = "";
			// The raw Grade is compared as a string, so code 104 is never used as a row index.
			// Every other value must parse as an integer that is a valid row of dt_grade, or
			// Convert or the row indexer throws.
			if (dt_temp.Rows[i_student]["Grade"].ToString() != "104") //104=Doesn't go to school
			{
				// Example: Grade 5 takes MarssGradeDescription from row 5 of dt_grade, whatever
				// description sits at that position.
				grade = dt_grade.Rows[Convert.ToInt32(dt_temp.Rows[i_student]["Grade"])]["MarssGradeDescription"].ToString();
			}
			else
			{
				grade = "98"; //Home School
			}
			// Per directive, remove all leading zeros (all other pad left changes removed)
			if (grade.Substring(0, 1) == "0")
			{ //If there is a leading zero then remove all
				// Example: "05" becomes 5 and then "5", and "00" becomes "0". An empty grade makes
				// the Substring test above throw. A description that starts with 0 but isn't a
				// number makes Convert.ToInt32 throw.
				grade = Convert.ToInt32(grade).ToString(); //Remove all leading zeros
			}
			// End per directive (all other pad left changes removed)
			String grade_orig = gradeTemp;

			// Every one of these fields is read here, but only the non-export loader writes them.
			// The export still needs each column present, and the four boolean ones non-null, or
			// the conversion throws.
			String sgrade = dt_temp.Rows[i_student]["SGRADE"].ToString();
			String ssn = dt_temp.Rows[i_student]["SocialSecurityNumber"].ToString();
			String localid = dt_temp.Rows[i_student]["StudentID"].ToString();
			String stateid = dt_temp.Rows[i_student]["GeneralStateID"].ToString();
			bool gifted = Convert.ToBoolean(dt_temp.Rows[i_student]["IsGifted"]);
			bool leppart = Convert.ToBoolean(dt_temp.Rows[i_student]["LepPart"]);
			bool homeless_yi = Convert.ToBoolean(dt_temp.Rows[i_student]["MN_WardOfState"]);
			bool migrant = Convert.ToBoolean(dt_temp.Rows[i_student]["Migrant"]);
			String lastLocation = dt_temp.Rows[i_student]["LastLocation"].ToString();
			String race = dt_temp.Rows[i_student]["Race"].ToString();
			String economicIndicator = dt_temp.Rows[i_student]["MN_EconomicIndicator"].ToString();
			String isPseoConcurrent = dt_temp.Rows[i_student]["IsPseoConcurrent"].ToString();
			String homeLanguage = dt_temp.Rows[i_student]["LanguageMn"].ToString();
			String generalStateId = dt_temp.Rows[i_student]["GeneralStateID"].ToString();
			String supplementalEducationServices = dt_temp.Rows[i_student]["SupplementalEducationServices"].ToString();
			String marsAlternateId = dt_temp.Rows[i_student]["MarssAlternateID"].ToString();
			String ellPlacementDate = dt_temp.Rows[i_student]["EllPlacementDate"].ToString();

			// The enrollment fields are read from dt_temp itself, not from the dt_temp2 matches.
			// The caller's table must therefore already carry the MARSS columns, including the
			// formatted StartDayDate and EndDayDate.
			String percent_enrolled = "";
			String minutes_per_day = "";
			String member_days = "";
			String attend_days = "";
			String psee_hours = "";
			String start_date = "";
			String end_date = "";
			String start_day_date = "";
			String end_day_date = "";
			String grade2 = "";
			String resDist = "";
			String resDistType = "";
			String stateAid = "";
			String lastLocationOfAtt = "";
			String statusEndCode = "";
			String specialEdEvalStatus = "";
			String sequenceId = "";
			bool isHomeBoundRecord;
			bool isIndependentStudyRecord;
			bool isSpecialPupilForCareAndTreatment;
			String specialEdInstructionalSetting;
			bool isPseo;
			String specialEdServiceHours;
			String transportingDistNum;
			String transportingDistType;
			String transportationCategory;
			String primaryDisabilityEligibility;
			String homelessMsl;
			bool homelessMslSummer;
			bool includeInMarss;
			String dbBN;
			percent_enrolled = dt_temp.Rows[i_student]["PercentEnrolled"].ToString();
			minutes_per_day = dt_temp.Rows[i_student]["MinutesPerDay"].ToString();
			member_days = dt_temp.Rows[i_student]["MembershipDays"].ToString();
			attend_days = dt_temp.Rows[i_student]["DaysAttended"].ToString();
			psee_hours = dt_temp.Rows[i_student]["PSEOHours"].ToString();
			start_date = dt_temp.Rows[i_student]["StatusStartDate"].ToString();
			end_date = dt_temp.Rows[i_student]["StatusEndDate"].ToString();
			start_day_date = dt_temp.Rows[i_student]["StartDayDate"].ToString();
			end_day_date = dt_temp.Rows[i_student]["EndDayDate"].ToString();
			grade2 = dt_temp.Rows[i_student]["Grade"].ToString();
			resDist = dt_temp.Rows[i_student]["ResidentDistrictNumber"].ToString();
			resDistType = dt_temp.Rows[i_student]["DistrictType"].ToString();
			stateAid = dt_temp.Rows[i_student]["StateAidCategory"].ToString();
			// StateAidCategory must hold an integer. A null value turns into an empty string here,
			// which Convert.ToInt32 rejects.
			int stateAidInt = Convert.ToInt32(stateAid);

			// Example: Grade 3 with state aid 42 becomes "PS". Grade 7, or state aid 40 or 46,
			// keeps the translated grade. Code 104 never qualifies because it is not below 7.
			if (Convert.ToInt32(grade2) < 7 && stateAidInt > 40 && stateAidInt < 46)
			{
				grade2 = "PS"; // replace grade 2 w/PS for these codes
			}

			lastLocationOfAtt = dt_temp.Rows[i_student]["LastLocationOfAttendance"].ToString();
			statusEndCode = dt_temp.Rows[i_student]["StatusEndCode"].ToString();
			specialEdEvalStatus = dt_temp.Rows[i_student]["SpecialEdEvalStatus"].ToString();
			sequenceId = dt_temp.Rows[i_student]["SequenceID"].ToString();
			isHomeBoundRecord = Convert.ToBoolean(dt_temp.Rows[i_student]["IsHomeBound"]);
			isIndependentStudyRecord = Convert.ToBoolean(dt_temp.Rows[i_student]["IsIndependentStudy"]);
			isSpecialPupilForCareAndTreatment = Convert.ToBoolean(dt_temp.Rows[i_student]["IsSpecialPupilForCareAndTreatment"]);
			specialEdInstructionalSetting = dt_temp.Rows[i_student]["SpecialEdInstrSetting"].ToString();
			isPseo = Convert.ToBoolean(dt_temp.Rows[i_student]["IsPSEOParticipation"]);
			specialEdServiceHours = dt_temp.Rows[i_student]["SpecialEdServHours"].ToString();
			transportingDistNum = dt_temp.Rows[i_student]["TransportingDistNum"].ToString();
			transportingDistType = dt_temp.Rows[i_student]["TransportingDistType"].ToString();
			transportationCategory = dt_temp.Rows[i_student]["TransportationCode"].ToString();
			primaryDisabilityEligibility = dt_temp.Rows[i_student]["PrimaryDisability"].ToString();
			homelessMsl = dt_temp.Rows[i_student]["Homeless"].ToString();
			// Homeless is read twice: as text for HOMELESS_MSL and as a boolean. The boolean form
			// needs a non-null value that Convert.ToBoolean accepts.
			homelessMslSummer = Convert.ToBoolean(dt_temp.Rows[i_student]["Homeless"]);
			includeInMarss = Convert.ToBoolean(dt_temp.Rows[i_student]["IncludeInMARSS"]);
			dbBN = dt_temp.Rows[i_student]["DbBuildingNumber"].ToString();

			// This runs after the lookup and the leading-zero step, so "PS" overrides the
			// translated grade.
			if (grade2 == "PS")
			{
				grade = grade2;
			}
			// The export writes only names, grade and enrollment fields. Its MEMBER_DAYS,
			// ATTEND_DAYS and PSEO columns get the values the other loader writes as
			// MEMBERSHIP_DAYS, DAYS_ATTENDED and IS_PSEO_PARTICIPANT. Any column name missing from
			// dt_student throws.
			newrow["LAST_NAME"] = last;
			newrow["FIRST_NAME"] = first;
			newrow["RES_DIST"] = resDist;
			newrow["RES_DIST_TYPE"] = resDistType;
			newrow["PERCENTENROLLED"] = percent_enrolled;
			newrow["MINUTES_PER_DAY"] = minutes_per_day;
			newrow["MEMBER_DAYS"] = member_days;
			newrow["ATTEND_DAYS"] = attend_days;
			newrow["PSEO_HOURS"] = psee_hours;
			newrow["STATUS_START_DATE"] = start_date;
			newrow["STATUS_END_DATE"] = end_date;
			newrow["START_DAY_DATE"] = start_day_date;
			newrow["END_DAY_DATE"] = end_day_date;
			newrow["STATE_AID_CATEGORY"] = stateAid;
			newrow["LAST_LOCATION_OF_ATT"] = lastLocationOfAtt;
			newrow["STATUS_END_CODE"] = statusEndCode;
			newrow["SPECIAL_ED_EVAL_STAUS"] = specialEdEvalStatus;
			newrow["IS_HOME_BOUND"] = isHomeBoundRecord;
			newrow["INDEPENDENT_STUDY"] = isIndependentStudyRecord;
			newrow["SPECIAL_PUPIL_FOR_CARE_AND_TREATMENT"] = isSpecialPupilForCareAndTreatment;
			newrow["SPECIAL_ED_INSTR_SETTING"] = specialEdInstructionalSetting;
			newrow["PSEO"] = isPseo;
			newrow["SPECIAL_ED_SRV_HOURS"] = specialEdServiceHours;
			newrow["TRANSPORTING_DIST"] = transportingDistNum;
			newrow["TRANSPORTING_DIST_TYPE"] = transportingDistType;
			newrow["TRANSPORTATION_CATEGORY"] = transportationCategory;
			newrow["PRIMARY_DISABILITY"] = primaryDisabilityEligibility;
			newrow["HOMELESS_MSL"] = homelessMsl;
			newrow["SEQUENCE_ID"] = sequenceId;
			newrow["GRADE"] = grade;
			newrow["IncludeInMARSS"] = includeInMarss;
			newrow["DbBuildingNumber"] = dbBN;
			// The row is added only after every field has been set, so a throw part-way leaves
			// this student out entirely.
			dt_student.Rows.Add(newrow);
		}
	}
	/// <summary>
	/// Repeats the export loader's steps, from the MARSS query through grade translation, but
	/// writes the full identity, demographic and enrollment column set, with its own column names
	/// for several fields.
	/// </summary>
	protected void LoadActiveStudentMarssData(DataTable dt_temp, DataTable dt_student)
	{
		//Get current MARSS table name
		String sql_tablename_12 = SqlTableDefinitions.GetAYearTablename("Marss");
		// Same year-specific tables and double DayNames join as the export loader, fetched once
		// per call.
		String tbl_dayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
		//This will get all records (multiple sequences per ssn) for MARSS data table
		DataTable dt_temp2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum , DbBuildingNumber , SequenceID , ResidentDistrictNumber   ,"
			+ " DistrictType , PercentEnrolled , MinutesPerDay , MembershipDays , DaysAttended , PSEOHours ,"
			+ " StatusStartDate , StatusEndDate ,"
			+ " DATE_FORMAT(d1.DayDate, '%m/%d/%y') AS StartDayDate ,"
			+ " DATE_FORMAT(d2.DayDate, '%m/%d/%y') AS EndDayDate ,"
			+ " Grade , StateAidCategory , LastLocationOfAttendance , StatusEndCode , "
			+ " SpecialEdEvalStatus , IsHomeBound , IsIndependentStudy , "
			+ " IsSpecialPupilForCareAndTreatment , SpecialEdInstrSetting , IsPSEOParticipation , SpecialEdServHours ,"
			+ " TransportingDistNum , TransportingDistType , TransportationCode , PrimaryDisability , "
			+ " Homeless , IncludeInMARSS "
			+ " FROM " + sql_tablename_12 + " m "
			+ " LEFT JOIN " + tbl_dayNames + " d1 ON m.StatusStartDate = d1.DayNumber"
			+ " LEFT JOIN " + tbl_dayNames + " d2 ON m.StatusEndDate = d2.DayNumber"
			+ " ORDER BY StuRefNum, SequenceID DESC;");

		// Row position in this table must match the numeric Grade codes, since Grade is used
		// directly as an index below.
		DataTable dt_grade = LoadMarssGrades();

		// An empty dt_temp adds nothing. A throw stops the loop with earlier students' rows
		// already in dt_student.
		for (int i_student = 0; i_student < dt_temp.Rows.Count; i_student++)
		{
			DataRow newrow = dt_student.NewRow();
			Int64 StuRefNum = Convert.ToInt64(dt_temp.Rows[i_student]["StuRefNum"]);
			String buildingNum = Convert.ToString(dt_temp.Rows[i_student]["BuildingNumber"]);
			// Example: "52" becomes "0052". This padded value is what ATT_SCHOOL receives.
			buildingNum = buildingNum.PadLeft(4, '0');
			//Next find the z records from dt_temp2
			String stuRefNumToSearch = "StuRefNum = " + StuRefNum.ToString();
			// Matches this student's MARSS rows in dt_temp2. The first match feeds GRADE_ORIG, and
			// "0" is used when nothing matches.
			DataRow[] dr_sequence = dt_temp2.Select(stuRefNumToSearch);

			String value = dt_temp.Rows[i_student]["StuRefNum"].ToString();
			String last = dt_temp.Rows[i_student]["LastName"].ToString();
			String first = dt_temp.Rows[i_student]["FirstName"].ToString();
			bool incState = Convert.ToBoolean(dt_temp.Rows[i_student]["IsIncludeInStateReporting"]);
			String gender = dt_temp.Rows[i_student]["Gender"].ToString();
			String birth = dt_temp.Rows[i_student]["BirthDate"].ToString();
			String lepHome = dt_temp.Rows[i_student]["LanguageMn"].ToString();

			//get grade, it can be different if they are in sequence record
			String gradeTemp = "0"; //default
			if (dr_sequence.Length > 0)
			{
				gradeTemp = dr_sequence[0]["Grade"].ToString();
			}

			String grade = "";
			// Code 104 is kept out of the row index. Any other Grade must be an integer within
			// dt_grade's row count.
			if (dt_temp.Rows[i_student]["Grade"].ToString() != "104") //104=Doesn't go to school
			{
				grade = dt_grade.Rows[Convert.ToInt32(dt_temp.Rows[i_student]["Grade"])]["MarssGradeDescription"].ToString();
			}
			else
			{
				grade = "98"; //Home School
			}
						  // Per directive, remove all leading zeros (all other pad left changes removed)
			if (grade.Substring(0, 1) == "0")
			{ //If there is a leading zero then remove all
				// Example: "07" becomes "7". An empty grade throws at the Substring test above.
				grade = Convert.ToInt32(grade).ToString(); //Remove all leading zeros
			}
						   // End per directive (all other pad left changes removed)
			String grade_orig = gradeTemp;

			String sgrade = dt_temp.Rows[i_student]["SGRADE"].ToString();
			String ssn = dt_temp.Rows[i_student]["SocialSecurityNumber"].ToString();
			String localid = dt_temp.Rows[i_student]["StudentID"].ToString();
			String stateid = dt_temp.Rows[i_student]["GeneralStateID"].ToString();
			bool gifted = Convert.ToBoolean(dt_temp.Rows[i_student]["IsGifted"]);
			bool leppart = Convert.ToBoolean(dt_temp.Rows[i_student]["LepPart"]);
			bool homeless_yi = Convert.ToBoolean(dt_temp.Rows[i_student]["MN_WardOfState"]);
			bool migrant = Convert.ToBoolean(dt_temp.Rows[i_student]["Migrant"]);
			String lastLocation = dt_temp.Rows[i_student]["LastLocation"].ToString();
			String race = dt_temp.Rows[i_student]["Race"].ToString();
			String economicIndicator = dt_temp.Rows[i_student]["MN_EconomicIndicator"].ToString();
			String isPseoConcurrent = dt_temp.Rows[i_student]["IsPseoConcurrent"].ToString();
			String homeLanguage = dt_temp.Rows[i_student]["LanguageMn"].ToString();
			String generalStateId = dt_temp.Rows[i_student]["GeneralStateID"].ToString();
			String supplementalEducationServices = dt_temp.Rows[i_student]["SupplementalEducationServices"].ToString();
			String marsAlternateId = dt_temp.Rows[i_student]["MarssAlternateID"].ToString();
			String ellPlacementDate = dt_temp.Rows[i_student]["EllPlacementDate"].ToString();

			String percent_enrolled = "";
			String minutes_per_day = "";
			String member_days = "";
			String attend_days = "";
			String psee_hours = "";
			String start_date = "";
			String end_date = "";
			String start_day_date = "";
			String end_day_date = "";
			String grade2 = "";
			String resDist = "";
			String resDistType = "";
			String stateAid = "";
			String lastLocationOfAtt = "";
			String statusEndCode = "";
			String specialEdEvalStatus = "";
			String sequenceId = "";
			bool isHomeBoundRecord;
			bool isIndependentStudyRecord;
			bool isSpecialPupilForCareAndTreatment;
			String specialEdInstructionalSetting;
			bool isPseo;
			String specialEdServiceHours;
			String transportingDistNum;
			String transportingDistType;
			String transportationCategory;
			String primaryDisabilityEligibility;
			String homelessMsl;
			bool homelessMslSummer;
			bool includeInMarss;
			String dbBN;
			percent_enrolled = dt_temp.Rows[i_student]["PercentEnrolled"].ToString();
			minutes_per_day = dt_temp.Rows[i_student]["MinutesPerDay"].ToString();
			member_days = dt_temp.Rows[i_student]["MembershipDays"].ToString();
			attend_days = dt_temp.Rows[i_student]["DaysAttended"].ToString();
			psee_hours = dt_temp.Rows[i_student]["PSEOHours"].ToString();
			start_date = dt_temp.Rows[i_student]["StatusStartDate"].ToString();
			end_date = dt_temp.Rows[i_student]["StatusEndDate"].ToString();
			start_day_date = dt_temp.Rows[i_student]["StartDayDate"].ToString();
			end_day_date = dt_temp.Rows[i_student]["EndDayDate"].ToString();
			grade2 = dt_temp.Rows[i_student]["Grade"].ToString();
			resDist = dt_temp.Rows[i_student]["ResidentDistrictNumber"].ToString();
			resDistType = dt_temp.Rows[i_student]["DistrictType"].ToString();
			stateAid = dt_temp.Rows[i_student]["StateAidCategory"].ToString();
			// A null or non-numeric StateAidCategory throws here and ends the loop.
			int stateAidInt = Convert.ToInt32(stateAid);

			// Example: Grade 2 with state aid 45 becomes "PS", which later replaces GRADE. State
			// aid 41 through 45 is the only range that triggers it.
			if (Convert.ToInt32(grade2) < 7 && stateAidInt > 40 && stateAidInt < 46)
			{
				grade2 = "PS"; // replace grade 2 w/PS for these codes
			}

			lastLocationOfAtt = dt_temp.Rows[i_student]["LastLocationOfAttendance"].ToString();
			statusEndCode = dt_temp.Rows[i_student]["StatusEndCode"].ToString();
			specialEdEvalStatus = dt_temp.Rows[i_student]["SpecialEdEvalStatus"].ToString();
			sequenceId = dt_temp.Rows[i_student]["SequenceID"].ToString();
			isHomeBoundRecord = Convert.ToBoolean(dt_temp.Rows[i_student]["IsHomeBound"]);
			isIndependentStudyRecord = Convert.ToBoolean(dt_temp.Rows[i_student]["IsIndependentStudy"]);
			isSpecialPupilForCareAndTreatment = Convert.ToBoolean(dt_temp.Rows[i_student]["IsSpecialPupilForCareAndTreatment"]);
			specialEdInstructionalSetting = dt_temp.Rows[i_student]["SpecialEdInstrSetting"].ToString();
			isPseo = Convert.ToBoolean(dt_temp.Rows[i_student]["IsPSEOParticipation"]);
			specialEdServiceHours = dt_temp.Rows[i_student]["SpecialEdServHours"].ToString();
			transportingDistNum = dt_temp.Rows[i_student]["TransportingDistNum"].ToString();
			transportingDistType = dt_temp.Rows[i_student]["TransportingDistType"].ToString();
			transportationCategory = dt_temp.Rows[i_student]["TransportationCode"].ToString();
			primaryDisabilityEligibility = dt_temp.Rows[i_student]["PrimaryDisability"].ToString();
			homelessMsl = dt_temp.Rows[i_student]["Homeless"].ToString();
			// The same Homeless column yields both the HOMELESS_MSL text and the boolean written
			// to HOMELESS_YI.
			homelessMslSummer = Convert.ToBoolean(dt_temp.Rows[i_student]["Homeless"]);
			includeInMarss = Convert.ToBoolean(dt_temp.Rows[i_student]["IncludeInMARSS"]);
			dbBN = dt_temp.Rows[i_student]["DbBuildingNumber"].ToString();

			// "PS" overrides the looked-up grade. GRADE_ORIG still gets the first sequence row's
			// raw Grade.
			if (grade2 == "PS")
			{
				grade = grade2;
			}
			newrow["LAST_NAME"] = last;
			newrow["FIRST_NAME"] = first;
			// The flag is written as a boolean, so dt_student's column must accept one.
			newrow["INCLUDE_IN_STATE_REPORTING"] = incState;
			newrow["BIRTH_DATE"] = birth;
			newrow["GENDER"] = gender;
			newrow["GRADE"] = grade;
			newrow["SGRADE"] = sgrade;
			newrow["LanguageMn"] = lepHome;
			newrow["STATE_ID"] = stateid;
			// HOMELESS_YI gets the boolean from Homeless, while WARD_OF_STATE gets the value read
			// from MN_WardOfState.
			newrow["HOMELESS_YI"] = homelessMslSummer;
			newrow["LOCAL_ID"] = localid;
			newrow["RES_DIST"] = resDist;
			newrow["DISTRICT_TYPE"] = resDistType;
			// ATT_SCHOOL gets the building number after padding to four characters.
			newrow["ATT_SCHOOL"] = buildingNum;
			newrow["SSN"] = ssn;
			// STUREFNUM is the text form of the same number used in the Select filter.
			newrow["STUREFNUM"] = value;
			newrow["GIFTED"] = gifted;
			newrow["LEP_PART"] = leppart;
			newrow["WARD_OF_STATE"] = homeless_yi;
			newrow["LAST_LOCATION"] = lastLocation;
			newrow["MIGRANT"] = migrant;
			newrow["RACE"] = race;
			newrow["ECONOMIC_IND"] = economicIndicator;
			newrow["IS_PSEO_CONCURRENT"] = isPseoConcurrent;
			newrow["HOME_LANG"] = homeLanguage;
			newrow["GENERAL_STATE_ID"] = generalStateId;
			newrow["MARS_ALT_ID"] = marsAlternateId;
			newrow["ELL_PLACEMENT_DATE"] = ellPlacementDate;

			// The enrollment values below come from dt_temp, not from the dt_temp2 matches.
			newrow["PERCENTENROLLED"] = percent_enrolled;
			newrow["MINUTES_PER_DAY"] = minutes_per_day;
			newrow["MEMBERSHIP_DAYS"] = member_days;
			newrow["DAYS_ATTENDED"] = attend_days;
			newrow["PSEO_HOURS"] = psee_hours;
			newrow["STATUS_START_DATE"] = start_date;
			newrow["STATUS_END_DATE"] = end_date;
			newrow["START_DAY_DATE"] = start_day_date;
			newrow["END_DAY_DATE"] = end_day_date;
			newrow["STATE_AID_CATEGORY"] = stateAid;
			newrow["LAST_LOCATION_OF_ATT"] = lastLocationOfAtt;
			newrow["STATUS_END_CODE"] = statusEndCode;
			newrow["SPECIAL_ED_EVAL_STAUS"] = specialEdEvalStatus;
			newrow["IS_HOME_BOUND"] = isHomeBoundRecord;
			newrow["INDEPENDENT_STUDY"] = isIndependentStudyRecord;
			newrow["SPECIAL_PUPIL_FOR_CARE_AND_TREATMENT"] = isSpecialPupilForCareAndTreatment;
			newrow["SPECIAL_ED_INSTR_SETTING"] = specialEdInstructionalSetting;
			newrow["IS_PSEO_PARTICIPANT"] = isPseo;
			newrow["SPECIAL_ED_SRV_HOURS"] = specialEdServiceHours;
			newrow["TRANSPORTING_DIST"] = transportingDistNum;
			newrow["TRANSPORTING_DIST_TYPE"] = transportingDistType;
			newrow["TRANSPORTATION_CATEGORY"] = transportationCategory;
			newrow["SUPPLEMENT_EDUCATION_SERVICES"] = supplementalEducationServices;
			newrow["PRIMARY_DISABILITY"] = primaryDisabilityEligibility;
			newrow["HOMELESS_MSL"] = homelessMsl;
			newrow["SEQUENCE_ID"] = sequenceId;
			// GRADE_ORIG gets the first match's Grade without any lookup or leading-zero step, or
			// "0" when nothing matched.
			newrow["GRADE_ORIG"] = grade_orig;
			newrow["IncludeInMARSS"] = includeInMarss;
			newrow["DbBuildingNumber"] = dbBN;
			// Added only once every column is set.
			dt_student.Rows.Add(newrow);
		}
	}

	/// <summary>
	/// This function checks if a student has MARSS records.
	/// </summary>
	protected bool StudentHasMarssRecord(Int64 StuRefNum)
	{
		//Get current MARSS table name
		String sql_tablename_12 = SqlTableDefinitions.GetAYearTablename("Marss");
		//First count records
		DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS MyCount FROM " + sql_tablename_12 + " WHERE StuRefNum='" + StuRefNum.ToString() + "';");

		// StuRefNum is spliced into the query as a quoted literal. The count goes through
		// Convert.ToInt16, so a count above 32767 throws OverflowException. Example: a count of 3
		// returns true and 0 returns false; an empty result also gives false.
		if (dt_temp.Rows.Count > 0 && Convert.ToInt16(dt_temp.Rows[0]["MyCount"]) > 0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
}
