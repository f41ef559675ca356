/*
 * Static query helpers on the partial Student class. Each one builds MySQL text by string
 * concatenation, runs it through DataAccess, and returns a DataTable. Most read year-specific
 * tables whose names come from SqlTableDefinitions.GetAYearTablename. Building-scoped queries take
 * the current building's lic_Number from Lic_Specs. GetStudentBuildingNumFromStuRefNum instead
 * uses the thread-safe helpers with a caller-supplied connection and year. Most lookups alias
 * their columns to Value and Text, and several keep only rows whose
 * StartYearAsOfFall/EndYearAsOfFall window covers a school year read from the web session. The
 * student and contact loaders decrypt stored passwords in the returned rows, and the grade loader
 * computes a SortOrder in C# and re-sorts the table before returning it.
 */
using System;
using System.Data;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;

namespace NorleTro
{
public partial class Student : Student_thread_safe
{

    /// <summary>
        /// LoadGradesAllBuilding
    /// </summary>
        public static DataTable LoadGradesAllBuilding(bool ActiveStudents = false)
    {
        // Returns one row per distinct grade in the current building, plus one row per
        // kindergarten group used by grade-0 students. Each row has a display Grade, a GradeNumber
        // key, and a numeric SortOrder filled in below.
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");

        string KindergartenGroupTablename = "static_kindergartengroups";

        // When ActiveStudents is true, both halves of the UNION keep only IsMember = 1 rows. The
        // trailing space lets the next fragment follow directly.
        var WhereActiveStudents = "";
        if (ActiveStudents)
        {
            WhereActiveStudents = "AND IsMember = 1 ";
        }

        // The first SELECT emits numeric grades as text, excluding 98, which LoadStudentInfoByID
        // shows as 'Adult'. Grade 0 is included here as well. The second SELECT adds grade-0
        // students' kindergarten group descriptions, with GradeNumber set to 'K' plus the group
        // type, e.g. type 2 gives 'K2'. SortOrder starts as 0 in every row and is overwritten
        // below. UNION removes rows that are identical across both halves.
        var sqlText = "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , "
            + "CAST(Grade AS CHAR) AS GradeNumber , "
            + " 0 AS SortOrder "
            + "FROM " + StudentsTablename + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
            + "AND Grade <> 98 " + WhereActiveStudents
            + "UNION "
            + "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , "
            + "CONCAT('K', CAST(KindergartenGroupType AS CHAR)) AS GradeNumber , "
            + " 0 AS SortOrder "
            + "FROM " + StudentsTablename + " s "
            + "JOIN " + KindergartenGroupTablename + " x ON s.KindergartenGroup = x.KindergartenGroupType "
            + "WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + WhereActiveStudents
            + "AND s.Grade = 0;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlText);

        // Fills SortOrder row by row so kindergarten codes come before numeric grades once the
        // table is sorted.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            var iGrade = dt.Rows[i]["Grade"].ToString();
            var iGradeNumber = dt.Rows[i]["GradeNumber"].ToString();

            // The seven two-letter kindergarten codes get fixed positions 0 through 6. Any other
            // two-character Grade, such as "12", falls to the default branch. One-character grades
            // go to the else branch.
            if(iGrade != null && iGrade.Length == 2)
            {
                switch (iGrade)
                {
                    case "KA":
                        dt.Rows[i]["SortOrder"] = 0;
                        break;
                    case "KB":
                        dt.Rows[i]["SortOrder"] = 1;
                        break;
                    case "KC":
                        dt.Rows[i]["SortOrder"] = 2;
                        break;
                    case "KD":
                        dt.Rows[i]["SortOrder"] = 3;
                        break;
                    case "EC":
                        dt.Rows[i]["SortOrder"] = 4;
                        break;
                    case "HK":
                        dt.Rows[i]["SortOrder"] = 5;
                        break;
                    case "KG":
                        dt.Rows[i]["SortOrder"] = 6;
                        break;
                    default:
                        // Appending "7" to the GradeNumber keeps numeric grades in order after the
                        // kindergarten codes. Grade "12" becomes 127 and grade "10" becomes 107.
                        // This path needs GradeNumber to be all digits, which holds for rows from
                        // the first SELECT.
                        dt.Rows[i]["SortOrder"] = Convert.ToInt32(iGradeNumber + "7");
                        break;
                }
            }else{
         	// One-digit grades use the same rule: "5" becomes 57 and "0" becomes 7. Every numeric
         	// grade therefore sorts after the kindergarten codes (0–6) and before the next higher
         	// grade.
         	dt.Rows[i]["SortOrder"] = Convert.ToInt32(iGradeNumber + "7");
            }
        }

        // Sorting through a DataView and copying with ToTable returns a new table in SortOrder
        // order. Without this step the rows would stay in whatever order the UNION produced.
        DataView dv = new DataView(dt);
        dv.Sort = "SortOrder";
        dt = dv.ToTable();

