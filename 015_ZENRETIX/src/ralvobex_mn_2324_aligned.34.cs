/*
 * Gathers MARSS enrollment and early-education registration data for one student in one school
 * year from MySQL. Table names come from the year-aware helpers in SqlTableDefinitions_Thread_Safe
 * or from fixed names. Each SQL statement is built by concatenating those names with escaped
 * argument values. Both statements run in turn through
 * DataAccess_thread_safe.RunSqlQuerywithDataTable on the connection the caller passes in. The
 * method returns a boolean flag that it sets to false at the start.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Security;
using TelmeLio;
using SolviVex;
using GalmeNia;

/// <summary>
/// RalvoBex aligned SQL code for MN Districts
/// </summary>

public class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    #region HTML_Docs

    /// <summary>
    /// Student Multiple Early Education Programs
    /// </summary>
    public static bool StudentIsInMultipleEarlyEducationProgramsForSameBuilding(MySqlConnection myConnection, string stuRefNum, string stateId, string BuildingNumber, string DbBuildingNumber, string yearXXYY)
    {
        // Starts as false; the return statement at the end of the method returns it.
        bool conflictWasFound = false;

        // The LEA id is looked up on the caller's connection for the same yearXXYY used for the
        // year-specific tables below.
        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // These four names are fixed, unlike the names built by GetAYearTablename. In the second
        // query the education-background and classroom-participation lookup tables are each joined
        // twice, once for each registering person.
        string tableConfErrEarlyEducationTableName = "earlyeducation_mn";
        string tableConfErrEarlyEducationProgramNameTableName = "static_earlyeducationprogramname_mn";
        string tableConfErrEducationBackgroundTableName = "static_educationbackground_sif";
        string tableConfErrClassroomParticipationTableName = "static_earlyeducationclassroomparticipationtype_mn";

        //Student Table
        string StuTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        //COntact Last 5years table
        string StuContactLastYearsTableName = "StuContactRefOther";
        //Buildings Table
        string BuildingsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        //Marss Table
        string MarssTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);
        // Daynames
        SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        // schooldata
        string SchDataTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, (System.Convert.ToInt16(DbBuildingNumber)));

        // yearXXYY is read as a four-character school-year code. For "2324", the first two
        // characters give "2023", which becomes the short 2023. The second query compares that
        // number with its Year column. Non-digit characters make Convert.ToInt16 throw a
        // FormatException.
        short yearStart = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // The last two characters are parsed the same way, so "2324" gives 2024. A code shorter
        // than four characters makes Substring throw an ArgumentOutOfRangeException here or on the
        // line above.
        System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        #region GatherData

        // The school-data table was named from DbBuildingNumber converted to Int16, and its rows
        // are matched to MARSS rows by LineNumber equal to the MARSS grade. The WHERE tests on
        // s.Grade and sd.PkGroup are never true for NULL. Because of that, MARSS rows with no
        // matching student or school-data row are dropped despite the LEFT JOINs.
        // KindergartenGroup is reported only for grade 0; for other grades it is 0. Null stuRefNum
        // or stateId values become "" before escaping, so the escape call never receives null.
        string SQL = "SELECT s.StuRefNum , s.BuildingNumber " +
",m.DbBuildingNumber , s.LastName , s.FirstName , s.MiddleName , s.SuffixName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
", s.Gender , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.StudentID" +
" , s.Grade AS Student_Grade , m.Grade AS MARSS_Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , scr.MarssAlternateID , m.SequenceID" +
" , m.ResidentDistrictNumber , m.DistrictType AS ResidentDistrictType , m.StatusStartDate AS EntryDate , m.StatusEndDate AS ExitDate , m.LastLocationOfAttendance AS EntryType , m.StatusEndCode AS ExitWithdrawType" +
" , m.PercentEnrolled , m.MembershipDays  , m.DaysAttended" +
" , m.SpecialEdEvalStatus" +
" , m.TransportingDistNum , m.TransportingDistType , m.TransportationCode " +
" , m.IsHomeBound AS HomeboundServiceIndicator , m.IsSpecialPupilForCareAndTreatment , m.StateAidCategory , sd.GradeLevel , sd.PkGroup AS PreschoolGroup , sd.SchoolGradeData03 AS InstructionalDaysInSession , sd.SchoolGradeData04 AS NonInstructionalDays , sd.SchoolGradeData05 AS DayLengthInMinutes , sd.BuildingNumber , sd.KindergartenIndicator " +
" FROM " + MarssTableName + " m " +
" JOIN " + StuContactLastYearsTableName + " scr  ON m.StuRefNum = scr.StuRefNum " +
" LEFT JOIN " + StuTableName + " s  ON s.StuRefNum = m.StuRefNum" +
" LEFT JOIN " + SchDataTableName + " sd" +
" ON sd.LineNumber = m.Grade" +
" WHERE s.Grade <> 98" +
" AND s.IsIncludeInStateReporting = 1" +
" AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
" AND sd.PkGroup != ''" +
" AND m.StateAidCategory NOT IN (41,42,43,44,45)" +
" AND scr.MarssAlternateID = '" + MySqlHelper.EscapeString(stateId ?? "") + "';";

        // Runs the first statement on the same connection the caller supplied. The second
        // statement then runs after it on that connection.
        SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection);
        // Early-education registrations for this student whose Year equals the start year. The
        // building is joined on the BuildingNumber argument rather than on a column of ees, so
        // every row carries the same RalvoBexSchoolID. If that number matches several building rows,
        // or the student has several contact rows, each registration repeats once per match.
        // UpdateDate uses %c/%e, so month and day are not zero-padded.
        SQL = "SELECT ees.AutoSequenceID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , scro.MarssAlternateID AS StateId , Date_Format(ees.RegistrationDate, '%m/%d/%Y') AS RegistrationDate , sb.SchoolId AS RalvoBexSchoolID , Date_Format(ees.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(ees.EndDate, '%m/%d/%Y') AS EndDate " +
", ees.ReasonExited, ees.ProgramName, ecpn.ProgramName as ProgramNameDesc, ees.ServiceAttendanceHours, ees.ServiceMembershipHours, ees.FundingSource_ParentFee, ees.FundingSource_SR, ees.FundingSource_ECFE, ees.FundingSource_Title1, ees.FundingSource_NonDHSFundedChildcare, ees.FundingSource_OtherDistrict, ees.FundingSource_OtherCounty, ees.FundingSource_CommunityScholarship, ees.FundingSource_EarlyLearningScholarship, ees.RegisteringPerson1_LastName, ees.RegisteringPerson1_FirstName, Date_Format(ees.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth " +
", ees.RegisteringPerson1_EducationBackground, ecrpeb1.Descriptor as RegisteringPerson1_EducationBackgroundDescriptor, ees.RegisteringPerson1_HouseholdIncome, ees.RegisteringPerson1_NumPeopleInHousehold, ees.RegisteringPerson1_ReceiveInterpretAssist, ees.RegisteringPerson1_ClassroomParticipationType, ecrpcpt1.ParticipationName as RegisteringPerson1_ClassroomParticipationTypeDesc, ees.RegisteringPerson2_LastName, ees.RegisteringPerson2_FirstName, Date_Format(ees.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth " +
", ees.RegisteringPerson2_EducationBackground, ecrpeb2.Descriptor as RegisteringPerson2_EducationBackgroundDescriptor, ees.RegisteringPerson2_HouseholdIncome, ees.RegisteringPerson2_NumPeopleInHousehold, ees.RegisteringPerson2_ReceiveInterpretAssist, ees.RegisteringPerson2_ClassroomParticipationType, ecrpcpt2.ParticipationName as RegisteringPerson2_ClassroomParticipationTypeDesc, Date_Format(ees.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
" FROM " + tableConfErrEarlyEducationTableName + " ees " +
" LEFT JOIN " + tableConfErrEarlyEducationProgramNameTableName + " ecpn " +
" ON ees.ProgramName = ecpn.ProgramCode " +
" LEFT JOIN " + tableConfErrEducationBackgroundTableName + " ecrpeb1 " +
" ON ees.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode " +
" LEFT JOIN " + tableConfErrEducationBackgroundTableName + " ecrpeb2 " +
" ON ees.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode " +
" LEFT JOIN " + tableConfErrClassroomParticipationTableName + " ecrpcpt1 " +
" ON ees.RegisteringPerson1_ClassroomParticipationType = ecrpcpt1.ParticipationCode " +
" LEFT JOIN " + tableConfErrClassroomParticipationTableName + " ecrpcpt2 " +
" ON ees.RegisteringPerson2_ClassroomParticipationType = ecrpcpt2.ParticipationCode " +
" LEFT JOIN " + StuTableName + " s " +
" ON s.StuRefNum = ees.StuRefNum " +
" LEFT JOIN " + StuContactLastYearsTableName + " scro " +
" ON s.StuRefNum = scro.StuRefNum " +
" LEFT JOIN " + BuildingsTableName + " sb " +
" ON sb.BuildingNumber = '" + MySqlHelper.EscapeString(BuildingNumber ?? "") + "' WHERE ees.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
" AND Year = " + yearStart.ToString() + ";";

        // Runs the registration query, filtered by the escaped stuRefNum and by Year equal to
        // yearStart. For yearXXYY "2324" the filter reads Year = 2023, so registrations stored
        // under 2024 are not selected.
        SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection);

        #endregion GatherData

        // Returns the flag as initialized at the top of the method.
        return conflictWasFound;
    } //StudentIsInMultipleEarlyEducationProgramsForSameBuilding

    #endregion HTML_Docs

} // end of class
