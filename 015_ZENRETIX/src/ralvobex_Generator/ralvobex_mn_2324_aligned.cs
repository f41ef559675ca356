/*
 * Reads one student's enrollment, demographic, program, ancestry and digital-equity data from
 * MySQL and posts a StudentEducationOrganizationAssociation resource through the RalvoBex MN SDK
 * for each MARSS building row the student has. SendOneStudentEducationOrganizationAssociation runs
 * its lookup queries once, then loops over the building rows. For each row it resolves a school id
 * and builds the core resource (school and student references, local identifier, language, races,
 * sex) and an MN extension (names, birth date, opt-out). It then adds optional collections
 * (ancestry, digital-equity indicators, student characteristics) before posting. Every outcome is
 * recorded as a row appended to the caller's dt_detail table through
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults, so the caller owns that table and reads
 * the results from it after the call.
 */
using System;
using System.Collections.Generic;
using TelmeLio;
using System.Data;
using System.Web;
using System.Configuration;
using System.Web.Script.Serialization;
using PrireTia;
using MySql.Data.MySqlClient;
using System.ComponentModel;
using GalmeNia;
using SolviVex;
using IxteZa;
using static SolviVex.Settings_AND_SchoolStartEndDates_Data;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using RestSharp;
using Newtonsoft.Json;
using System.Dynamic;
using System.Runtime.ConstrainedExecution;

namespace ralvobex_Generator
{
    public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
    {


        /// <summary>
        /// Posts one association per MARSS building row of the student identified by stuRefNum for
        /// the school year yearXXYY. The year must be a four-character string such as "2324", whose
        /// first two digits give the fall year. It writes nothing back to the database. Results,
        /// API failures and data problems are all reported as rows added to dt_detail, which is
        /// passed by ref so the reporting helper can append to it. The stateId parameter gates
        /// every post and becomes the student reference.
        /// </summary>
        public static void SendOneStudentEducationOrganizationAssociation(MySqlConnection myConnection, int bldgNum, int db_bldgNum, string stateId, string stuRefNum, string yearXXYY, int client_number, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            // Students and Marss are per-year tables, so their names are resolved from yearXXYY.
            // The contact tables below use fixed names shared across years.
            string StudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string StuContactRefOtherTableName = "StuContactRefOther";
            string StuContactRefTableName = "StuContactRef";
            // MARSS rows drive the main loop: the main query groups by their DbBuildingNumber, so
            // one association is sent per MARSS building.
            string MarssTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Marss", yearXXYY);

            // These digital-equity data and lookup table names are only used by the digital-equity
            // query, which runs only for fall years 2021 and later.
            string Table_DigitalEquity_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
            string Table_Static_InternetAccessInResidence_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex;
            string Table_Static_InternetAccessTypeInResidence_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex;
            string Table_Static_InternetPerformance_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex;
            string Table_Static_DigitalDevice_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex;
            string Table_Static_DeviceProviderOnly_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderOnly_RalvoBex;
            string Table_Static_DeviceAccessOnly_RalvoBex = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceAccessOnly_RalvoBex;

            string CrisisEventTypesTableName = "static_crisis_event_types_MN";
            string CrisisEventsTypeTableName = "CrisisEvents";


            // Builds the four-digit fall year from the first two characters. For example, "2324"
            // gives "2023", which becomes 2023. That value filters the year-scoped queries and
            // chooses between the pre-2022 and 2022-onward descriptor formats further down.
            short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            // The reference number is escaped with MySqlHelper.EscapeString and wrapped in quotes
            // once, then reused by every query. A null stuRefNum is turned into '' before
            // escaping.
            string stuRefNumSql = "'" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'";

            // Main query: one row per MARSS building, joining Students and StuContactRefOther on
            // StuRefNum. Only students flagged for state reporting and not in grade 98 are
            // included. Several values are shaped in SQL so the C# can use them directly. Any
            // gender other than 'M', including NULL, becomes Female. A NULL LanguageMn becomes
            // '11'. Hispanic becomes the text 'true' or 'false' for Convert.ToBoolean. NULL
            // OptOutRalsavioCare becomes 0. BirthDate is formatted as mm/dd/yyyy.
            DataTable dt_StudentEducationOrganizationAssociation = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                ", s.StudentID AS LocalStudentID " +
                ", s.IsMember " +
                ", m.DbBuildingNumber " +
                ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                ", s.BuildingNumber " +
                ", s.Grade " +
                ", m.Grade AS MARSS_Grade " +
                ", s.LastName " +
                ", s.FirstName " +
                ", IFNULL(s.MiddleName, '') AS MiddleName " +
                ", IFNULL(s.SuffixName, '') AS SuffixName " +
                ", s.LegalLastName " +
                ", s.LegalFirstName " +
                ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName " +
                ", IFNULL(s.LegalSuffixName, '') AS LegalSuffixName " +
                ", s.StudentID AS LocalId " +
                ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender " +
                ", (CASE WHEN s.LepPart = '0' THEN 'No' ELSE 'Yes' END) AS LimitedEnglishProficiency " +
                ", scro.MarssAlternateID AS StateId " +
                ", s.IsGifted " +
                ", CAST((CASE WHEN s.LanguageMn IS NULL THEN '11' ELSE s.LanguageMn END) AS CHAR) As LanguageMN" +
                ", IFNULL(s.OptOutRalsavioCare,0) AS OptOutRalsavioCare " +
                ", scro.Migrant " +
                ", Date_Format(scro.GraduationDate, '%m/%d/%Y') AS GraduationDate" +
                ", scro.EthnicityIndian " +
                ", scro.EthnicityAsian " +
                ", scro.EthnicityBlack " +
                ", scro.EthnicityPacificIslander " +
                ", (CASE WHEN scro.EthnicityHispanic = '2' THEN 'true' ELSE 'false' END) AS Hispanic " +
                ", scro.EthnicityWhite " +
                ", scro.EthnicityNorthAmericanIndian AS AmericanIndianAlaskanNative_MN " +
                " FROM " + MarssTableName + " m " +
                " JOIN " + StudentsTableName + " s " +
                " ON s.StuRefNum = m.StuRefNum " +
                " JOIN " + StuContactRefOtherTableName + " scro " +
                " ON s.StuRefNum = scro.StuRefNum " +
                " WHERE s.StuRefNum=" + stuRefNumSql +
                " AND s.IsIncludeInStateReporting = 1 " +
                " AND s.Grade!=98" +
                " GROUP BY m.DbBuildingNumber" +
                ";", myConnection);


            string ProgramHistoryTableName = "ProgramHistory";
            // The program profile table supplies the descriptor text. ProgramDescription is used
            // before 2022, and NumericDescriptor from 2022 onward.
            string ProgramProfileTableName = "static_programs_ralvobex_mn";

            // Program rows for this student and fall year, limited to the ADP, RAEL, SLIFE and II
            // codes. The profile join only matches a profile row whose optional start/end
            // fall-year range covers the current year. A code with no covering profile still
            // returns a row, but with NULL descriptor columns. Each row returned later becomes one
            // student characteristic.
            DataTable dt_ProgramHistory = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                ", s.LastName " +
                ", s.FirstName " +
                ", h.ProgramCode " +
                ", p.ProgramDescription " +
                ", p.NumericDescriptor " +
                ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                " FROM " + ProgramHistoryTableName + " h " +
                " LEFT JOIN " + StudentsTableName + " s " +
                " ON h.StuRefNum = s.StuRefNum " +
                " LEFT JOIN " + ProgramProfileTableName + " p " +
                " ON p.ProgramCode = h.ProgramCode " +
                " AND (p.StartYearAsOfFall IS NULL OR p.StartYearAsOfFall <= " + yearAsOfFall + ") " +
                " AND (p.EndYearAsOfFall IS NULL OR p.EndYearAsOfFall >= " + yearAsOfFall + ") " +
                " WHERE h.StuRefNum=" + stuRefNumSql +
                " AND h.ProgramCode IN ('ADP','RAEL','SLIFE','II') " +
                " AND h.YearAsOfFall = " + yearAsOfFall +
                " AND s.Grade!=98" +
                ";", myConnection);


