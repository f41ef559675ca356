/*
 * Supplies the code and description lists that selection controls bind to. Almost every method
 * sends one SELECT to TelmeLio.DataAccess.RunSqlQuerywithDataTable against a static reference
 * table, aliasing the code column as Value and the description as Text. Many methods read the fall
 * school year stored in the session under "schoolSpecsYear". They keep only rows whose
 * StartYearAsOfFall..EndYearAsOfFall window contains that year, and a NULL bound counts as open.
 * Some switch the code filter or the table by that year or by an "NE" state argument, and three
 * build small tables in memory from literal rows. The methods are static and keep no state between
 * calls; those that read the session need a current HttpContext with session state.
 */
namespace NorleTro {
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Mail;
	using System.Web.UI;
	using Telerik.Web.UI;

	public partial class Student : Student_thread_safe {
        #region Primary Methods

        /* :::::::::::::::::::::::::::::::::::::::::::::::::::::::::
         :: METHODS FOR Programs                                                            ::
         ::::::::::::::::::::::::::::::::::::::::::::::::::::::::: */
        public static DataTable LoadPrograms_Certified_or_IRC_CareerEducationProgram_WI_RalvoBex() {
            // Convert.ToInt16 turns a missing (null) session value into 0, so year tests take
            // their earlier branch and the window keeps only rows with a NULL or non-positive
            // start. A non-numeric string throws FormatException, and a value outside the Int16
            // range throws OverflowException.
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "static_programs_cte_careerEducationProgram_ralvobex_wi";
            // The clause opens with WHERE so the window lines appended below can each begin with
            // AND. The empty string in the IN list also keeps rows whose ProgramCode is '' in
            // every result.
            string specificRow = " WHERE ProgramCode IN ('CCEP', '') ";
            // Fall years 2024 and later swap the CCEP code for IRC. A year of 2023 lists CCEP
            // rows, 2024 lists IRC rows, and rows with an empty code appear in both.
            if (schoolYear >= 2024) {
                specificRow = " WHERE ProgramCode IN ('IRC', '') ";
            } // ends if
            // Keeps rows whose year window contains the session year. With year 2024, a row
            // starting 2020 with a NULL end is kept, while one whose EndYearAsOfFall is 2023 is
            // dropped.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramID AS Value, ProgramName AS Text " +
                                                                    "FROM " + tableName + specificRow +
                                                                        "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                        "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ");");
        } // ends function

