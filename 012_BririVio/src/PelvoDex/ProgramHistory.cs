/*
 * Reads, bulk-creates, bulk-updates, ends and deletes a student's rows in the MySQL ProgramHistory
 * table, and runs date and exit checks on those rows and on SpecialEdHistory rows. The read path
 * builds one SELECT whose columns and LEFT JOINs depend on a state code; each lookup join is
 * limited to the school year, and the result comes back as a DataTable. The bulk writers fill a
 * DataSet through a MySqlDataAdapter paired with a MySqlCommandBuilder, add, change or delete rows
 * in memory, then push them back with Update. Each writer has an overload that opens its own
 * connection from TelmeLio.DataAccess.ConnectionString and passes it on. Several checks read the
 * fall year from the "schoolSpecsYear" session value, so they need a live HttpContext.
 */
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System;
using System.Collections.Generic;
using System.Web;


using System.Linq;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Remoting.Messaging;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

using RestSharp;
using System.Web.Configuration;
using System.Net.Http.Headers;
using PrireTia;
using RalraTo;
using Google.Protobuf.WellKnownTypes;


namespace PelvoDex
{
    /// <summary>
    /// Data access for the student Program History records
    /// </summary>
    public class ProgramHistory
    {
        /// <summary>
        /// Gets all Student Program History Records for Certain Year
        /// </summary>
        /// <returns>A DataTable</returns>

        public static DataTable GetAllRecordsForStudent(String yearXXYY, String pStuRefNum,String state , int sensitive_Privs)
        {
            // The fall year comes from the first two characters of yearXXYY: "2526" gives "20" +
            // "25", which is 2025. A string shorter than two characters makes Substring throw, and
            // non-digits make Convert.ToInt16 throw. This value is written as a literal into every
            // year-range test below.
            short schoolSpecsYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            // Learning modality definitions are joined for NE and WI only. Unlike the other
            // lookups, they match on an exact YearAsOfFall rather than a start/end range.
            string Program_Definitions_Table = "ralvobex_modality_of_learning_program_defs";

            // These names stay empty here and are filled in by the state switch below. A state the
            // switch does not list leaves all of them empty.
            string state_program_History_Table = "";
            string state_program_Residence_Table = "";
            // Lookup table names that don't depend on the switch. Each one is referenced only by
            // the state-specific column and join blocks further down, so its presence has no
            // effect on states that never reach those blocks.
            string state_program_TitleI_Service_Table = "static_programs_titleI_service_ralvobex_ne";
            string state_program_TitleI_Participant_Table = "static_programs_titleI_partA_ralvobex_ne";
            string state_program_CTE_Pathway_Table = "";
            string state_program_CTE_Attainment_Table = "static_programs_cte_technicalSkillsAttainment_ralvobex_ne";
            string state_program_CTE_Participation_Table = "static_programs_cte_participationLevel_ralvobex_ne";
            string state_program_Reason_Exited_Table = "static_programs_reason_exited_ralvobex_ne";
            string state_programs_industryRecognizedCredentialCategories_ia = "static_programs_industryRecognizedCredentialCategories_ia";
            string state_programs_IRC_ia = "static_programs_industryRecognizedCredentials_ia";
            string state_stem_programs_ia = "static_stem_program_codes_ia";
            string state_programs_ee_earlyLearningSetting_ralvobex = "static_programs_ee_earlyLearningSetting_ralvobex_ne";
            string state_programs_Rule18Location_ralvobex = "static_programs_rule18Location_ralvobex_ne";
            string State_Languages_Biliteracy_Seal = "static_languages_biliteracy_seal";
            string state_programs_preschool_screening_exit_status_ralvobex_mn = "static_programs_preschool_screening_exit_status_ralvobex_mn";
            string state_programs_preschool_Screener_ralvobex_mn = "static_programs_preschool_screener_ralvobex_mn";
            string state_programs_gifted_talented_participation_ralvobex_mn = "static_programs_gifted_talented_participation_ralvobex_mn";
            string state_programs_SAAP_ralvobex_mn = "static_programs_saap_ralvobex_mn";
            string state_programs_Language_Instruction_ProgramServices_mn = "static_languageInstructionProgramServices_MN";
            string state_programs_ralvobex_EconomicIndicator_mn = "static_economicindicator_mn";
            // The buildings table is per year. Its name is derived from the base name and
            // yearXXYY, and it feeds the MN SchoolInfo column through the sb alias.
            string state_sysinfo_school_building = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string state_programs_Languages_mn = "static_languages_mn";
            string state_programs_world_language_assessmentCategory_mn = "Static_WorldLanguage_AssessmentCategory_MN";
            string state_programs_neglected_or_delinquent_programs_mn = "static_programs_neglected_or_delinquent_programs_ralvobex_MN";
            string state_programs_neglected_or_delinquent_program_outcomes_mn = "static_programs_neglected_or_delinquent_program_outcomes_ralvobex_MN";
            string state_programs_neglected_or_delinquent_program_progress_mn = "static_programs_neglected_or_delinquent_program_progress_ralvobex_MN";
            string state_programs_neglected_or_delinquent_program_services_mn = "static_programs_neglected_or_delinquent_program_services_ralvobex_MN";
            string state_programs_liep_programServices_ralvobex_wi = "static_programs_liep_programServices_ralvobex_WI";
            string state_programs_cte_programAreas_wi = "static_Programs_CTE_programAreas_WI";
            string state_programs_cte_iacCodes_wi = "static_Programs_CTE_iacCodes_WI";
            string state_programs_cte_careerPathwayStatus_wi = "static_Programs_CTE_careerPathwayStatus_WI";
            string state_programs_cte_certificatedProgramStatus_wi = "static_Programs_CTE_certificatedProgramStatus_WI";
            string state_programs_liep_lanaguageInstructionPrograma_ralvobex_wi = "static_programs_liep_languageInstructionProgram_ralvobex_WI";
            string state_program_CareerEducationProgram_ralvobex_wi = "static_programs_cte_careerEducationProgram_ralvobex_wi";
            // Per-year descriptor table. MN joins it for language instruction services, and WI
            // joins it for night-time residence, but only once schoolSpecsYear has reached the
            // threshold tested below.
            string descriptor_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
            // This is computed exactly like schoolSpecsYear, so the two always hold the same
            // number. It is the one used in the NE Rule18 range test and the MN range tests.
            short school_year_as_of_fall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

            // IL, YY, KS, MO and NE share the NE program, residence and CTE pathway tables. The
            // later column and join blocks test only for NE, MN, WI and IA, though. So IL, YY, KS
            // and MO get just the common columns and the program description from the NE table. MN
            // sets no CTE pathway table, and IA sets only its program table.
            switch (state)
            {
                case "IL":
                case "YY":
                case "KS":
                case "MO":
                case "NE":

                    state_program_History_Table = "static_programs_ralvobex_ne";
                    state_program_Residence_Table = "static_programs_homeless_primaryNightTimeResidence_ralvobex_ne";
                    state_program_CTE_Pathway_Table = "static_programs_cte_careerPathway_ralvobex_ne";
                    break;

                case "MN":

                    state_program_History_Table = "static_programs_ralvobex_mn";
                    state_program_Residence_Table = "static_programs_homeless_primaryNightTimeResidence_ralvobex_mn";
                    break;

                case "WI":

                    state_program_History_Table = "static_programs_ralvobex";
                    state_program_Residence_Table = "static_programs_homeless_primaryNightTimeResidence_ralvobex_wi";
                    state_program_CTE_Pathway_Table = "static_programs_cte_careerPathway_ralvobex_wi";
                    break;

                case "IA":

                    state_program_History_Table = "static_programs_ia";
                    break;

                default:
                    state_program_History_Table = "";
                    break;
            }


            // These common columns are selected for every state. Every later fragment starts with
            // a comma, so it can be appended straight after this list in any combination.
            String sqlString = "SELECT h.AutoSequenceID " +
                ", h.ProgramCode " +
                ", h.BuildingNumber " +
                ", p.ProgramDescription ";

            // '%c/%e/%Y' gives month/day/year without leading zeros, so day 7 of month 3 comes out
            // as "3/7/…". The dates therefore reach callers as text, which is why the validators
            // below convert them back with Convert.ToDateTime. UpdateDate also gets the '%T' time
            // and an AM/PM marker.
            sqlString += ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate ";


            if(state == "IA")
            {
                // IA credential and work-based-learning columns. The credential category comes
                // through the irc row's category code. The combined WBL text pads both codes to
                // two digits: subject 5 and experience 12 give "0512 " followed by the two
                // descriptions. The StemProgram columns that follow replace a NULL code with 0, so
                // the code never comes back NULL.
                sqlString +=
                    ", h.IrcCredential " +
                    ", CONCAT(irc.CredentialCode,' ',irc.CredentialDescription) AS IrcCredentialDescription " +
                    ", ircc.CredentialCategoryCode AS IrcCredentialCategory " +
                    ", h.WblSubject" +
                    ", h.WblExperience " +
                    ", wbl_sa.SubjectDescription " +
                    ", wbl_ex.ExperienceDescription " +
                    ", CONCAT(lpad(h.WblSubject, 2, \"0\"),lpad(h.WblExperience, 2, \"0\"),' ', wbl_sa.SubjectDescription,' ',wbl_ex.ExperienceDescription) AS Wbl_Subject_and_Experience_Description ";


                /* IA StemProgram for CTE Only */
                sqlString +=
                    ", CASE WHEN StemProgram IS NULL THEN 0 ELSE StemProgram END AS StemProgramCode " +
                    ", CASE WHEN StemProgram IS NULL THEN 0 ELSE CONCAT(StemProgram, ' ', stem.description) END AS StemProgramDescription ";

            }


            // Homeless flags are shared by MN, NE and WI. The matching residence description
            // column is added by each state's own block, because each state draws it from a
            // different source.
            if(state=="MN" || state == "NE" || state == "WI")
            {
                sqlString +=
                    ", h.UnaccompaniedYouth " +
                    ", h.PrimaryNightTimeResidence";
            }


            // The lm alias used here is defined by the modality join that is added under the same
            // NE-or-WI test further down. The two conditions must stay identical, or the query
            // will reference an alias that doesn't exist.
            if (state == "NE" || state == "WI")
            {
                sqlString += 
                ", h.LearningModalityProgramNumber " +
                ", lm.program_name AS LearningModalityProgramName " ;
            }

            /****** NEBRASKA PAGE Program History Add/Edit/View******/


            if (state == "NE")
            {
                // NE columns. Each code column is paired with a description from its lookup alias,
                // and those aliases are joined in the NE join block below. The Language and
                // LanguageCode names are also produced by the MN block from a different table, so
                // a screen reading them works for either state.
                sqlString +=
                    ", h.EarlyLearningSetting " +
                    ", p_el_s.SettingDescription AS EarlyLearningSettingDescription " +
                    ", p_h_pntr.ResidenceDescription as PrimaryNightTimeResidenceDescription " +
                    ", '' AS TitleI_Services " +
                    ", h.TitleIParticipant " +
                    ", p_t1_p.ParticipantDescription AS TitleIParticipantDescription " +
                    ", h.CareerPathway " +
                    ", p_cte_cp.PathwayDescription AS CareerPathwayDescription " +
                    ", h.TechnicalSkillAttainment " +
                    ", p_cte_ts.AttainmentDescription AS TechnicalSkillAttainmentDescription " +
                    ", h.ProgramParticpationLevel " +
                    ", p_cte_pl.ParticipationDescription AS ProgramParticpationLevelDescription " +
                    ", h.Rule18Location " +
                    ", r18.LocationDescription AS Rule18LocationName " +
                    ", h.CTEProgramCompletionIndicator" +
                    ", h.PrimaryCTEProgramIndicator" +
                    ", h.ReasonExited " +
                    ", p_re.ReasonDescription AS ReasonExitedDescription " +

                    ", lbs.Language AS Language" +
                    ", lbs.Code AS LanguageCode " ;

            }

            /****** RALSAVIO PAGE Program History Add/Edit/View******/

            else if (state == "MN")
            {

                // From fall 2026 on, MN reads the service description from the year's
                // ralvobex_descriptors table instead of the static MN list. This must stay in step
                // with the join chosen under the same year test further down.
                string state_program_Language_Instruction_Program_Services_mn = "lips.ProgramServiceDescriptor";

                // For example, yearXXYY "2627" gives schoolSpecsYear 2026, so the column reads
                // dscr.description. That alias exists only because the join at the matching year
                // test uses dscr.
                if (schoolSpecsYear >= 2026)
                {
                    state_program_Language_Instruction_Program_Services_mn = "dscr.description";
                }

                // MN columns. SchoolInfo joins the building name and school ID with a space. The
                // economic indicator text becomes "code - description", cast to CHAR so it arrives
                // as a string. The ELA and Math progress levels read the same progress table
                // through two aliases, and the current and exited outcomes do the same with the
                // outcomes table.
                sqlString +=
                    ", CONCAT(sb.BuildingName,' ',sb.SchoolID) AS SchoolInfo " +
                    ", h.EnrolledGradeAchieved " +
                    ", h.PreschoolScreener " +
                    ", p_h_pntr.ResidenceDescription as PrimaryNightTimeResidenceDescription " +
                    ", p_ps_scr.ScreenerDescriptor AS PreschoolScreenerDescription " +
                    ", h.PreschoolScreeningExitStatus " +
                    ", p_ps_es.ExitStatusDescriptor AS PreschoolScreeningExitStatusDescription " +
                    ", h.GiftedTalentedParticipation " +
                    ", p_gt_part.ParticipationDescriptor AS GiftedTalentedParticipationDescription " +
                    ", h.Credits " +
                    ", h.ConcurrentIndicator " +
                    ", h.IndependentStudyIndicator " +
                    ", h.SAAP_Program " +
                    ", saap.ProgramDescriptor AS SAAP_ProgramTypeDescriptor " +
                    ", h.EnglishLearnerParticipant " +
                    ", h.LanguageInstructionProgramService " +
                    ", " + state_program_Language_Instruction_Program_Services_mn + " as LanguageInstructionProgramServiceDescription " +
                    ", h.EconomicIndicator " +
                    ", CAST(CONCAT(ei.CodeNumber,' - ',ei.EconomicIndicatorDescription) AS CHAR) AS EconomicIndicatorDescription " +
                    ", h.AttendanceDays " +
                    ", h.AttendanceHours " +
                    ", h.NeglectedOrDelinquentProgram " +
                    ", nod_programs.ProgramDescription AS NeglectedOrDelinquentProgramDescription " +
                    ", h.NeglectedOrDelinquentProgramService " +
                    ", nod_prog_services.ServiceDescription AS NeglectedOrDelinquentProgramServiceDescription " +
                    ", h.ProgressLevel_ELA " +
                    ", nod_progress_ela.ProgressDescription AS ProgressLevel_ELA_Description " +
                    ", h.ProgressLevel_Math " +
                    ", nod_progress_math.ProgressDescription AS ProgressLevel_Math_Description " +
                    ", h.NeglectedOrDelinquentProgramOutcome " +
                    ", nod_prog_outcome.OutcomeDescription AS NeglectedOrDelinquentProgramOutcomeDescription " +
                    ", h.ExitedNeglectedOrDelinquentProgramOutcome " +
                    ", nod_prog_exiting_outcome.OutcomeDescription AS ExitedNeglectedOrDelinquentProgramOutcome " +
                    ", lbs.LanguageNameMN AS Language" +
                    ", lbs.LanguageCodeMN AS LanguageCode " +
                    ", h.WorldLanguageAssessmentCode " +
                    ", wlac.WorldLanguageAssessmentDescription ";

            }


            /****** WISCONSIN PAGE Program History Add/Edit/View******/

            else if (state == "WI")
            {

                // From fall 2026 on, WI reads the residence description from ralvobex_descriptors. The
                // matching join is chosen under the same year test below.
                string descriptor_or_state_residence_description = "p_h_pntr.ResidenceDescription";

                // For example, yearXXYY "2526" gives 2025, which is below the threshold, so the
                // description still comes from the p_h_pntr static residence table.
                if (schoolSpecsYear >= 2026)
                {
                    descriptor_or_state_residence_description = "ralvobex_descriptors.description";
                }

                // WI columns. Program areas 1 to 4 each read the same program-area table through
                // their own alias. The LIEP and IAC descriptions join a code or type to a name
                // with '-'. The eligibility, arrival and last-move dates use the same
                // month/day/year format as BeginDate.
                sqlString +=
                ", h.ProgramType " +
                ", pt.ProgramName AS ProgramTypeDescription " + 
                ", " + descriptor_or_state_residence_description + " as PrimaryNightTimeResidenceDescription " +
                ", h.LiepProgramServices " +
                ", CONCAT(p_liep_ps.ProgramTypeDescriptor, '-',p_liep_ps.ProgramName) AS LiepProgramServicesDescription " +
                ", h.SlipaLanguageInstructionService " +
                ", p_slipa_lis.LanguageInstructionProgramDescription AS LanguageInstructionServiceDescription " +
                ", h.SlipaLanguageInstructionPrimaryService " +
                ", h.CareerPathway " +
                ", p_cte_cp.CareerPathwayDescription " +
                ", h.CareerPathway " +
                ", p_cte_cp.CareerPathwayDescription " +
                ", h.CTEProgramCompletionIndicator " +
                ", h.PrimaryCTEProgramIndicator " +
                ", h.CareerPathwayStatus " +
                ", p_cte_cps.StatusDescription as PathwayStatusDescription " +
                ", h.CertificatedProgramStatus " +
                ", p_cte_cert.StatusDescription as ProgramStatusDescription " +
                ", h.ProgramArea1 " +
                ", p_cte_pa1.ProgramAreaDescription AS ProgramAreaDescription1 " +
                ", h.ProgramArea2 " +
                ", p_cte_pa2.ProgramAreaDescription AS ProgramAreaDescription2 " +
                ", h.ProgramArea3 " +
                ", p_cte_pa3.ProgramAreaDescription AS ProgramAreaDescription3 " +
                ", h.ProgramArea4 " +
                ", p_cte_pa4.ProgramAreaDescription AS ProgramAreaDescription4 " +
                ", h.IacCode " +
                ", CONCAT(p_cte_iac.IacCode, '-',p_cte_iac.IacCodeDescription) AS IacCodeDescription " +

                ", h.ContinuationOfServicesReasonDescription " +
                ", Date_Format(h.EligibilityExpirationDate, '%c/%e/%Y') AS EligibilityExpirationDate " +
                ", h.PriorityForServices" +
                ", Date_Format(h.QualifyingArrivalDate, '%c/%e/%Y') AS QualifyingArrivalDate " +
                ", Date_Format(h.LastQualifyingMove, '%c/%e/%Y') AS LastQualifyingMove " ;

            }

            // The program description is joined only from a definition whose year range covers
            // schoolSpecsYear, and a NULL bound is treated as open. With a start of 2020, a NULL
            // end and a year of 2025, the row matches. Because this is a LEFT JOIN, a history row
            // with no current definition is still returned, with a NULL description. If two
            // definitions for one code both cover the year, the history row comes back twice.
            sqlString +=
            "FROM ProgramHistory h " +
            "LEFT JOIN " + state_program_History_Table + " p " +
            " ON ( h.ProgramCode = p.ProgramCode " +
            " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
            " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ")) ";


