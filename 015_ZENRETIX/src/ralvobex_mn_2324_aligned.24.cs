/*
 * Posts Minnesota early-education program associations for one student to the RalvoBex API and
 * writes the outcomes into a shared report table. The method makes two passes. The first reads the
 * student's early-education registrations for the school year, maps reportable programs to
 * descriptor URIs, gathers funding sources and hours, and posts one association per row. The
 * second reads the student's grade-0 MARSS rows, derives a program code from the MARSS grade and
 * state aid category, may refresh an early-education calendar, and posts a days- or hours-based
 * association. dt_detail is passed by ref and gets one countable row for each post attempt and for
 * most skipped records, with code 000 for problems found before any call.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Web;
using SolviVex;
using GalmeNia;
using FileHelpers;
using IxteZa;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models.Resources;
using Hangfire;

/// <summary>
/// Holds the methods for send ralvobex post messages for MN 2023-2024 aligned edition.
/// 
/// In order for the program to complete, the following must be completed in Admin before sending any RalvoBex messages. The calendar information will not import correctly:
/// 1. Update the school calendar with school holidays, instruction days, and instructional minutes.
/// 2. Update the school year setting with the begin and end day, and the total instructional days.
/// </summary>
public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
  #region === Send Functions =======================================================

  /// <summary>
  /// Sends EE Program Associations for early education in MN. 
  /// </summary>
  public static void SendOneStudentEarlyEducationProgramAssociations(MySqlConnection myConnection, string student_name, string state_id_str, string stuRefNum, string BuildingNumber, string DbBuildingNumber, string yearXXYY, int client_number, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
  {
    // If the reference number is empty or "0", both passes are skipped. One report row with an
    // unknown student label and code 000 is added instead.
    if (stuRefNum != "" && stuRefNum != "0")
    {
      // Without a state ID no student reference can be built, so both passes are skipped and one
      // 000 row names the student.
      if (state_id_str != "" && state_id_str != "0")
      {
        // leaID is the education organization ID used in every program reference built in both
        // passes.
        int leaID = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        string EarlyEducationTableName = "earlyeducation_mn";
        string EarlyEducationProgramNameTableName = "static_earlyeducationprogramname_mn";
        string EarlyEducationBackgroundTableName = "static_educationbackground_sif";
        string EarlyEducationClassroomParticipationTypeTableName = "static_earlyeducationclassroomparticipationtype_mn";
        // Table names are scoped by yearXXYY. The SysInfo name is also scoped by DbBuildingNumber,
        // which must parse as a 16-bit integer or Convert.ToInt16 throws before any query runs.
        string StudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string StuContactRefOtherTableName = "StuContactRefOther";
        string BuildingsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string MarssTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        string DayNamesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string SysInfoTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, Convert.ToInt16(DbBuildingNumber));
        // yearXXYY is read as two two-digit halves: for "2324" the begin year is 2023 and the end
        // year is 2024. The begin year filters registrations by Year, and the end year goes into
        // calendar references.
        short calendar_school_year_begin = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short calendar_school_year_end = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // TryParse leaves 0 when the text is not numeric, so the queries then filter on StuRefNum
        // 0 or building 0 instead of throwing.
        long stuRefNumValue = 0;
        long.TryParse(stuRefNum, out stuRefNumValue);
        long buildingNumberValue = 0;
        long.TryParse(BuildingNumber, out buildingNumberValue);

        // School data for DbBuildingNumber and yearXXYY is loaded once, before either query runs.
        LoadSchoolData(myConnection, DbBuildingNumber, yearXXYY);

        // Both passes share this one API client, built from clientConfigV7.
        StudentEarlyEducationProgramAssociationsApi eeProgramAssociationsApi = new StudentEarlyEducationProgramAssociationsApi(clientConfigV7);

        #region Send ECFE/SR Early Education Student Program Associations

        // Lookup tables are LEFT JOINed, so a registration with an unmatched program, education
        // background or participation code still comes back, with null descriptions. Dates are
        // returned as month/day/year text for DateTime.Parse later. The buildings join matches the
        // passed-in building number, not anything in the registration, so every row carries the
        // same SchoolId.
        string SQLstring = "SELECT ees.AutoSequenceID "
                           + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                           + ", scro.MarssAlternateID AS StateId "
                           + ", Date_Format(ees.RegistrationDate, '%m/%d/%Y') AS RegistrationDate "
                           + ", sb.SchoolId AS RalvoBexSchoolID "
                           + ", Date_Format(ees.BeginDate, '%m/%d/%Y') AS BeginDate "
                           + ", Date_Format(ees.EndDate, '%m/%d/%Y') AS EndDate "
                           + ", ees.ReasonExited, ees.ProgramName, ecpn.ProgramName as ProgramNameDesc"
                           + ", ees.ServiceAttendanceHours, ees.ServiceMembershipHours "
                           + ", ees.FundingSource_ParentFee, ees.FundingSource_SR, ees.FundingSource_ECFE, ees.FundingSource_Title1 "
                           + ", ees.FundingSource_NonDHSFundedChildcare, ees.FundingSource_OtherDistrict, ees.FundingSource_OtherCounty "
                           + ", ees.FundingSource_CommunityScholarship, ees.FundingSource_EarlyLearningScholarship "
                           + ", ees.RegisteringPerson1_LastName, ees.RegisteringPerson1_FirstName, Date_Format(ees.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth "
                           + ", ees.RegisteringPerson1_EducationBackground, ecrpeb1.Descriptor as RegisteringPerson1_EducationBackgroundDescriptor"
                           + ", ees.RegisteringPerson1_HouseholdIncome, ees.RegisteringPerson1_NumPeopleInHousehold, ees.RegisteringPerson1_ReceiveInterpretAssist, ees.RegisteringPerson1_ClassroomParticipationType, ecrpcpt1.ParticipationName as RegisteringPerson1_ClassroomParticipationTypeDesc"
                           + ", ees.RegisteringPerson2_LastName, ees.RegisteringPerson2_FirstName, Date_Format(ees.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth "
                           + ", ees.RegisteringPerson2_EducationBackground, ecrpeb2.Descriptor as RegisteringPerson2_EducationBackgroundDescriptor"
                           + ", ees.RegisteringPerson2_HouseholdIncome, ees.RegisteringPerson2_NumPeopleInHousehold, ees.RegisteringPerson2_ReceiveInterpretAssist"
                           + ", ees.RegisteringPerson2_ClassroomParticipationType, ecrpcpt2.ParticipationName as RegisteringPerson2_ClassroomParticipationTypeDesc "
                           + ", Date_Format(ees.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate  "

                           + " FROM " + EarlyEducationTableName + " ees "
                           + " LEFT JOIN " + EarlyEducationProgramNameTableName + " ecpn "
                           + " ON ees.ProgramName = ecpn.ProgramCode "
                           + " LEFT JOIN " + EarlyEducationBackgroundTableName + " ecrpeb1 "
                           + " ON ees.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode "
                           + " LEFT JOIN " + EarlyEducationBackgroundTableName + " ecrpeb2 "
                           + " ON ees.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode "
                           + " LEFT JOIN " + EarlyEducationClassroomParticipationTypeTableName + " ecrpcpt1 "
                           + " ON ees.RegisteringPerson1_ClassroomParticipationType = ecrpcpt1.ParticipationCode "
                           + " LEFT JOIN " + EarlyEducationClassroomParticipationTypeTableName + " ecrpcpt2 "
                           + " ON ees.RegisteringPerson2_ClassroomParticipationType = ecrpcpt2.ParticipationCode"

                           + " LEFT JOIN " + StudentsTableName + " s "
                           + " ON s.StuRefNum = ees.StuRefNum "
                           + " LEFT JOIN " + StuContactRefOtherTableName + " scro "
                           + " ON s.StuRefNum = scro.StuRefNum "
                           + " LEFT JOIN " + BuildingsTableName + " sb "
                           + " ON sb.BuildingNumber = " + buildingNumberValue
                           + " WHERE ees.StuRefNum = " + stuRefNumValue
                           + "  AND Year = " + calendar_school_year_begin + ";";

        // Each row is one registration for the student in the begin year. An empty result means
        // this pass posts nothing and adds no report rows.
        DataTable detail_gv = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQLstring, myConnection);

        // Declared here, but only assigned and read in the second pass.
        string StudentProgramAssociation_Code = "";

        for (int row_ct = 0; row_ct < detail_gv.Rows.Count; row_ct++)
        {
          // SchoolId is empty when no building matched. Empty becomes "0", and 0 falls back to
          // GetSchoolId for the same building number. A non-numeric SchoolId would make
          // Convert.ToInt32 throw.
          string db_building_str = detail_gv.Rows[row_ct]["RalvoBexSchoolID"].ToString();
          if (db_building_str == null || db_building_str == "") { db_building_str = "0"; }
          int db_building_num = Convert.ToInt32(db_building_str);
          if (db_building_num == 0) { db_building_num = Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY); }
          RalvoBexEducationOrganizationReference sch_ref = new RalvoBexEducationOrganizationReference(db_building_num, null);

          string dbBeginDate = detail_gv.Rows[row_ct]["BeginDate"].ToString();
          string dbEndDate = detail_gv.Rows[row_ct]["EndDate"].ToString();
          // The lookup description, not the raw ProgramName code, decides reportability and the
          // descriptor. A code with no lookup match gives an empty string here.
          string dbProgramName = detail_gv.Rows[row_ct]["ProgramNameDesc"].ToString();
          // This is the base descriptor URI; the program name is appended only after the record
          // passes the reportable check.
          string programReferenceUri = "uri://education.mn.gov/ProgramTypeDescriptor#";

          // A record that fails this check gets a 000 row saying the program must be SR or ECFE,
          // and nothing is posted for it.
          if (IsRalvoBexReportableEarlyEducationStudentRecord("EE", dbProgramName) == true)
          {
            // need to change ECFE/SR to match program type descriptors for sending to RalvoBex
            switch (dbProgramName)
            {
              // Only ECFE and SR are renamed; any other name that passed the check is appended
              // unchanged. Example: ECFE becomes EE-ECFE, and the URI ends in #EE-ECFE.
              case "ECFE":
                dbProgramName = "EE-ECFE";
                break;
              case "SR":
                dbProgramName = "EE-SR";
                break;
            }

            programReferenceUri = programReferenceUri + dbProgramName;

            // The renamed program name serves as both the program name and the suffix of the
            // program type descriptor.
            RalvoBexProgramReference program_ref = new RalvoBexProgramReference(leaID, dbProgramName, programReferenceUri, null);

            // Built from state_id_str, the ID the caller passed, not from the StateId column the
            // query returns.
            RalvoBexStudentReference stu_ref = new RalvoBexStudentReference(state_id_str, null);

            List<MnStudentEarlyEducationProgramAssociationFundingSource> FundingSources =
              new List<MnStudentEarlyEducationProgramAssociationFundingSource>();

            // Every funding flag column must hold a value Convert.ToBoolean accepts; a DBNull
            // value raises InvalidCastException and ends the method.
            bool dbFundingSource_ParentFee = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_ParentFee"]);
            bool dbFundingSource_SR = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_SR"]);
            bool dbFundingSource_ECFE = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_ECFE"]);
            bool dbFundingSource_Title1 = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_Title1"]);
            bool dbFundingSource_NonDHSFundedChildcare = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_NonDHSFundedChildcare"]);
            bool dbFundingSource_OtherDistrict = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_OtherDistrict"]);
            bool dbFundingSource_OtherCounty = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_OtherCounty"]);
            bool dbFundingSource_CommunityScholarship = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_CommunityScholarship"]);
            bool dbFundingSource_EarlyLearningScholarship = Convert.ToBoolean(detail_gv.Rows[row_ct]["FundingSource_EarlyLearningScholarship"]);
            // Counts the flags that are set, so the post can be skipped when none is.
            int dbFundingSourceCount = 0;

            // Each set flag adds one funding-source descriptor, in this fixed order. Each flag is
            // checked once, so the list has no duplicates. Example: ParentFee and Title1 both set
            // gives two entries, PF then TITLE.
            if (dbFundingSource_ParentFee)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#PF");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            if (dbFundingSource_SR)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#SR");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            if (dbFundingSource_ECFE)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#ECFE");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            if (dbFundingSource_Title1)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#TITLE");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            if (dbFundingSource_NonDHSFundedChildcare)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#CC");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            if (dbFundingSource_OtherDistrict)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#OD");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            if (dbFundingSource_OtherCounty)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#OC");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            if (dbFundingSource_CommunityScholarship)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#CSPF");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            if (dbFundingSource_EarlyLearningScholarship)
            {
              MnStudentEarlyEducationProgramAssociationFundingSource FundingSource =
                new MnStudentEarlyEducationProgramAssociationFundingSource("uri://education.mn.gov/FundingSourceDescriptor#ELSA");
              FundingSources.Add(FundingSource);
              dbFundingSourceCount = dbFundingSourceCount + 1;
            }

            // At least one funding source is required. Otherwise a 000 row reports that none is
            // assigned and nothing is posted.
            if (dbFundingSourceCount > 0)
            {
              // Both hour columns pass through Convert.ToInt16, so stored values outside the Int16
              // range throw.
              int db_ServiceAttendanceHours = Convert.ToInt16(detail_gv.Rows[row_ct]["ServiceAttendanceHours"]);
              int db_ServiceMembershipHours = Convert.ToInt16(detail_gv.Rows[row_ct]["ServiceMembershipHours"]);
              // This pass always reports hours, so the unit descriptor always ends in #Hours.
              string db_MembershipAttendanceUnit = "Hours";

              List<MnStudentEarlyEducationProgramAssociationMembership> Memberships =
                new List<MnStudentEarlyEducationProgramAssociationMembership>();

              string MembershipAttendanceUnitDescriptor = "uri://education.mn.gov/MembershipAttendanceUnitDescriptor#" + db_MembershipAttendanceUnit;

              // One membership entry carries the attendance and membership hours. The fourth
              // argument is 0 here; the second pass puts PercentEnrolled there.
              MnStudentEarlyEducationProgramAssociationMembership Membership =
                new MnStudentEarlyEducationProgramAssociationMembership(
                    MembershipAttendanceUnitDescriptor,                  // _MembershipAttendanceUnitDescriptor,
                    db_ServiceAttendanceHours,                           // _ServiceAttendanceHours,
                    db_ServiceMembershipHours,                           // _ServiceMembershipHours,
                    0
                  );
              Memberships.Add(Membership);

              // Without a begin date no association is built, and a 000 row reports the missing
              // date instead.
              if (dbBeginDate != "")
              {
                Guid currGUID = new Guid();

                // EndDate goes in as null and is set afterwards only when the registration has
                // one, so an open registration posts with no end date.
                MnStudentEarlyEducationProgramAssociation nose =
                  new MnStudentEarlyEducationProgramAssociation(
                    currGUID.ToString(),
                    DateTime.Parse(dbBeginDate),                        // _BeginDate,
                    null,                                               // _CalendarReference  
                    sch_ref,                                            // _EducationOrganizationReference,
                    program_ref,                                        // _ProgramReference,
                    stu_ref,                                            // _StudentReference,
                    null,                                               // _EndDate 
                    FundingSources,                                     
                    Memberships,                                     
                    null,                                               
                    null,
                    null,
                    null,
                    false,
                    null
                  );


                if (dbEndDate != "")
                {
                  nose.EndDate = DateTime.Parse(dbEndDate);
                }

                // The stored ReasonExited code is appended to the descriptor URI as is; an empty
                // value leaves the descriptor unset.
                string db_ReasonExited = detail_gv.Rows[row_ct]["ReasonExited"].ToString();
                if (db_ReasonExited != "")
                {
                  nose.ReasonExitedDescriptor = "uri://education.mn.gov/ReasonExitedDescriptor#" + db_ReasonExited;
                }

                // Status starts at 0 with an empty message. It is overwritten by the HTTP status
                // on success, or by the ApiException code and message on failure.
                int report_status = 0; string report_message = "";
                try
                {
                  // Only ApiException is caught. Any other exception from the post leaves the
                  // method and the remaining rows are not processed.
                  report_status = eeProgramAssociationsApi.PoststudentEarlyEducationProgramAssociationWithHttpInfo(nose).StatusCode;
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException stu_err)
                {
                  report_status = stu_err.ErrorCode;
                  report_message = stu_err.Message;
                }

                // A report row is added whether the post succeeded or failed. It carries the
                // status code and the JSON sent, so each result can be matched to its payload.
                DataRow row_err = dt_detail.NewRow();
                row_err["ERROR_STU"] = "Student: " + student_name;
                row_err["ERROR"] = report_status.ToString() + " " + report_message;
                row_err["ERROR_CODE"] = report_status.ToString();
                row_err["JSON_SENT"] = nose.ToJson();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err, Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Send", ref dt_detail);
              }
              else
              {
                // Reached when the registration has funding sources but no begin date.
                DataRow row_err = dt_detail.NewRow();
                row_err["ERROR_STU"] = "Student: " + student_name;
                row_err["ERROR"] = "Student has no begin date assigned to the EE Student record.";
                row_err["ERROR_CODE"] = "000";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err, Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Send", ref dt_detail);
              }
            }
            else
            {
              // Reached when none of the nine funding flags is set.
              DataRow row_err = dt_detail.NewRow();
              row_err["ERROR_STU"] = "Student: " + student_name;
              row_err["ERROR"] = "Student has no funding source(s) assigned.";
              row_err["ERROR_CODE"] = "000";
              Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err, Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Send", ref dt_detail);
            }
          }
          else
          {
            // Reached when the reportable check rejects the program description.
            DataRow row_err = dt_detail.NewRow();
            row_err["ERROR_STU"] = "Student: " + student_name;
            row_err["ERROR"] = "Student has early education student record for a program that is not reportable for RalvoBex (program must be SR or ECFE).";
            row_err["ERROR_CODE"] = "000";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err, Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Send", ref dt_detail);
          }
        }

        #endregion

        #region Send EE/SR+/VPK School DayAttendance To ea Student Program Associations

        // Reads MARSS rows joined to the student; the inner join drops MARSS rows with no matching
        // student. Rows are kept only when the student is included in state reporting, the MARSS
        // row is flagged for inclusion, and the student's grade in Students is 0. DayNames turns
        // the start and end day numbers into dates, and SysInfo is matched by LineNumber to the
        // MARSS grade to supply calendar figures.
        string SQLQueryString = "SELECT s.StuRefNum"
                                + ", s.StudentID AS LocalStudentID"
                                + ", s.IsMember"
                                + ", sb.SchoolId AS RalvoBexSchoolID"
                                + ", m.DbBuildingNumber"
                                + ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate"
                                + ", s.BuildingNumber"
                                + ", s.Grade AS Student_Grade"
                                + ", m.Grade AS MARSS_Grade"
                                + ", sd.KindergartenIndicator"
                                + ", sd.LineNumber"
                                + ", sd.GradeLevel"
                                + ", sd.PkGroup AS PreschoolGroup"
                                + ", sd.SchoolGradeData03 AS InstructionalDaysInSession"
                                + ", sd.SchoolGradeData04 AS NonInstructionalDays"
                                + ", sd.SchoolGradeData05 AS DayLengthInMinutes"
                                + ", m.StatusStartDate"
                                + ", dn1.DayDate AS BeginDate"
                                + ", m.StatusEndDate"
                                + ", dn2.DayDate AS EndDate"
                                + ", m.PercentEnrolled"
                                + ", m.MembershipDays "
                                + ", m.DaysAttended "
                                + ", m.StateAidCategory"
                                + ", s.LastName"
                                + ", s.FirstName"
                                + ", IFNULL(s.MiddleName, '') AS MiddleName" //  NULLABLE
                                + ", IFNULL(s.SuffixName, '') AS SuffixName" //  NULLABLE
                                + ", s.LegalLastName"
                                + ", s.LegalFirstName"
                                + ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName" //  NULLABLE
                                + ", IFNULL(s.LegalSuffixName, '') AS LegalSuffixName" //  NULLABLE
                                + ", s.StudentID AS LocalId"

                                + " FROM " + MarssTableName + " m "
                                + " JOIN " + StudentsTableName + " s "
                                + " ON s.StuRefNum = m.StuRefNum "
                                + " LEFT JOIN " + DayNamesTableName + " dn1 "
                                + " ON dn1.DayNumber = m.StatusStartDate "
                                + " LEFT JOIN " + DayNamesTableName + " dn2 "
                                + " ON dn2.DayNumber = m.StatusEndDate "
                                + " LEFT JOIN " + BuildingsTableName + " sb "
                                + " ON sb.BuildingNumber = " + buildingNumberValue
                                + " LEFT JOIN " + SysInfoTablename + " sd "
                                + " ON sd.LineNumber = m.Grade "
                                + " WHERE s.StuRefNum=" + stuRefNumValue
                                + " AND s.IsIncludeInStateReporting = 1 "
                                + " AND m.IncludeInMARSS = 1 "
                                + " AND s.Grade = 0;";

        // Each returned MARSS row produces at most one association post.
        DataTable detail_ed = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQLQueryString, myConnection);

        for (int row_ed_ct = 0; row_ed_ct < detail_ed.Rows.Count; row_ed_ct++)
        {
          // Same school ID fallback as in the first pass: empty or 0 resolves through GetSchoolId
          // for the passed building number.
          string db_building_str = detail_ed.Rows[row_ed_ct]["RalvoBexSchoolID"].ToString();
          if (db_building_str == null || db_building_str == "") { db_building_str = "0"; }
          int db_building_num = Convert.ToInt32(db_building_str);
          if (db_building_num == 0) { db_building_num = Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY); }
          RalvoBexEducationOrganizationReference sch_ref = new RalvoBexEducationOrganizationReference(db_building_num, null);

          // The grade-zero lookup below gets the row's DbBuildingNumber, not the method's
          // argument.
          string dbBuildingNumber = detail_ed.Rows[row_ed_ct]["DbBuildingNumber"].ToString();
          string dbBeginDate = detail_ed.Rows[row_ed_ct]["BeginDate"].ToString();
          string dbEndDate = detail_ed.Rows[row_ed_ct]["EndDate"].ToString();
          string dbProgramName = "";

          // grades 
          string[] grArr = new string[] { "KG", "KA", "KB", "KC", "KD", "EC", "HK", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "21" };
          // The MARSS grade indexes grArr: 0 gives KG, 5 gives EC, 6 gives HK and 7 gives 1. Only
          // 0 through 19 are valid indexes; anything else throws IndexOutOfRangeException.
          short gradeLevel = Convert.ToInt16(detail_ed.Rows[row_ed_ct]["MARSS_Grade"]);
          // PercentEnrolled later picks the attendance unit and is also sent as the membership's
          // fourth value.
          int stateAidCategory = Convert.ToInt32(detail_ed.Rows[row_ed_ct]["StateAidCategory"]);
          int dbPercentEnrolled = Convert.ToInt16(detail_ed.Rows[row_ed_ct]["PercentEnrolled"]);

          StudentProgramAssociation_Code = grArr[gradeLevel].ToString();
          // For grade indexes below 7, a state aid category from 41 through 45 replaces the code
          // with PS. Example: grade 5 with category 43 gives PS; grade 5 with category 40 keeps
          // EC.
          if (StudentProgramAssociation_Code != "" && gradeLevel < 7 && (stateAidCategory > 40 && stateAidCategory < 46))
          {
            StudentProgramAssociation_Code = "PS";
          }

          // Other grade indexes below 7 are passed to GetGradeZeroLevelIfAppropriate_EEStu, and
          // the code it returns selects the program below. PS codes and grade indexes 7 and up
          // keep their grArr value.
          if (gradeLevel < 7 && StudentProgramAssociation_Code != "PS")
          {
            StudentProgramAssociation_Code = GetGradeZeroLevelIfAppropriate_EEStu(myConnection, yearXXYY, dbBuildingNumber, gradeLevel, StudentProgramAssociation_Code);
          }

          string xtra_info_str = ""; string xtra_info_cal = "";
          // Maps the code to a program name. EE and EC give EE-ECSE with no section and no
          // calendar. R codes give EE-SR+ and P codes give EE-VPK; for both, the second letter
          // becomes the program section (RB gives B) and a named calendar is chosen. Any other
          // code, including PS, KG and the numeric grades, gives Unknown.
          switch (StudentProgramAssociation_Code)
          {
            case "EE":
            case "EC":
              dbProgramName = "EE-ECSE";
              break;

            case "RE":
            case "RC":
            case "RA":
            case "RB":
            case "RD":
            case "RF":
            case "RG":
            case "RH":
            case "RI":
            case "RJ":
              dbProgramName = "EE-SR+";
              xtra_info_str = StudentProgramAssociation_Code.Substring(1, 1);
              xtra_info_cal = "SRPlusGradeEE";
              break;

            case "PE":
            case "PC":
            case "PA":
            case "PB":
            case "PD":
            case "PF":
            case "PG":
            case "PH":
            case "PI":
            case "PJ":
              xtra_info_str = StudentProgramAssociation_Code.Substring(1, 1);
              dbProgramName = "EE-VPK";
              xtra_info_cal = "VPKGradeEE";
              break;

            default:
              dbProgramName = "Unknown";
              break;
          }

          // Unknown programs are skipped without a report row, so a student can have MARSS rows
          // that add nothing to dt_detail.
          if (dbProgramName != "Unknown")
          {
            // A missing begin date (no DayNames match for the start day) gives a 000 report row
            // instead of a post.
            if (dbBeginDate != "")
            {
              // ============================ Calendar Send = early ed calendars SendOneCalendar
              if (xtra_info_cal == "SRPlusGradeEE"
                  || xtra_info_cal == "VPKGradeEE")
              {
                // A calendar refresh is tried only for the SR+ and VPK calendars, using the
                // MARSS-A calendar type and calendar code EE.
                string calendarTypeDescriptorUri = "uri://education.mn.gov/CalendarTypeDescriptor#MARSS-A";
                string CalendarCodeSchlYear = "EE";
                string dbKindergartenIndicator = detail_ed.Rows[row_ed_ct]["KindergartenIndicator"].ToString();
                // Instructional days and day length come from the SysInfo row matched to the MARSS
                // grade. If no row matched, the DBNull value makes Convert.ToInt16 throw.
                int dbInstructionalDaysInSession = Convert.ToInt16(detail_ed.Rows[row_ed_ct]["InstructionalDaysInSession"]);
                int dbDayLengthInMinutes = Convert.ToInt16(detail_ed.Rows[row_ed_ct]["DayLengthInMinutes"]);
                // SendOneCalendar runs only when QueryCalendars returns at least one calendar for
                // this code, school and type. The association below still references the calendar
                // either way.
                if (QueryCalendars(clientConfigV7, ref dt_detail, xtra_info_cal, db_building_num, calendarTypeDescriptorUri, null).Count > 0)
                {
                  SendOneCalendar(myConnection, db_building_num, CalendarCodeSchlYear, dbKindergartenIndicator,
                    dbInstructionalDaysInSession, dbDayLengthInMinutes, xtra_info_cal, calendarTypeDescriptorUri,
                    yearXXYY, clientConfigV7, ref dt_detail);
                }
              }

              // The descriptor URI ends in the program name chosen above, for example #EE-VPK.
              RalvoBexProgramReference program_ref = new RalvoBexProgramReference(leaID, dbProgramName, "uri://education.mn.gov/ProgramTypeDescriptor#" + dbProgramName, null);

              RalvoBexStudentReference stu_ref = new RalvoBexStudentReference(state_id_str, null);

              // The unit is Days unless PercentEnrolled is exactly 999 or 998, which switches it
              // to Hours.
              string MembershipAttendanceUnitDescriptor = "Days";
              if (dbPercentEnrolled == 999 || dbPercentEnrolled == 998)
              {
                MembershipAttendanceUnitDescriptor = "Hours";
              }
              // DaysAttended is divided by 10 as a double, so a stored 1785 is sent as 178.5.
              // MembershipDays goes through Convert.ToInt16 unchanged.
              double db_MembershipAttendanceUnit = Convert.ToDouble(detail_ed.Rows[row_ed_ct]["DaysAttended"]) / 10;
              int dbPercentEnrolled2 = Convert.ToInt16(detail_ed.Rows[row_ed_ct]["MembershipDays"]);

              List<MnStudentEarlyEducationProgramAssociationMembership> Memberships =
                new List<MnStudentEarlyEducationProgramAssociationMembership>();

              string MembershipAttendanceUnitDescriptor2 = "uri://education.mn.gov/MembershipAttendanceUnitDescriptor#" + MembershipAttendanceUnitDescriptor;

              // Unlike the first pass, the fourth argument carries PercentEnrolled instead of 0.
              MnStudentEarlyEducationProgramAssociationMembership Membership2 =
                new MnStudentEarlyEducationProgramAssociationMembership(
                    MembershipAttendanceUnitDescriptor2,   // _MembershipAttendanceUnitDescriptor,
                    db_MembershipAttendanceUnit,           // _ServiceAttendanceHours,
                    dbPercentEnrolled2,                    // _ServiceMembershipHours,
                    dbPercentEnrolled);
              Memberships.Add(Membership2);

              Guid currGUID2 = new Guid();

              // No funding sources are sent in this pass. The calendar reference, end date and
              // program section are set after construction, each only when there is a value for
              // it.
              MnStudentEarlyEducationProgramAssociation nose2 =
                new MnStudentEarlyEducationProgramAssociation(
                  currGUID2.ToString(),
                  DateTime.Parse(dbBeginDate),                            // _BeginDate,
                  null,                                                   // _CalendarReference  
                  sch_ref,                                                // _EducationOrganizationReference,
                  program_ref,                                            // _ProgramReference,
                  stu_ref,                                                // _StudentReference,
                  null,                                                   // _EndDate 
                  null,                                                 // FundingSources,
                  Memberships,                                               // _Memberships,
                  null,
                  null,
                  null,
                  null,
                  null,
                  null
                );

              // Only SR+ and VPK set xtra_info_cal, so only they get a calendar reference. It uses
              // the calendar code, the resolved school ID and the school year's end year, which is
              // 2024 for "2324".
              if (xtra_info_cal != "")
              {
                RalvoBexCalendarReference calendar_ref = new RalvoBexCalendarReference(xtra_info_cal, db_building_num, calendar_school_year_end, null);
                nose2.CalendarReference = calendar_ref;
              }

              // An empty end date leaves the association open-ended.
              if (dbEndDate != "")
              {
                nose2.EndDate = DateTime.Parse(dbEndDate);
              }

              // The section letter taken from the code, such as B from PB, becomes the
              // ProgramSectionDescriptor suffix; EE-ECSE rows have no section.
              if (xtra_info_str != "")
              {
                nose2.ProgramSectionDescriptor = "uri://education.mn.gov/ProgramSectionDescriptor#" + xtra_info_str;
              }

              // Same status handling as the first pass: HTTP status on success, or the
              // ApiException code and message on failure. Other exception types are not caught.
              int report_status = 0; string report_message = "";

              try
              {
                report_status = eeProgramAssociationsApi.PoststudentEarlyEducationProgramAssociationWithHttpInfo(nose2).StatusCode;
              }
              catch (RalvoBex.MN.Sdk.Client.ApiException stu_err)
              {
                report_status = stu_err.ErrorCode;
                report_message = stu_err.Message;
              }

              // One report row per post attempt, with the status and the JSON sent.
              DataRow row_err = dt_detail.NewRow();
              row_err["ERROR_STU"] = "Student: " + student_name;
              row_err["ERROR"] = report_status.ToString() + " " + report_message;
              row_err["ERROR_CODE"] = report_status.ToString();
              row_err["JSON_SENT"] = nose2.ToJson();
              Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err, Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Send", ref dt_detail);
            }
            else
            {
              DataRow row_err = dt_detail.NewRow();
              row_err["ERROR_STU"] = "Student: " + student_name;
              row_err["ERROR"] = "Student has no begin date assigned to the EE Student record.";
              row_err["ERROR_CODE"] = "000";
              Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err, Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Send", ref dt_detail);
            }
          }
        }

        #endregion
      }
      else
      {
        // Added once for the whole call when the state ID is empty or "0"; neither pass runs.
        DataRow row_err = dt_detail.NewRow();
        row_err["ERROR_STU"] = "Student: " + student_name;
        row_err["ERROR"] = "Student has no state ID assigned.";
        row_err["ERROR_CODE"] = "000";
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err, Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Send", ref dt_detail);
      }
    }
    else
    {
      // No student name is used here because no usable reference number was given.
      DataRow row_err = dt_detail.NewRow();
      row_err["ERROR_STU"] = "Student: unknown ";
      row_err["ERROR"] = "No StuRefNum assigned to this record.";
      row_err["ERROR_CODE"] = "000";
      Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_err, Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Send", ref dt_detail);
    }
  }

  #endregion
}