        /// <summary>
        /// Same query shape and table as the certified list above, but filters on NCCEP before fall
        /// 2024 and on WBL from 2024 on, again with empty-code rows included.
        /// </summary>
        public static DataTable LoadPrograms_NonCertified_or_WBL_CareerEducationProgram_WI_RalvoBex() {
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "static_programs_cte_careerEducationProgram_ralvobex_wi";
            string specificRow = " WHERE ProgramCode IN ('NCCEP', '') ";
            if (schoolYear >= 2024) {
                specificRow = " WHERE ProgramCode IN ('WBL', '') ";
            } // ends if
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramID AS Value, ProgramName AS Text " +
                                                                    "FROM " + tableName + specificRow +
                                                                        "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                        "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ");");
        } // ends function

        /// <summary>
        /// Lists dual-enrollment programs only for fall years 2024 and later; the Dual code filter
        /// itself does not change with the year.
        /// </summary>
        public static DataTable LoadPrograms_Dual_Enrollment_CareerEducationProgram_WI_RalvoBex() {
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "static_programs_cte_careerEducationProgram_ralvobex_wi";
            string specificRow = " WHERE ProgramCode IN ('Dual', '') ";
            // Returned unchanged when the year is before 2024: an empty table with no columns at
            // all, so callers get neither rows nor a Value or Text column.
            DataTable dd = new DataTable();
            // A missing session year reads as 0, so it also lands on the empty-table path.
            if (schoolYear >= 2024) {
                dd = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramID AS Value, ProgramName AS Text " +
                                                                    "FROM " + tableName + specificRow +
                                                                    "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                    "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ");");
            } // ends if
            return dd;
        } // ends function

        /// <summary>
        /// Combines the two lists above in one result. Before 2024 it holds both NCCEP and CCEP
        /// rows; from 2024 it holds both WBL and IRC rows. Empty-code rows are included too, all
        /// limited by the year window.
        /// </summary>
        public static DataTable LoadPrograms_CertifiedAndNoncertifiedCareerEducationProgram_WI_RalvoBex() {
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "static_programs_cte_careerEducationProgram_ralvobex_wi";
            string specificRow = " WHERE ProgramCode IN ('NCCEP','CCEP','') ";
            if (schoolYear >= 2024) {
                specificRow = " WHERE ProgramCode IN ('WBL','IRC','') ";
            } // ends if
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramID AS Value, ProgramName AS Text " +
                                                                    "FROM " + tableName + specificRow +
                                                                        "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                        "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ");");
        } // ends function

        /// <summary>
        /// Unlike most methods here, takes the fall year as an argument instead of reading the
        /// session. It narrows IAC codes to those tied to one career pathway description through a
        /// crosswalk table.
        /// </summary>
        public static DataTable LoadProgramCTEIacCodesWI_RalvoBex(string career_pathway, Int16 year_as_of_fall) {
            string tableName_ProgramCTEIacCodes = "";
            tableName_ProgramCTEIacCodes = "static_Programs_CTE_iacCodes_WI";
            string tableName_ProgramCTEIacCrosswalk = "";
            // Fall year 2019 and later read the V2 crosswalk, and 2018 and earlier read the first
            // crosswalk. For example, 2019 picks
            // static_Programs_CTE_IacCodesToCareerPathwayCrosswalkV2_WI.
            if (year_as_of_fall >= 2019) {
                tableName_ProgramCTEIacCrosswalk = "static_Programs_CTE_IacCodesToCareerPathwayCrosswalkV2_WI";
            } else {
                tableName_ProgramCTEIacCrosswalk = "static_Programs_CTE_IacCodesToCareerPathwayCrosswalk_WI";
            } // end if
            // A null pathway becomes the empty string, then MySqlHelper.EscapeString escapes quote
            // and backslash characters so the text can sit inside the single-quoted literal below.
            string safeCareerPathway = MySql.Data.MySqlClient.MySqlHelper.EscapeString(career_pathway ?? "");
            // The LEFT JOIN keeps every IAC code, but the WHERE then keeps only codes whose
            // crosswalk row names the pathway, plus code '0' whatever its crosswalk match. A
            // pathway that matches nothing yields only the '0' row. Text reads "code-description"
            // with no spaces around the hyphen.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT iac.IacCode AS Value, CONCAT(iac.IacCode, '-', iac.IacCodeDescription) AS Text " +
                                                                    "FROM " + tableName_ProgramCTEIacCodes + " iac " +
                                                                    "LEFT JOIN " + tableName_ProgramCTEIacCrosswalk + " cw ON cw.IacCode = iac.IacCode " +
                                                                        "WHERE (cw.CareerPathwayDescription = '" + safeCareerPathway + "' OR iac.IacCode = '0');");
        } // end function

        /// <summary>
        /// Unfiltered lookups like this one return every row of their table, with no year window
        /// and no ORDER BY, so row order is whatever the database returns.
        /// </summary>
        public static DataTable LoadProgramCTEProgramAreasWI_RalvoBex() {
            string tableName_ProgramCTEProgramAreas = "";
            tableName_ProgramCTEProgramAreas = "static_Programs_CTE_programAreas_WI";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramAreaCode AS Value, ProgramAreaDescription AS Text FROM " + tableName_ProgramCTEProgramAreas + ";");
        } // end function

        /// <summary>
        /// StatusCode and StatusDescription feed Value and Text. The career-pathway status lookup
        /// below uses the same column names against a different table.
        /// </summary>
        public static DataTable LoadProgramCTECertificatedProgramStatusWI_RalvoBex() {
            string tableName = "";
            tableName = "static_Programs_CTE_certificatedProgramStatus_WI";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StatusCode AS Value, StatusDescription AS Text FROM " + tableName + ";");
        } // end function

        public static DataTable LoadProgramCTECareerPathwayStatusWI_RalvoBex() {
            string tableName = "";
            tableName = "static_Programs_CTE_careerPathwayStatus_WI";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StatusCode AS Value, StatusDescription AS Text FROM " + tableName + ";");
        } // end function

        /// <summary>
        /// NE technical-skills attainment codes, unfiltered by year.
        /// </summary>
        public static DataTable LoadProgramCTETechSkillAttainmentNE_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_cte_technicalSkillsAttainment_ralvobex_ne";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AttainmentCode AS Value, AttainmentDescription AS Text FROM " + tableName + ";");
        } // end function

        /// <summary>
        /// NE participation levels; ParticipationCode and ParticipationDescription become Value and
        /// Text.
        /// </summary>
        public static DataTable LoadProgramCTEProgramParticipationNE_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_cte_participationLevel_ralvobex_ne";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ParticipationCode AS Value, ParticipationDescription AS Text FROM " + tableName + ";");
        } // end function

        /// <summary>
        /// Reads ParticipationDescriptor, not a Description column, as its Text source.
        /// </summary>
        public static DataTable LoadProgramGiftedTalentedParticipationMN_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_gifted_talented_participation_ralvobex_mn";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ParticipationCode AS Value, ParticipationDescriptor AS Text FROM " + tableName + ";");
        } // end function

        /// <summary>
        /// Economic indicator list that applies the year window plus an extra exclusion for early
        /// years.
        /// </summary>
        public static DataTable LoadEconomicIndicator_MN() {
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "";
            string necessaryCodes = "";
            // Before fall 2022, codes 7 and 8 are dropped even when their window would admit them.
            // For 2021 they are excluded; for 2022 only the window decides.
            if (schoolYear < 2022) {
                necessaryCodes = " AND CodeNumber NOT IN (7,8) ";
            } else {
                necessaryCodes = "";
            } // end if
            tableName = "static_economicindicator_mn";
            // The CONCAT result is cast to CHAR so Text is a string such as "3 - " followed by the
            // description for code 3. necessaryCodes goes after the window because it begins with
            // AND; when it is empty the query ends right after the window.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CodeNumber AS Value, " +
                                                                    " CAST(CONCAT(CodeNumber,' - ',EconomicIndicatorDescription) AS CHAR) AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                    " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " + necessaryCodes +";");
        } // ends ends function

        /// <summary>
        /// MN preschool screener codes, unfiltered; Text comes from ScreenerDescriptor.
        /// </summary>
        public static DataTable LoadProgramPreschoolScreenerMN_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_preschool_screener_ralvobex_mn";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ScreenerCode AS Value, ScreenerDescriptor AS Text FROM " + tableName + ";");
        } // end function

        /// <summary>
        /// MN preschool screening exit statuses, unfiltered.
        /// </summary>
        public static DataTable LoadProgramPreschoolScreeningExitStatusMN_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_preschool_screening_exit_status_ralvobex_mn";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ExitStatusCode AS Value, ExitStatusDescriptor AS Text FROM " + tableName + ";");
        } // end function

        /// <summary>
        /// MN program codes read from the saap table, unfiltered.
        /// </summary>
        public static DataTable LoadSaapProgramMN_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_saap_ralvobex_mn";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramCode AS Value, ProgramDescriptor AS Text FROM " + tableName + ";");
        } // end function

        /// <summary>
        /// The NE, MN and WI residence lookups below share columns and query text and differ only
        /// in the table they read.
        /// </summary>
        public static DataTable LoadProgramHomelessPrimaryNightTimeResidenceNE_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_homeless_primaryNightTimeResidence_ralvobex_ne";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ResidenceCode AS Value, ResidenceDescription AS Text FROM " + tableName + ";");
        } // end function

        public static DataTable LoadProgramHomelessPrimaryNightTimeResidenceMN_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_homeless_primaryNightTimeResidence_ralvobex_mn";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ResidenceCode AS Value, ResidenceDescription AS Text FROM " + tableName + ";");
        } // end function

        public static DataTable LoadProgramHomelessPrimaryNightTimeResidenceWI_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_homeless_primaryNightTimeResidence_ralvobex_wi";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ResidenceCode AS Value, ResidenceDescription AS Text FROM " + tableName + ";");
        } // end function

        /// <summary>
        /// Applies the year window, and Text joins the program type descriptor and the program
        /// name, e.g. "type - name".
        /// </summary>
        public static DataTable LoadProgramLiepProgramServicesWI_RalvoBex() {
            string tableName = "";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            tableName = "static_programs_liep_programServices_ralvobex_WI";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramCode AS Value, CONCAT(ProgramTypeDescriptor, ' - ', ProgramName) AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                        " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ");");
        } // ends function

        /// <summary>
        /// NE early-learning settings, unfiltered.
        /// </summary>
        public static DataTable LoadProgramEarlyLearningSettingNE_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_ee_earlyLearningSetting_ralvobex_ne";
		    return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SettingCode AS Value, SettingDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// NE service codes, unfiltered.
        /// </summary>
        public static DataTable LoadProgramTitleIServiceNE_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_titleI_service_ralvobex_ne";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ServiceCode AS Value, ServiceDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// NE participant codes, unfiltered.
        /// </summary>
        public static DataTable LoadProgramTitleIParticipantNE_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_titleI_partA_ralvobex_ne";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ParticipantCode AS Value, ParticipantDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// IA program list limited to the year window and sorted by description for display.
        /// </summary>
        public static DataTable LoadProgramCodesIA() {
            string tableName = "";
            tableName = "static_programs_ia";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramCode AS Value, ProgramDescription AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                    "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                    "ORDER BY ProgramDescription;");
        } // ends function

        /// <summary>
        /// IA credential categories, unfiltered by year.
        /// </summary>
        public static DataTable LoadProgramIrcCredentialCategoriesIA() {
            string tableName = "";
            tableName = "static_programs_industryRecognizedCredentialCategories_ia";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CredentialCategoryCode AS Value, CredentialCategoryDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// Lists the credentials of one category plus the catch-all code '0' that the session year
        /// admits.
        /// </summary>
        public static DataTable LoadProgramIrcCredentialsIA(string category) {
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "";
            tableName = "static_programs_industryRecognizedCredentials_ia";
            // A null category becomes the empty string before escaping, which matches only rows
            // with an empty category code or the '0' rows.
            string safeCategory = MySql.Data.MySqlClient.MySqlHelper.EscapeString(category ?? "");
            // The parentheses around the two category tests make the year window apply to both, so
            // the '0' row is dropped as well when its window excludes the year. Text is the code
            // and description separated by one space.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CredentialCode AS Value, CONCAT(CredentialCode, ' ', CredentialDescription) AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE (CredentialCategoryCode = '" + safeCategory + "' " +
                                                                        "OR CredentialCategoryCode = '0') " +
                                                                    "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                    "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                    ";");
        } // ends function

        /// <summary>
        /// Subject codes within the year window; there is no ORDER BY, so row order is whatever the
        /// database returns.
        /// </summary>
        public static DataTable LoadProgramWblSubjectAreasIA() {
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "";
            tableName = "static_subject_areas_sced_ia";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectCode AS Value, CONCAT(SubjectCode, ' ', SubjectDescription) AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                    "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                    ";");
        } // ends function

        /// <summary>
        /// The cast sorts codes numerically: "2" and "10" come out 2 then 10, whereas a text sort
        /// would put "10" first.
        /// </summary>
        public static DataTable LoadProgramWblExperiencesIA() {
            string tableName = "";
            tableName = "static_work_based_learning_experience_ia";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ExperienceCode AS Value, CONCAT(ExperienceCode, ' ', ExperienceDescription) AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                        "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                        "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                        "ORDER BY CAST(ExperienceCode AS UNSIGNED);");
        } // ends function

        /// <summary>
        /// This table uses lowercase code and description columns, still aliased to Value and Text.
        /// </summary>
        public static DataTable LoadSTEMProgramsIA() {
            string tableName = "";
            tableName = "static_stem_program_codes_ia";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT code AS Value, CONCAT(code, ' ', description) AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                        "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                        "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                        ";");
        } // ends function

        /// <summary>
        /// NE program list within the year window, sorted by description; the MN method below runs
        /// the same query on its own table.
        /// </summary>
        public static DataTable LoadProgramCodesNE_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_ralvobex_ne";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramCode AS Value, ProgramDescription AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                   "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                   "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                   "ORDER BY ProgramDescription;");
        } // ends function

        public static DataTable LoadProgramCodesMN_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_ralvobex_mn";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramCode AS Value, ProgramDescription AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                   "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                   "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                   "ORDER BY ProgramDescription;");
        } // ends function

        /// <summary>
        /// NE program exit reasons, unfiltered.
        /// </summary>
        public static DataTable LoadProgramReasonExitedNE_RalvoBex() {
            string tableName = "";
            tableName = "static_programs_reason_exited_ralvobex_ne";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonCode AS Value, ReasonDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// Matches a single YearAsOfFall column instead of a start/end window. With year 2023 it
        /// keeps rows marked 2023 and rows marked 'All'.
        /// </summary>
        public static DataTable LoadCrisisEventTypes_NE_RalvoBex() {
            string tableName = "";
            tableName = "static_crisis_event_types_NE";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EventCode AS Value, EventDescription AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                   "WHERE YearAsOfFall = " + schoolYear + " " +
                                                                   "OR YearAsOfFall = 'All';");
        } // ends function

        /// <summary>
        /// Same single-year match as the NE crisis list, against the MN table.
        /// </summary>
        public static DataTable LoadCrisisEventTypes_MN_RalvoBex() {
            string tableName = "";
            tableName = "static_crisis_event_types_MN";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EventCode AS Value, EventDescription AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                   "WHERE YearAsOfFall = " + schoolYear + " " +
                                                                   "OR YearAsOfFall = 'All';");
        } // ends function

        /// <summary>
        /// Reads the program table without a state suffix, applies the year window, and leaves out
        /// the MIGRANT code before sorting by description.
        /// </summary>
        public static DataTable LoadProgramCodes_WI() {
            string tableName = "static_programs_ralvobex";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProgramCode AS Value, ProgramDescription AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                   "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                   "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                   "AND ProgramCode <> 'MIGRANT' " +
                                                                   "ORDER BY ProgramDescription;");
        } // ends function

        /// <summary>
        /// Builds the list in memory with lowercase "text" and "value" string columns; "Not
        /// Applicable" with value "00" is always the first row.
        /// </summary>
        public static DataTable LoadLepRedesignated() {
            DataTable dd = new DataTable();
            DataColumn column;
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "text";
            dd.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "value";
            dd.Columns.Add(column);
            DataRow dd_row = dd.NewRow();
            dd_row["text"] = "Not Applicable";
            dd_row["value"] = "00";
            dd.Rows.Add(dd_row);
            // From fall 2017 a single redesignated option "04" follows. Earlier years get "02" and
            // "03", split by time since redesignation. Thus 2016 yields three rows and 2017 two; a
            // missing session year reads as 0 and yields three.
            if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2017) {
                DataRow dd_row3 = dd.NewRow();
                dd_row3["text"] = "Redesignated as English Fluent";
                dd_row3["value"] = "04";
                dd.Rows.Add(dd_row3);
            } else {
                // Reusing dd_row is fine because the earlier row already sits in the table and
                // NewRow returns a fresh row each time.
                dd_row = dd.NewRow();
                dd_row["text"] = "Redesignated as English Fluent Two Years or Less";
                dd_row["value"] = "02";
                dd.Rows.Add(dd_row);
                dd_row = dd.NewRow();
                dd_row["text"] = "Redesignated as English Fluent More Than Two Years";
                dd_row["value"] = "03";
                dd.Rows.Add(dd_row);
            } // end if
            return dd;
        } // ends function

        /// <summary>
        /// Returns every row of the ELL-served code table, with EllServedCode and
        /// EllServedDescription as Value and Text.
        /// </summary>
        public static DataTable LoadEllServedByState(string state) {
            string tableName = "";
            tableName = "static_ellservedcodes_WI";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EllServedCode AS Value, EllServedDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// Monitor codes, unfiltered by year.
        /// </summary>
        public static DataTable LoadLiepMonitorYear() {
            string tableName = "";
            tableName = "static_programs_liep_monitored_ralvobex_WI";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MonitorCode AS Value, MonitorDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// Year-windowed instruction program codes with Text as "code - description", ordered by
        /// code.
        /// </summary>
        public static DataTable LoadLiepLanguageInstructionProgram() {
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "";
            tableName = "static_programs_liep_languageInstructionProgram_ralvobex_WI";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LanguageInstructionProgramCode AS Value, " +
                                                                    " CONCAT(LanguageInstructionProgramCode, ' - ', LanguageInstructionProgramDescription) AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                    " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                    " ORDER BY LanguageInstructionProgramCode;");
        } // ends function

        /// <summary>
        /// Fixed in-memory list of three rows in the order NS, A, S, using the same lowercase
        /// "text"/"value" schema as LoadLepRedesignated.
        /// </summary>
        public static DataTable LoadLiepAssessments() {
            DataTable dd = new DataTable();
            DataColumn column;
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "text";
            dd.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "value";
            dd.Columns.Add(column);
            DataRow dd_row = dd.NewRow();
            dd_row["text"] = "Not Specified";
            dd_row["value"] = "NS";
            dd.Rows.Add(dd_row);
            DataRow dd_row2 = dd.NewRow();
            dd_row2["text"] = "ACCESS";
            dd_row2["value"] = "A";
            dd.Rows.Add(dd_row2);
            DataRow dd_row3 = dd.NewRow();
            dd_row3["text"] = "Screener";
            dd_row3["value"] = "S";
            dd.Rows.Add(dd_row3);
            return dd;
        } // ends function

        /// <summary>
        /// Fixed in-memory list of three rows in the order NS, P, C, with no dependence on the
        /// session year.
        /// </summary>
        public static DataTable LoadLiepAssessmentYears() {
            DataTable dd = new DataTable();
            // create schema;
            DataColumn column;
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "text";
            dd.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "value";
            dd.Columns.Add(column);
            DataRow dd_row = dd.NewRow();
            dd_row["text"] = "Not Specified";
            dd_row["value"] = "NS";
            dd.Rows.Add(dd_row);
            DataRow dd_row2 = dd.NewRow();
            dd_row2["text"] = "Prior";
            dd_row2["value"] = "P";
            dd.Rows.Add(dd_row2);
            DataRow dd_row3 = dd.NewRow();
            dd_row3["text"] = "Current";
            dd_row3["value"] = "C";
            dd.Rows.Add(dd_row3);
            return dd;
        } // ends function


        /* :::::::::::::::::::::::::::::::::::::::::::::::::::::::::
         :: METHODS FOR SpecialEducation                                            ::
         ::::::::::::::::::::::::::::::::::::::::::::::::::::::::: */


        public static DataTable LoadPrimaryDisability_RalvoBex() {
            // Primary disability codes, unfiltered by year.
            string tableName = "";
            tableName = "static_primarydisCodes_RalvoBex";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DisabilityCode AS Value, DisabilityDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// The MN list always leaves out code 54 and orders rows by CodeNumber.
        /// </summary>
        public static DataTable LoadPrimaryDisability_RalvoBex_MN() {
            string tableName = "";
            tableName = "static_primarydisCodes_MN";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CodeNumber AS Value, DisabilityDesc AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE CodeNumber != 54 " +
                                                                    "ORDER BY CodeNumber;");
        } // ends function

        /// <summary>
        /// NE exit reasons within the year window; Text comes from the short description column.
        /// </summary>
        public static DataTable LoadSpecialEdReasonExited_RalvoBex_NE() {
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string tableName = "";
            tableName = "static_SpecialEdReasonExited_RalvoBex";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonCode AS Value, ReasonShortDescription AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                    "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + "); ");
        } // ends function

        /// <summary>
        /// Here ReasonDescriptor, not a code column, becomes Value, and no year window applies.
        /// </summary>
        public static DataTable LoadSpecialEdReasonExited_RalvoBex_WI() {
            string tableName = "";
            tableName = "static_SpecialEdReasonExited_RalvoBex_WI";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonDescriptor AS Value, ReasonDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// NE placement types within the year window.
        /// </summary>
        public static DataTable LoadSpecialEdPlacementType_NE() {
            string tableName = "";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            tableName = "static_specialEdPlacementType_ne";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PlacementType AS Value, PlacementDescription AS Text " +
                                                                    "FROM " + tableName + " " +
                                                                    "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                    "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + "); ");
        } // ends function

        /// <summary>
        /// Program level codes, unfiltered.
        /// </summary>
        public static DataTable LoadSpecialEdProgramLevel_RalvoBex() {
            string tableName = "";
            tableName = "static_SpecialEdProgramLevel_RalvoBex";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LevelCode AS Value, LevelDescription AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// Uses the generic Code and Descriptor columns of its table as Value and Text.
        /// </summary>
        public static DataTable LoadSpecialEdPartCtoBTransitionDelayReason_RalvoBex() {
            string tableName = "";
            tableName = "static_SpecialEdPartCTransitionDelayReason_NE";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code AS Value, Descriptor AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// The table uses lowercase code and description columns.
        /// </summary>
        public static DataTable LoadSpecialEdService_RalvoBex() {
            string tableName = "";
            tableName = "static_specialedrelatedservices_ne";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT code AS Value, description AS Text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// Special education settings within the year window.
        /// </summary>
        public static DataTable LoadSpecialEdSetting_RalvoBex() {
            string tableName = "";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            tableName = "static_SpecialEdSettings_RalvoBex";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SettingCode AS Value, SettingDescription AS Text FROM " + tableName + " " +
                                                                    "WHERE (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                    "AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + "); ");
        } // ends function

        /// <summary>
        /// Text is the status code and description separated by one space.
        /// </summary>
        public static DataTable LoadSpecialEdEvaluationStatus_RalvoBex() {
            string tableName = "";
            tableName = "static_SpecialEdEvaluationStatus_RalvoBex_MN";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StatusCode AS Value, CONCAT(StatusCode, ' ', StatusDescription) AS Text " +
                                                                    "FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// Text is the setting code and description separated by one space.
        /// </summary>
        public static DataTable LoadSpecialEdInstructionalSettings_RalvoBex_MN() {
            string tableName = "";
            tableName = "static_SpecialEdInstructionalSettings_RalvoBex_MN";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SettingCode AS Value, CONCAT(SettingCode, ' ', SettingDescription) AS Text " +
                                                                    "FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// Lists the schools of the LEA returned by GetLeaId for the spring year following the
        /// session's fall year, sorted by school name.
        /// </summary>
        public static DataTable LoadSpecialEdServingSchool_RalvoBex() {
            string ralvoBexSchoolsTable = "static_RalvoBex_schools";
            string ralvoBexLeasTable = "static_RalvoBex_LEAs";
            // A connection object is built from the data-access connection string and passed to
            // GetLeaId.
            MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The spring year is the fall year plus one: fall 2023 gives "2024", which is matched
            // against YearAsOfSpring in both tables.
            string schoolServedYear = (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            // GetLeaId receives the fall year, not the spring year computed above, and its result
            // is placed unquoted into the WHERE clause.
            string leaId = GalmeNia.Common_thread_safe.GetLeaId(connection, (int)Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])).ToString();
            // Both year tests sit in the ON clause, and the WHERE test on lea.LEA_ID drops any
            // school whose join found no LEA row. What remains are schools for that spring year
            // whose LEA row for the same year has the given LEA_ID.
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT school.SchoolId AS Value, school.NameOfInstitution AS Text " +
                                                                    "FROM " + ralvoBexSchoolsTable + " school " +
                                                                    "LEFT JOIN " + ralvoBexLeasTable + " lea " +
                                                                        "ON school.LEA_ID = lea.LEA_ID " +
                                                                        "AND school.YearAsOfSpring = " + schoolServedYear + " " +
                                                                        "AND lea.YearAsOfSpring = " + schoolServedYear + " " +
                                                                    "WHERE lea.LEA_ID = " + leaId + " " +
                                                                    "ORDER BY school.NameOfInstitution;");
        } // end function

        /// <summary>
        /// Every LEA for the spring year after the session fall year, sorted by name; for example,
        /// fall 2023 selects YearAsOfSpring 2024.
        /// </summary>
        public static DataTable LoadSpecialEdPlacingLEA_RalvoBex() {
            string ralvoBexLeasTable = "static_RalvoBex_LEAs";
            string schoolServedYear = (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LEA_ID AS Value, NameOfInstitution AS Text " +
                                                                    "FROM " + ralvoBexLeasTable + " " +
                                                                "WHERE YearAsOfSpring = " + schoolServedYear + " " +
                                                                    "ORDER BY NameOfInstitution;");
        } // ends function


        /// <summary>
        /// Aliases are lowercase value and text here, unlike the Value/Text aliases in most other
        /// queries.
        /// </summary>
        public static DataTable LoadEducationalEnvironment() {
            string tableName = "";
            tableName = "static_educationalenvironment_wi";
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EnvironmentCode as value, EnvironmentCodeDesc as text FROM " + tableName + ";");
        } // ends function

        /// <summary>
        /// No aliases here, so the result columns are MethodCode and MethodDescription and binders
        /// must use those names. Rows are limited to the year window and sorted by description.
        /// </summary>
        public static DataTable LoadInstructionMethod() {
            string tableName = "static_CourseSectionInstructionMethodCodes_MN";
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MethodCode, MethodDescription " +
                                                                " FROM " + tableName + " " +
                                                                " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear + ") " +
                                                                " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear + ") " +
                                                                " ORDER BY MethodDescription;");
        } // ends function


        /// <summary>
        /// The table name comes from SqlTableDefinitions_Thread_Safe rather than a literal, and all
        /// rows are returned.
        /// </summary>
        public static DataTable LoadInternetAccessInResidence_RalvoBex() {
            string tableName = "";
            tableName = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex;
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code as value, Description as text FROM " + tableName + ";");
        } // ends function

        public static DataTable LoadInternetAccessTypeInResidence_RalvoBex(string state) {
            string tableName = "";
            // Only the exact, case-sensitive string "NE" picks the NE table. Inputs such as "ne",
            // null or any other state fall to the general table.
            if(state == "NE") {
                tableName = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex_NE;
            } else {
                tableName = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex;
            } // end if
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code as value, Description as text FROM " + tableName + ";");
        } // ends function

        public static DataTable LoadInternetPerformance_RalvoBex(string state) {
            string tableName = "";
            // Same rule as the access-type lookup: only an exact "NE" selects the NE performance
            // table.
            if (state == "NE") {
                tableName = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex_NE;
            } else {
                tableName = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex;
            } // end if
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code as value, Description as text FROM " + tableName + ";");
        } // ends function

        public static DataTable LoadDigitalDevice_RalvoBex(string state) {
            string tableName = "";
            // Same rule again: only an exact "NE" selects the NE device table, and any other value
            // reads the general one.
            if (state == "NE") {
                tableName = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex_NE;
            } else {
                tableName = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex;
            } // end if
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code as value, Description as text FROM " + tableName + ";");
        } // ends function


        #endregion methods
    } // class
} // namespace 
