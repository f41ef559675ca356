/*
 * Loads and looks up student records in year-named MySQL tables, as part of the partial Student
 * class. LoadStudentGeneralData builds one wide SELECT whose columns depend on the licensed state.
 * It runs that SELECT once for each building picked by the login mode, decrypts stored student
 * passwords, drops repeated rows and returns the merged set sorted by name. The smaller lookups
 * each run a short query and return the first value found, or "" when nothing matches. Student and
 * building identifiers that arrive as strings go through ToSqlNumber before being put into SQL
 * text. Overloads that take a connection and yearXXYY resolve table names for that year; the
 * others use DataAccess and SqlTableDefinitions defaults.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Security.Cryptography;
using TelmeLio;
using SolviVex;
namespace NorleTro
{
    public partial class Student: Student_thread_safe
    {
        /// <summary>
        /// Returns the general record of one student, or of all students in the chosen buildings
        /// when StuRefNum is exactly "0". Flags come back as Y/N and dates as mm/dd/yyyy, joined
        /// with contact fields and the homeroom teacher. Any other string, even one that does not
        /// parse, takes the single-student path, where ToSqlNumber turns it into a number
        /// (unparsable becomes 0). yearXXYY and myConnection are used only to find the state ID
        /// column; the tables and queries below use the default-year names and DataAccess.
        /// </summary>
        public static DataTable LoadStudentGeneralData(string StuRefNum, string yearXXYY, MySqlConnection myConnection)
        {
            string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
            string marssTableName = SqlTableDefinitions.GetAYearTablename("Marss");
            // Unlike the names above, the contact table name is used as written and does not go
            // through GetAYearTablename.
            string stuTableRef1 = "StuContactRefOther";
            string bistro = SqlTableDefinitions.GetAYearTablename("static_buildings");
            // Holds the FROM/JOIN/WHERE/ORDER BY tail, rebuilt for each building inside the loop
            // and appended to stuColumnStr.
            string stuTableRef2 = "";
            // The state ID column name depends on the year, so it is looked up and then aliased as
            // StateId in the select list.
            String stateIDColumn = DalmeVia.Utilities.getStateIDColumn(yearXXYY, myConnection);
            // Column list shared by every building's query: s is the student table, scro the
            // contact table, t the homeroom teacher and m (MN only) the Marss table, all aliased
            // in the tail built later. IFNULL on MiddleName keeps FullName from becoming NULL,
            // since MySQL CONCAT returns NULL if any argument is NULL; Smith, Ann with no middle
            // name gives "Smith, Ann ".
            string stuColumnStr = "SELECT s.StuRefNum " +
                ", s.StudentID " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                ", scro.Username , scro.StudentPassword , scro.EmailAddress , scro.EmailAddress2 , scro.CellPhoneNumber , scro.IsSMS , scro.IsEmergency , scro.IsStudentRelated , scro.IsGeneralInfo , scro.SMS_Gateway , scro.LicensePlateNumber " +
                ", s.Gender , s.BuildingNumber , s.DbBuildingNumber , s.Grade , s.AdultPriceGroupID , s.County , s.ResidentStatus , s.Transported , IFNULL(t.Teacher,'') AS Advisor , DATE_FORMAT(s.EllPlacementDate, '%m/%d/%Y') AS EllPlacementDate , s.LepAssessment , s.LepProfLevel , s.LepProgram , DATE_FORMAT(s.EllExitDate, '%m/%d/%Y') AS EllExitDate , s.LockerNumber , s.LockerCombination , " + stateIDColumn + " AS StateId , s.SocialSecurityNumber , s.BusNumber , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , (CASE WHEN s.PreschoolAttendanceCheck = 1 THEN 'Y' ELSE 'N' END) AS IsAttendedPreschool " +
                ", scro.Comments , scro.ConfidentialComments , scro.Birthplace , scro.LastSchoolAttended , DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y') AS GraduationDate , DATE_FORMAT(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDateDistrict , DATE_FORMAT(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDateSchool , DATE_FORMAT(scro.MigrantDate, '%m/%d/%Y') AS MigrantDate , DATE_FORMAT(scro.ImmigrantDate, '%m/%d/%Y') AS ImmigrantDate , (CASE WHEN scro.IsImmigrant = 1 THEN 'Y' ELSE 'N' END) AS IsImmigrant , (CASE WHEN scro.Migrant = 1 THEN 'Y' ELSE 'N' END) AS IsMigrant , scro.ImmigrantFrom " +
                ", (CASE WHEN s.IsMember = 1 THEN 'Y' ELSE 'N' END) AS IsMember , (CASE WHEN s.IsRanked = 1 THEN 'Y' ELSE 'N' END) AS IsRanked , (CASE WHEN s.IsGifted = 1 THEN 'Y' ELSE 'N' END) AS IsGifted , (CASE WHEN s.IsIAorSDLanguageSelect = 1 THEN 'Y' ELSE 'N' END) AS IsIAorSDLanguageSelect , (CASE WHEN s.IsPseoConcurrent = 1 THEN 'Y' ELSE 'N' END) AS IsPseoConcurrent , s.LepPart , (CASE WHEN s.IsIncludeInStateReporting = 1 THEN 'Y' ELSE 'N' END) AS IsIncludeInStateReporting , s.Race , s.PrimaryDisability , s.IAorSDLanguageChar2 , (CASE WHEN s.IncludeInAttendance = 1 THEN 'Y' ELSE 'N' END) AS IncludeInAttendance , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , (CASE WHEN s.IsTitle1Science = 1 THEN 'Y' ELSE 'N' END) AS IsTitle1Science , (CASE WHEN s.IsTitle1SocialStudy = 1 THEN 'Y' ELSE 'N' END) AS IsTitle1SocialStudy , (CASE WHEN s.IsTitle1SocialWork = 1 THEN 'Y' ELSE 'N' END) AS IsTitle1SocialWork , (CASE WHEN s.IsTitle1Dental = 1 THEN 'Y' ELSE 'N' END) AS IsTitle1Dental , (CASE WHEN s.IsTitle1EarlyChildEducation = 1 THEN 'Y' ELSE 'N' END) AS IsTitle1EarlyChildEducation , (CASE WHEN s.IsTitle1VocCar = 1 THEN 'Y' ELSE 'N' END) AS IsTitle1VocCar , (CASE WHEN s.IsTitle1Other = 1 THEN 'Y' ELSE 'N' END) AS IsTitle1Other , s.ResidentDistrict , s.AttendingDistrict , s.MN_EconomicIndicator , s.MN_SpecialEdEvalSetting , s.MN_MigrantIndicator , s.MN_TitleOneParticipation , s.MN_Transportation , s.MN_WardOfState , s.IA_DiplomaCategory , s.IA_PostGradLocation , s.IA_PostGradPlan , s.IA_d0305_SupplementalServices , s.IA_Dropout , s.IA_d0335_21stCentury " +
                ", IFNULL(s.OptOutRalsavioCare,0) AS OptOutRalsavioCare , IFNULL(s.OptOutGeneralAssistMedicalCare,0) AS OptOutGeneralAssistMedicalCare " +
                ", s.ReasonNoAssessment_Reading , s.ReasonNoAssessment_Math , s.ReasonNoAssessment_Science " +
                ", s.Program1 , s.Program2 , s.Program3 , s.SD_StatusStartDate , DATE_FORMAT(s.SD_StatusStartDate, '%m/%d/%Y') AS SD_StatusStartDate , s.SD_OccupationalTherapy , s.SD_PhysicalTherapy , s.SD_PsychologicalTherapy , s.SD_CounselingServices , s.SD_SocialWorkServices , s.SD_AudiologicalServices , s.SD_RecreationalTherapy , s.SD_SchoolHealthServices , s.SD_SpeechLanguageTherapy , s.SD_Transportation , s.SD_OtherTherapyServices , s.SD_AssistedTechServices , s.SD_OrientationAndMobility , s.SD_InstPgmType , s.SD_EnrollmentStatus , s.SD_MultipleDisability1 , s.SD_MultipleDisability2 , s.SD_MultipleDisability3 , s.SD_MultipleDisability4 , s.SD_MultipleDisability5 , (CASE WHEN s.IsSpecialEducation = 1 THEN 'Y' ELSE 'N' END) AS IsSpecialEducation , (CASE WHEN s.IepValue = 1 THEN 'Y' ELSE 'N' END) AS IsIep , DATE_FORMAT(s.SpecialEducationDate, '%m/%d/%Y') AS SpecialEducationDate , DATE_FORMAT(s.IepDate, '%m/%d/%Y') AS IepDate , (CASE WHEN s.IsInHonorRoll = 1 THEN 'Y' ELSE 'N' END) AS IsInHonorRoll ";

            // Outside MN, Homeless is read from the student row as Y/N. MN selects m.Homeless
            // further down instead, so every state returns a Homeless column but only MN takes it
            // from the Marss join.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "MN")
            {
                stuColumnStr += ", (CASE WHEN s.Homeless = 1 THEN 'Y' ELSE 'N' END) AS Homeless ";
            }
            stuColumnStr += ", s.SupplementalEducationServices , s.TransportationDistrictNumber , s.TransportationDistrictType , (CASE WHEN s.IsTitle3 = 1 THEN 'Y' ELSE 'N' END) AS IsTitle3 , (CASE WHEN s.IsDisplacedHomemaker = 1 THEN 'Y' ELSE 'N' END) AS IsDisplacedHomemaker , (CASE WHEN s.IsTeenParent = 1 THEN 'Y' ELSE 'N' END) AS IsTeenParent , (CASE WHEN s.IsHas504Plan = 1 THEN 'Y' ELSE 'N' END) AS IsHas504Plan , DATE_FORMAT(s.Has504PlanDate, '%m/%d/%Y') AS Has504PlanDate , s.AccountableBuilding " +
                ", (CASE WHEN s.IsTitle1Math = 1 THEN 'Y' ELSE 'N' END) AS IsTitle1Math " +
                ", (CASE WHEN s.IsTruancyIndicator = 1 THEN 'Y' ELSE 'N' END) AS IsTruancyIndicator , (CASE WHEN s.IsPerkinsIndicator = 1 THEN 'Y' ELSE 'N' END) AS IsPerkinsIndicator , (CASE WHEN s.IsSpecialConsiderations = 1 THEN 'Y' ELSE 'N' END) AS IsSpecialConsiderations , (CASE WHEN s.IsPerkinsEducationBarrier = 1 THEN 'Y' ELSE 'N' END) AS IsPerkinsEducationBarrier , s.FullAcademicYear , s.StudentOptionTransfer , (CASE WHEN s.IsPromotionChecked = 1 THEN 'Y' ELSE 'N' END) AS IsPromotionChecked , s.TestStatus , s.ThirdParty , s.PayerType , s.EducationEnvironment , s.PayerDistrictNum , s.Title1SchoolChoiceStatus , s.EarlyIntServCheck , s.EarlyInterveningServices , s.HomelessServedThroughMcKinneyVento , s.UnaccompaniedYouth , s.YearsInUSSchools , (CASE WHEN s.IsCharterCheck = 1 THEN 'Y' ELSE 'N' END) AS IsCharterCheck , s.FTE , (CASE WHEN s.IsActivityCheck = 1 THEN 'Y' ELSE 'N' END) AS IsActivityCheck , s.PreschoolStandards , s.CompletedTerm , s.EllServed , s.Promotion , s.LepDuration , (CASE WHEN s.IsParentPlacedPrivateCheck = 1 THEN 'Y' ELSE 'N' END) AS IsParentPlacedPrivateCheck , s.Title1SchoolChoiceSchool , (CASE WHEN s.IsHighAbilityLearnerCheck = 1 THEN 'Y' ELSE 'N' END) AS IsHighAbilityLearnerCheck , (CASE WHEN s.IsHonorsOrAdvancedPlacementCheck = 1 THEN 'Y' ELSE 'N' END) AS IsHonorsOrAdvancedPlacementCheck , (CASE WHEN s.IsSpecialEdSchoolAgeIndicator = 1 THEN 'Y' ELSE 'N' END) AS IsSpecialEdSchoolAgeIndicator , (CASE WHEN s.IsSpecialEdSurrogateAppointed = 1 THEN 'Y' ELSE 'N' END) AS IsSpecialEdSurrogateAppointed , s.SpecialEdPercentage , s.SpecialEdRelatedServices , s.SpecialEdPlacementType , s.SpecialEdSetting , s.SpecialEdPlacementReason , s.SpecialEdExitReason , DATE_FORMAT(s.SpecialEdExitDate, '%m/%d/%Y') AS SpecialEdExitDate , s.GradStandardYear , scro.BirthCountry , scro.BirthState , DATE_FORMAT(scro.ImmigrantFirstEnrollDate, '%m/%d/%Y') AS ImmigrantFirstEnrollDate , s.AtRisk , scro.CprCourseCompletion , scro.GradYear ";

            // Each state gets one language column with a fixed default for NULL: LanguageISO for
            // IA, WI and any other state, LanguageMN for MN and LanguageNCES for NE. Callers must
            // read the column name that matches the state. The CAST to CHAR gives a string column
            // in every case.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                stuColumnStr += ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO ";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                stuColumnStr += ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO ";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                // m.Homeless depends on the Marss join, which the tail adds in both branches only
                // when the state is MN.
                stuColumnStr += ", CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) As LanguageMN , m.Homeless ";
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                stuColumnStr += ", CAST((CASE WHEN s.LanguageNces IS NULL THEN '1290' ELSE s.LanguageNces END) AS CHAR) As LanguageNCES ";
            }
            else
            {
                stuColumnStr += ", CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO ";
            }
            // This query yields the buildings to load, one row each with a BuildingNumber column;
            // the loop below runs once per row.
            string stuBuildingSql;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // District login with "0" loads every building in static_buildings. With a
                // specific student it loads only that student's DbBuildingNumber, so an unknown
                // student gives no rows and an empty result.
                if (StuRefNum == "0")
                {
                    stuBuildingSql = "SELECT BuildingNumber FROM " + bistro + ";";
                }
                else
                {
                    stuBuildingSql = "SELECT DbBuildingNumber AS BuildingNumber FROM " + studentTableName + " WHERE StuRefNum=" + ToSqlNumber(StuRefNum) + ";";
                }
            }
            else
            {
                // Building login: selecting a constant returns one row holding the current
                // licensed building number, so the loop runs exactly once.
                stuBuildingSql = "SELECT " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AS BuildingNumber;";
            }
            DataTable stuBuildingDt = DataAccess.RunSqlQuerywithDataTable(stuBuildingSql);
            // Starts with no columns; it takes its schema from a query result inside the loop.
            DataTable stuDtCombined = new DataTable();
            foreach (DataRow bdrow in stuBuildingDt.Rows)
            {
                // A NULL or non-numeric building number makes Convert.ToInt32 throw, since
                // ToString gives "" or the raw text.
                int buildingNum = Convert.ToInt32(bdrow["BuildingNumber"].ToString());
                string stuTableRef3 = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                // All-students mode filters by building number. Single-student mode filters only
                // by StuRefNum, so buildingNum plays no part in that WHERE.
                if (StuRefNum == "0")
                {
                    stuTableRef2 = "FROM " + studentTableName + " s " +
                    "JOIN " + stuTableRef1 + " scro ON s.StuRefNum = scro.StuRefNum " +
                    "LEFT JOIN " + stuTableRef3 + " t ON s.Homeroom = t.TeacherNumber ";
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                    {
                        stuTableRef2 = stuTableRef2 + "JOIN " + marssTableName + " m ON s.StuRefNum = m.StuRefNum ";
                    }
                    stuTableRef2 = stuTableRef2 + "WHERE s.DbBuildingNumber = " + buildingNum.ToString() + " ";
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                    {
                        // REPLACE with '''' removes apostrophes from the sort key, so O'Brien
                        // sorts as OBrien. For MN, SequenceID DESC puts a name's newest Marss row
                        // first, and that is the row the duplicate check below keeps.
                        stuTableRef2 += "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName, m.SequenceID DESC";
                    }
                    else
                    {
                        stuTableRef2 += "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
                    }
                }
                else
                {
                    stuTableRef2 = "FROM " + studentTableName + " s " +
                    "JOIN " + stuTableRef1 + " scro ON s.StuRefNum = scro.StuRefNum " +
                    "LEFT JOIN " + stuTableRef3 + " t ON s.Homeroom = t.TeacherNumber ";
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                    {
                        stuTableRef2 = stuTableRef2 + "JOIN " + marssTableName + " m ON s.StuRefNum = m.StuRefNum ";
                    }
                    stuTableRef2 = stuTableRef2 + "WHERE s.StuRefNum = " + ToSqlNumber(StuRefNum) + " ";
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                    {
                        // The MN join can return several Marss rows for one student; newest
                        // SequenceID with LIMIT 1 keeps a single row. Other states add no ORDER BY
                        // here.
                        stuTableRef2 += "ORDER BY m.SequenceID DESC LIMIT 1";
                    }
                }                
                string stuSQl = stuColumnStr + stuTableRef2 + ";";
                DataTable stuDt = DataAccess.RunSqlQuerywithDataTable(stuSQl);
                // Clone copies the schema only. It runs while the combined table is still empty,
                // so a building that returns no rows does not stop a later building from supplying
                // rows.
                if(stuDtCombined.Rows.Count < 1)
                {
                    stuDtCombined = stuDt.Clone();
                }
                // dups seem to find their way here for mn for some reason
                long lastStuRefNum = 0;
                foreach (DataRow r in stuDt.Rows)
                {
                    // Convert.ToInt64 throws if StuRefNum is NULL.
                    long currentStuRefNum = Convert.ToInt64(r["StuRefNum"]);
                    // decrypt password before sending                       
                    var originalSecret = r["StudentPassword"].ToString();
                    // An empty or NULL stored password (DBNull gives "") is left as is. Decryption
                    // runs on every row, including rows then skipped as repeats. The plain value
                    // overwrites the cell in stuDt before ImportRow copies the row.
                    if (originalSecret != "")
                    {
                        string decryptedPassword = AESEncryption.DecryptPassword(originalSecret, Convert.ToInt16(AESEncryption.AppAESIDs.Student));
                        r["StudentPassword"] = decryptedPassword;

                    }
                    if (currentStuRefNum != lastStuRefNum)
                    {
                        stuDtCombined.ImportRow(r);
                        lastStuRefNum = currentStuRefNum;
                    }
                }
            }
            // Rows from all buildings are merged here, then sorted together by FullName. ToTable
            // returns a new table in that order; this sort uses FullName as stored, apostrophes
            // included.
            stuDtCombined.DefaultView.Sort = "FullName";
            return stuDtCombined.DefaultView.ToTable();
            
        }

        /// <summary>
        /// Reduces a string to the decimal text of a long before it is put into SQL. "42" gives
        /// "42" and "-3" gives "-3". "12a", "", null or a value beyond the long range give "0",
        /// because TryParse leaves number at 0 when it fails.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            long.TryParse(value, out number);
            return number.ToString();
        }

        /// <summary>
        /// Finds the TitleOne value for a grade in one building's school-data table, joined to
        /// static_marssgradelevels on LineNumber. Returns the first matching row's TitleOne, or ""
        /// when none matches. The table name comes from the default-year definitions and the query
        /// runs through DataAccess.
        /// </summary>
        public static string GetSchoolTitleOneIndicator(int student_grade, int kindergarten_group, string building_number)
        {
            string schoolGradeLvlTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_SchoolData");
            string staticMarssGradeTableName = "static_marssgradelevels";
            // Building prefix: "7" becomes "007_", "1234" stays "1234_", and an unparsable value
            // becomes "000_".
            building_number = ToSqlNumber(building_number).PadLeft(3, '0') + "_";
            schoolGradeLvlTableName = building_number + schoolGradeLvlTableName;
            String sql = "SELECT s.LineNumber " +
                ", m.MarssGradeDescription" +
                ", s.GradeLevel" +
                ", TitleOne " +
                "FROM " + schoolGradeLvlTableName + " s " +
                "JOIN " + staticMarssGradeTableName + " m " +
                "ON s.LineNumber = m.MarssGradeType;";            

            DataTable datatable = DataAccess.RunSqlQuerywithDataTable(sql);
            DataRow[] rows;
            // Kindergarten rows share GradeLevel 0, so the kindergarten group chooses among them
            // by LineNumber; grade 0 with group 2 selects LineNumber = 2 AND GradeLevel = 0. Any
            // other grade matches on GradeLevel alone.
            if (student_grade == 0)
            {
                rows = datatable.Select("LineNumber = " + kindergarten_group.ToString() + " AND GradeLevel = 0");
            }
            else
            {
                rows = datatable.Select("GradeLevel = " + student_grade.ToString());
            }
            string titleOne = "";
            if (rows.Length > 0)
            {
                // Only the first matching row counts when several match.
                titleOne = rows[0]["TitleOne"].ToString();
            }
            return titleOne;
        }
        /// <summary>
        /// Same lookup as the overload above, but it resolves the table for yearXXYY and runs the
        /// query on the given connection through DataAccess_thread_safe.
        /// </summary>
        public static string GetSchoolTitleOneIndicator(MySqlConnection myConnection, string yearXXYY, int student_grade, int kindergarten_group, string building_number)
        {
            string schoolGradeLvlTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_SchoolData", yearXXYY);
            string staticMarssGradeTableName = "static_marssgradelevels";
            building_number = ToSqlNumber(building_number).PadLeft(3, '0') + "_";
            schoolGradeLvlTableName = building_number + schoolGradeLvlTableName;
            String sql = "SELECT s.LineNumber " +
                ", m.MarssGradeDescription" +
                ", s.GradeLevel" +
                ", TitleOne " +
                "FROM " + schoolGradeLvlTableName + " s " +
                "JOIN " + staticMarssGradeTableName + " m " +
                "ON s.LineNumber = m.MarssGradeType;";

            DataTable datatable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            DataRow[] rows;
            if (student_grade == 0)
            {
                rows = datatable.Select("LineNumber = " + kindergarten_group.ToString() + " AND GradeLevel = 0");
            }
            else
            {
                rows = datatable.Select("GradeLevel = " + student_grade.ToString());
            }
            string titleOne = "";
            if (rows.Length > 0)
            {
                titleOne = rows[0]["TitleOne"].ToString();
            }
            return titleOne;
        }
        /// <summary>
        /// Returns true only for categories 41 through 45 inclusive; 43 gives true, while 40 or 46
        /// gives false.
        /// </summary>
        public static bool StateAidCategoryIntercept(int state_aid_category)
        {
            var useOverride = false;
            switch (state_aid_category)
            {
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                    useOverride = true;
                    break;
                default:
                    useOverride = false;
                    break;
            }
            return useOverride;
        }
        /// <summary>
        /// Returns the student's DbBuildingNumber for the given year, or "" when no row matches.
        /// GetBuildingNumberFromStuRefNum reads BuildingNumber instead.
        /// </summary>
        public static String GetDatabaseBuildingNumFromStuRefNum(MySqlConnection myConnection, String stu_ref_num, string yearXXYY)
        {
            string databaseBuildingNumber = "";
            string stu_table_ref1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuInfoSql = "SELECT s.DbBuildingNumber ";
            stuInfoSql += " FROM " + stu_table_ref1 + " s ";
            stuInfoSql += " WHERE s.StuRefNum=" + ToSqlNumber(stu_ref_num) + ";";
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(stuInfoSql, myConnection);
            if (dt.Rows.Count > 0)
            {
                databaseBuildingNumber = dt.Rows[0]["DbBuildingNumber"].ToString();
            }
            return databaseBuildingNumber;
        }
        /// <summary>
        /// Builds a connection from DataAccess.ConnectionString and takes the year from the
        /// session's schoolSpecsYear, then passes both to the overload below. It needs a current
        /// HTTP context with a session.
        /// </summary>
        public static String GetBuildingNumberFromStuRefNum(String stu_ref_num)
        {
            var myConnection = new MySqlConnection(DataAccess.ConnectionString());
            var yearNow = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            // Joins the two-digit start year and next year: 2023 gives "2324", and 2099 gives
            // "9900" because of % 100. A missing session value converts to 0 and gives "0001".
            string yearXXYY = string.Format("{0:00}{1:00}", (yearNow % 100), ((yearNow + 1) % 100));
            return GetBuildingNumberFromStuRefNum(myConnection, stu_ref_num, yearXXYY);
        }
        /// <summary>
        /// Returns the student's BuildingNumber for the given year, or "" when no row matches.
        /// </summary>
        public static String GetBuildingNumberFromStuRefNum(MySqlConnection myConnection, String stu_ref_num, string yearXXYY)
        {
            string buildingNumber = "";
            string stu_table_ref1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuInfoSql = "Select s.BuildingNumber ";
            stuInfoSql += " FROM " + stu_table_ref1 + " s ";
            stuInfoSql += " WHERE s.StuRefNum=" + ToSqlNumber(stu_ref_num) + ";";
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(stuInfoSql, myConnection);
            if (dt.Rows.Count > 0)
            {
                buildingNumber = dt.Rows[0]["BuildingNumber"].ToString();
            }
            return buildingNumber;
        }
        /// <summary>
        /// Finds the StuRefNum whose StudentID equals the parsed student number, so a non-numeric
        /// student number searches for StudentID 0. Returns the first row's value, or "".
        /// </summary>
        public static String GetStuRefNumFromStudentNum(MySqlConnection myConnection, String student_num, string yearXXYY, string state)
        {
            string stuRefNum = "";
            string stu_table_ref1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuInfoSql = "Select s.StuRefNum ";
            stuInfoSql += " FROM " + stu_table_ref1 + " s ";
            stuInfoSql += " WHERE s.StudentID=" + ToSqlNumber(student_num) + ";";
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(stuInfoSql, myConnection);
            if (dt.Rows.Count > 0)
            {
                stuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            }
            return stuRefNum;
        }
        /// <summary>
        /// Returns the name as "First Last", unlike the "Last, First Middle" FullName in
        /// LoadStudentGeneralData. A NULL first or last name makes CONCAT return NULL, which
        /// ToString turns into "", the same result as a missing student.
        /// </summary>
        public static string GetStudentNameFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
        {
            string stuName = "";
            string stu_table_ref1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string stuInfoSql = "Select CONCAT(s.FirstName, ' ', s.LastName) AS FullName ";
            stuInfoSql += " FROM " + stu_table_ref1 + " s ";
            stuInfoSql += " WHERE s.StuRefNum =" + ToSqlNumber(stuRefNum) + ";";
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(stuInfoSql, myConnection);
            if (dt.Rows.Count > 0)
            {
                stuName = dt.Rows[0]["FullName"].ToString();
            }
            return stuName;
        }
    }
}