        return dt;
    }

    /// <summary>
            /// LoadGradesDistrict
    /// </summary>
            public static DataTable LoadGradesDistrict()
    {
        // Covers every building in the year's Students table and excludes grade 98. Rows come back
        // as distinct grades in ascending order.
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");

        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade "
            + "FROM " + StudentsTablename + " "
            + "WHERE Grade <> 98 ORDER BY Grade;");
    }

    /// <summary>
            /// LoadAdultGradeDistrict
    /// </summary>
            public static DataTable LoadAdultGradeDistrict()
    {
        // The district-wide counterpart that returns only grade 98, so the result has at most one
        // row.
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade "
            + "FROM " + StudentsTablename + " "
            + "WHERE Grade = 98 ORDER BY Grade;");
    }

    /// <summary>
            /// LoadGradesBuilding
    /// </summary>
            public static DataTable LoadGradesBuilding()
    {
        // Same as LoadGradesDistrict, but limited to the current building's DbBuildingNumber from
        // Lic_Specs.
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade "
            + "FROM " + StudentsTablename + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
            + "AND Grade <> 98 ORDER BY Grade;");
    }

    /// <summary>
            /// LoadAdultGradeBuilding
    /// </summary>
            public static DataTable LoadAdultGradeBuilding()
    {
        // Returns grade 98 for the current building only: one row if any such student exists
        // there, otherwise none.
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade "
            + "FROM " + StudentsTablename + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
            + "AND Grade = 98 ORDER BY Grade;");
    }

    /// <summary>
            /// LoadStudentInfoByID
    /// </summary>
            public static DataTable LoadStudentInfoByID(string StudentID)
    {
        // Returns the full student record for one StudentID, joined with the StuContactRefOther
        // row, the kindergarten group, and the homeroom teacher.
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");

        string StuContactRefOtherTablename = "StuContactRefOther";

        string KindergartenGroupTablename = "static_kindergartengroups";

        string SysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // DisplayGrade becomes 'Adult' for grade 98, the kindergarten group description for grade
        // 0, and otherwise the grade number cast to text. KindergartenGroup is reported as 0 for
        // any grade other than 0. The homeroom teacher's name is returned as Advisor.
        var sqlText = "SELECT s.StudentID , s.StuRefNum , "
            + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , "
            + "s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.Gender , s.DbBuildingNumber , s.Grade , "
            + "CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , "
            + "s.AdultPriceGroupID , s.County , "
            + "s.ResidentStatus , s.Transported , s.Homeroom , "
            + "s.EnrollmentType , s.EllPlacementDate , s.LepAssessment , s.LepProfLevel , s.LepProgram , "
            + "s.EllExitDate , s.LockerNumber , s.LockerCombination , s.SocialSecurityNumber , s.BusNumber , "
            + "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , "
            + "s.PreschoolAttendanceCheck , s.StateWideVoluntaryPreschool, s.PkFundedBy_HeadStart, s.PkFundedBy_CDCC, "
            + "s.PkFundedBy_Empowerment, s.PkFundedBy_Parent, s.PkFundedBy_Title1, s.PkFundedBy_SWVPP, s.PreschoolStandards, "
            + "s.IsMember , s.IsRanked , s.IsGifted , s.IsIAorSDLanguageSelect , "
            + "s.IsPseoConcurrent , s.LepPart , s.IsIncludeInStateReporting , s.Race , s.PrimaryDisability , "
            + "s.IAorSDLanguageChar2 , s.IncludeInAttendance , s.DateOfBirth , "
            + "s.IsTitle1Science , s.IsTitle1SocialStudy , s.IsTitle1SocialWork , s.IsTitle1Dental , s.IsTitle1EarlyChildEducation , "
            + "s.IsTitle1VocCar , s.IsTitle1Other , "
            + "s.ResidentDistrict , s.AttendingDistrict , s.BuildingNumber , s.MN_EconomicIndicator , s.MN_SpecialEdEvalSetting , "
            + "s.MN_MigrantIndicator , s.MN_TitleOneParticipation , s.MN_Transportation , s.MN_WardOfState , "
            + "s.IA_DiplomaCategory , s.IA_PostGradLocation , s.IA_PostGradPlan , "
            + "s.IA_d0305_SupplementalServices , s.IA_Dropout , s.IA_d0335_21stCentury , "
            + "IFNULL(s.OptOutRalsavioCare,0) AS OptOutRalsavioCare , IFNULL(s.OptOutGeneralAssistMedicalCare,0) AS OptOutGeneralAssistMedicalCare , "
            + "s.ReasonNoAssessment_Reading , s.ReasonNoAssessment_Math , s.ReasonNoAssessment_Science , "
            + "s.Program1 , s.Program2 , s.Program3 , "
            + "s.SD_StatusStartDate , "
            + "s.SD_OccupationalTherapy , s.SD_PhysicalTherapy , s.SD_PsychologicalTherapy , s.SD_CounselingServices , "
            + "s.SD_SocialWorkServices , s.SD_AudiologicalServices , s.SD_RecreationalTherapy , s.SD_SchoolHealthServices , "
            + "s.SD_SpeechLanguageTherapy , s.SD_Transportation , s.SD_OtherTherapyServices , s.SD_AssistedTechServices , "
            + "s.SD_OrientationAndMobility , s.SD_InstPgmType , s.SD_EnrollmentStatus , "
            + "s.SD_MultipleDisability1 , s.SD_MultipleDisability2 , s.SD_MultipleDisability3 , "
            + "s.SD_MultipleDisability4 , s.SD_MultipleDisability5 , "
            + "s.IsSpecialEducation , s.IepValue , s.SpecialEducationDate , s.IepDate , "
            + "s.IsInHonorRoll , s.Homeless , s.SupplementalEducationServices , "
            + "s.TransportationDistrictNumber , s.TransportationDistrictType , "
            + "s.IsTitle3 , s.IsDisplacedHomemaker , s.IsTeenParent , s.IsHas504Plan , s.Has504PlanDate , "
            + "s.AccountableBuilding , s.IsTitle1Math , s.IsTruancyIndicator , s.IsPerkinsIndicator , "
            + "s.IsSpecialConsiderations , s.IsPerkinsEducationBarrier , s.FullAcademicYear , s.StudentOptionTransfer , "
            + "s.IsPromotionChecked , s.TestStatus , s.ThirdParty , s.PayerType , s.EducationEnvironment , "
            + "s.PayerDistrictNum , s.Title1SchoolChoiceStatus , s.EarlyIntServCheck , s.EarlyInterveningServices , "
            + "s.PreschoolAttendanceCheck , s.HomelessServedThroughMcKinneyVento , s.UnaccompaniedYouth , "
            + "s.YearsInUSSchools , s.IsCharterCheck , s.FTE , s.IsActivityCheck , s.PreschoolStandards , "
            + "s.CompletedTerm , s.EllServed , s.Promotion , s.LepDuration , s.IsParentPlacedPrivateCheck , s.Title1SchoolChoiceSchool , "
            + "s.IsHighAbilityLearnerCheck , s.IsHonorsOrAdvancedPlacementCheck , s.IsSpecialEdSchoolAgeIndicator , "
            + "s.IsSpecialEdSurrogateAppointed , s.SpecialEdPercentage , s.SpecialEdRelatedServices , s.SpecialEdPlacementType , "
            + "s.SpecialEdSetting , s.SpecialEdPlacementReason , s.SpecialEdExitReason , s.SpecialEdExitDate , s.GradStandardYear , "
            + "Date_Format(s.UpdateDate, '%c/%e/%Y %T %p') AS StudentUpdateDate "
            + ", scro.Comments , scro.ConfidentialComments , scro.Birthplace , scro.LastSchoolAttended , scro.GraduationDate , "
            + "scro.EntryDateDistrict , scro.EntryDateSchool , scro.MigrantDate , scro.ImmigrantDate , scro.BirthCountry , "
            + "scro.BirthState , scro.IsImmigrant , scro.Migrant , scro.Username , scro.StudentPassword , scro.EmailAddress , "
            + "scro.ImmigrantFrom , scro.ImmigrantFirstEnrollDate , scro.EthnicityHispanic , scro.EthnicityIndian , scro.EthnicityAsian , "
            + "scro.EthnicityBlack , scro.EthnicityPacificIslander , scro.EthnicityWhite , s.AtRisk , scro.CprCourseCompletion , scro.GradYear , "
            + "t.Teacher AS Advisor ";

        // The name and default of the language column depend on the building's state. IA, WI and
        // any unlisted state get LanguageISO, defaulting to 'eng'. MN gets LanguageMN, defaulting
        // to '11'. NE and IL get LanguageNCES, defaulting to '1290'. Callers must read the column
        // name that matches the state.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            sqlText += ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            sqlText += ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            sqlText += ", CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) As LanguageMN";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
        {
            sqlText += ", CAST((CASE WHEN s.LanguageNces IS NULL THEN '1290' ELSE s.LanguageNces END) AS CHAR) As LanguageNCES";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IL")
        {
            sqlText += ", CAST((CASE WHEN s.LanguageNces IS NULL THEN '1290' ELSE s.LanguageNces END) AS CHAR) As LanguageNCES";
        }
        else
        {
            sqlText += ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO";
        }

        // StuContactRefOther and the kindergarten group table are inner joins, so a student
        // without a matching row in either returns no row. The teacher table is a LEFT JOIN, so
        // Advisor is NULL when no teacher has the Homeroom number. A null StudentID becomes an
        // empty string before escaping.
        sqlText += ", Date_Format(scro.UpdateDate, '%c/%e/%Y %T %p') AS StuContactRefOtherUpdateDate "
            + "FROM " + StudentsTablename + " s "
            + "JOIN " + StuContactRefOtherTablename + " scro ON s.StuRefNum = scro.StuRefNum "
            + "JOIN " + KindergartenGroupTablename + " x ON x.KindergartenGroupType = s.KindergartenGroup "
            + "LEFT JOIN " + SysInfoTeachersTablename + " t ON s.Homeroom = t.TeacherNumber "
            + "WHERE s.StudentID = '" + MySqlHelper.EscapeString(StudentID ?? "") + "'";

        sqlText += ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlText);

        // Replaces each non-empty StudentPassword with its decrypted text, using the Student key
        // ID, so callers receive plain text in that column. A NULL password converts to "" through
        // ToString and is left as is.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            var encryptedPassword = dt.Rows[i]["StudentPassword"].ToString();
            if (encryptedPassword != "")
            {
                var plainTextPassword = AESEncryption.DecryptPassword(encryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.Student));
                dt.Rows[i]["StudentPassword"] = plainTextPassword;
            }
        }

        return dt;
    }

    /// <summary>
            /// LoadStudentInfoByRefNum
    /// </summary>
            public static DataTable LoadStudentInfoByRefNum(string StuRefNum)
    {
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");

        // A lighter lookup by StuRefNum with basic demographics and the two comment fields. The
        // inner join to StuContactRefOther drops students that have no row there. A null StuRefNum
        // becomes an empty string.
        var sqlText = "SELECT s.StudentID , s.StuRefNum , "
            + "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , "
            + "s.LastName , s.FirstName , s.MiddleName , s.SuffixName , s.Gender , s.DbBuildingNumber , s.Grade , "
            + "s.County , s.ResidentStatus , s.Transported , s.Homeroom , "
            + "scr.Comments , scr.ConfidentialComments "
            + "FROM " + StudentsTablename + " s "
            + "JOIN StuContactRefOther scr ON s.StuRefNum = scr.StuRefNum "
            + "WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "';";

        return DataAccess.RunSqlQuerywithDataTable(sqlText);
    }

    /// <summary>
            /// GetStudentBuildingNumFromStuRefNum
    /// </summary>
            public static string GetStudentBuildingNumFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        // Returns "" when no student matches, otherwise the BuildingNumber of the first matching
        // row as text.
        var results = "";

        // Uses the thread-safe table-name and query helpers, so the year comes from the yearXXYY
        // argument and the connection is the caller's. The caller owns that connection.
        string StudentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        var sqlText = "SELECT s.StuRefNum , s.BuildingNumber , s.LastName , s.FirstName  "
                + "FROM " + StudentsTablename + " s "
                + " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlText, myConnection);
        if (dt.Rows.Count > 0)
        {
            results = dt.Rows[0]["BuildingNumber"].ToString();
        }

        return results;
    }

    /// <summary>
            /// LoadAdvisors
    /// </summary>
            public static DataTable LoadAdvisors(int bldg_num)
    {
        string SysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildingsTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        // Lists every teacher, with the Teacher column depending on the link to bldg_num. A
        // teacher not linked to the building reads like "12 - Needs 3 Building Access" when
        // bldg_num is 3. A linked teacher with an empty name shows the number, and otherwise the
        // trimmed name. LastName falls back to the trimmed Teacher when it is empty or NULL. The
        // UNION adds one placeholder row (0, '-') whose BuildingNumber is bldg_num; UNION
        // collapses it to one copy, and it appears only if the teacher table has at least one row.
        // Sorting BuildingNumber DESC puts linked teachers and the placeholder first, because
        // MySQL sorts the NULLs of unlinked teachers last in descending order.
        return DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , "
            + "( CASE WHEN tb.BuildingNumber IS NULL THEN CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', 'Needs " + bldg_num.ToString() + " Building Access') WHEN t.Teacher = '' THEN CAST(t.TeacherNumber AS CHAR) ELSE TRIM(t.Teacher) END ) AS Teacher , "
            + "CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS TeacherAndNumber , "
            + "t.SortOrder , "
            + "tb.BuildingNumber , "
            + "(CASE WHEN t.LastName='' THEN TRIM(t.Teacher) \r\n" + "WHEN t.LastName IS NULL THEN TRIM(t.Teacher) \r\n" + "ELSE TRIM(t.LastName) END) AS LastName,"
            + "t.FirstName "
            + "FROM " + SysInfoTeachersTablename + " t "
            + "LEFT JOIN " + SysInfoTeachersBuildingsTablename + " tb ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + bldg_num.ToString() + " "
            + "UNION "
            + "SELECT 0 AS TeacherNumber , '-' AS Teacher , '0 - ' AS TeacherAndNumber , 0 AS SortOrder , " + bldg_num.ToString()
            + " AS BuildingNumber , '' AS LastName , "
            + "'' AS FirstName "
            + "FROM " + SysInfoTeachersTablename + " ORDER BY BuildingNumber DESC, "
            + "SortOrder, LastName, FirstName, TeacherNumber;");
    }

    /// <summary>
            /// LoadAdvisorsWithStateIDs
    /// </summary>
            public static DataTable LoadAdvisorsWithStateIDs(int bldg_num)
    {
        string SysInfoTeachersTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildingsTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        // Same query as LoadAdvisors with FileFolder and WISEid added. The placeholder SELECT
        // fills both with '' so the two halves of the UNION keep the same column count and order.
        return DataAccess.RunSqlQuerywithDataTable("SELECT t.TeacherNumber , "
            + "( CASE WHEN tb.BuildingNumber IS NULL THEN CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', 'Needs " + bldg_num.ToString() + " Building Access') WHEN t.Teacher = '' THEN CAST(t.TeacherNumber AS CHAR) ELSE TRIM(t.Teacher) END ) AS Teacher , "
            + "CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS TeacherAndNumber , "
            + "t.SortOrder , t.FileFolder , t.WISEid , "
            + "tb.BuildingNumber , "
            + "(CASE WHEN t.LastName='' THEN TRIM(t.Teacher) \r\n" + "WHEN t.LastName IS NULL THEN TRIM(t.Teacher) \r\n" + "ELSE TRIM(t.LastName) END) AS LastName,"
            + "t.FirstName "
            + "FROM " + SysInfoTeachersTablename + " t "
            + "LEFT JOIN " + SysInfoTeachersBuildingsTablename + " tb ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + bldg_num.ToString() + " "
            + "UNION "
            + "SELECT 0 AS TeacherNumber , '-' AS Teacher , '0 - ' AS TeacherAndNumber , 0 AS SortOrder , ''  AS FileFolder , '' AS WISEid , " + bldg_num.ToString()
            + " AS BuildingNumber , '' AS LastName , "
            + "'' AS FirstName "
            + "FROM " + SysInfoTeachersTablename + " ORDER BY BuildingNumber DESC, "
            + "SortOrder, LastName, FirstName, TeacherNumber;");
    }

    /// <summary>
            /// LoadStudentContacts
    /// </summary>
            public static DataTable LoadStudentContacts(string StuRefNum)
    {
        string StudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");

        string ContactsTablename = "Contacts";

        string StuContactRefTablename = "StuContactRef";

        string ContactTypesTablename = "static_contacttypes";

        // Returns every contact linked to the student through StuContactRef, ordered by
        // FamilyNumber. FullDescription appends scr.Description to the contact type's description
        // when it is present. In MySQL, CONCAT yields NULL if City, State or Zip is NULL, so CSZ
        // can be NULL, while ContactName wraps each part in IFNULL. The join to the current year's
        // Students table means only ref numbers present in that table return contacts.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT c.FirstName , c.LastName , "
            + "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName, "
            + "c.Address , c.Address2 , "
            + "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ, c.Email , c.UserName , c.ParentPassword , "
            + "scr.IsUsed , scr.IsIncludeInReports , scr.IsIncludeInMailings , scr.IsLivesWith , scr.IsLegalGuardian , "
            + "scr.HasLunchAccess , scr.HasFeesAccess , scr.HasIepAccess , "
            + "x.ContactTypeDescription , scr.Description , "
            + "(CASE WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) ELSE x.ContactTypeDescription END) AS FullDescription , "
            + "scr.FamilyNumber , scr.FamRefNum , scr.RecordType "
            + "FROM " + StudentsTablename + " s "
            + "JOIN " + StuContactRefTablename + " scr ON s.StuRefNum = scr.StuRefNum "
            + "JOIN " + ContactsTablename + " c ON c.FamRefNum = scr.FamRefNum "
            + "JOIN " + ContactTypesTablename + " x ON scr.RecordType = x.ContactType "
            + "WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' ORDER BY scr.FamilyNumber;");

        // Decrypts each non-empty ParentPassword with the Parent key ID and writes the plain text
        // back into the row, mirroring the student loader.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            var encryptedPassword = dt.Rows[i]["ParentPassword"].ToString();
            if (encryptedPassword != "")
            {
                var plainTextPassword = AESEncryption.DecryptPassword(encryptedPassword, Convert.ToInt16(AESEncryption.AppAESIDs.Parent));
                dt.Rows[i]["ParentPassword"] = plainTextPassword;
            }
        }

        return dt;
    }

    /// <summary>
            /// LoadContactTypes
    /// </summary>
            public static DataTable LoadContactTypes()
    {
        string ContactTypesTablename = "static_contacttypes";
        // Unfiltered lookup of contact types, returned in the Value/Text shape used by the other
        // lookups.
        return DataAccess.RunSqlQuerywithDataTable("SELECT ContactType AS Value, ContactTypeDescription AS Text "
            + "FROM " + ContactTypesTablename + ";");
    }

    /// <summary>
            /// LoadAncestryEthnicOriginCodes
    /// </summary>
            public static DataTable LoadAncestryEthnicOriginCodes(String state)
    {
        string AncestryTablename = "static_ancestryEthnicOriginCodes";
        // Returns codes with no State and codes for the given state together. A null state becomes
        // an empty string, so only the NULL-state rows can match through the State = '' test
        // unless some row's State is ''.
        return DataAccess.RunSqlQuerywithDataTable("SELECT AncestryCode AS Value, AncestryDescription AS Text " +
                                                   " FROM " + AncestryTablename +
                                                   " WHERE State IS Null OR State = '" + MySqlHelper.EscapeString(state ?? "") + "';");
    }

    /// <summary>
            /// LoadTribalAffiliationCodes
    /// </summary>
            public static DataTable LoadTribalAffiliationCodes()
    {
        string TribalTablename = "static_tribalAffiliationCodes";
        return DataAccess.RunSqlQuerywithDataTable("SELECT TribalCode AS Value, TribalDescription AS Text " +
                                                   " FROM " + TribalTablename + ";");
    }

    /// <summary>
            /// LoadRestraintList
    /// </summary>
            public static DataTable LoadRestraintList(short school_year_as_of_fall)
    {
        string RestraintCategoryTablename = "static_restraint_category_ralvobex_ne";

        // Applies the year window: a code is included when its start is NULL or at most the given
        // year, and its end is NULL or at least that year. For example, a code with start 2019 and
        // end 2021 appears for 2020 but not for 2022. The year comes from the argument, not the
        // session.
        return DataAccess.RunSqlQuerywithDataTable("SELECT RestraintCode , RestraintDescription " +
                                                    " FROM " + RestraintCategoryTablename +
                                                    " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                                                    " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ");");
    }

    /// <summary>
            /// LoadRestraintsForOneDisciplineRecord
    /// </summary>
            public static DataTable LoadRestraintsForOneDisciplineRecord(string discipline_auto_sequence_id, short school_year_as_of_fall)
    {
        string RestraintCategoriesTablename = "DisciplineRestraintCategories";

        // Returns only the restraint codes stored for one discipline record in one fall year.
        return DataAccess.RunSqlQuerywithDataTable("SELECT RestraintCode " +
                                                    " FROM " + RestraintCategoriesTablename +
                                                    " WHERE  YearAsOfFall = " + school_year_as_of_fall.ToString() +
                                                    " AND DisciplineAutoSequenceID = '" + MySqlHelper.EscapeString(discipline_auto_sequence_id ?? "") + "';");

    }

    /// <summary>
            /// LoadHomelessTypes
    /// </summary>
            public static DataTable LoadHomelessTypes()
    {
        string HomelessTypesTablename = "static_homelesstypes";
        // Iowa buildings read their own homeless-type table; every other state reads the shared
        // one.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            HomelessTypesTablename = "static_homelesstypes_ia";
        }
        return DataAccess.RunSqlQuerywithDataTable("SELECT HomelessType AS Value, HomelessTypeDescription AS Text "
            + "FROM " + HomelessTypesTablename + ";");
    }

    /// <summary>
            /// LoadPreschoolProgramStandardsTypes
    /// </summary>
            public static DataTable LoadPreschoolProgramStandardsTypes()
    {
        string StandardsTablename = "static_preschoolprogramstandards";
        return DataAccess.RunSqlQuerywithDataTable("SELECT StandardsType AS Value, StandardsTypeDescription AS Text "
            + "FROM " + StandardsTablename + ";");
    }

    /// <summary>
            /// LoadPreschoolProgramOneTypes
    /// </summary>
            public static DataTable LoadPreschoolProgramOneTypes()
    {
        string PreschoolProgramTypesTablename = "Static_PreschoolProgramOneTypes";

        // Reads the school year from the ASP.NET session, so this only works where
        // HttpContext.Current is set. A missing session value converts to 0. The value feeds the
        // same start/end year window used in LoadRestraintList.
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        return DataAccess.RunSqlQuerywithDataTable("SELECT ProgramType AS Value, ProgramDescription AS Text " +
                                                   " FROM " + PreschoolProgramTypesTablename +
                                                   " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                                   " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ");");
    }

    /// <summary>
            /// LoadPreschoolProgramTwoTypes
    /// </summary>
            public static DataTable LoadPreschoolProgramTwoTypes()
    {
        string PreschoolProgramTypesTablename = "Static_PreschoolProgramTwoTypes";

        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        return DataAccess.RunSqlQuerywithDataTable("SELECT ProgramType AS Value, ProgramDescription AS Text " +
                                                   " FROM " + PreschoolProgramTypesTablename +
                                                   " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                                   " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ");");
    }

    /// <summary>
            /// LoadKindergartenLiteracyAssessmentTypes
    /// </summary>
            public static DataTable LoadKindergartenLiteracyAssessmentTypes()
    {
        string AssessmentsTablename = "static_KindergartenLiteracyAssessments_ia";

        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Value is AssessmentStateID, but rows are ordered by AssessmentCode, which is not
        // returned.
        return DataAccess.RunSqlQuerywithDataTable("SELECT AssessmentStateID AS Value, AssessmentShortDescription AS Text " +
                                                   " FROM " + AssessmentsTablename +
                                                   " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                                   " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
                                                   " ORDER BY AssessmentCode;");
    }

    /// <summary>
            /// LoadIEPStatus
    /// </summary>
            public static DataTable LoadIEPStatus()
    {
        string IepStatusTablename = "static_IepStatus_mn";

        // Unfiltered and unordered status lookup with no year window.
        return DataAccess.RunSqlQuerywithDataTable("SELECT IEPStatus AS Value, IEPStatusDescription AS Text " +
                                                   $"FROM {IepStatusTablename};");
    }

    /// <summary>
            /// LoadIEPTypes
    /// </summary>
            public static DataTable LoadIEPTypes()
    {
        string IepTypesTablename = "static_IepTypes_ia";

        // Year-windowed IEP type lookup using the session year, like the preschool program
        // lookups.
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        return DataAccess.RunSqlQuerywithDataTable("SELECT IEPType AS Value, IEPTypeDescription AS Text " +
                                                   " FROM " + IepTypesTablename +
                                                   " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                                   " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ");");
    }

    /// <summary>
            /// LoadParentIepAccess
    /// </summary>
            public static DataTable LoadParentIepAccess()
    {
        string ParentAccessTablename = "static_IepParentAccess_ia";

        // Unfiltered list of parent access codes as Value/Text.
        return DataAccess.RunSqlQuerywithDataTable("SELECT AccessCode AS Value, AccessDescription AS Text " +
                                                   " FROM " + ParentAccessTablename + ";");
    }

    /// <summary>
            /// LoadMigrantTypes
    /// </summary>
            public static DataTable LoadMigrantTypes()
    {
        string MigrantTypesTablename = "static_migranttypes";
        // Unfiltered migrant type lookup.
        return DataAccess.RunSqlQuerywithDataTable("SELECT MigrantType AS Value, MigrantTypeDescription AS Text "
            + "FROM " + MigrantTypesTablename + ";");
    }

    /// <summary>
            /// LoadImmigrantIndicatorTypes
    /// </summary>
            public static DataTable LoadImmigrantIndicatorTypes()
    {
        string MigrantTypesTablename = "static_immigrantIndicatorTypes";
        // Reads the immigrant indicator table; the local variable name is reused from
        // LoadMigrantTypes.
        return DataAccess.RunSqlQuerywithDataTable("SELECT IndicatorCode AS Value, IndicatorDescription AS Text "
            + "FROM " + MigrantTypesTablename + ";");
    }

    /// <summary>
            /// LoadMilitaryConnectedStatus
    /// </summary>
            public static DataTable LoadMilitaryConnectedStatus()
    {
        string MilitaryConnectedStatusTablename = "static_militaryconnectedstatuscodes_ia";

        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Year-windowed like the other session-year lookups; the two conditions are simply written
        // end-first.
        return DataAccess.RunSqlQuerywithDataTable("SELECT MilitaryConnectedStatusCode AS Value, MilitaryConnectedStatusDescription AS Text "
            + "FROM " + MilitaryConnectedStatusTablename + " "
            + "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") "
            + "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ");");
    }

    /// <summary>
            /// LoadTitleOneSchoolChoiceTypes
    /// </summary>
            public static DataTable LoadTitleOneSchoolChoiceTypes()
    {
        string TitleOneSchoolChoiceTypesTablename = "static_TitleOneSchoolChoiceTypes_ia";

        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        return DataAccess.RunSqlQuerywithDataTable("SELECT SchoolChoiceType AS Value, SchoolChoiceTypeDescription AS Text "
            + "FROM " + TitleOneSchoolChoiceTypesTablename + " "
            + "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") "
            + "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ");");
    }

    /// <summary>
            /// LoadTitleOneSupplementalServiceTypes
    /// </summary>
            public static DataTable LoadTitleOneSupplementalServiceTypes()
    {
        string TitleOneSupplementalServiceTypesTablename = "static_titleonesupplementalservicetypes_ia";
        // Unfiltered supplemental service types as Value/Text.
        return DataAccess.RunSqlQuerywithDataTable("SELECT SupplementalServiceType AS Value, SupplementalServiceTypeDescription AS Text "
            + "FROM " + TitleOneSupplementalServiceTypesTablename + ";");
    }

    /// <summary>
            /// LoadIncidentTypes
    /// </summary>
            public static DataTable LoadIncidentTypes()
    {
        var IncidentTypesTablename = "";

        IncidentTypesTablename = "static_incidenttypes_WI";

        // Always reads the _WI incident types table, whatever the building's state.
        return DataAccess.RunSqlQuerywithDataTable("SELECT IncidentsTypeCode AS Value, IncidentsTypeDescription AS Text "
            + "FROM " + IncidentTypesTablename + ";");
    }

    /// <summary>
            /// LoadRemovalTypesByState
    /// </summary>
            public static DataTable LoadRemovalTypesByState(String state)
    {
        var removalTypeTablename = "";
        var removalTypeQueryText = "";

        // The session year is read before the switch, even though only the IA and default queries
        // use it.
        var schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // IA and any unmatched state, including null, run the same year-windowed query on
        // RemovalType. WI reads a different table whose key column is RemovalTypeCode, with no
        // year filter.
        switch (state)
        {
            case "IA":
                {
                    removalTypeTablename = "static_RemovalTypes_IA";

                    removalTypeQueryText = "SELECT RemovalType AS Value, RemovalTypeDescription AS Text " +
                                            "FROM " + removalTypeTablename +
                                            " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                            " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ");";
                    break;
                }
            case "WI":
                {
                    removalTypeTablename = "static_removaltypes_WI";

                    removalTypeQueryText = "SELECT RemovalTypeCode AS Value, RemovalTypeDescription AS Text "
                        + "FROM " + removalTypeTablename + ";";
                    break;
                }
            default:
                {
                    removalTypeTablename = "static_RemovalTypes_IA";

                    removalTypeQueryText = "SELECT RemovalType AS Value, RemovalTypeDescription AS Text " +
                                            "FROM " + removalTypeTablename +
                                            " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                            " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ");";
                    break;
                }
        }

        return DataAccess.RunSqlQuerywithDataTable(removalTypeQueryText);
    }

    /// <summary>
            /// LoadRemovalReasonsByState
    /// </summary>
            public static DataTable LoadRemovalReasonsByState(String state)
    {
        var removalReasonsTablename = "";
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Both branches choose the same table, so the state argument does not change the result.
        // Rows are year-windowed by the session year and ordered by description.
        switch (state)
        {
            case "IA":
                removalReasonsTablename = "static_RemovalReasons_IA";
                break;
            default:
                removalReasonsTablename = "static_RemovalReasons_IA";
                break;
        }

        return DataAccess.RunSqlQuerywithDataTable("SELECT RemovalReason AS Value, RemovalReasonDescription AS Text " +
                                                    "FROM " + removalReasonsTablename +
                                                    "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                                                    " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ") " +
                                                    " ORDER BY RemovalReasonDescription;");
    }

    /// <summary>
            /// LoadRemovalWeaponTypesByState
    /// </summary>
            public static DataTable LoadRemovalWeaponTypesByState(String state)
    {
        var removalWeaponTypesTablename = "";

        // Every state value leads to the same weapon types table.
        switch (state)
        {
            case "IA":
                {
                    removalWeaponTypesTablename = "static_weapontypes_ia";
                    break;
                }
            default:
                {
                    removalWeaponTypesTablename = "static_weapontypes_ia";
                    break;
                }
        }

        return DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType AS Value, WeaponTypeDescription AS Text "
            + "FROM " + removalWeaponTypesTablename + ";");
    }

    /// <summary>
            /// LoadEllLepByState
    /// </summary>
            public static DataTable LoadEllLepByState(String state)
    {
        var tablename = "";

        // WI selects the _wi English proficiency table, and the query returns its types as
        // Value/Text.
        switch (state)
        {
            case "WI":
                {
                    tablename = "static_englishproficiency_wi";
                    break;
                }
        }

        return DataAccess.RunSqlQuerywithDataTable("SELECT EnglishProficiencyType AS Value, EnglishProficiencyTypeDescription AS Text "
            + "FROM " + tablename + ";");
    }

    /// <summary>
            /// LoadProgramCTECareerPathwayNE_RalvoBex
    /// </summary>
            public static DataTable LoadProgramCTECareerPathwayNE_RalvoBex()
    {
        string CareerPathwayTablename = "static_programs_cte_careerPathway_ralvobex_ne";
        // Returns every career pathway code with its description as Value/Text, unfiltered.
        return DataAccess.RunSqlQuerywithDataTable("SELECT PathwayCode AS Value, PathwayDescription AS Text " +
                                                   " FROM " + CareerPathwayTablename + ";");
    }
}
}