            if (state == "IA")
            {

                // IA lookups, each limited to definitions whose start/end years cover
                // schoolSpecsYear. The category table is not reached from h directly: it is
                // matched through the category code on the credential row found by the irc join.
                sqlString +=
                " LEFT JOIN " + state_programs_IRC_ia + " irc " +
                " ON ( h.IrcCredential = irc.CredentialCode " +
                " AND (irc.StartYearAsOfFall IS NULL OR irc.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                " AND (irc.EndYearAsOfFall IS NULL OR irc.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ")) " +
                " LEFT JOIN " + state_programs_industryRecognizedCredentialCategories_ia + " ircc " +
                " ON ( h.IrcCredential = irc.CredentialCode " +
                " AND irc.CredentialCategoryCode = ircc.CredentialCategoryCode  " +
                " AND (ircc.StartYearAsOfFall IS NULL OR ircc.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                " AND (ircc.EndYearAsOfFall IS NULL OR ircc.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ")) " +
                " LEFT JOIN static_subject_areas_sced_ia wbl_sa " +
                " ON ( h.WblSubject = wbl_sa.SubjectCode " +
                " AND (wbl_sa.StartYearAsOfFall IS NULL OR wbl_sa.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                " AND (wbl_sa.EndYearAsOfFall IS NULL OR wbl_sa.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ")) " +
                " LEFT JOIN static_work_based_learning_experience_ia wbl_ex " +
                " ON ( h.WblExperience = wbl_ex.ExperienceCode " +
                " AND (wbl_ex.StartYearAsOfFall IS NULL OR wbl_ex.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                " AND (wbl_ex.EndYearAsOfFall IS NULL OR wbl_ex.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ")) " +


                " LEFT JOIN " + state_stem_programs_ia + " stem " +
                " ON ( h.StemProgram = stem.code " +
                " AND (stem.StartYearAsOfFall IS NULL OR stem.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ") " +
                " AND (stem.EndYearAsOfFall IS NULL OR stem.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ")) ";
            }


            /****** IA does not have learning modality ******/

            if (state == "NE"|| state == "WI")
            {
                // Modality definitions match on program number and on YearAsOfFall exactly equal
                // to schoolSpecsYear. A definition stored under any other year yields a NULL
                // LearningModalityProgramName.
                sqlString +=
                " LEFT JOIN " + Program_Definitions_Table + " lm " +
                " ON ( lm.program_number = h.LearningModalityProgramNumber " +
                " AND lm.YearAsOfFall = " + schoolSpecsYear.ToString() + "  " +
                ") ";
            }

            /***** NE MN need residence *****/
            if (state == "MN" || state == "NE")
            {
                // The residence lookup matches on code alone, with no year range. A code therefore
                // needs to appear once in the residence table for each history row to stay a
                // single row.
                sqlString +=
                "LEFT JOIN " + state_program_Residence_Table + " p_h_pntr " +
                " ON h.PrimaryNightTimeResidence = p_h_pntr.ResidenceCode ";
            }

            if (state == "WI")
            {
                // The year test here must match the one that chose the description column above.
                // Before the threshold, the static WI residence table is joined under the alias
                // p_h_pntr. From the threshold on, the per-year descriptor table is joined as
                // ralvobex_descriptors, restricted to objectName
                // 'HomelessPrimaryNighttimeResidenceDescriptors'.
                if (schoolSpecsYear < 2026)
                {
                    sqlString +=
                    "LEFT JOIN " + state_program_Residence_Table + " p_h_pntr " +
                    " ON h.PrimaryNightTimeResidence = p_h_pntr.ResidenceCode ";
                }
                else 
                {
                    sqlString +=
                    "LEFT JOIN " + descriptor_Table + " ralvobex_descriptors " +
                    " ON h.PrimaryNightTimeResidence = ralvobex_descriptors.codeValue and ralvobex_descriptors.objectName = 'HomelessPrimaryNighttimeResidenceDescriptors' ";
                }
            }
                   
            /****** NEBRASKA PAGE Program History Add/Edit/View******/

            if (state == "NE")
            {
                // NE joins. Only r18 is limited by year range; the other lookups match on code
                // alone. Each code must therefore be unique in its table, or history rows repeat.
                // The CTE pathway table name comes from the state switch, which sets one for NE.
                sqlString +=

                /* NE EarlyLearning setting */
                "LEFT JOIN " + state_programs_ee_earlyLearningSetting_ralvobex + " p_el_s " +
                "ON h.EarlyLearningSetting = p_el_s.SettingCode " +



                "LEFT JOIN " + state_program_TitleI_Service_Table + " p_t1_s " +
                "ON h.TitleIService= p_t1_s.ServiceCode " +

                "LEFT JOIN " + state_program_TitleI_Participant_Table + " p_t1_p " +
                "ON h.TitleIParticipant = p_t1_p.ParticipantCode " +

                "LEFT JOIN " + state_program_CTE_Pathway_Table + " p_cte_cp " +
                " ON h.CareerPathway = p_cte_cp.PathwayCode " +

                "LEFT JOIN " + state_program_CTE_Attainment_Table + " p_cte_ts " +
                "ON h.TechnicalSkillAttainment = p_cte_ts.AttainmentCode " +

                "LEFT JOIN " + state_program_CTE_Participation_Table + " p_cte_pl " +
                "ON h.ProgramParticpationLevel = p_cte_pl.ParticipationCode " +

                /* NE Reason Exited Code */
                "LEFT JOIN " + state_program_Reason_Exited_Table + " p_re " +
                "ON h.ReasonExited = p_re.ReasonCode " +

                "LEFT JOIN " + state_programs_Rule18Location_ralvobex + " r18 " +
                "ON h.Rule18Location = r18.LocationCode " +
                " AND (r18.StartYearAsOfFall IS NULL OR r18.StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                " AND (r18.EndYearAsOfFall IS NULL OR r18.EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") " +

                "LEFT JOIN " + State_Languages_Biliteracy_Seal + " lbs " +
                "ON lbs.Code = h.BiliteracySealLanguageCode ";

            }

            else if (state == "MN")
            {


                // The default MN language-service join uses the static MN list under the alias
                // lips. The test that follows swaps it for the per-year descriptor table under the
                // alias dscr. Each alias matches the column expression chosen at the same year
                // test in the MN column block.
                string state_program_Language_Instruction_Program_Services_mn = " LEFT JOIN " + state_programs_Language_Instruction_ProgramServices_mn + " lips ON lips.ProgramServiceCode = h.LanguageInstructionProgramService ";

                if (schoolSpecsYear >= 2026)
                {
                    state_program_Language_Instruction_Program_Services_mn = " LEFT JOIN " + descriptor_Table + " dscr ON dscr.codeValue = h.LanguageInstructionProgramService AND dscr.objectName = 'LanguageInstructionProgramServiceDescriptors'";
                }


                // MN joins, concatenated into one string. The economic indicator,
                // neglected-or-delinquent program and language joins are limited by year range,
                // while the others match on code alone. The language join reuses the alias lbs,
                // which the NE block gives to the biliteracy seal table. That is why both states
                // can select lbs columns under the same output names.
                sqlString +=

                /*  MN program History   Preschool Screener  */
                " LEFT JOIN " + state_programs_preschool_Screener_ralvobex_mn + " p_ps_scr" +
                " ON h.PreschoolScreener = p_ps_scr.ScreenerCode " +

                /*  MN program History   Preschool Screener exit Status */
                " LEFT JOIN " + state_programs_preschool_screening_exit_status_ralvobex_mn + " p_ps_es" +
                " ON h.PreschoolScreeningExitStatus = p_ps_es.ExitStatusCode " +

                /*  MN program History   Gifted Talented Participation */
                " LEFT JOIN " + state_programs_gifted_talented_participation_ralvobex_mn + " p_gt_part" +
                " ON h.GiftedTalentedParticipation = p_gt_part.ParticipationCode " +

                /*  MN program History   SAAP Status */
                " LEFT JOIN " + state_programs_SAAP_ralvobex_mn + " saap" +
                " ON saap.ProgramCode = h.SAAP_Program " +

                state_program_Language_Instruction_Program_Services_mn +
                

                /*  MN program History   Economic Indicator */
                " LEFT JOIN " + state_programs_ralvobex_EconomicIndicator_mn + " ei" +
                " ON ei.CodeNumber = h.EconomicIndicator  " +
                " AND (ei.StartYearAsOfFall IS NULL OR ei.StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                " AND (ei.EndYearAsOfFall IS NULL OR ei.EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") " +

                /*  MN program History   School Building Info */
                " LEFT JOIN " + state_sysinfo_school_building + " sb" +
                " ON sb.BuildingNumber = h.BuildingNumber " +

                /*  MN program History Neglected or Delinquent Programs  */
                " LEFT JOIN " + state_programs_neglected_or_delinquent_programs_mn + " nod_programs" +
                " ON nod_programs.ProgramCode = h.NeglectedOrDelinquentProgram " +
                " AND (nod_programs.StartYearAsOfFall IS NULL OR nod_programs.StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                " AND (nod_programs.EndYearAsOfFall IS NULL OR nod_programs.EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") " +

                /*  MN program History Neglected or Delinquent Program Services  */
                " LEFT JOIN " + state_programs_neglected_or_delinquent_program_services_mn + " nod_prog_services" +
                " ON nod_prog_services.ServiceCode = h.NeglectedOrDelinquentProgramService " +

                /*  MN program History Neglected or Delinquent Progress   */
                " LEFT JOIN " + state_programs_neglected_or_delinquent_program_progress_mn + " nod_progress_ela" +
                " ON nod_progress_ela.ProgressCode = h.ProgressLevel_ELA" +

                " LEFT JOIN " + state_programs_neglected_or_delinquent_program_progress_mn + " nod_progress_math" +
                " ON nod_progress_math.ProgressCode = h.ProgressLevel_Math" +

                /*  MN program History Neglected or Delinquent Program Outcomes  */
                " LEFT JOIN " + state_programs_neglected_or_delinquent_program_outcomes_mn + " nod_prog_outcome" +
                " ON nod_prog_outcome.OutcomeCode = h.NeglectedOrDelinquentProgramOutcome " +

                " LEFT JOIN " + state_programs_neglected_or_delinquent_program_outcomes_mn + " nod_prog_exiting_outcome" +
                " ON nod_prog_exiting_outcome.OutcomeCode = h.ExitedNeglectedOrDelinquentProgramOutcome" +

                 /*  MN program History Language lists    */
                " LEFT JOIN " + state_programs_Languages_mn + " lbs" +
                " ON lbs.LanguageCodeMN = h.BiliteracySealLanguageCode " +
                " AND (lbs.StartYearAsOfFall IS NULL OR lbs.StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                " AND (lbs.EndYearAsOfFall IS NULL OR lbs.EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") " +

                /*  MN program History World Language Assessment Categorys    */
                " LEFT JOIN " + state_programs_world_language_assessmentCategory_mn + " wlac " +
                " ON wlac.WorldLanguageAssessmentCode = h.WorldLanguageAssessmentCode ";
            }

            else if (state == "WI")
            {
                // WI joins. The career pathway matches both the pathway type ID and the history
                // row's own YearAsOfFall rather than schoolSpecsYear. The four program-area
                // aliases all read one table. Only pt, the career education program list, is
                // limited by a start/end year range.
                sqlString +=
                    /* WI program History LIEP   */
                    " LEFT JOIN " + state_programs_liep_programServices_ralvobex_wi + " p_liep_ps" +
                    " ON h.LiepProgramServices = p_liep_ps.ProgramCode " +
                    " LEFT JOIN " + state_program_CTE_Pathway_Table + " p_cte_cp " +
                    " ON h.CareerPathway = p_cte_cp.CareerPathwayTypeId " +
                    " AND h.YearAsOfFall = p_cte_cp.YearAsOfFall " +

                    /* WI program History CTE   */
                    " LEFT JOIN " + state_programs_cte_programAreas_wi + " p_cte_pa1" +
                    " ON h.ProgramArea1 = p_cte_pa1.ProgramAreaCode " +

                    " LEFT JOIN " + state_programs_cte_programAreas_wi + " p_cte_pa2" +
                    " ON h.ProgramArea2 = p_cte_pa2.ProgramAreaCode " +

                    " LEFT JOIN " + state_programs_cte_programAreas_wi + " p_cte_pa3" +
                    " ON h.ProgramArea3 = p_cte_pa3.ProgramAreaCode " +

                    " LEFT JOIN " + state_programs_cte_programAreas_wi + " p_cte_pa4" +
                    " ON h.ProgramArea4 = p_cte_pa4.ProgramAreaCode " +

                    " LEFT JOIN " + state_programs_cte_iacCodes_wi + " p_cte_iac" +
                    " ON h.IacCode = p_cte_iac.IacCode " +

                    " LEFT JOIN " + state_programs_cte_careerPathwayStatus_wi + " p_cte_cps" +
                    " ON h.CareerPathwayStatus = p_cte_cps.StatusCode " +

                    " LEFT JOIN " + state_programs_cte_certificatedProgramStatus_wi + " p_cte_cert" +
                    " ON h.CertificatedProgramStatus = p_cte_cert.StatusCode " +
                    

                    /* WI program History SLIPA   */
                    " LEFT JOIN " + state_programs_liep_lanaguageInstructionPrograma_ralvobex_wi + " p_slipa_lis" +
                    " ON h.SlipaLanguageInstructionService = p_slipa_lis.LanguageInstructionProgramCode " +

                    " LEFT JOIN " + state_program_CareerEducationProgram_ralvobex_wi + " pt " +
                    " ON pt.ProgramID = h.ProgramType " +
                    " AND (pt.StartYearAsOfFall IS NULL OR pt.StartYearAsOfFall <= " + schoolSpecsYear.ToString() + ")  " +
                    " AND (pt.EndYearAsOfFall IS NULL OR pt.EndYearAsOfFall >= " + schoolSpecsYear.ToString() + ")  ";

            }


            // Only the student number is bound as a parameter, while the year is written into the
            // text. Every preceding fragment ends with a space, so WHERE starts cleanly whichever
            // state blocks were added.
            sqlString +=
                "WHERE h.StuRefNum = @stuRefNum" +
                " AND h.YearAsOfFall=" + schoolSpecsYear.ToString() + " ";


            // When sensitive_Privs is exactly 3, rows with ProgramCode 'SP' or 'EconomicInd' are
            // dropped. Any other value returns all program codes.
            if (sensitive_Privs == 3)
            {
                sqlString += "AND h.ProgramCode != 'SP' AND h.ProgramCode != 'EconomicInd'";
            }

            // Rows come back in ascending AutoSequenceID order. ValidateProgramHistoryExitDate
            // uses the same ordering when it reads the first row.
            sqlString += "ORDER BY h.AutoSequenceID ASC;";

            // The command is built without a connection. RunQueryCommandwithDataTable is handed a
            // new connection built from the shared connection string for this one query.
            MySqlCommand myCommand = new MySqlCommand(sqlString);
            myCommand.Parameters.AddWithValue("@stuRefNum", pStuRefNum);

            return SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));
        }


        /// <summary>
        /// All students with same displayGrade in the 'StuRefNum' list nad building passed in 'dt_student_list' get the 'programCode' association with start_date and no end date
        /// </summary>
        /// <returns>The message of the number of Program History Records created</returns>
        public static void Builder(System.Data.DataTable dt_student_list, System.DateTime start_date, string yearXXYY, string programCode, DataRow dr_values_toApply, out string message)
        {
            // This overload builds a connection from the shared connection string and hands it to
            // the overload below, which does all the work and reports the created count through
            // message.
            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            Builder(dt_student_list, start_date, yearXXYY, programCode, myConnection, dr_values_toApply, out message);


        }

        /// <summary>
        /// All students with same displayGrade in the 'StuRefNum' list nad building passed in 'dt_student_list' get the 'programCode' association with start_date and no end date
        /// </summary>
        /// <returns>The message of the number of Program History Records created</returns>
        public static void Builder(System.Data.DataTable dt_student_list, System.DateTime start_date, string yearXXYY, string programCode, MySql.Data.MySqlClient.MySqlConnection myConnection, DataRow dr_values_toApply, out string message)
        {
            // For each building and display-grade group, the start date is moved past leading days
            // coded "3" in the attendance summary. Then each student in the group who has no
            // active row for programCode gets a new row starting on that date and with no end
            // date. One DataSet accumulates the rows across all groups.
            string tablename = "ProgramHistory";
            string table_Kinder_Gardin_Groups = "static_kindergartengroups";
            string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            message = "";
            int counter = 0;
            // The year is 2000 plus the first two digits of yearXXYY: "2526" gives 2025. It is
            // written into YearAsOfFall on new rows and used in the filter for existing ones.
            int year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
            // Keys have the form DisplayGrade + "_" + DbBuildingNumber, for example "07_3". Each
            // pair appears once, because the query below groups by exactly those two values, so
            // Add never meets a duplicate key.
            Dictionary<string, MySqlDateTime> gradeBldg_myStartDate = new Dictionary<string, MySqlDateTime>();
            List<Tuple<MySqlDateTime, string>> tupleList_startdate_stulist = new List<Tuple<MySqlDateTime, string>>();


            // The StuRefNum column of dt_student_list must be typed Int64. Field<Int64> throws on
            // another type or on a DBNull value.
            List<string> studentList = dt_student_list.AsEnumerable().Select(r => r.Field<System.Int64>("StuRefNum").ToString()).ToList();

            /* Start Finding Start Dates for grade/bldg */
            MySqlCommand myCommand1 = new MySqlCommand();
            // Students are grouped by building and display grade. Grade 98 displays as 'Adult',
            // grade 0 takes its kindergarten group description, and any other grade is padded to
            // two digits, so 7 becomes "07". GROUP_CONCAT returns each group's student numbers as
            // a comma list, which is later passed back into FIND_IN_SET.
            myCommand1.CommandText = "SELECT " +
                " s.DbBuildingNumber " +
                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE lpad(s.Grade, 2, \"0\") END) AS CHAR) AS DisplayGrade" +
                ", GROUP_CONCAT(s.StuRefNum) as student_list " +
                " FROM " + studentsTablename + " s " +
                " LEFT JOIN " + table_Kinder_Gardin_Groups + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                "WHERE FIND_IN_SET(StuRefNum, @parameter) != 0 " +
                "GROUP BY " +
                " s.DbBuildingNumber " +
                ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE lpad(s.Grade, 2, \"0\") END) AS CHAR) ";

            // The parameter is a comma list such as "101,102,103". FIND_IN_SET returns the 1-based
            // position of StuRefNum in that list, or 0 when it is absent, so "!= 0" keeps only
            // listed students.
            myCommand1.Parameters.AddWithValue("@parameter", string.Join(",", studentList));

            System.Data.DataTable dt_gradeBuild = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand1, myConnection);

            // This is the in-memory day summary used to walk forward over days. AcceptChanges
            // leaves every row Unchanged before the Select filters below run against it.
            System.Data.DataTable dt_ConsecutiveDaysSummary = Attendance_thread_safe.InMemInit_ReadEverySpecialAtt_All_days(yearXXYY, myConnection);
            dt_ConsecutiveDaysSummary.AcceptChanges();

            foreach (DataRow dr_gradeBuild in dt_gradeBuild.Rows)
            {
                // A value of -1 means no step has been taken yet. myStartDate begins at start_date
                // and changes only when a later day row is found.
                int day_number = -1;
                MySqlDateTime myStartDate = new MySqlDateTime(start_date);
                // The row for start_date is looked up for this group. A summary row whose
                // DbBuildingNumber or GradeGroup is NULL applies to every building or grade, so it
                // also matches.
                var dr_Array = dt_ConsecutiveDaysSummary.Select("MYSQLformated_DayDate = '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(start_date) + "'"
                    + " And (DbBuildingNumber = " + Convert.ToInt32(dr_gradeBuild["DbBuildingNumber"]) + " Or DbBuildingNumber IS NULL)"
                    + " And (GradeGroup = '" + dr_gradeBuild["DisplayGrade"].ToString() + "' Or GradeGroup IS NULL)");
                // While the current day's row has code "3" in either sa_AttCode or dn_AttCode, the
                // walk moves to the next DayNumber. For example, if start_date is day 20 and coded
                // "3" while day 21 is not, the start becomes day 21's date and the loop stops
                // after rechecking day 21. If the next day has no row, the loop ends and keeps the
                // last date it found.
                while (dr_Array.Length != 0 && (dr_Array[0]["sa_AttCode"].ToString() == "3" || dr_Array[0]["dn_AttCode"].ToString() == "3"))
                {
                    day_number = Int32.Parse(dr_Array[0]["DayNumber"].ToString());
                    day_number += 1;
                    dr_Array = dt_ConsecutiveDaysSummary.Select("DayNumber = " + day_number.ToString() + " AND (DbBuildingNumber = " + dr_gradeBuild["DbBuildingNumber"].ToString()
                        + " OR DbBuildingNumber IS NULL)" + " AND (GradeGroup = '" + dr_gradeBuild["DisplayGrade"].ToString() + "' OR GradeGroup IS NULL)");
                    if(dr_Array.Length != 0)
                    {
                        // The cast requires the DayDate column of the summary table to hold
                        // MySqlDateTime values, or it throws.
                        myStartDate = (MySqlDateTime)dr_Array[0]["DayDate"];
                    }
                    // This hard stop at day number 500 ends the walk even if every day so far is
                    // coded "3".
                    if (day_number == 500)
                    {
                        break;
                    }

                }

                // The dictionary records each group's start date. The tuple list drives the insert
                // loop that follows, pairing that date with the group's comma list of students.
                gradeBldg_myStartDate.Add(dr_gradeBuild["DisplayGrade"].ToString() + "_" + dr_gradeBuild["DbBuildingNumber"].ToString(), myStartDate);
                tupleList_startdate_stulist.Add(new Tuple<MySqlDateTime, string>(myStartDate, dr_gradeBuild["student_list"].ToString()));
            }

            // One DataSet is shared by every group. Each Fill appends that group's existing rows
            // to the same table, so the per-student check below also sees rows loaded for earlier
            // groups.
            DataSet ds = new DataSet();
            foreach (Tuple<MySqlDateTime, string> tuple_SDate_Stulist in tupleList_startdate_stulist)
            {
                try
                {
                    MySqlCommand myCommand = new MySqlCommand();
                    myCommand.Connection = myConnection;
                    // The query loads this group's existing rows for the same program and year
                    // that are active on the group's start date. A row is active when BeginDate is
                    // on or before that date and EndDate is NULL or on or after it.
                    myCommand.CommandText = "SELECT e.* FROM " + tablename + " e " +
                    " WHERE FIND_IN_SET(StuRefNum, @parameter) != 0 " +
                    " AND BeginDate <= @start_date " +
                    " AND (EndDate IS NULL OR EndDate >= @start_date) " +
                    " AND ProgramCode = @programCode " +
                    " AND YearAsOfFall = @yearAsOfFall ";

                    myCommand.Parameters.AddWithValue("@parameter", tuple_SDate_Stulist.Item2);

                    myCommand.Parameters.AddWithValue("@start_date", tuple_SDate_Stulist.Item1);
                    // Index 1 is @start_date because of the order of the AddWithValue calls above.
                    // Setting it to Date sends only the date part, so times play no part in the
                    // comparisons.
                    myCommand.Parameters[1].MySqlDbType = MySqlDbType.Date;
                    myCommand.Parameters.AddWithValue("@programCode", programCode);
                    myCommand.Parameters.AddWithValue("@yearAsOfFall", year);

                    // The command builder attaches itself to myDA and supplies the INSERT
                    // statement that Update uses for the rows added below. Filled rows come in
                    // Unchanged, so Update sends only the new ones.
                    MySqlDataAdapter myDA = new MySqlDataAdapter(myCommand);
                    MySqlCommandBuilder myCommandBldr = new MySqlCommandBuilder(myDA);
                    myDA.Fill(ds, tablename);


                    MySqlCommand myCommand2 = new MySqlCommand();
                    // This query fetches each student in the group with both building columns. The
                    // new row takes BuildingNumber, not the DbBuildingNumber used for grouping.
                    myCommand2.CommandText = "SELECT " +
                    " s.DbBuildingNumber " +
                    " , s.BuildingNumber " +
                    ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE lpad(s.Grade, 2, \"0\") END) AS CHAR) AS DisplayGrade" +
                    ", s.StuRefNum FROM " + studentsTablename + " s " +
                    " LEFT JOIN " + table_Kinder_Gardin_Groups + " x ON s.KindergartenGroup = x.KindergartenGroupType " +

                    "WHERE FIND_IN_SET(StuRefNum, @parameter) != 0";

                    myCommand2.Parameters.AddWithValue("@parameter", tuple_SDate_Stulist.Item2);

                    System.Data.DataTable dtBuildAndGrade = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand2, myConnection);



                    foreach (System.Data.DataRow dr1 in dtBuildAndGrade.Rows)
                    {
                        // A student is skipped when any loaded row already has their StuRefNum.
                        // That prevents a second open row for a student who is already active in
                        // the program on that date.
                        if (ds.Tables[tablename].Select("StuRefNum = " + dr1["StuRefNum"].ToString()).Length == 0)
                        {
                            DataRow myrow;
                            myrow = ds.Tables[tablename].NewRow();
                            // UpdateUsername is set before the copy, so a same-named column in
                            // dr_values_toApply overrides "Builder". The key fields are assigned
                            // after the copy, so they always win. Every column name in
                            // dr_values_toApply must exist in ProgramHistory, or SetField throws.
                            myrow["UpdateUsername"] = "Builder";
                            foreach (DataColumn columnN in dr_values_toApply.Table.Columns)
                            {
                                myrow.SetField(columnN.ColumnName, dr_values_toApply[columnN.ColumnName]);
                            }
                            myrow["StuRefNum"] = dr1["StuRefNum"].ToString();
                            myrow["ProgramCode"] = programCode;
                            myrow["BeginDate"] = tuple_SDate_Stulist.Item1;
                            myrow["YearAsOfFall"] = year;
                            myrow["BuildingNumber"] = dr1["BuildingNumber"];
                            // The update stamp uses the web server's local clock, not the database
                            // clock used by Now() in the insert further down.
                            myrow["UpdateDate"] = new MySqlDateTime(DateTime.Now);

                            ds.Tables[tablename].Rows.Add(myrow);

                        }



                    }
                    // Update returns the number of rows written for this group, and it marks them
                    // as accepted. The next group's Update therefore does not send them again, and
                    // counter ends as the total inserted.
                    counter = counter + myDA.Update(ds, tablename);

                }
                catch (MySqlException ex)
                {
                    int ErrCode = ex.ErrorCode;
                    int ErrNumber = ex.Number;
                    string myMessage = ex.Message;
                    string StackTrace = ex.StackTrace;
                    string Source = ex.Source;

                    string exceptionMsg = "Error occoured in Sub Program History Builder";

                    // The thrown Exception carries ex.Message and ex.InnerException, not ex
                    // itself. It also stops the loop, while rows already inserted for earlier
                    // groups stay in the database.
                    throw new Exception(ex.Message, ex.InnerException);
                }
            }

            // message starts empty, so the result reads " 12 Program History Records Created. ",
            // with a leading space.
            message = (message + " " + counter.ToString() + " Program History Records Created. ");
        }


        /// <summary>
        /// All students in the 'StuRefNum' list passed in 'dt_student_list' get the 'programCode' association updated with effective_date and no end date
        /// </summary>
        /// <returns>The message of the number of Program History Records updated</returns>
        public static void Bulk_update(System.Data.DataTable dt_student_list, System.DateTime effective_date, string yearXXYY, DataRow dr_changes_toApply, string programCode, out string message)
        {
            // This overload builds a connection from the shared connection string and delegates to
            // the overload below. That overload opens and closes the connection itself.
            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            Bulk_update(dt_student_list, effective_date, yearXXYY, myConnection, dr_changes_toApply, programCode, out message);
        }
        /// <summary>
        /// All students in the 'StuRefNum' list passed in 'dt_student_list' get the 'programCode' association updated with effective_date and no end date
        /// </summary>
        /// <returns>The message of the number of Program History Records updated</returns>
        public static void Bulk_update(System.Data.DataTable dt_student_list, System.DateTime effective_date, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, DataRow dr_changes_toApply, string programCode, out string message)
        {
            // Every row for the listed students that is active on effective_date, for programCode
            // and the year, gets each column of dr_changes_toApply copied onto it. The rows are
            // then written back.
            List<string> studentList = dt_student_list.AsEnumerable().Select(r => r.Field<System.Int64>("StuRefNum").ToString()).ToList();
            message = "";
            string tablename = "ProgramHistory";
            int counter = 0;
            // As in Builder, "2526" gives 2025 for the YearAsOfFall filter.
            int year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

            try
            {
                // The connection must be open before Prepare, because preparing sends the
                // statement to the server. The finally block closes it again.
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand();
                myCommand.Connection = myConnection;
                // "Active" here means BeginDate is on or before the effective date and EndDate is
                // NULL or on or after it. The parameter named @end_date holds effective_date.
                myCommand.CommandText = "SELECT e.* FROM " + tablename + " e " +
                    " WHERE FIND_IN_SET(StuRefNum, @parameter) != 0 " +
                    " AND BeginDate <= @end_date " +
                    " AND (EndDate IS NULL OR EndDate >= @end_date ) " +
                    " AND ProgramCode = @programCode " +
                    " AND YearAsOfFall = @yearAsOfFall ";

                string strList = string.Join(",", studentList);
                myCommand.Parameters.AddWithValue("@parameter", strList);
                MySqlDateTime tempEffective_date = new MySqlDateTime(effective_date);
                myCommand.Parameters.AddWithValue("@end_date", tempEffective_date);
                // Index 1 is @end_date, the second parameter added. As a Date type, only the day
                // part of effective_date is compared.
                myCommand.Parameters[1].MySqlDbType = MySqlDbType.Date;
                myCommand.Parameters.AddWithValue("@programCode", programCode);
                myCommand.Parameters.AddWithValue("@yearAsOfFall", year);
                myCommand.Prepare();

                MySqlDataAdapter myDA = new MySqlDataAdapter(myCommand);
                new MySqlCommandBuilder(myDA);

                DataSet myDS = new DataSet();
                myDA.Fill(myDS, tablename);

                for (int i = 0; i < myDS.Tables[tablename].Rows.Count; i++)
                {
                    foreach (DataColumn colName in dr_changes_toApply.Table.Columns)
                    {
                        // Each column of dr_changes_toApply is written onto the row, including
                        // DBNull values. Every column must exist in ProgramHistory, and a key
                        // column included here would change that key on update.
                        myDS.Tables[tablename].Rows[i].SetField(colName.ColumnName, dr_changes_toApply[colName.ColumnName]);
                    }
                }

                new MySqlCommandBuilder(myDA);

                // The UPDATE comes from the command builder, which needs ProgramHistory's key
                // among the selected columns. Since e.* selects every column, it is included.
                // counter is the number of rows the server reports as updated.
                counter = myDA.Update(myDS, tablename);
            }

            catch (MySqlException ex)
            {
                int ErrCode = ex.ErrorCode;
                int ErrNumber = ex.Number;
                string myMessage = ex.Message;
                string StackTrace = ex.StackTrace;
                string Source = ex.Source;

                string exceptionMsg = "Error occoured in Sub EndAll";

                myConnection.Close();
                // Only MySqlException is wrapped, keeping its message and inner exception. Other
                // exceptions pass through unchanged, and finally still closes the connection.
                throw new Exception(ex.Message, ex.InnerException);

            }
            finally
            {
                myConnection.Close();
            }

            // The result reads like "5 Program History Records Updated", with no leading space
            // because message starts empty.
            message =(message + counter.ToString() + " Program History Records Updated" );
        }

        /// <summary>
        /// Executes the EndAll query.
        /// </summary>
        /// <returns>The status</returns>
        public static bool EndAllRecordsForStudent(String yearXXYY, String state, String pStuRefNum, String endMYSQLDate, String userName)
        {
            // This overload builds its own connection and delegates. The adapter below opens and
            // closes that connection around Fill and Update.
            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            return EndAllRecordsForStudent(yearXXYY, state, pStuRefNum, endMYSQLDate, userName, myConnection);
        }


        /// <summary>
        /// Executes the EndAll query.
        /// </summary>
        /// <returns>The status</returns>
        public static bool EndAllRecordsForStudent(String yearXXYY, String state, String pStuRefNum, String endMYSQLDate, String userName, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            // errorStatus decides the return value. It is true when no exception occurred, false
            // when a non-MySQL exception was swallowed, and a MySqlException is rethrown instead
            // of returning false.
            bool rtnStatus = true;
            int taskStatus = 0;
            int errorStatus = 0;

            // The fall year comes from yearXXYY, for example "2526" gives 2025, and it limits the
            // rows to that year.
            short schoolSpecsYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));


            DataSet myFillDS = new DataSet();
            try
            {

              
                    MySqlCommand myCommand1 = new MySqlCommand();
                    myCommand1.Connection = myConnection;
                    // The query covers every program code for the student that is still open past
                    // the end date. "EndDate > @end_date" skips rows already ending on that date,
                    // so calling twice with the same date changes nothing the second time.
                    myCommand1.CommandText = "SELECT e.* FROM ProgramHistory e "
                        + " WHERE StuRefNum = @parameter "
                        + " AND BeginDate <= @end_date "
                        + " AND (EndDate IS NULL OR EndDate > @end_date) "
                        + " AND YearAsOfFall = @yearAsOfFall ";



                    myCommand1.Parameters.AddWithValue("@parameter", pStuRefNum);
                    // The student number is sent as UInt64, so pStuRefNum must be a non-negative
                    // integer string.
                    myCommand1.Parameters[0].MySqlDbType = MySqlDbType.UInt64;

                    // endMYSQLDate is passed as text typed as Date, so it has to be a date MySQL
                    // accepts. The same string is later written into each row's EndDate.
                    myCommand1.Parameters.AddWithValue("@end_date", endMYSQLDate);
                    myCommand1.Parameters[1].MySqlDbType = MySqlDbType.Date;

                    myCommand1.Parameters.AddWithValue("@yearAsOfFall", schoolSpecsYear);

                    MySqlDataAdapter myDataAdapter = new MySqlDataAdapter(myCommand1);
                    new MySqlCommandBuilder(myDataAdapter);
                    myDataAdapter.Fill(myFillDS, "ProgramHistory");


                    foreach (DataRow myRow in myFillDS.Tables["ProgramHistory"].Rows)
                    {
                        // Each selected row gets the end date, a fresh update time and the
                        // caller's user name. The generated UPDATE then writes all three.
                        myRow["EndDate"] = endMYSQLDate;
                        myRow["UpdateDate"] = DateTime.Now;
                        myRow["UpdateUsername"] = userName;
                    }

                    // taskStatus counts the rows updated, but only errorStatus feeds the returned
                    // value.
                    taskStatus = taskStatus + myDataAdapter.Update(myFillDS, "ProgramHistory");

            }
            catch (MySqlException ex)
            {


                errorStatus += 1;

                throw new Exception(ex.Message, ex.InnerException);

            }
            catch
            {
                // Any exception other than MySqlException is swallowed here, so the caller sees
                // only false, with no message.
                errorStatus += 1;
            }
            finally
            {
                rtnStatus = (errorStatus == 0);
            }

            return rtnStatus;
        }


        /// <summary>
        /// Checks that the given exit date is not before the end date of the first Program History record
        /// </summary>
        public static bool ValidateProgramHistoryExitDate(string enrollment_exit_date, String stu_ref_num)
        {
            // Starts as true, so a student with no rows this year, or whose first row has no end
            // date, passes.
            bool last_day_OK = true;
            // Convert.ToDateTime throws on an unparseable exit date, and this happens before any
            // query runs.
            System.DateTime exitDate = Convert.ToDateTime(enrollment_exit_date);


            string programHistoryTablename = "ProgramHistory";


            // If the session value is missing, Convert.ToInt16 of null gives 0. The query then
            // finds no rows and the check passes.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


            // The rows are sorted ascending, so row 0 below is the one with the lowest
            // AutoSequenceID, not the latest.
            MySqlCommand myCommand = new MySqlCommand("SELECT h.AutoSequenceID , h.ProgramCode " +
                                    ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                                    ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                                "FROM " + programHistoryTablename + " h " +
                                "WHERE h.StuRefNum = @stuRefNum" +
                                " AND h.YearAsOfFall=" + schoolSpecsYear.ToString() +
                                " ORDER BY h.AutoSequenceID ASC;");
            myCommand.Parameters.AddWithValue("@stuRefNum", stu_ref_num);

            System.Data.DataTable dtProgramHistor = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

            if (dtProgramHistor.Rows.Count > 0)
            {

                // EndDate comes back as formatted text, or as an empty string when it is NULL in
                // the database.
                string end_date = dtProgramHistor.Rows[0]["EndDate"].ToString();

                if (end_date != "")
                {

                    System.DateTime end = Convert.ToDateTime(end_date);

                    // The exit date fails only when it is strictly before the row's end date. For
                    // example, an exit on day 10 against an end on day 12 returns false, while an
                    // equal date passes.
                    if (System.DateTime.Compare(exitDate, end) < 0)
                    {
                        last_day_OK = false;

                    }
                }

            }


            return last_day_OK;

        }

        /// <summary>
        /// Gets number of Program History records with no end date.
        /// </summary>
        /// <returns>The count of records</returns>
        public static int GetProgramHistoryRecordsWithNoEndDate(bool all_record_types, String stu_ref_num)
        {


            string programHistoryTablename = "ProgramHistory";


            // As above, a missing session year becomes 0 and yields a count of 0.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


            string student_program_type_code_sql = "";

           
            if (!all_record_types)
            {
                // When all_record_types is false, only rows with ProgramCode 'H' are counted.
                // Otherwise every open row counts.
                student_program_type_code_sql = " AND h.ProgramCode IN ('H') ";
            }

            MySqlCommand myCommand = new MySqlCommand("SELECT h.AutoSequenceID , h.ProgramCode " +
                                    ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                                    ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                                "FROM " + programHistoryTablename + " h " +
                                "WHERE h.StuRefNum = @stuRefNum" +
                                " AND h.YearAsOfFall=" + schoolSpecsYear.ToString() +
                                " AND h.EndDate IS NULL " +
                                student_program_type_code_sql +
                                "ORDER BY h.AutoSequenceID ASC;");
            myCommand.Parameters.AddWithValue("@stuRefNum", stu_ref_num);

            System.Data.DataTable dtProgramHistor = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

            // The result is the number of this-year rows for the student with a NULL EndDate.
            return dtProgramHistor.Rows.Count;
        }


        /// <summary>
        /// Checks that the given exit date is not before the end date of the latest Special Ed History record
        /// </summary>
        public static bool ValidateSpecialEdHistoryExitDate(string enrollment_exit_date, String stu_ref_num)
        {

            // This is the same check as ValidateProgramHistoryExitDate, applied to
            // SpecialEdHistory with its own date columns.
            bool last_day_OK = true;
            System.DateTime exitDate = Convert.ToDateTime(enrollment_exit_date);


            string programHistoryTablename = "SpecialEdHistory";


            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


            // Because of DESC ordering, row 0 below is the record with the highest AutoSequenceID.
            MySqlCommand myCommand = new MySqlCommand("SELECT h.AutoSequenceID " +
                                    ", h.ReasonExited " +
                                    ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS BeginDate " +
                                    ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS EndDate " +
                                "FROM " + programHistoryTablename + " h " +
                                "WHERE h.StuRefNum = @stuRefNum" +
                                " AND h.YearAsOfFall=" + schoolSpecsYear.ToString() +
                                " ORDER BY h.AutoSequenceID DESC;");
            myCommand.Parameters.AddWithValue("@stuRefNum", stu_ref_num);

            System.Data.DataTable dtProgramHistor = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

            if (dtProgramHistor.Rows.Count > 0)
            {

                // The text is empty when SpecialEdEndDate is NULL, and an empty value skips the
                // comparison.
                string end_date = dtProgramHistor.Rows[0]["EndDate"].ToString();

                if (end_date != "")
                {

                    System.DateTime end = Convert.ToDateTime(end_date);

                    // The check returns false only when the exit date falls strictly before that
                    // latest record's end date.
                    if (System.DateTime.Compare(exitDate, end) < 0)
                    {
                        last_day_OK = false;

                    }
                }

            }


            return last_day_OK;

        }

        /// <summary>
        /// Gets number of Special Ed History records with no end date.
        /// </summary>
        /// <returns>The count of records</returns>
        public static int GetSpecialEdHistoryRecordsWithNoEndDate(String stu_ref_num)
        {


            string programHistoryTablename = "SpecialEdHistory";



            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);




            // This counts the student's SpecialEdHistory rows for the session year that still have
            // no SpecialEdEndDate.
            MySqlCommand myCommand = new MySqlCommand("SELECT h.AutoSequenceID " +
                                    ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS BeginDate " +
                                    ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS EndDate " +
                                "FROM " + programHistoryTablename + " h " +
                                "WHERE h.StuRefNum = @stuRefNum" +
                                " AND h.YearAsOfFall=" + schoolSpecsYear.ToString() +
                                " AND h.SpecialEdEndDate IS NULL " +
                                "ORDER BY h.AutoSequenceID ASC;");
            myCommand.Parameters.AddWithValue("@stuRefNum", stu_ref_num);

            System.Data.DataTable dtProgramHistor = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

            return dtProgramHistor.Rows.Count;
        }