            string ProgramHistoryBiliteracyTableName = "Static_WorldLanguage_AssessmentCategory_MN";
            DataTable dt_BiliteracyHistory = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                ", s.LastName " +
                ", s.FirstName " +
                ", h.AutoSequenceID " +
                ", h.ProgramCode " +
                ", p.ProgramDescription " +
                ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                ", h.BiliteracySealLanguageCode " +
                ", h.WorldLanguageAssessmentCode" +
                ", wla.WorldLanguageAssessmentDescription" +
                ", h.EnrolledGradeAchieved" +
                " FROM " + ProgramHistoryTableName + " h " +
                " LEFT JOIN " + StudentsTableName + " s " +
                " ON h.StuRefNum = s.StuRefNum " +
                " LEFT JOIN " + ProgramHistoryBiliteracyTableName + " wla" +
                " ON wla.WorldLanguageAssessmentCode = h.WorldLanguageAssessmentCode " +
                " AND (wla.StartYearAsOfFall IS NULL OR wla.StartYearAsOfFall <= " + yearAsOfFall + ") " +
                " AND (wla.EndYearAsOfFall IS NULL OR wla.EndYearAsOfFall >= " + yearAsOfFall + ") " +
                " LEFT JOIN " + ProgramProfileTableName + " p " +
                " ON p.ProgramCode = h.ProgramCode " +
                " WHERE h.StuRefNum=" + stuRefNumSql +
                " AND h.ProgramCode IN ('WLWLP','WLPBS','WLGBS','WLPMS','WLGMS') " +
                " AND h.YearAsOfFall = " + yearAsOfFall +
                " AND s.Grade!=98" +
                ";", myConnection);

            string TelpasMultilingualTableName = "WorldLanguage_Multilingual_Languages_MN";
            DataTable dt_TelpasMultilinguagl = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID " +
                ", ProgramHistoryAutoSequenceID " +
                ", StuRefNum " +
                ", ProgramCode " +
                ", LanguageCode " +
                " FROM " + TelpasMultilingualTableName +
                " WHERE StuRefNum=" + stuRefNumSql +
                ";", myConnection);

            DataTable dt_CrisisEventHistory = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ce.AutoSequenceID" +
                ", ce.EventCode " +
                ", cet.EventDescription " +
                ", ce.IsDisplaced" +
                ", Date_Format(ce.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                " FROM " + CrisisEventsTypeTableName + " ce " +
                " LEFT JOIN " + CrisisEventTypesTableName + " cet " +
                "  ON ce.EventCode = cet.EventCode " +
                " WHERE ce.StuRefNum = " + stuRefNumSql +
                "   AND ce.YearAsOfFall=" + yearAsOfFall +
                "   AND ce.EventCode != 'NS' " +
                " ORDER BY ce.AutoSequenceID ASC;",
                myConnection);

            string AncestryEthnicOriginCodesTableName = "ancestryEthnicOrigin";
            string AncestryEthnicOriginsTableName = "static_ancestryEthnicOriginCodes";
            // Ancestry codes for the student, across all years because there is no year filter.
            // The inner JOIN to the static code table drops any code that has no row in that
            // table. A code stored as "not-specified" is reported instead of sent, so it must
            // match a static row to show up here at all.
            DataTable dr_AncestryEthnicOriginCodes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID" +
                ", a.AncestryCode " +
                ", ac.AncestryDescription AS AncestryDescription" +
                ", Date_Format(a.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                " FROM " + AncestryEthnicOriginCodesTableName + " a " +
                " JOIN " + AncestryEthnicOriginsTableName + " AS ac ON ac.AncestryCode = a.AncestryCode " +
                " WHERE StuRefNum = " + stuRefNumSql + 
                ";", myConnection);





            // One API client is created per call and shared by every building row's post. The
            // caller supplies its configuration, with base address and credentials.
            RalvoBex.MN.Sdk.Apis.Mnprofile.StudentEducationOrganizationAssociationsApi api_StudentEducationOrganizationAssociation = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentEducationOrganizationAssociationsApi(clientConfigV7);











            // Each iteration handles one MARSS building. With no qualifying rows (student not
            // found, excluded from state reporting, or grade 98), nothing is posted and nothing is
            // reported.
            for (int i = 0; i < dt_StudentEducationOrganizationAssociation.Rows.Count; i++)
            {
                // The preferred first and last names are kept separately because error and result
                // report rows identify the student by them, even when the legal name is the one
                // sent.
                string lastname_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["LastName"].ToString();
                string firstname_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["FirstName"].ToString();

                string middlename_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["MiddleName"].ToString();
                string suffix_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["SuffixName"].ToString();

                string legalLastName_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["LegalLastName"].ToString();
                string legalFirstName_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["LegalFirstName"].ToString();
                string legalMiddleName_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["LegalMiddleName"].ToString();
                string legalSuffix_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["LegalSuffixName"].ToString();

                // Reading the row's Grade requires the query to return that column. The value
                // itself is not used in what follows.
                string studentGrade_temp = dt_StudentEducationOrganizationAssociation.Rows[i]["Grade"].ToString();

                string lastname = "";
                string firstname = "";
                string middlename = "";
                string suffix = "";


                // Legal names replace the whole name set only when both legal last and first names
                // are present. Middle name and suffix then come from the same set, so the two
                // sources are never mixed. A NULL legal name reads as "" here, because
                // DBNull.ToString() returns an empty string.
                if (legalLastName_temp != "" && legalFirstName_temp != "")
                {
                    //If student has a legal Name in Aspen use it
                    firstname = legalFirstName_temp;
                    lastname = legalLastName_temp;
                    middlename = legalMiddleName_temp;
                    suffix = legalSuffix_temp;
                }
                else
                {
                    //If student legal name is blank or not in Aspen use the initial name provided
                    firstname = firstname_temp;
                    lastname = lastname_temp;
                    middlename = middlename_temp;
                    suffix = suffix_temp;
                }

                // LocalStudentID, BuildingNumber, DbBuildingNumber and MARSS_Grade all feed the
                // school lookup and report text. They are read per row because each row is a
                // different building.
                string localstudentid = dt_StudentEducationOrganizationAssociation.Rows[i]["LocalStudentID"].ToString();
                string bldgnumber = dt_StudentEducationOrganizationAssociation.Rows[i]["BuildingNumber"].ToString();
                string dbbuildingnumber = dt_StudentEducationOrganizationAssociation.Rows[i]["DbBuildingNumber"].ToString();
                string MARSS_Grade = dt_StudentEducationOrganizationAssociation.Rows[i]["MARSS_Grade"].ToString(); //this is a string

                string leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
                // School data is loaded per building row with LoadSchoolData. The school id is
                // then resolved from the client, the MARSS and local building numbers, and the
                // MARSS grade, so the same student can map to different schools across rows.
                DataTable dt_SchoolHelper = LoadSchoolData(myConnection, dbbuildingnumber, yearXXYY);
                int schoolId = Common_thread_safe.GetSchoolId_MN_Custom(client_number, dbbuildingnumber, bldgnumber, MARSS_Grade, dt_SchoolHelper, myConnection, yearXXYY);
                // The Gender column already holds "Male" or "Female" from the SQL CASE, so this
                // simply appends it to the sex descriptor URI.
                string sexDescriptor = "uri://ralvobex.org/SexDescriptor#" + dt_StudentEducationOrganizationAssociation.Rows[i]["Gender"].ToString(); // "uri://ralvobex.org/SexDescriptor#Female"/"Male"


                // A blank stateId skips every building row and adds a "No state id" report row for
                // each one instead of posting.
                if (stateId != "")
                {
                    // A row without a birth date is skipped silently: no post is made and no
                    // report row is added, because the extension below requires a parseable date.
                    string birthdate = dt_StudentEducationOrganizationAssociation.Rows[i]["BirthDate"].ToString();
                    if (birthdate != "" && birthdate != null)
                    {
                        // The association is keyed by the resolved school id and the caller's
                        // stateId. The StateId column selected in the query is not used here.
                        var reference1 = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(schoolId);
                        var reference2 = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentReference(stateId.ToString());

                        List <RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode> studentIdentifiers = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode>();
                        // The local identification code is assigned by the same school id used in
                        // the school reference. Its value is the student's local id from the
                        // Students table.
                        var localidentifier = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode("uri://education.mn.gov/StudentIdentificationSystemDescriptor#Local", schoolId.ToString(), localstudentid);
                        studentIdentifiers.Add(localidentifier);

                        // student du jour (string version)
                        string studentLanguage = dt_StudentEducationOrganizationAssociation.Rows[i]["LanguageMN"].ToString();

                        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage> languages = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage>();
                        // A single language entry is sent, built from the LanguageMN code with the
                        // "Home language" use attached. Because the query maps NULL to '11', this
                        // entry is always present.
                        var language_temp = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage("uri://education.mn.gov/LanguageDescriptor#" + studentLanguage);
                        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse> uses = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse>();
                        var use_temp = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse("uri://ralvobex.org/LanguageUseDescriptor#Home language");
                        uses.Add(use_temp);
                        language_temp.Uses = uses;
                        languages.Add(language_temp);


                        // student du jour(my idea)
                        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace> races = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace>();
                        // Each ethnicity column equal to "2" adds its own race descriptor, so a
                        // student can carry several races. If none of the columns is "2", an empty
                        // list is sent. The North American Indian column is not a race here; it
                        // becomes a student characteristic further down.
                        if (dt_StudentEducationOrganizationAssociation.Rows[i]["EthnicityIndian"].ToString() == "2")
                        {
                            var EthnicityIndian_temp = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://education.mn.gov/RaceDescriptor#American Indian - Alaska Native");
                            races.Add(EthnicityIndian_temp);
                        }
                        if (dt_StudentEducationOrganizationAssociation.Rows[i]["EthnicityAsian"].ToString() == "2")
                        {
                            var EthnicityAsian_temp = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://education.mn.gov/RaceDescriptor#Asian");
                            races.Add(EthnicityAsian_temp);
                        }
                        if (dt_StudentEducationOrganizationAssociation.Rows[i]["EthnicityBlack"].ToString() == "2")
                        {
                            var EthnicityBlack_temp = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://education.mn.gov/RaceDescriptor#Black - African American");
                            races.Add(EthnicityBlack_temp);
                        }
                        if (dt_StudentEducationOrganizationAssociation.Rows[i]["EthnicityPacificIslander"].ToString() == "2")
                        {
                            var EthnicityPacificIslander_temp = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://education.mn.gov/RaceDescriptor#Native Hawaiian - Pacific Islander");
                            races.Add(EthnicityPacificIslander_temp);
                        }
                        if (dt_StudentEducationOrganizationAssociation.Rows[i]["EthnicityWhite"].ToString() == "2")
                        {
                            var EthnicityWhite_temp = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://education.mn.gov/RaceDescriptor#White");
                            races.Add(EthnicityWhite_temp);
                        }


                        Guid uid_ = new Guid();
                        string studentEducationOrganizationAssociationResourceId_temp = uid_.ToString();
                        var schoolReference_ = reference1;
                        var studentReference_ = reference2;
                        // Hispanic is the SQL text 'true' or 'false', which Convert.ToBoolean
                        // parses without needing a culture.
                        var hispanicLatinoIndicator_ = Convert.ToBoolean(dt_StudentEducationOrganizationAssociation.Rows[i]["Hispanic"]);
                        var studentLanguages_ = languages;
                        var studentRaces_ = races;
                        var studentSex_ = sexDescriptor;
                        var studentIdentificationCodes_ = studentIdentifiers;
                        // The base resource is built first with its required references and
                        // demographic lists. The optional collections (ancestry, indicators,
                        // characteristics) and Ext are assigned to it afterwards, before the
                        // single post.
                        var studentEducationOrganizationAssociation = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation(studentEducationOrganizationAssociationResourceId_temp, schoolReference_, studentReference_, hispanic: hispanicLatinoIndicator_, languages: studentLanguages_, races: studentRaces_, sex: studentSex_, studentIdentificationCodes: studentIdentificationCodes_);

                        // The MN extension carries the name and birth date actually sent. Its
                        // values come from the legal-or-preferred choice made above, not from the
                        // raw row.
                        var studentEducationOrganizationAssociationExtension = new RalvoBex.MN.Sdk.Models.Resources.MnStudentEducationOrganizationAssociationExtension();
                        // The birth date text, formatted as mm/dd/yyyy in SQL, is converted with
                        // DateTime.Parse. A value that cannot be parsed throws, and that exception
                        // is not caught in this method.
                        studentEducationOrganizationAssociationExtension.BirthDate = DateTime.Parse(birthdate);
                        studentEducationOrganizationAssociationExtension.FirstName = firstname;

                        // Suffix and middle name are set only when non-empty, so an empty value
                        // leaves the property unset instead of sending an empty string.
                        if (suffix != "")
                        {
                            studentEducationOrganizationAssociationExtension.GenerationCodeSuffix = suffix;
                        }
                        studentEducationOrganizationAssociationExtension.LastSurname = lastname;
                        if (middlename != "")
                        {
                            studentEducationOrganizationAssociationExtension.MiddleName = middlename;
                        }

                        // A null OptOutRalsavioCare was already mapped to 0 in the query. Any
                        // other value sends the single MNC opt-out indicator.
                        if (dt_StudentEducationOrganizationAssociation.Rows[i]["OptOutRalsavioCare"].ToString() != "0")
                        {

                            List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEducationOrganizationAssociationOptOutIndicators> optouts = new List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEducationOrganizationAssociationOptOutIndicators>();
                            var optout = new RalvoBex.MN.Sdk.Models.Resources.MnStudentEducationOrganizationAssociationOptOutIndicators("uri://education.mn.gov/OptOutIndicatorsDescriptor#MNC");
                            optouts.Add(optout);
                            studentEducationOrganizationAssociationExtension.OptOutIndicators = optouts;
                        }





                        // Ancestry is attached only when the query returned rows. If every row is
                        // "not-specified", the association still gets an empty ancestry list, and
                        // one warning row is added per bad record.
                        if (dr_AncestryEthnicOriginCodes.Rows.Count > 0)
                        {
                            List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin> ancestryethnicorigins_ = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin>();

                            for(int j = 0; j < dr_AncestryEthnicOriginCodes.Rows.Count; j++)
                            {
                                // Each valid code is appended to the ancestry descriptor URI. A
                                // "not-specified" code is not sent; it produces a warning row
                                // under the "Send" action, and the association is still posted
                                // without it.
                                string AncestryCodeString = dr_AncestryEthnicOriginCodes.Rows[j]["AncestryCode"].ToString();
                                // ahh, error prevention when someone dunno to describe the ancestry correctly
                                if(AncestryCodeString != "not-specified")
                                {
                                    var AncestryCode = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin("uri://education.mn.gov/AncestryEthnicOriginDescriptor#" + AncestryCodeString);
                                    ancestryethnicorigins_.Add(AncestryCode);
                                }
                                else
                                {
                                    // The warning row identifies the student by preferred name
                                    // only. It sets no error code or JSON, which are left to the
                                    // reporting helper's defaults.
                                    DataRow dr_detail1 = dt_detail.NewRow();
                                    dr_detail1["ERROR_STU"] = "SEOA: " + lastname_temp + ", " + firstname_temp + " - Ancestry info incorrect";
                                    dr_detail1["ERROR"] = "Either delete the incomplete ancestry record or specify an ancestry for the student's ancestry record";
                                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail1, Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation, "Send", ref dt_detail);
                                }
                            }

                            studentEducationOrganizationAssociation.AncestryEthnicOrigins = ancestryethnicorigins_;
                        }


                        // Digital-equity indicators are only built for fall year 2021 and later.
                        // For example, "2122" gives 2021 and is included, while "2021" gives 2020
                        // and is skipped.
                        if (yearAsOfFall >= 2021)
                        {
                            // Digital-equity answers for this student and year, with each code
                            // turned into its description through the static lookup tables. The
                            // WHERE condition on scr.RecordType keeps only rows that have a
                            // matching contact record of type 1, even though scr is a LEFT JOIN.
                            // Rows are ordered by FamilyNumber, so the first parent comes first.
                            DataTable dt_DigitalEquity = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                ", s.LastName " +
                                ", s.FirstName " +
                                ", de.FamRefNum " +
                                ", iair.Description AS InternetAccessInResidence" +
                                ", iatir.Descriptor AS InternetAccessTypeInResidence" +
                                ", ip.Description AS InternetPerformance" +
                                ", dd.Description AS DigitalDevice" +
                                ", da.Description AS DeviceAccess" +
                                ", dp.Description AS DeviceProvider" +
                                " FROM " + Table_DigitalEquity_RalvoBex + " de " +
                                " LEFT JOIN " + StudentsTableName + " s " +
                                " ON de.StuRefNum = s.StuRefNum " +
                                " LEFT JOIN " + StuContactRefTableName + " scr " +
                                " ON de.StuRefNum = scr.StuRefNum AND de.FamRefNum = scr.FamRefNum " +
                                " LEFT JOIN " + Table_Static_InternetAccessInResidence_RalvoBex + " iair" +
                                " ON de.InternetAccessInResidence = iair.Code " +
                                " LEFT JOIN " + Table_Static_InternetAccessTypeInResidence_RalvoBex + " iatir" +  //confirmed current description values contain 'Internet Access Type In Residence', e.g. (Wifi, Cellular, etc.)
                                " ON de.InternetAccessTypeInResidence = iatir.Code " +
                                " LEFT JOIN " + Table_Static_InternetPerformance_RalvoBex + " ip" +
                                " ON de.InternetPerformance = ip.Code " +
                                " LEFT JOIN " + Table_Static_DigitalDevice_RalvoBex + " dd" +
                                " ON de.DigitalDevice = dd.Code " +
                                " LEFT JOIN " + Table_Static_DeviceProviderOnly_RalvoBex + " dp" +
                                " ON de.DeviceProvider = dp.Code " +
                                " LEFT JOIN " + Table_Static_DeviceAccessOnly_RalvoBex + " da" +
                                " ON de.DeviceAccess = da.Code " +
                                " WHERE de.StuRefNum=" + stuRefNumSql +
                                " AND de.YearAsOfFall = " + yearAsOfFall +
                                " AND scr.RecordType = 1 " +  //Seems to exclude self as a parent record type.  The student indicator needs the two records as one, so getting them in the first place helps make one unnecessary join unneeded
                                " ORDER BY scr.FamilyNumber;", //Will order parents in case there are multiple, with 1st parent being the first row
                                myConnection);

                            // The counter tracks whether any indicator was added, so
                            // StudentIndicators is only assigned when at least one answer is
                            // usable.
                            if (dt_DigitalEquity.Rows.Count > 0)
                            {
                                int numberOfStudentIndicatorsAlreadyTemporarilyAdded_ = 0;
                                List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator> studentindicators = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator>();
                                for (int j = 0; j < dt_DigitalEquity.Rows.Count; j++)
                                {
                                    // Only the first row, meaning the first parent by
                                    // FamilyNumber, is turned into indicators. Any later rows are
                                    // read but contribute nothing.
                                    if (j < 1)
                                    {
                                        string multipleParentHandling = (j == 0) ? "" : "_alt";

                                        string InternetAccessInResidence = dt_DigitalEquity.Rows[j]["InternetAccessInResidence"].ToString();
                                        // An answer is skipped when its description is "Not
                                        // Specified", or when it is empty because the code had no
                                        // lookup match. Each kept answer becomes an indicator with
                                        // the field name, the description as its value, and the
                                        // group "DigitalEquity".
                                        if (InternetAccessInResidence != "Not Specified" && InternetAccessInResidence != "")
                                        {
                                            var internetAccessInResidence = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("InternetAccessInResidence" + multipleParentHandling, dt_DigitalEquity.Rows[j]["InternetAccessInResidence"].ToString(), "DigitalEquity");
                                            studentindicators.Add(internetAccessInResidence);
                                            numberOfStudentIndicatorsAlreadyTemporarilyAdded_ += 1;
                                        }

                                        string InternetAccessTypeInResidence = dt_DigitalEquity.Rows[j]["InternetAccessTypeInResidence"].ToString();
                                        if (InternetAccessTypeInResidence != "Not Specified" && InternetAccessTypeInResidence != "")
                                        {
                                            var internetAccessTypeInResidence = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("InternetAccessTypeInResidence" + multipleParentHandling, dt_DigitalEquity.Rows[j]["InternetAccessTypeInResidence"].ToString(), "DigitalEquity");
                                            studentindicators.Add(internetAccessTypeInResidence);
                                            numberOfStudentIndicatorsAlreadyTemporarilyAdded_ += 1;
                                        }

                                        string InternetPerformance = dt_DigitalEquity.Rows[j]["InternetPerformance"].ToString();
                                        if (InternetPerformance != "Not Specified" && InternetPerformance != "")
                                        {
                                            var internetPerformance = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("InternetPerformance" + multipleParentHandling, dt_DigitalEquity.Rows[j]["InternetPerformance"].ToString(), "DigitalEquity");
                                            studentindicators.Add(internetPerformance);
                                            numberOfStudentIndicatorsAlreadyTemporarilyAdded_ += 1;
                                        }

                                        string DigitalDevice = dt_DigitalEquity.Rows[j]["DigitalDevice"].ToString();
                                        if (DigitalDevice != "Not Specified" && DigitalDevice != "")
                                        {
                                            var digitalDevice = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("DigitalDevice" + multipleParentHandling, dt_DigitalEquity.Rows[j]["DigitalDevice"].ToString(), "DigitalEquity");
                                            studentindicators.Add(digitalDevice);
                                            numberOfStudentIndicatorsAlreadyTemporarilyAdded_ += 1;
                                        }

                                        string DeviceAccess = dt_DigitalEquity.Rows[j]["DeviceAccess"].ToString();
                                        if (DeviceAccess != "Not Specified" && DeviceAccess != "")
                                        {
                                            // DeviceAccess and DeviceProvider are sent under the
                                            // PrimaryLearningDeviceAccess and
                                            // PrimaryLearningDeviceProvider indicator names rather
                                            // than their column names.
                                            var deviceAccess = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("PrimaryLearningDeviceAccess" + multipleParentHandling, dt_DigitalEquity.Rows[j]["DeviceAccess"].ToString(), "DigitalEquity");
                                            studentindicators.Add(deviceAccess);
                                            numberOfStudentIndicatorsAlreadyTemporarilyAdded_ += 1;
                                        }

                                        string DeviceProvider = dt_DigitalEquity.Rows[j]["DeviceProvider"].ToString();
                                        if (DeviceProvider != "Not Specified" && DeviceProvider != "")
                                        {
                                            var deviceProvider = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator("PrimaryLearningDeviceProvider" + multipleParentHandling, dt_DigitalEquity.Rows[j]["DeviceProvider"].ToString(), "DigitalEquity");
                                            studentindicators.Add(deviceProvider);
                                            numberOfStudentIndicatorsAlreadyTemporarilyAdded_ += 1;
                                        }
                                    }
                                }
                                // If every answer was skipped, StudentIndicators is left unset
                                // rather than given an empty list.
                                if (numberOfStudentIndicatorsAlreadyTemporarilyAdded_ > 0)
                                {
                                    studentEducationOrganizationAssociation.StudentIndicators = studentindicators;
                                }
                            }
                        }



                        // This flag comes from the EthnicityNorthAmericanIndian column. It is sent
                        // as a student characteristic, separate from the race list built above.
                        bool AmericanIndianAlaskanNative_MN = Convert.ToBoolean(dt_StudentEducationOrganizationAssociation.Rows[i]["AmericanIndianAlaskanNative_MN"]);
                        // Characteristics are built when there is any program row or the American
                        // Indian flag is set. The single | evaluates both sides, and either one
                        // being true is enough.
                        if ((dt_ProgramHistory.Rows.Count > 0) | (AmericanIndianAlaskanNative_MN))
                        {
                            
                            string uri_StudentCharacteristicDescriptor = "uri://education.mn.gov/StudentCharacteristicDescriptor#";
                            List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic> studentCharacteristics_ = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic>();

                            int numberOfStudentCharacteristicsAlreadyTemporarilyAdded_ = 0;
                            // Each program row adds one characteristic descriptor, in the order
                            // the query returned them.
                            for (int j = 0; j < dt_ProgramHistory.Rows.Count; j++)
                            {
                                if (dt_ProgramHistory.Rows[j]["ProgramCode"].ToString() != "N")
                                {
                                    // starting in 2022, uri begining somehow became a different naming system so we need to find the right numbers
                                    string uri_StudentCharacteristicDescriptial_Number = "";
                                    // Descriptor suffixes changed format in 2022. Before that year
                                    // the program's text description is appended. From 2022 the
                                    // profile's NumericDescriptor is appended. For example, with
                                    // yearXXYY "2223", yearAsOfFall is 2022, so NumericDescriptor
                                    // is used.
                                    if (yearAsOfFall < 2022)
                                    {
                                        uri_StudentCharacteristicDescriptial_Number = dt_ProgramHistory.Rows[j]["ProgramDescription"].ToString();
                                    }
                                    else
                                    {
                                        uri_StudentCharacteristicDescriptial_Number = dt_ProgramHistory.Rows[j]["NumericDescriptor"].ToString();
                                    }



                                    // If the program code had no matching profile for the year,
                                    // the chosen column reads as "". The URI then ends at "#" with
                                    // no value after it.
                                    var studentCharacteristic_ = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(uri_StudentCharacteristicDescriptor + uri_StudentCharacteristicDescriptial_Number);
                                    studentCharacteristics_.Add(studentCharacteristic_);
                                    numberOfStudentCharacteristicsAlreadyTemporarilyAdded_ += 1;
                                }
                            }

                            // The American Indian characteristic is added after all program
                            // characteristics. The same 2022 cut-over picks the text form before
                            // 2022 and "2" from 2022 on.
                            if (AmericanIndianAlaskanNative_MN)
                            {
                                // we're flipping flopping on how this is stored. previously we're using strings, now they're just 1 2 3 4 etc
                                string uri_StudentCharacteristicDescriptial_AmericanIndian = "";
                                if (yearAsOfFall < 2022)
                                {
                                    uri_StudentCharacteristicDescriptial_AmericanIndian = "American Indian - Alaskan Native (Ralsavio)";
                                } 
                                else
                                {
                                    uri_StudentCharacteristicDescriptial_AmericanIndian = "2";
                                }
                                var studentCharacteristicProgramCode = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(uri_StudentCharacteristicDescriptor + uri_StudentCharacteristicDescriptial_AmericanIndian);
                                studentCharacteristics_.Add(studentCharacteristicProgramCode);
                                numberOfStudentCharacteristicsAlreadyTemporarilyAdded_ += 1;
                            }

                            // The list is only assigned when something was added. This always
                            // holds inside this block when the flag is set, but not when only
                            // program rows drove the block and all were skipped.
                            if (numberOfStudentCharacteristicsAlreadyTemporarilyAdded_ > 0)
                            {
                                studentEducationOrganizationAssociation.StudentCharacteristics = studentCharacteristics_;
                            }
                            
                        }


                        // The extension is wrapped and attached only after all its fields are set,
                        // so the JSON that gets posted and logged includes them.
                        var studentEducationOrganizationAssociationExtensions = new RalvoBex.MN.Sdk.Models.Resources.StudentEducationOrganizationAssociationExtensions(studentEducationOrganizationAssociationExtension);

                        studentEducationOrganizationAssociation.Ext = studentEducationOrganizationAssociationExtensions;





                        // The status code starts at 0 and the message at "". A successful post
                        // therefore reports the HTTP status with an empty message.
                        var response_status_code = 0;
                        string response_message = "";

                        try
                        {
                            // The WithHttpInfo variant is used so the HTTP status code can be read
                            // from the response. An ApiException from the SDK is caught and
                            // reported. Any other exception type leaves the method and ends the
                            // loop, so later building rows are not processed.
                            response_status_code = api_StudentEducationOrganizationAssociation.PoststudentEducationOrganizationAssociationWithHttpInfo(studentEducationOrganizationAssociation).StatusCode;

                        }
                        catch (RalvoBex.MN.Sdk.Client.ApiException e)
                        {
                            // The SDK's error code and message are kept so the failure shows up in
                            // the report row below instead of stopping the run.
                            response_status_code = e.ErrorCode;
                            response_message = e.Message;
                        }


                        // One result row is written per post attempt, whether it succeeded or
                        // failed. It identifies the student by preferred name, DB building and
                        // local student number.
                        DataRow dr_detail = dt_detail.NewRow();
                        dr_detail["ERROR_STU"] = "SEOA: " + lastname_temp + ", " + firstname_temp + "  DbBuilding: " + dbbuildingnumber + "  Student#: " + localstudentid;
                        // ERROR holds the status code followed by any exception message, such as
                        // "201 " on success. ERROR_CODE holds the bare code, which is 0 only if no
                        // status was set.
                        dr_detail["ERROR"] = response_status_code + " " + response_message;
                        dr_detail["ERROR_CODE"] = response_status_code.ToString();
                        // The serialized payload is stored with the result so the exact body that
                        // was sent can be inspected alongside its status.
                        dr_detail["JSON_SENT"] = studentEducationOrganizationAssociation.ToJson();



                        // The helper fills default columns and appends the row to dt_detail under
                        // the "Post" action. Passing dt_detail by ref lets it work on the caller's
                        // table.
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation, "Post", ref dt_detail);
                    }
                }
                else
                {
                    // The "No state id" row identifies the student only by preferred name and
                    // carries no error code or JSON. Because it is added per building row, a
                    // student with several MARSS buildings gets several of these rows.
                    DataRow dr_detail1 = dt_detail.NewRow();
                    dr_detail1["ERROR_STU"] = "SEOA: " + lastname_temp + ", " + firstname_temp;
                    dr_detail1["ERROR"] = "No state id";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail1, Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation, "Post", ref dt_detail);
                }





            }








        }
    }
}
