/*
 * Lookup loaders for the partial Student class. Each static method builds a MySQL SELECT against
 * one code table and runs it through TelmeLio.DataAccess.RunSqlQuerywithDataTable, returning the
 * rows as a DataTable. The table is either fixed or chosen from a state code. Many loaders keep
 * only rows valid for the school year held in the session key "schoolSpecsYear", treating a null
 * start or end year as open-ended, and most alias their columns to Value and Text. The last method
 * finds a student's building number and passes it, with a connection it opens, to
 * Student_thread_safe.LoadEnrollmentRecord_IA.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Serialization;
using TelmeLio;
using MySql.Data.MySqlClient;

namespace NorleTro
{
    public partial class Student : Student_thread_safe
    {
        /// <summary>
        /// Returns the combined device provider-and-access codes, with Code as value and
        /// Description as text; the table name comes from a constant on
        /// SqlTableDefinitions_Thread_Safe rather than a literal.
        /// </summary>
        public static DataTable LoadDeviceProviderAndAccess_RalvoBex()
        {
            string lsql = "";

            // The empty initial value is always overwritten here, so the query always names the
            // constant's table.
            lsql = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderAndAccess_RalvoBex;
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code as value, Description as text FROM " + lsql + ";");
        }
        /// <summary>
        /// Same query shape as the combined loader, but reads the provider-only table constant.
        /// </summary>
        public static DataTable LoadDeviceProvider_RalvoBex()
        {
            string lsql = "";

            lsql = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderOnly_RalvoBex;
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code as value, Description as text FROM " + lsql + ";");
        }
        /// <summary>
        /// Same query shape again, against the access-only table constant, so callers get three
        /// lists with identical lowercase value/text column names.
        /// </summary>
        public static DataTable LoadDeviceAccess_RalvoBex()
        {
            string lsql = "";

            lsql = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccessOnly_RalvoBex;
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code as value, Description as text FROM " + lsql + ";");
        }
        /// <summary>
        /// Reads WI special-education settings from a fixed table with no year filter, mapping
        /// SettingCode to value and SettingDescription to text.
        /// </summary>
        public static DataTable LoadSpecialEdSetting_RalvoBex_WI()
        {
            string lsql = "";
                lsql = "static_SpecialEdSettings_RalvoBex_WI";
                return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SettingCode as value, SettingDescription as text FROM " + lsql + ";");
        }
        /// <summary>
        /// Returns every WI completed-term code, with no year filter and no ORDER BY, so row order
        /// is whatever the server returns.
        /// </summary>
        public static DataTable LoadCompletedTermCodes()
        {
            string lsql = "";

            lsql = "static_completedtermcodes_wi";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CompletedTermCode AS Value, CompletedTermDescription AS Text FROM " + lsql + ";");
        }
        /// <summary>
        /// Returns every WI credential code as Value/Text, unfiltered and unordered.
        /// </summary>
        public static DataTable LoadCredentialCodes()
        {
            string lsql = "";

            lsql = "static_credentialcodes_WI";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CredentialCode AS Value, CredentialDescription AS Text FROM " + lsql + ";");
        }
        /// <summary>
        /// The table is chosen only when the state is exactly "WI"; the comparison is
        /// case-sensitive, so "wi" does not match.
        /// </summary>
        public static DataTable LoadEnglishProficiencyCodes(string state)
        {
            
            string lsql = "";

            if (state == "WI")
            {
                lsql = "static_englishproficiency_wi";
            }

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EnglishProficiencyType AS Value, EnglishProficiencyTypeDescription AS Text FROM " + lsql + ";");
        }

       
    /// <summary>
    /// Returns all WI modified-term codes, mapping TermCode to Value and TermDescription to Text.
    /// </summary>
    public static DataTable LoadModifiedTermCodes()
        {
            string lsql = "";

            lsql = "static_modifiedtermcodes_wi";
        

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode AS Value, TermDescription AS Text FROM " + lsql + ";");
        }

        /// <summary>
        /// The bare block below has no condition, so every call reads the WI payer-type table
        /// whatever state is passed.
        /// </summary>
        public static DataTable LoadPayerTypesByState(string state)
        {
            string lsql = "";

            {
                lsql =  "static_payertypecodes_WI";
            }


            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PayerTypeCode AS Value, PayerTypeDescription AS Text FROM " + lsql + ";");
        }

        /// <summary>
        /// Fixed WI table, no filter: PromotionCode becomes Value and PromotionDescription becomes
        /// Text.
        /// </summary>
        public static DataTable LoadPromotionCodes()
        {
            string lsql = "static_PromotionCodes_WI";
            
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PromotionCode AS Value, PromotionDescription AS Text FROM " + lsql + ";");
        }
        /// <summary>
        /// Returns the WI reasons for out-of-district placement as Value/Text, unfiltered.
        /// </summary>
        public static DataTable LoadReasonOutOfDistrictCodes()
        {
            string lsql = "static_reasonoutofdistrictcodes_wi";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonCode AS Value, ReasonDescription AS Text FROM " + lsql + ";");
        }
        /// <summary>
        /// Returns the WI test-status codes, mapping StatusCode and StatusDescription to Value and
        /// Text.
        /// </summary>
        public static DataTable LoadTestStatusCodes()
        {
            string lsql = "";

            lsql = "static_teststatuscodes_WI" ;
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StatusCode AS Value, StatusDescription AS Text FROM " + lsql + ";");
        }

        /// <summary>
        /// The unconditioned block always selects the WI third-party table, so the state argument
        /// does not change the result.
        /// </summary>
        public static DataTable LoadThirdPartyCodes(string state)
        {
            string lsql = "";
            DataTable data = new DataTable();

            {

            lsql = "static_thirdpartycodes_wi";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ThirdPartyCode AS Value, ThirdPartyDescription AS Text  FROM " + lsql + ";");



        }

        /// <summary>
        /// Always reads the shared visas table, which carries no state suffix; the result is the
        /// same for every state argument.
        /// </summary>
        public static DataTable LoadVisaCodes(string state)
        {
            string lsql = "";
            DataTable data = new DataTable();

            {

                lsql = "static_visas";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VisaCode AS Value, VisaDescription AS Text  FROM " + lsql + ";");



        }



        /// <summary>
        /// Keeps rows whose validity window covers the session year: with year 2021, a row with
        /// start 2019 and end 2020 is dropped, a row with start 2019 and end null is kept, and a
        /// row with both null is always kept.
        /// </summary>
        public static DataTable LoadPreschoolAttendance()
        {
            string lsql = "static_preschool_attendance_ia";
            // Convert.ToInt16 turns a missing (null) session value into 0, which leaves only rows
            // with a null start year; a value outside the Int16 range throws OverflowException.
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AttendanceType AS Value, AttendanceDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ");");
        }
        /// <summary>
        /// Same year window as the preschool loader, plus a fixed display order for the placement
        /// instruments.
        /// </summary>
        public static DataTable LoadEllPlacementInstruments()
        {
            string lsql = "static_EllPlacementInstruments_ia";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // FIND_IN_SET gives each code's 1-based position in the list, so 99 sorts first, 7
            // second, then 1 through 6; any code not in the list gets 0 and sorts ahead of all of
            // them.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PlacementInstrumentType AS Value, PlacementInstrumentTypeDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                                                               " ORDER BY FIND_IN_SET(PlacementInstrumentType,\"99,7,1,2,3,4,5,6\");");            
        }
        /// <summary>
        /// Returns ELL status codes valid for the session year, mapping StatusType to Value and
        /// StatusDescription to Text, with no ORDER BY.
        /// </summary>
        public static DataTable LoadEllStatus()
        {
            string lsql = "static_EllStatus_ia";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StatusType AS Value, StatusDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ");");                        
        }
        /// <summary>
        /// Placement proficiency levels filtered by the same session-year window as the other dated
        /// loaders.
        /// </summary>
        public static DataTable LoadEllPlacementProficiency()
        {
            string lsql = "static_ellplacementproficiency_ia";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PlacementProficiencyType AS Value, PlacementProficiencyDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + "); ");
        }
        /// <summary>
        /// NE English learner statuses limited to those whose start and end years bracket the
        /// session year.
        /// </summary>
        public static DataTable LoadEnglishLearnerStatus()
        {
            string lsql = "static_englishLearnerStatus_NE";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StatusCode AS Value, StatusDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ");");                        
        }
        /// <summary>
        /// NE language instruction program services, filtered by session year;
        /// ProgramServiceDescriptor supplies the Text column.
        /// </summary>
        public static DataTable LoadLanguageInstructionProgramServices_NE()
        {
            string lsql = "static_languageInstructionProgramServices_NE";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramServiceCode AS Value, ProgramServiceDescriptor AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + "); ");
        }
        /// <summary>
        /// MN version of the language program services: same columns as the NE loader but without
        /// any year filter, so retired codes are returned too.
        /// </summary>
        public static DataTable LoadLanguageInstructionProgramServices_MN()
        {
            string lsql = "static_languageInstructionProgramServices_MN";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramServiceCode AS Value, ProgramServiceDescriptor AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Chooses which instructional program codes to offer from the year and the student's
        /// current code; the code must match one of the literals exactly, so "01" or " 1" falls
        /// through to the full list.
        /// </summary>
        public static DataTable LoadEllInstructionalPrograms(string stu_code, int school_year_as_of_fall)
        {
            string lsql = "static_instructionalprograms_ia";
            string sqlCode = "";

            // From 2015 on, a student already holding one of 99, 1, 10, 14, 15 or 16 is limited to
            // those six codes; for example year 2016 with code "15" gets that list, while year
            // 2016 with code "5" gets the full table.
            if (school_year_as_of_fall >= 2015 && (stu_code == "99" || stu_code == "1" || stu_code == "10" || stu_code == "14" || stu_code == "15" || stu_code == "16"))
            {
                sqlCode = "SELECT InstructionalProgramType AS Value, InstructionalProgramTypeDescription AS Text " +
                          " FROM " + lsql + 
                          " WHERE InstructionalProgramType IN (1,10,14,15,16,99);";
            }
            else if ((school_year_as_of_fall == 2013 || school_year_as_of_fall == 2014) && (stu_code == "99" || stu_code == "1" || stu_code == "5" || stu_code == "7" || stu_code == "10" || stu_code == "14"))
            {
                // For 2013 and 2014 only, a current code in 99, 1, 5, 7, 10 or 14 limits the
                // choices to that set; for example year 2014 with code "7" gets these six, but
                // year 2012 with code "7" gets everything.
                sqlCode = "SELECT InstructionalProgramType AS Value, InstructionalProgramTypeDescription AS Text " +
                          " FROM " + lsql + 
                          " WHERE InstructionalProgramType IN (1,5,7,10,14,99);";
            }
            else
            {
                // Any other year or code, including null, returns every instructional program type
                // without a filter.
                sqlCode = "SELECT InstructionalProgramType AS Value, InstructionalProgramTypeDescription AS Text " +
                          " FROM " + lsql + ";";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCode);
        }
        /// <summary>
        /// Year-only variant: any fall year after 2012 gets the six codes 1, 5, 7, 10, 14 and 99,
        /// so 2013 is restricted while 2012 returns the whole table.
        /// </summary>
        public static DataTable LoadEllInstructionalPrograms(int school_year_as_of_fall)
        {
            string lsql = "static_instructionalprograms_ia";
            string sqlCode = "";

            if (school_year_as_of_fall > 2012)
            {
                sqlCode = "SELECT InstructionalProgramType AS Value, InstructionalProgramTypeDescription AS Text " +
                          " FROM " + lsql + 
                          " WHERE InstructionalProgramType IN (1,5,7,10,14,99);";
            }
            else
            {
                sqlCode = "SELECT InstructionalProgramType AS Value, InstructionalProgramTypeDescription AS Text " +
                          " FROM " + lsql + ";";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCode);
        }



        /// <summary>
        /// MN neglected-or-delinquent programs, limited to rows valid for the session year.
        /// </summary>
        public static DataTable LoadNeglectedOrDelinquentPrograms_MN()
        {
            string lsql = "static_programs_neglected_or_delinquent_programs_ralvobex_MN";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramCode AS Value, ProgramDescription AS Text " +
                                                                " FROM " + lsql + 
                                                                " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                                "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ");");
        }
        /// <summary>
        /// Services for those MN programs, returned unfiltered with ServiceCode as Value.
        /// </summary>
        public static DataTable LoadNeglectedOrDelinquentProgramServices_MN()
        {
            string lsql = "static_programs_neglected_or_delinquent_program_services_ralvobex_MN";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ServiceCode AS Value, ServiceDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Progress levels for the MN programs, with no year filter.
        /// </summary>
        public static DataTable LoadNeglectedOrDelinquentProgramProgressLevel_MN()
        {
            string lsql = "static_programs_neglected_or_delinquent_program_progress_ralvobex_MN";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgressCode AS Value, ProgressDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Outcome codes for the MN programs, unfiltered, as Value/Text.
        /// </summary>
        public static DataTable LoadNeglectedOrDelinquentProgramOutcomes_MN()
        {
            string lsql = "static_programs_neglected_or_delinquent_program_outcomes_ralvobex_MN";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT OutcomeCode AS Value, OutcomeDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }


        /// <summary>
        /// NE residency status codes valid for the session year; ResidentStatusCode becomes Value.
        /// </summary>
        public static DataTable LoadResidencyStatusCodes()
        {
            string lsql = "static_residentstatuscodes_ne";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ResidentStatusCode AS Value, ResidentStatusDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ");");
        }
        /// <summary>
        /// NE location codes from the rule18 location table, filtered by the session-year window.
        /// </summary>
        public static DataTable LoadRule18Locations()
        {
            string lsql = "static_programs_rule18Location_ralvobex_ne";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LocationCode AS Value, LocationDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ");");
        }
        /// <summary>
        /// Unlike the dated loaders, this matches the session year exactly, so only program
        /// definitions stored for that single YearAsOfFall are returned; program_number becomes
        /// Value and program_name becomes Text.
        /// </summary>
        public static DataTable LoadLearningModalities()
        {
            string lsql = "ralvobex_modality_of_learning_program_defs";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT program_number AS Value, program_name AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE YearAsOfFall = " + lschoolSpecsYear + ";");
        }


        /// <summary>
        /// Returns biliteracy seal languages with columns languageCode and languageDesc rather than
        /// Value/Text, so callers must bind those names.
        /// </summary>
        public static DataTable LoadBiliteracySeals(string state)
        {
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string lsql = "";

            switch (state)
            {
                case "MN":
                    // MN list: distinct non-empty codes that are flagged as seal languages and
                    // valid for the session year, sorted by name and capped at 150 rows.
                    lsql = "SELECT DISTINCT LanguageCodeMN AS languageCode " +
                           " , LanguageNameMN as languageDesc " +
                           " FROM static_languages_mn " +
                           "WHERE LanguageCodeMN != '' " +
                           " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                           " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                           " AND IsLanguageSealMN = 1 " +
                           " ORDER BY languageDesc " +
                           " LIMIT 150;";
                    break;
                case "NE":
                    // NE list comes from a shared biliteracy table filtered by the IsUsedNE flag;
                    // it is sorted by Language and capped at 150 rows like the MN list.
                    lsql = "SELECT DISTINCT Code AS languageCode " +
                           " , Language as languageDesc " +
                           " FROM static_languages_biliteracy_seal " +
                           "WHERE Code != '' " +
                           " AND IsUsedNE = 1 " +
                           //Not restricting on the school year
                           " ORDER BY Language " +
                           " LIMIT 150;";

                    break;
            }

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(lsql);
        }
        
        /// <summary>
        /// Returns the MN world-language assessment categories; the two columns keep their table
        /// names instead of Value/Text aliases.
        /// </summary>
        public static DataTable LoadWorldLanguageAssessments(string state)
        {
            string lsql = "";

            // The query is built only for "MN"; no other state sets it.
            if (state == "MN")
            {
                lsql = "SELECT DISTINCT WorldLanguageAssessmentCode " +
                       "  , WorldLanguageAssessmentDescription " +
                       " FROM Static_WorldLanguage_AssessmentCategory_MN ; ";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(lsql);
        }

        /// <summary>
        /// IA and SD each have their own diploma table; only SD adds a sort clause.
        /// </summary>
        public static DataTable LoadDiplomaTypesByState(string state)
        {
            string lsql = "";
            string orderby = "";

            switch (state)
            {
                case "IA":
                    lsql = "static_diplomatypes_ia";
                    break;
                case "SD":
                    lsql = "static_diplomatypes_SD";
                    // Sorting on the alias Text relies on MySQL accepting SELECT aliases in ORDER
                    // BY, so SD diplomas come back alphabetical by description.
                    orderby = "ORDER BY Text";
                    break;
            }

            // For IA the empty orderby yields "FROM table ;", which MySQL accepts with unspecified
            // row order.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DiplomaType AS Value, DiplomaTypeDescription AS Text " +
                                                               " FROM " + lsql + " " + orderby + ";");
        }
        /// <summary>
        /// Reads the IA diplomas table with the same DiplomaType/DiplomaTypeDescription columns as
        /// the by-state loader.
        /// </summary>
        public static DataTable LoadDiploma()
        {
            string lsql = "static_diplomas_ia";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DiplomaType AS Value, DiplomaTypeDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// NE post-graduate activity codes, unfiltered, as Value/Text.
        /// </summary>
        public static DataTable LoadPostGraduateActivity()
        {
            string lsql = "static_postgraduateactivity_ne";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ActivityCode AS Value, ActivityDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// NE codes for how a post-graduate activity was determined, returned unfiltered.
        /// </summary>
        public static DataTable LoadPostGraduateActivityDetermination()
        {
            string lsql = "static_postgraduateactivitydetermination_ne";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DeterminationCode AS Value, DeterminationDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }

        /// <summary>
        /// Only "IA" selects a table; the location columns are PostGradLocationType and
        /// PostGradLocationDescription.
        /// </summary>
        public static DataTable LoadPostGraduateLocationByState(string state)
        {
            string lsql = "";

            if (state == "IA")
            {
                lsql = "static_postgraduationlocation_ia";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PostGradLocationType AS Value, PostGradLocationDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Same validity window as the other dated loaders, written with the end-year test first;
        /// the order of the two AND terms does not change which rows match.
        /// </summary>
        public static DataTable LoadPostGraduatePlan_IA()
        {
            string lsql = "static_postgraduationplan_ia";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PostGradPlanType AS Value, PostGradPlanTypeDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                                                               "  AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + "); ");
        }
        
        /// <summary>
        /// IA special-education levels with LevelCode as Value and LevelDesc as Text, unfiltered.
        /// </summary>
        public static DataTable LoadSpecialEdLevels()
        {
            string lsql = "";
            lsql = "static_SpecialEdLevels_IA";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LevelCode AS Value, LevelDesc AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Returns primary disability codes in a layout that depends on the state: most states get
        /// every column, while WI gets four named columns.
        /// </summary>
        public static DataTable LoadPrimaryDisabilityCodes(string state)
        {
            string lsql = "";
            string lsql2 = "";
            DataTable ldata = new DataTable();
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // A null or unlisted state reaches default and reads the generic Other table.
            switch (state)
            {
                case "IA":
                    lsql = "static_primarydisCodes_IA";
                    lsql2 = "SELECT * FROM " + lsql + ";";

                    break;
                case "MN":
                    lsql = "static_primarydisCodes_MN";
                    lsql2 = "SELECT * FROM " + lsql + ";";
                    break;
                case "NE":
                    lsql = "static_primarydisCodes_NE";
                    lsql2 = "SELECT * FROM " + lsql + ";";
                    break;
                case "WI":
                    lsql = "static_primarydisCodes_WI";
                    // WI is the only state filtered by the session-year window and sorted, here by
                    // CodeID.
                    lsql2 = "SELECT CodeNumber, CodeID, DisabilityDesc, DisabilityDescriptor " +
                           " FROM " + lsql +
                           " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                           " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                           " ORDER BY CodeID;";
                    break;
                // ND sets no table, so the length check below skips the query and the method
                // returns an empty DataTable with no columns.
                case "ND":
                    break;
                default:
                    lsql = "static_primarydisCodes_Other";
                    lsql2 = "SELECT * FROM " + lsql + ";";
                    break;
            }
            // Every case except ND sets a table name longer than one character, so this check is
            // what separates ND from the rest.
            if (lsql.Length > 1)
            {
                ldata = TelmeLio.DataAccess.RunSqlQuerywithDataTable(lsql2);
            }
            return ldata;
        }
        /// <summary>
        /// Math not-assessed reasons valid for the session year, ordered by ReasonType.
        /// </summary>
        public static DataTable LoadReasonNoStateAssessmentMath()
        {
            string lsql = "static_ReasonsNotAssessed_Math";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonType AS Value, ReasonTypeDescription AS Text " + 
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                                                               " ORDER BY ReasonType;");
        }
        /// <summary>
        /// Reading counterpart of the math loader: same columns, same year window, same ordering.
        /// </summary>
        public static DataTable LoadReasonNoStateAssessmentReading()
        {
            string lsql = "static_ReasonsNotAssessed_Reading";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonType AS Value, ReasonTypeDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                                                               " ORDER BY ReasonType;");
        }
        /// <summary>
        /// Science counterpart: identical query shape against the science reasons table.
        /// </summary>
        public static DataTable LoadReasonNoStateAssessmentScience()
        {
            string lsql = "static_ReasonsNotAssessed_Science";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonType AS Value, ReasonTypeDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                                                               " ORDER BY ReasonType;");
        }
        /// <summary>
        /// The ELDA reasons table is read without a year filter or ordering, unlike the math,
        /// reading and science lists.
        /// </summary>
        public static DataTable LoadReasonNoStateAssessmentElda()
        {
            string lsql = "static_ReasonsNotAssessed_ELDA";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonType AS Value, ReasonTypeDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Student option-transfer types as Value/Text, unfiltered.
        /// </summary>
        public static DataTable LoadStudentOptionTransfer()
        {
            string lsql = "static_studentoptiontransfer";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT OptionType AS Value, OptionTypeDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// CPR course completion types, returned unfiltered with CompletionType as Value.
        /// </summary>
        public static DataTable LoadCPRCourseCompletion()
        {
            string lsql = "static_cprcoursecompletion";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CompletionType AS Value, CompletionTypeDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Takes the fall year as a string rather than reading the session, so callers can ask for
        /// a year other than the current one.
        /// </summary>
        public static DataTable LoadAtRisk(string school_year_as_of_fall)
        {
            string lsql = "static_AtRiskOptions_ia";
            // EscapeString escapes quotes and backslashes so the value cannot end the literal
            // early; null becomes an empty literal, for example "2022" becomes '2022'.
            string lyear = "'" + MySqlHelper.EscapeString(school_year_as_of_fall ?? "") + "'";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AtRiskType AS Value, AtRiskTypeDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lyear + ") " +
                                                               " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lyear + ");");
        }
        /// <summary>
        /// Only "IA" chooses the full-academic-year table; the codes come back unfiltered.
        /// </summary>
        public static DataTable LoadFullAcademicYearByState(string state)
        {
            string lsql = "";

            if (state == "IA")
            {
                lsql = "static_fullacademicyear_ia";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FullAcademicYearType AS Value, FullAcademicYearTypeDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// IA entry codes valid for the session year, ordered by the table's RowOrder column.
        /// </summary>
        public static DataTable LoadEnrollmentEntryCodesByState(string state)
        {
            string lsql = "";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


            if (state == "IA")
            {
                lsql = "static_enrollmententrycodes_ia";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EnrollmentEntryCode AS Value, EnrollmentEntryCodeDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                                                               "  ORDER BY RowOrder ASC;");
        }
        /// <summary>
        /// IA entry types ordered by RowOrder, with no year filter.
        /// </summary>
        public static DataTable LoadEntryTypesByState(string state)
        {
            string lsql = "";

            if (state == "IA")
            {
                lsql = "static_entrytypes_ia";
            }
            // Text joins code and description with a hyphen; for code 1 and description New the
            // Text is "1-New".
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EntryTypeCode AS Value, CONCAT(EntryTypeCode, '-', EntryTypeDescription) AS Text " +
                                                               " FROM " + lsql + 
                                                               " ORDER BY RowOrder ASC;");
        }
        /// <summary>
        /// IA exit codes filtered by the session-year window and ordered by RowOrder, like the
        /// entry codes.
        /// </summary>
        public static DataTable LoadEnrollmentExitCodesByState(string state)
        {
            string lsql = "";
            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


            if (state == "IA")
            {
                lsql = "static_enrollmentexitcodes_ia";
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EnrollmentExitCode AS Value, EnrollmentExitCodeDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                                                               "  ORDER BY RowOrder ASC;");
        }
        /// <summary>
        /// Destination codes filtered by a caller-supplied fall year, escaped and quoted the same
        /// way as in LoadAtRisk.
        /// </summary>
        public static DataTable LoadEnrollmentDestinationCodes(string school_year_as_of_fall)
        {
            string lsql = "static_EnrollmentDestinationCodes_ia";
            string lyear = "'" + MySqlHelper.EscapeString(school_year_as_of_fall ?? "") + "'";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EnrollDestinationCode AS Value, EnrollDestinationCodeDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lyear + ") " +
                                                               " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lyear + ");");
        }
        /// <summary>
        /// Five states map to their own foster-care tables; any other value, including null, uses
        /// the Other table.
        /// </summary>
        public static DataTable LoadEnrollmentFosterCareCodesByState(string state)
        {
            string lsql = "";

            switch (state)
            {
                case "IA":
                    lsql = "static_enrollmentfostercarecodes_ia";
                    break;
                case "MN":
                    lsql = "static_enrollmentfostercarecodes_mn";
                    break;
                case "ND":
                    lsql = "static_enrollmentfostercarecodes_nd";
                    break;
                case "NE":
                    lsql = "static_enrollmentfostercarecodes_ne";
                    break;
                case "WI":
                    lsql = "static_enrollmentfostercarecodes_wi";
                    break;
                default:
                    lsql = "static_enrollmentfostercarecodes_other";
                    break;
            }
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EnrollFosterCareCode AS Value, EnrollFosterCareCodeDescription AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Builds the table name from the state code instead of a switch, so a new state needs only
        /// a matching table.
        /// </summary>
        public static DataTable LoadReceivedEducationalServicesByState(string state)
        {
            // The regex strips everything except letters, digits and underscore: "N.E." becomes
            // "NE", and null becomes empty, giving a name that ends in "_".
            string table = "Static_ReceivedEducationalServices_" + Regex.Replace(state ?? "", "[^A-Za-z0-9_]", "");


            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReceivedServicesCode AS Value, ReceivedServicesDescription AS Text " +
                                                               " FROM " + table + ";");

        }
        /// <summary>
        /// IA IEP levels with LevelCode as Value and LevelDesc as Text.
        /// </summary>
        public static DataTable LoadIepLevels()
        {
            string lsql = "static_ieplevels_ia";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LevelCode AS Value, LevelDesc AS Text " +
                                                               " FROM " + lsql + ";");
        }
        /// <summary>
        /// Dual-enrollment codes filtered by the caller's fall year, which is escaped and quoted
        /// before use.
        /// </summary>
        public static DataTable LoadCpiDualEnrollmentCodesByState(string school_year_as_of_fall)
        {
            string lsql = "static_CpiDualEnrollmentCodes_ia";
            string lyear = "'" + MySqlHelper.EscapeString(school_year_as_of_fall ?? "") + "'";

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CpiDualEnrollmentCode AS Value, CpiDualEnrollmentDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lyear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lyear + ");");
        }
        /// <summary>
        /// Both branches name the IA table, so every state gets IA service or facility types.
        /// </summary>
        public static DataTable LoadServiceOrFacilityTypeCodesByState(string state)
        {

            string lsql = "";

            if (state == "IA")
            {
                lsql = "static_ServiceOrFacilityTypes_ia";
            }
            else
            {
                lsql = "static_ServiceOrFacilityTypes_ia";
            }

            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string lsqlOrderByRowOrder = "";

            // For fall years 2014 through 2016 rows follow the table's RowOrder; any other year,
            // for example 2017, sorts by the code itself.
            if (lschoolSpecsYear == 2014 || lschoolSpecsYear == 2015 || lschoolSpecsYear == 2016)
            {
                lsqlOrderByRowOrder = " ORDER BY RowOrder";
            }
            else
            {
                lsqlOrderByRowOrder = " ORDER BY ServiceOrFacilityCode";
            }

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ServiceOrFacilityCode AS Value, ServiceOrFacilityDescription AS Text " +
                                                               " FROM " + lsql + 
                                                               " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + lschoolSpecsYear + ") " +
                                                               "  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + lschoolSpecsYear + ") " +
                                                               lsqlOrderByRowOrder + ";");

        }
        /// <summary>
        /// Returns one student's program rows from the year table named by
        /// SqlTableDefinitions.GetAYearTablename, oldest SequenceID first.
        /// </summary>
        public static DataTable LoadProgramsFact(string StuRefNum, bool current_year)
        {
            string lsql = SqlTableDefinitions.GetAYearTablename("ProgramsFact");

            // The student reference is escaped and quoted; a null reference becomes an empty
            // literal.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + lsql + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "' ORDER BY SequenceID ASC;");
        }
        /// <summary>
        /// Returns every row of the programs-fact year table, unfiltered and unordered.
        /// </summary>
        public static DataTable LoadProgramsFact()
        {
            string lsql = SqlTableDefinitions.GetAYearTablename("ProgramsFact");

            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + lsql + ";");
        }
        /// <summary>
        /// Looks up the student's building number in the Students year table, then passes it with
        /// license and year details to Student_thread_safe.LoadEnrollmentRecord_IA.
        /// </summary>
        public static DataTable LoadEnrollmentRecord_IA(string StuRefNum, bool current_year, string login_user)
        {
            // One connection is created here and handed to both the building lookup and the
            // delegated call, so both queries use it.
            MySqlConnection box = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            short lschoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Builds a four-digit year code from the last two digits of this fall and the next
            // one: 2023 gives "2324" and 2099 gives "9900".
            string lschool_year_as_of_fall = string.Format("{0:00}{1:00}", lschoolSpecsYear % 100, (lschoolSpecsYear + 1) % 100);
            string lschoolSpecsTable = string.Format("{0:00}{1:00}", lschoolSpecsYear % 100, (lschoolSpecsYear + 1) % 100);
            string tablename = "";
            string ls_bldg_license = "";
            string ls_bldg_licType = "";
            Int32 lsch_bldg_check = 0;
            Int32 lsch_license = 0;


            // Both branches read the same building license values; Int32.Parse throws if the
            // district or client number is not numeric.
            if (current_year == true)
            {
                tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", lschool_year_as_of_fall);
                ls_bldg_license = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                ls_bldg_licType = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
                lsch_bldg_check = Int32.Parse(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);
                lsch_license = Int32.Parse(Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString());
            }
            else
            {
                tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", lschoolSpecsTable);
                lschool_year_as_of_fall = lschoolSpecsTable;
                // In this branch the year passed on is one more than the session year, while the
                // table code stays the session's, for example 2023 passes 2024 with "2324".
                lschoolSpecsYear++;
                ls_bldg_license = Lic_Specs.CurrentBuildingSpecs().lic_Number;
                ls_bldg_licType = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
                lsch_bldg_check = Int32.Parse(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);
                lsch_license = Int32.Parse(Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString()); 
            }
            String ld_std_bldg;

            DataTable ldata = new DataTable();
            // The building stays "0" unless exactly one student row matches; no match or duplicate
            // rows both keep the default.
            ld_std_bldg = "0";
            ldata = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LastName, s.FirstName, s.BuildingNumber " +
                                                     " FROM " + tablename + " s " +
                                                     " WHERE s.stuRefNum = '" + MySqlHelper.EscapeString(StuRefNum ?? "") + "';", box 
                                                    );

            if (ldata.Rows.Count == 1)
            {
                ld_std_bldg = ldata.Rows[0]["BuildingNumber"].ToString();
            }

            // The values gathered above, including the adjusted year and the shared connection,
            // are forwarded in this order to the thread-safe loader.
            return Student_thread_safe.LoadEnrollmentRecord_IA(StuRefNum, ld_std_bldg, login_user, lsch_license, lschool_year_as_of_fall, lschoolSpecsYear, ls_bldg_license, ls_bldg_licType, lsch_bldg_check, box);
        }
    }
   
}