        /// <summary>
        /// Gets number of Special Ed History records with exit information that does not appear right
        /// </summary>
        public static int GetSpecialEdHistoryRecordsWithBadExitInfo(String stu_ref_num)
        {
            int bad_records = 0;

            string programHistoryTablename = "SpecialEdHistory";



            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


            // All of the student's rows for the year are read in ascending order, so each one can
            // be checked for consistency between exit reason and end date.
            MySqlCommand myCommand = new MySqlCommand("SELECT h.AutoSequenceID " +
                                    ", h.ReasonExited " +
                                    ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS BeginDate " +
                                    ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS EndDate " +
                                "FROM " + programHistoryTablename + " h " +
                                "WHERE h.StuRefNum = @stuRefNum" +
                                " AND h.YearAsOfFall=" + schoolSpecsYear.ToString() +
                                " ORDER BY h.AutoSequenceID ASC;");
            myCommand.Parameters.AddWithValue("@stuRefNum", stu_ref_num);

            System.Data.DataTable dtProgramHistor = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));


            for (int i = 0; i < dtProgramHistor.Rows.Count; i++)
            {

                string reason_exited = dtProgramHistor.Rows[i]["ReasonExited"].ToString();
                string end_date = (dtProgramHistor.Rows[i]["EndDate"].ToString());

                // A row counts when ReasonExited is "0" but it has an end date, or when
                // ReasonExited is anything else but it has no end date. A NULL ReasonExited reads
                // as "", which is not "0", so a NULL reason with no end date also counts.
                if ((reason_exited == "0" && end_date != "") || (reason_exited != "0" && end_date == ""))
                {
                    bad_records = bad_records + 1;
                }
            }

            return bad_records;
        }

        /// <summary>
        /// Check that the latest Special Ed History record was exited by graduation
        /// </summary>
        public static bool SpecialEdHistoryHasAppropriateGradExitInfo(String stu_ref_num)
        {

            // Starts as true, so a student with no SpecialEdHistory rows this year passes.
            bool Special_Ed_Histor_Has_Appropriate_GradeExit_Info = true;


            string programHistoryTablename = "SpecialEdHistory";



            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


            // DESC ordering puts the record with the highest AutoSequenceID first, and that row
            // alone is checked.
            MySqlCommand myCommand = new MySqlCommand("SELECT h.AutoSequenceID " +
                                    ", h.ReasonExited " +
                                    ", Date_Format(h.SpecialEdBeginDate, '%c/%e/%Y') AS BeginDate " +
                                    ", Date_Format(h.SpecialEdEndDate, '%c/%e/%Y') AS EndDate " +
                                "FROM " + programHistoryTablename + " h " +
                                "WHERE h.StuRefNum = @stuRefNum" +
                                " AND h.YearAsOfFall=" + schoolSpecsYear.ToString() +
                                " ORDER BY h.AutoSequenceID DESC;");
            myCommand.Parameters.AddWithValue("@stuRefNum", stu_ref_num);

            System.Data.DataTable dtProgramHistor = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));


            if (dtProgramHistor.Rows.Count > 0)
            {
                // Any ReasonExited other than "4" on the latest record, including NULL (which
                // reads as ""), makes the result false.
                if (dtProgramHistor.Rows[0]["ReasonExited"].ToString() != "4")
                {
                    Special_Ed_Histor_Has_Appropriate_GradeExit_Info = false;
                }

            }



            return Special_Ed_Histor_Has_Appropriate_GradeExit_Info;
        }





        /// <summary>
        /// Returns the name of the state's program definitions table and sets the clause that limits it to the given school year.
        /// </summary>
        /// <returns>The table name</returns>
        public static string GetProgramHistoryRecordTypeTableName(string state, int school_year_as_of_fall, out string where_and_clause)
        {

            // The year is turned into the four-digit form: 2025 gives "25" and "26", so "2526".
            // 2099 gives "9900" because of the modulo.
            string ProgramYear = String.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);


            string Program_Definitions_Table = "";
            // The clause has no leading "AND", so callers place it right after WHERE, as
            // LoadProgramHistoryRecordTypes does.
            where_and_clause = "";

            // All states get the same year-range clause, and only the table name differs. A code
            // not listed here gets an empty table name but still a clause.
            switch (state)
            {

                case "IA":
                   
                    Program_Definitions_Table = "static_programs_ia";
                    // A definition is valid when StartYearAsOfFall is NULL or at most the year,
                    // and EndYearAsOfFall is NULL or at least it. With the year 2025, a range from
                    // 2023 to 2025 matches, but one ending in 2024 does not.
                    where_and_clause = " (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                    " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ")";
                    break;

                case "MN":

                    Program_Definitions_Table = "static_programs_ralvobex_mn";
                    where_and_clause = " (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                    " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ")";
                    break;

                case "NE":
                    Program_Definitions_Table = "static_programs_ralvobex_ne";
                    where_and_clause = " (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                               " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ")";
                    break;

                case "WI":
                    Program_Definitions_Table = "static_programs_ralvobex";

                    where_and_clause = " (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                               " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ")";

                    break;

                default:

                    Program_Definitions_Table = "";
                    where_and_clause = " (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") " +
                   " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ")";
                    break;
            }

            return Program_Definitions_Table;
        }

        /// <summary>
        /// Returns a DataTable filled with the means to populate the Program History Add program type drop down.
        /// </summary>
        /// <returns>A DataTable</returns>
        public static System.Data.DataTable LoadProgramHistoryRecordTypes(string state, int school_year_as_of_fall)
        {
            string where_and_clause = "";

            // The helper sets the WHERE condition through the out parameter and returns the table
            // to read from.
            string Program_Definitions_Table = GetProgramHistoryRecordTypeTableName(state, school_year_as_of_fall, out where_and_clause);


            // The result lists the codes and descriptions valid for the year, sorted by
            // description for the drop-down.
            string sqlQuery = "SELECT ProgramCode, ProgramDescription " +
                " FROM " + Program_Definitions_Table + " WHERE " + where_and_clause + " ORDER BY ProgramDescription;";


            return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        }


        /// <summary>
        /// Lists every ProgramHistory row with the given program code, from any year, for students
        /// in the given year's Students table. Each row carries the student's name and grade and
        /// the IA credential and work-based-learning descriptions. A yearXXYY text column is filled
        /// in per row after the query.
        /// </summary>
        public static System.Data.DataTable LoadProgramHistoryAllYears(string state, string program_type, int year_as_of_fall)
        {

            string where_and_clause = "";
            string programHistoryTablename = "ProgramHistory";

            // The definitions table and its year clause are chosen for year_as_of_fall. The clause
            // itself isn't used here, because the join below writes the same range test with the
            // prt alias.
            string Program_Definitions_Table = GetProgramHistoryRecordTypeTableName(state, year_as_of_fall, out where_and_clause);

            // For example, 2025 becomes "2526", which selects that year's Students table.
            string ProgramYear = String.Format("{0:00}{1:00}", year_as_of_fall % 100, (year_as_of_fall + 1) % 100);

            string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", ProgramYear);

            string state_programs_industryRecognizedCredentials_ia = "static_programs_industryRecognizedCredentials_ia";
            string state_subject_areas_sced_ia = "static_subject_areas_sced_ia";
            string state_work_based_learning_experience_ia = "static_work_based_learning_experience_ia";




            // The ProgramHistory join has no year filter, so history from every year is returned
            // for students in this year's table. The inner join to the definitions drops rows
            // whose code has no definition valid for year_as_of_fall. yearXXYY is selected as a
            // one-space placeholder so the column exists for the loop below.
            MySqlCommand myCommand = new MySqlCommand("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName" +
                ", s.Grade " +
                ", p.ProgramCode " +
                ", prt.ProgramDescription" +
                ", p.YearAsOfFall " +
                ", ' ' AS yearXXYY" +
                ", p.IrcCredential" +
                ", irc.CredentialDescription" +
                ", p.WblSubject" +
                ", sa.SubjectDescription AS WblSubjectDescription" +
                ", p.WblExperience" +
                ", wbl_ex.ExperienceDescription AS WblExperienceDescription" +

                " FROM  " + studentsTablename + " s" +
                " JOIN " + programHistoryTablename + " p" +
                " ON s.StuRefNum = p.StuRefNum" +
                " JOIN " + Program_Definitions_Table + " prt" +
                " ON prt.ProgramCode = p.ProgramCode " +
                " AND (prt.StartYearAsOfFall IS NULL OR prt.StartYearAsOfFall <= " + year_as_of_fall.ToString() + ") " +
                " AND (prt.EndYearAsOfFall IS NULL OR prt.EndYearAsOfFall >= " + year_as_of_fall.ToString() + ") " +

                " LEFT JOIN " + state_programs_industryRecognizedCredentials_ia + " irc" +
                " ON irc.CredentialCode = p.IrcCredential" +
                " AND (irc.StartYearAsOfFall IS NULL OR irc.StartYearAsOfFall <= " + year_as_of_fall.ToString() + ") " +
                " AND (irc.EndYearAsOfFall IS NULL OR irc.EndYearAsOfFall >= " + year_as_of_fall.ToString() + ") " +

                " LEFT JOIN " + state_subject_areas_sced_ia + " sa" +
                " ON sa.SubjectCode = p.WblSubject" +
                " AND (sa.StartYearAsOfFall IS NULL OR sa.StartYearAsOfFall <= " + year_as_of_fall.ToString() + ") " +
                " AND (sa.EndYearAsOfFall IS NULL OR sa.EndYearAsOfFall >= " + year_as_of_fall.ToString() + ") " +

                " LEFT JOIN " + state_work_based_learning_experience_ia + " wbl_ex" +
                " ON wbl_ex.ExperienceCode = p.WblExperience" +
                " AND (wbl_ex.StartYearAsOfFall IS NULL OR wbl_ex.StartYearAsOfFall <= " + year_as_of_fall.ToString() + ") " +
                " AND (wbl_ex.EndYearAsOfFall IS NULL OR wbl_ex.EndYearAsOfFall >= " + year_as_of_fall.ToString() + ") " +

                " WHERE p.ProgramCode = @program_type" +
                " ORDER BY s.LastName, s.FirstName, YearAsOfFall, ProgramDescription;");
            myCommand.Parameters.AddWithValue("@program_type", program_type);

            System.Data.DataTable dt_students_with_all_Reocrds = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

            // Each row's YearAsOfFall becomes its four-digit school-year code, for example 2023
            // becomes "2324". This lets rows from different years be told apart on screen.
            for (int i = 0; i < dt_students_with_all_Reocrds.Rows.Count; i++)
            {
                int row_school_year = System.Convert.ToInt16(dt_students_with_all_Reocrds.Rows[i]["YearAsOfFall"]);

                dt_students_with_all_Reocrds.Rows[i]["yearXXYY"] = String.Format("{0:00}{1:00}", row_school_year % 100, (row_school_year + 1) % 100);
            }

            return dt_students_with_all_Reocrds;

        }


        /// <summary>
        /// Returns a DataTable filled with the means to populate the the service modality list.
        /// </summary>
        /// <returns>A DataTable</returns>

        public static System.Data.DataTable LoadProgramDefinitions(string ProgramCode)
        {

            // The list covers the session year's learning modality definitions. Each one carries a
            // count of ProgramHistory rows with the given program code that use its number in the
            // same year.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            string Program_Definitions_Table = "ralvobex_modality_of_learning_program_defs";
            string Program_History = "ProgramHistory";

            // The LEFT JOIN keeps definitions that no history row uses. COUNT(ph.sturefnum)
            // ignores the NULLs this produces, so such definitions show 0. The GROUP BY lists
            // every non-aggregated column so there is one row per definition.
            string sqlQuery = "SELECT " +
               " pd.program_number " +
               ", pd.YearAsOfFall" +
               ", pd.program_name " +
               ", pd.modality_type " +
               ", pd.modality_time " +
               ", pd.modality_time_type " +
               ", pd.UpdateUsername " +
                ", DATE_FORMAT(pd.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
               " , COUNT(ph.sturefnum) as usedByProgramHistoryCount " +

                " FROM " + Program_Definitions_Table + " pd " +

                " LEFT JOIN " + Program_History + " ph " +
                    " ON (" +
                    " ph.YearAsOfFall = pd.YearAsOfFall" +
                    " AND " +
                    " ph.LearningModalityProgramNumber = pd.program_number " +
                    " AND " +
                    " ph.ProgramCode = @programCode" +
                    " ) " +

                 "WHERE pd.YearAsOfFall =" + schoolSpecsYear.ToString() +
                 " GROUP BY pd.program_number, pd.YearAsOfFall, pd.program_name , pd.modality_type , pd.modality_time , pd.modality_time_type , pd.UpdateUsername , pd.UpdateDate " +
                 ";";

            MySqlCommand myCommand = new MySqlCommand(sqlQuery);
            myCommand.Parameters.AddWithValue("@programCode", ProgramCode);

            return SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()));


        }



        /// <summary>
        /// Inserts one open-ended ProgramHistory row with ProgramCode 'N' for the student in the
        /// session year. It starts today, or on the first listed school day if today is earlier.
        /// </summary>
        public static void AddDefaultStudentProgramHistoryRecord(string stuRefNum, string state)

        {

            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string Program_History = "ProgramHistory";


            // The code value is turned into a SQL literal: "N" becomes "'N'", and an empty value
            // would become the bare word null. The literal goes straight into the VALUES list as
            // ProgramCode.
            string modalityTime = "N";

            if (modalityTime == "")
            {
                modalityTime = "null";
            }
            else
            {
                modalityTime = "'" + modalityTime + "'";
            }


            System.DateTime today_date = DateTime.Now;
            // When the day list has rows, row 0 is used as the first school day. A today earlier
            // than that is moved forward, so the record never starts before school does.
            System.Data.DataTable dtDays = PrireTia.Common.LoadDays();
            if (dtDays.Rows.Count > 0)
            {
                System.DateTime first_school_day = System.DateTime.Parse(dtDays.Rows[0]["DayDate"].ToString());
                if (System.DateTime.Compare(today_date, first_school_day) < 0)
                {
                    today_date = first_school_day;
                }
            }




            // The date is rebuilt as "M/D/YYYY" text and reformatted for MySQL. Only the date part
            // of today_date reaches BeginDate.
            string def_start_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL((today_date.Month.ToString() + "/" + today_date.Day.ToString() + "/" + today_date.Year.ToString()));

            using (MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            {
                // Only StuRefNum is bound as a parameter. The code, start date and year are
                // written into the text, EndDate is NULL, and UpdateDate comes from the database
                // clock.
                MySqlCommand insertCommand = new MySqlCommand("INSERT INTO " + Program_History + " (StuRefNum, ProgramCode, BeginDate, EndDate, YearAsOfFall, UpdateDate) " +
              "VALUES (@stuRefNum, " + modalityTime + ", '" + def_start_date + "', null, " + schoolSpecsYear.ToString() + ", Now());", myConnection);
                insertCommand.Parameters.AddWithValue("@stuRefNum", stuRefNum);

                myConnection.Open();
                insertCommand.ExecuteNonQuery();
            }

        }

        public static void Bulk_delete(System.Data.DataTable dt_student_list, System.DateTime effective_date, string yearXXYY, DataRow dr_columns_to_filter, string programCode, out string message)
        {
            // This overload builds a connection from the shared connection string and delegates to
            // the overload below.
            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            Bulk_delete(dt_student_list, effective_date, yearXXYY, myConnection, dr_columns_to_filter, programCode, out message);
        }
        public static void Bulk_delete(System.Data.DataTable dt_student_list, System.DateTime effective_date, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, DataRow dr_columns_to_filter, string programCode, out string message)
        {
            // The method deletes every row for the listed students that is active on
            // effective_date for programCode and the year. Rows must also match each remaining
            // column of dr_columns_to_filter exactly.
            List<string> studentList = dt_student_list.AsEnumerable().Select(r => r.Field<System.Int64>("StuRefNum").ToString()).ToList();
            message = "";
            string tablename = "ProgramHistory";
            int counter = 0;
            int year = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

            try
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand();
                myCommand.Connection = myConnection;
                // The query selects rows active on the effective date: BeginDate on or before it,
                // and EndDate NULL or on or after it.
                myCommand.CommandText = "SELECT e.* FROM " + tablename + " e " +
                    " WHERE FIND_IN_SET(StuRefNum, @parameter) != 0 " +
                    " AND BeginDate <= @effective_date " +
                    " AND (EndDate IS NULL OR EndDate >= @effective_date ) " +
                    " AND ProgramCode = @programCode " +
                    " AND YearAsOfFall = @yearAsOfFall ";

                foreach (DataColumn colName in dr_columns_to_filter.Table.Columns)
                {
                    // Columns other than the six listed become extra equality filters with
                    // lowercase parameter names. For example, BuildingNumber adds " AND
                    // BuildingNumber = @buildingnumber". A DBNull value here matches no rows,
                    // because "= NULL" is never true in SQL.
                    if (colName.ColumnName != "BeginDate" && colName.ColumnName != "EndDate" && colName.ColumnName != "ProgramCode" && colName.ColumnName != "YearAsOfFall" && colName.ColumnName != "UpdateUsername" && colName.ColumnName != "UpdateDate")
                    {
                        myCommand.CommandText += " AND " + colName.ColumnName + " = @" + (colName.ColumnName).ToLowerInvariant();
                    }
                }
                string strList = string.Join(",", studentList);
                myCommand.Parameters.AddWithValue("@parameter", strList);
                MySqlDateTime tempEffective_date = new MySqlDateTime(effective_date);
                myCommand.Parameters.AddWithValue("@effective_date", tempEffective_date);
                // Index 1 is @effective_date. It must stay the second parameter added, before the
                // filter-column parameters.
                myCommand.Parameters[1].MySqlDbType = MySqlDbType.Date;
                myCommand.Parameters.AddWithValue("@programCode", programCode);
                myCommand.Parameters.AddWithValue("@yearAsOfFall", year);


                // This loop must skip exactly the same six columns as the one above. Otherwise a
                // placeholder in the text would have no parameter, or a parameter would have no
                // placeholder.
                foreach (DataColumn colName in dr_columns_to_filter.Table.Columns)
                {
                    if (colName.ColumnName != "BeginDate" && colName.ColumnName != "EndDate" && colName.ColumnName != "ProgramCode" && colName.ColumnName != "YearAsOfFall" && colName.ColumnName != "UpdateUsername" && colName.ColumnName != "UpdateDate")
                    {
                        myCommand.Parameters.AddWithValue("@" + colName.ColumnName.ToLowerInvariant(), dr_columns_to_filter[colName]);
                    }
                }
                myCommand.Prepare();

                MySqlDataAdapter myDA = new MySqlDataAdapter(myCommand);
                new MySqlCommandBuilder(myDA);

                DataSet myDS = new DataSet();
                myDA.Fill(myDS, tablename);

                // Marking the rows deleted only changes the DataSet. The DELETE statements are
                // issued by Update below, using the command builder and the row keys.
                foreach (DataRow myRow in myDS.Tables[tablename].Rows)
                {
                    myRow.Delete();
                }





                // counter is the number of rows the server reports as deleted. It is reported as
                // "N Program History Records Deleted."
                counter = myDA.Update(myDS, tablename);
            }

            catch (MySqlException ex)
            {
                int ErrCode = ex.ErrorCode;
                int ErrNumber = ex.Number;
                string myMessage = ex.Message;
                string StackTrace = ex.StackTrace;
                string Source = ex.Source;

                string exceptionMsg = "Error occoured in Sub Delete Program Histories";

                myConnection.Close();
                throw new Exception(ex.Message, ex.InnerException);

            }
            finally
            {
                myConnection.Close();
            }

            message = (message + counter.ToString() + " Program History Records Deleted.");
        }

        /// <summary>
        /// Determines whether the program association begin date is in general school session range.
        /// </summary>
        public static bool IsValidProgramAssociationBeginDate(string date, string yearXXYY)
        {

            // This overload makes a connection, loads the year's day list with it and delegates,
            // so callers that already have the day list can skip this load.
            MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            System.Data.DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

            return (IsValidProgramAssociationBeginDate(date, dt_days, yearXXYY, myConnection));

        }



        /// <summary>
        /// Determines whether the program association begin date is in general school session range.
        /// </summary>
        public static bool IsValidProgramAssociationBeginDate(string date, System.Data.DataTable dt_days, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {

            /* no begin date  */
            if (date.Trim() == "")
            {
                // An empty or blank begin date is rejected. A null date throws at Trim, before any
                // query runs.
                return false;
            }


            // The first and last school day numbers come from the year's admin info table for
            // building number 0.
            string tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            string myCommandString = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename + ";";

            System.Data.DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(myCommandString, myConnection);
            short firstSchoolDay = 0;
            short lastSchoolDay = 0;

            if (dt.Rows.Count > 0)
            {
                firstSchoolDay = System.Convert.ToInt16(dt.Rows[0]["FirstSchoolDayNumber"]);
                lastSchoolDay = System.Convert.ToInt16(dt.Rows[0]["LastSchoolDayNumber"]);
            }

            // A missing row or a zero day number means the school session is undefined, and then
            // every begin date is rejected.
            if (firstSchoolDay == 0 || lastSchoolDay == 0)
            {

                return false;
            }






            // The day numbers are mapped to dates through dt_days. When a number is not found, its
            // date stays DateTime.MinValue. A missing first day then sets no lower bound, and a
            // missing last day rejects every date.
            System.Data.DataRow[] my_DataRows_First = dt_days.Select("DayNumber=" + firstSchoolDay.ToString());
            System.DateTime firstSchoolDayDate = new DateTime();
            if (my_DataRows_First.Length != 0)
            {
                firstSchoolDayDate = System.Convert.ToDateTime(my_DataRows_First[0]["DayDate"]);
            }


            System.Data.DataRow[] my_DataRows = dt_days.Select("DayNumber=" + lastSchoolDay.ToString());
            System.DateTime lastSchoolDayDate = new DateTime();
            if (my_DataRows.Length != 0)
            {
                lastSchoolDayDate = System.Convert.ToDateTime(my_DataRows[0]["DayDate"]);
            }




            try
            {
                // DateTime.Parse uses the current culture. A value it can't parse throws into the
                // catch below and returns false.
                System.DateTime begin = DateTime.Parse(date);


                // The begin date must fall within the session, inclusive. With the first school
                // day on day 1 and the last on day 175, any date from day 1's date through day
                // 175's date passes, and the day before day 1 fails.
                if (System.DateTime.Compare(firstSchoolDayDate, begin) > 0)
                {

                    return false;
                }


                if (System.DateTime.Compare(lastSchoolDayDate, begin) < 0)
                {

                    return false;
                }





            }



            catch
            {
                /* bad date format  */
                return false;
            }

            return true;
        }





        /// <summary>
        /// Determines whether [the program association end date is in general school session range orr null] [the specified date].
        /// </summary>
        /// <param name="date">  End Date</param>
        public static bool IsValidProgramAssociationEndDate(string date, System.Data.DataTable dt_days, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {

            /* no end date  */
            if (date.Trim() == "")
            {
                // An empty end date means the association is still open, so it is accepted. A null
                // date throws at Trim.
                return true;
            }



            // The session bounds are read the same way as in the begin-date check. A missing admin
            // row or a zero day number rejects even a well-formed end date.
            string tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            string myCommandString = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename + ";";

            System.Data.DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(myCommandString, myConnection);
            short firstSchoolDay = 0;
            short lastSchoolDay = 0;

            if (dt.Rows.Count > 0)
            {
                firstSchoolDay = System.Convert.ToInt16(dt.Rows[0]["FirstSchoolDayNumber"]);
                lastSchoolDay = System.Convert.ToInt16(dt.Rows[0]["LastSchoolDayNumber"]);
            }

            if (firstSchoolDay == 0 || lastSchoolDay == 0)
            {

                return false;
            }






            // As in the begin-date check, a day number missing from dt_days leaves its date at
            // DateTime.MinValue.
            System.Data.DataRow[] my_DataRows_First = dt_days.Select("DayNumber=" + firstSchoolDay.ToString());
            System.DateTime firstSchoolDayDate = new DateTime();
            if (my_DataRows_First.Length != 0)
            {
                firstSchoolDayDate = System.Convert.ToDateTime(my_DataRows_First[0]["DayDate"]);
            }


            System.Data.DataRow[] my_DataRows = dt_days.Select("DayNumber=" + lastSchoolDay.ToString());
            System.DateTime lastSchoolDayDate = new DateTime();
            if (my_DataRows.Length != 0)
            {
                lastSchoolDayDate = System.Convert.ToDateTime(my_DataRows[0]["DayDate"]);
            }








            try
            {
                // A non-empty end date has to parse and must fall on or between the first and last
                // school day dates.
                System.DateTime end = DateTime.Parse(date);


                if (System.DateTime.Compare(firstSchoolDayDate, end) > 0)
                {

                    return false;
                }

                if (System.DateTime.Compare(lastSchoolDayDate, end) < 0)
                {

                    return false;
                }





            }



            catch
            {
                /* bad date format  */
                return false;
            }

            return true;
        }

    }
}
