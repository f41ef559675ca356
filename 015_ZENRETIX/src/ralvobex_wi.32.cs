/*
 * Builds and posts one student's education-organization association record for a given building
 * and school year. It reads the student from the year's Students table, joined with the
 * contact-reference row, the disability codes valid for that year and a building setting, then
 * folds program-history rows into two placeholder columns. If the student is found and has a state
 * id, it fills one association object with addresses, language, races, disabilities,
 * characteristics, digital-equity fields, e-mail, identification codes and tribal affiliation, and
 * posts it through the SDK client. Every outcome, including lookup problems and the HTTP result,
 * goes into the shared detail table through the reporting helper, and a completion debug line with
 * the elapsed time ends each path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using MySql.Data.MySqlClient;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Runs the lookup, build and post for one student. bldgNum feeds the school id lookup, while
    /// db_bldgNum feeds only the building-settings join. An empty stateId skips the post and
    /// records a "No ..." row. dt_AllDescriptors and dt_detail are passed by ref to every
    /// descriptor lookup, and dt_detail collects every report row this method writes. yearXXYY must
    /// start with two digits, because those digits form the fall year.
    /// </summary>
    public static void SendOneStudentEducationOrganizationAssociation_v6Plus(
        MySqlConnection myConnection,
        int bldgNum,
        int db_bldgNum,
        string stateId,
        string stuRefNum,
        ref DataTable dt_AllDescriptors,
        DataTable zenretixGenders,
        string yearXXYY,
        Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // Started before any query, so every ZENRETIX_RunDuration written below includes database
        // time as well as the API call.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // Shared across years and read without the year suffix. The main query left-joins it for
        // ethnicity, migrant, immigrant, e-mail, birth state and username columns.
        string passthroughRefTable = "StuContactRefOther";
        // Links students to family contacts. Both the address query and the digital-equity query
        // filter it on RecordType = 1.
        string relationTable = "StuContactRef";
        string contactsTable = "Contacts";
        // GetAYearTablename turns the base name and yearXXYY into the year-specific table name.
        // The plain names around it are used unchanged for every year.
        string lunchTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
        // Queried only for the ProgramCode values MIL and SP, which fill the two placeholder
        // columns of the main result.
        string programHistoryTable = "ProgramHistory";

        DataTable dt1, dt2;
        string stuLastName, stuFirstName;
        int schoolId;
        string genderDescriptor;

        // Used only by the digital-equity query, which runs for fall years 2023 and later.
        string digitalEquity = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;

        // Year-specific descriptor table. The digital-equity query joins it six times to turn
        // stored code values into a short description and a namespace.
        string descriptorsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);


        // Worked example: yearXXYY "2425" gives Substring "24", then "2024", then 2024. A string
        // shorter than two characters makes Substring throw, and non-digits make Convert.ToInt16
        // throw, before any query runs.
        int intYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // Joined with YearAsOfSpring = intYear + 1, so for fall 2024 the setting row for spring
        // 2025 decides whether addresses are suppressed.
        string tbl_buildingSettings = "building_settings";

        // Joined once for each of the six disability slots. A code matches only when its
        // StartYearAsOfFall/EndYearAsOfFall range covers intYear, and a NULL bound counts as open.
        string tbl_primarydisCodes = "static_primarydisCodes_WI";

        // The main query finds the student only if this table holds at least one row for them with
        // IncludeInSR = 1.
        string tbl_enrollmentHistory = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_WI", yearXXYY);

        // The profile picks between two sections below: "Choice" sends disabilities, and every
        // other profile sends the language.
        string profile = GetProfile(myConnection, yearXXYY);

        // Escaped and single-quoted once, then pasted into each query that filters by student. A
        // null stuRefNum becomes the empty quoted string, which matches no student and leads to
        // the "Unknown Student" row.
        string sqlStuRefNum = "'" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'";

        //RalvoBex_Namespaces for WI
        string ralvobex_namespace = "uri://dpi.wi.gov/";
        // Fall years 2026 and later switch to this namespace.
        string from2026Namespace = "uri://ralvobex.org/";
        // Only the language-use descriptor is built on this switched value. The student
        // characteristic descriptors below always use ralvobex_namespace.
        string ralvoBexNamespace = (intYear >= 2026 ) ? from2026Namespace : ralvobex_namespace;

        // The LEFT JOINs keep the student row even without a passthrough row, a matching
        // disability code or a building setting, and IFNULL turns a missing setting into 'false'.
        // ParentInMilitary and SingleParent come back as one space, to be overwritten from program
        // history. Hispanic becomes the text 'true' only when EthnicityHispanic is '2'. Grade 98
        // students and students with no IncludeInSR enrollment row return zero rows.
        dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
           @"SELECT s.StuRefNum
	,s.IsMember
	,Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate
	,s.BuildingNumber
	,s.Grade
	,s.LastName
	,s.FirstName
	,IFNULL(s.MiddleName, '') AS MiddleName
	,IFNULL(s.SuffixName, '') AS SuffixName
	,s.LegalLastName
	,s.LegalFirstName
	,IFNULL(s.LegalMiddleName, '') AS LegalMiddleName
	,IFNULL(s.LegalSuffixName, '') AS LegalSuffix
	,s.StudentID AS LocalId
	,s.Gender
	,s.IsStateAssessmentTypeAlternate
	,s.LepPart AS LepProficency
	,s.Homeless
	,s.LanguageIso
    ,dis1.CodeID AS Disability1
	,dis2.CodeID AS Disability2
	,dis3.CodeID AS Disability3
    ,dis4.CodeID AS Disability4
	,dis5.CodeID AS Disability5
	,dis6.CodeID AS Disability6
	,s.Visa
	,' ' AS ParentInMilitary
	,' ' AS SingleParent  
	,scro.Migrant
	,scro.IsImmigrant AS Immigrant
	,scro.EthnicityIndian
	,scro.EthnicityAsian
	,scro.EthnicityBlack
	,scro.EthnicityPacificIslander
	,(
		CASE 
			WHEN scro.EthnicityHispanic = '2'
				THEN 'true'
			ELSE 'false'
			END
		) AS Hispanic
	,scro.EthnicityWhite
    ,scro.EmailAddress
	,scro.EmailAddress2
	,scro.BirthState
	,Date_Format(scro.ImmigrantDate, '%m/%d/%Y') AS DateEnteredUS
	,scro.Username
	,s.IsEconomicallyDisadvanted AS EconomicDisadvantaged
	,s.IsOptedOutOfAddressSend 
	,IFNULL(bst.value, 'false') as building_not_sending_student_addresses
FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY) + @" s
LEFT JOIN " + passthroughRefTable + @" scro 
	ON s.StuRefNum = scro.StuRefNum
LEFT JOIN " + tbl_primarydisCodes + @" dis1 ON dis1.CodeNumber = s.PrimaryDisability 
  AND (dis1.StartYearAsOfFall IS NULL OR dis1.StartYearAsOfFall <= " + intYear.ToString() + @") 
  AND (dis1.EndYearAsOfFall IS NULL OR dis1.EndYearAsOfFall >= " + intYear.ToString() + @")
LEFT JOIN " + tbl_primarydisCodes + @" dis2 ON dis2.CodeNumber = s.SD_MultipleDisability1 
  AND (dis2.StartYearAsOfFall IS NULL OR dis2.StartYearAsOfFall <= " + intYear.ToString() + @") 
  AND (dis2.EndYearAsOfFall IS NULL OR dis2.EndYearAsOfFall >= " + intYear.ToString() + @")
LEFT JOIN " + tbl_primarydisCodes + @" dis3 ON dis3.CodeNumber = s.SD_MultipleDisability2 
  AND (dis3.StartYearAsOfFall IS NULL OR dis3.StartYearAsOfFall <= " + intYear.ToString() + @") 
  AND (dis3.EndYearAsOfFall IS NULL OR dis3.EndYearAsOfFall >= " + intYear.ToString() + @")
LEFT JOIN " + tbl_primarydisCodes + @" dis4 ON dis4.CodeNumber = s.SD_MultipleDisability3 
  AND (dis4.StartYearAsOfFall IS NULL OR dis4.StartYearAsOfFall <= " + intYear.ToString() + @") 
  AND (dis4.EndYearAsOfFall IS NULL OR dis4.EndYearAsOfFall >= " + intYear.ToString() + @")
LEFT JOIN " + tbl_primarydisCodes + @" dis5 ON dis5.CodeNumber = s.SD_MultipleDisability4 
  AND (dis5.StartYearAsOfFall IS NULL OR dis5.StartYearAsOfFall <= " + intYear.ToString() + @") 
  AND (dis5.EndYearAsOfFall IS NULL OR dis5.EndYearAsOfFall >= " + intYear.ToString() + @")
LEFT JOIN " + tbl_primarydisCodes + @" dis6 ON dis6.CodeNumber = s.SD_MultipleDisability5 
  AND (dis6.StartYearAsOfFall IS NULL OR dis6.StartYearAsOfFall <= " + intYear.ToString() + @") 
  AND (dis6.EndYearAsOfFall IS NULL OR dis6.EndYearAsOfFall >= " + intYear.ToString() + @")
   LEFT JOIN " + tbl_buildingSettings + @" bst ON (bst.YearAsOfSpring = " + (intYear + 1) + @" 
	 AND bst.DbBuildingNumber = " + db_bldgNum + @" 
	AND SettingName =  'RalvoBex_Building_NoStudentAddressSend' ) 
 WHERE s.StuRefNum=" + sqlStuRefNum + @"
 AND EXISTS (SELECT 1 
				FROM " + tbl_enrollmentHistory + @" e 
				WHERE e.StuRefNum = " + sqlStuRefNum + @" 
				AND e.IncludeInSR = 1 LIMIT 1)
 AND s.Grade!=98;"
          , myConnection);

        //get program code info from Program History 
        dt2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            @"SELECT s.StuRefNum
	,s.LastName
	,s.FirstName
	,h.ProgramCode
	,Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate
	,Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate 
FROM " + programHistoryTable + @" h 
LEFT JOIN " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY) + @" s 
	ON h.StuRefNum = s.StuRefNum 
WHERE h.StuRefNum=" + sqlStuRefNum + @"
 AND h.ProgramCode IN ('MIL','SP') 
 AND s.Grade!=98;"
             , myConnection);

        //this section is separate, because we are agreggating one response from multiple rows
        if (dt1.Rows.Count > 0)
        {
            // Runs only when the student was found, and writes only into the first student row.
            // Several rows with the same code just rewrite the same value, and the ProgramCode
            // filter in the query keeps other codes out.
            for (int x = 0; x < dt2.Rows.Count; x++)
            {
                // ToString on the column gives the stored code text, which is compared exactly,
                // case included.
                string progCode = dt2.Rows[x]["ProgramCode"].ToString();
                if (progCode == "SP")
                {
                    // Replacing the single-space placeholder is what later triggers the SP student
                    // characteristic for fall years 2018 and later.
                    dt1.Rows[0]["SingleParent"] = "SP";
                }
                else if (progCode == "MIL")
                {
                    // Any value other than the single-space placeholder later adds the military
                    // characteristic, whatever the year.
                    dt1.Rows[0]["ParentInMilitary"] = "M";
                }


            }
            // Commits the edits so the row no longer reads as modified. The reads below see the
            // new values either way.
            dt1.AcceptChanges();
        }



        // Built from the supplied configuration before the branches, though only the post near the
        // end of the found-with-state-id path uses it.
        var seoaApi = new DormeRel.Sdk.Api.Resources.StudentEducationOrganizationAssociationsApi(clientConfigV7);


        // Zero rows means the student was not found, was grade 98 or had no IncludeInSR enrollment
        // row. That case writes an "Unknown Student" row instead.
        if (dt1.Rows.Count > 0)
        {
            // These display names label every report row written for this student.
            stuLastName = dt1.Rows[0]["LastName"].ToString();
            stuFirstName = dt1.Rows[0]["FirstName"].ToString();
            string legalLastName = dt1.Rows[0]["LegalLastName"].ToString();
            string legalFirstName = dt1.Rows[0]["LegalFirstName"].ToString();
            // Looked up by building number and year. It is widened to Int64 below for the
            // education organization reference.
            schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

            // Resolved through the shared descriptor lookup with the current date, like every
            // other descriptor in this method. The result goes into the constructor's sex
            // descriptor slot.
            genderDescriptor = GetDescriptorURLandValue("SexDescriptor", dt1.Rows[0]["Gender"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

            // Only the empty string counts as a missing state id, so a null stateId still takes
            // this branch.
            if (stateId != "")
            {
                //JSON Addresses
                DormeRel.Sdk.Models.Resources.RalvoBexEducationOrganizationReference base_edOrgRef = new DormeRel.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(Convert.ToInt64(schoolId));
                // The association is keyed by the school id above and this state id.
                DormeRel.Sdk.Models.Resources.RalvoBexStudentReference base_stuRef = new DormeRel.Sdk.Models.Resources.RalvoBexStudentReference(stateId);

                // Starts empty and is passed to the constructor whether or not any address gets
                // added.
                List<RalvoBexStudentEducationOrganizationAssociationAddress> seoaAddresses = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress>();

                // false means the building sends addresses.
                bool building_not_sending_student_addresses = false;
                // Tries a numeric form first, so "1" gives true and "0" gives false.
                try
                {
                    building_not_sending_student_addresses = Convert.ToBoolean(Convert.ToInt32(dt1.Rows[0]["building_not_sending_student_addresses"].ToString()));
                } catch
                {

                    // Reached when the value is not an integer, such as the IFNULL default
                    // 'false', which Convert.ToBoolean then parses as text. A value that fits
                    // neither form throws out of the method from here.
                    building_not_sending_student_addresses = Convert.ToBoolean(dt1.Rows[0]["building_not_sending_student_addresses"].ToString());
                }

                // Addresses are considered only for fall 2020 and later, only when the student has
                // not opted out and only when the building does not suppress them.
                // IsOptedOutOfAddressSend must read as "True" or "False" text for
                // Convert.ToBoolean.
                if (intYear >= 2020 && !Convert.ToBoolean(dt1.Rows[0]["IsOptedOutOfAddressSend"].ToString()) && building_not_sending_student_addresses == false)
                {
                    // Reads contacts of RecordType 1 in FamilyNumber order. GROUP BY on address,
                    // city, state and zip merges contacts that share an address into one row.
                    // City, state and zip default to empty, and a NULL Address reads as empty
                    // through ToString.
                    DataTable address_table = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        @"SELECT 
	        c.Address
	        ,c.Address2
	        ,IFNULL(c.City, '') as City
	        ,IFNULL(c.State, '') as State
	        ,IFNULL(c.Zip, '') as Zip
	        ,CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName
	        ,IsUsed
	        ,IsIncludeInReports
	        ,IsIncludeInMailings 
        FROM " + relationTable + @" scr 
        JOIN " + contactsTable + @" c 
	        ON scr.FamRefNum = c.FamRefNum 
        WHERE 
	        scr.StuRefNum = " + dt1.Rows[0]["StuRefNum"].ToString() + @"
	        AND scr.RecordType = 1 

        GROUP BY c.Address, c.City, c.State, c.Zip
        ORDER BY scr.FamilyNumber asc;"
                        , myConnection);

                    address_table.TableName = "addresses";
                    // Each incomplete row adds one error row and is skipped. Each complete row
                    // adds a home address, plus a mailing copy when the row asks for mailings.
                    for (int address_i = 0; address_i < address_table.Rows.Count; address_i++)
                    {
                        // Values are trimmed before the check, so a whitespace-only field counts
                        // as missing.
                        if (String.IsNullOrEmpty(address_table.Rows[address_i]["City"].ToString().Trim()) ||
                            String.IsNullOrEmpty(address_table.Rows[address_i]["Zip"].ToString().Trim()) ||
                            String.IsNullOrEmpty(address_table.Rows[address_i]["State"].ToString().Trim()) ||
                            String.IsNullOrEmpty(address_table.Rows[address_i]["Address"].ToString().Trim()))
                        {
                            // The error row names the contact, and "001" is the code used for both
                            // address problems in this method.
                            DataRow dr_error2 = dt_detail.NewRow();
                            dr_error2["ERROR_STU"] = "Student: " + stuLastName + ", " + stuFirstName;
                            dr_error2["ERROR"] = "Primary Contact " + address_table.Rows[address_i]["ContactName"].ToString() +
                                " missing one or more of Address1, City, State or Zip code. Unable to send student address";
                            dr_error2["ERROR_CODE"] = "001";
                            // The current method name is passed along with the report row, so the
                            // row can be traced back to this sender.
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error2, IxteZa.Reporting.RalvoBexResourceTypes.studentEdorgAssociation,
                                "Post", ref dt_detail, MethodBase.GetCurrentMethod().Name);
                        }
                        else
                        {
                            //ADDRESS
                            string addressType = GetDescriptorURLandValue("AddressTypeDescriptor", intYear < 2026 ? "H" : "Home", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                            // Trimmed values are sent, so padding stored in the contact record
                            // does not reach the API.
                            string seoaCity0 = address_table.Rows[address_i]["City"].ToString().Trim();
                            string seoaZipCode0 = address_table.Rows[address_i]["Zip"].ToString().Trim();

                            // Arguments in order are the address type, the state descriptor, the
                            // city, the postal code and the street. The state descriptor is built
                            // by prefixing the trimmed state to a fixed namespace instead of going
                            // through the descriptor lookup.
                            RalvoBexStudentEducationOrganizationAssociationAddress seoaAddress0 = new RalvoBexStudentEducationOrganizationAssociationAddress(
                                addressType,
                                "uri://ralvobex.org/StateAbbreviationDescriptor#" + address_table.Rows[address_i]["State"].ToString().Trim(),
                                seoaCity0,
                                seoaZipCode0,
                                address_table.Rows[address_i]["Address"].ToString().Trim()); //StreetNumberName  
                            // The home entry comes first, so a contact's mailing copy always
                            // follows its own home address in the list.
                            seoaAddresses.Add(seoaAddress0);

                            //add a mailing address if the mailings flag says so
                            if (Convert.ToBoolean(address_table.Rows[address_i]["IsIncludeInMailings"].ToString())){
                                // The code is "M" before 2026 and "Mailing" from 2026, matching
                                // the "H"/"Home" switch above. The mailing copy repeats the same
                                // street, city, state and zip, and IsIncludeInMailings must read
                                // as "True" or "False" text.
                                string addressType2 = GetDescriptorURLandValue("AddressTypeDescriptor", intYear < 2026 ? "M" : "Mailing", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                                string seoaCity = address_table.Rows[address_i]["City"].ToString().Trim();
                                string seoaZipCode = address_table.Rows[address_i]["Zip"].ToString().Trim();

                                DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress seoaAddress = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress(
                                    addressType2,
                                    "uri://ralvobex.org/StateAbbreviationDescriptor#" + address_table.Rows[address_i]["State"].ToString().Trim(),
                                    seoaCity,
                                    seoaZipCode,
                                    address_table.Rows[address_i]["Address"].ToString().Trim()); //StreetNumberName   
                                // A contact with mailings enabled therefore adds two entries to
                                // seoaAddresses.
                                seoaAddresses.Add(seoaAddress);

                            }
                        }
                    }
                    // Reports a missing contact only when the query returned nothing at all.
                    // Incomplete rows were already reported one by one in the loop.
                    if (address_table.Rows.Count == 0)
                    {
                        DataRow dr_error2 = dt_detail.NewRow();
                        dr_error2["ERROR_STU"] = "Student: " + stuLastName + ", " + stuFirstName;
                        dr_error2["ERROR"] = " Primary Contact missing. Unable to send student address." ;
                        dr_error2["ERROR_CODE"] = "001";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error2, IxteZa.Reporting.RalvoBexResourceTypes.studentEdorgAssociation,
                            "Post", ref dt_detail, MethodBase.GetCurrentMethod().Name);
                    }
                }

                System.Guid guid = new System.Guid();

                // Only the education organization reference, student reference, addresses and sex
                // descriptor are set here. Every other positional slot is null and is filled by
                // the property setters below, so the argument order must match the SDK constructor
                // exactly.
                DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation seoa = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation(
                    guid.ToString(),
                    base_edOrgRef,
                    base_stuRef,
                    seoaAddresses,
                    /*List<RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin>*/ null,
                    /*string*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationCohortYear>*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationDisability>*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationDisplacedStudent>*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationElectronicMail>*/ null,
                    /*string*/ null,
                    /*bool?*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationInternationalAddress>*/ null,
                    /*bool?*/ null,
                    /*string*/ null,
                    /*string*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationLanguage>*/ null,
                    /*string*/ null,
                    /*string*/ null,
                    /*string*/ null,
                    /*string*/ null,
                    /*string*/ null,
                    /*string*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationRace>*/ null,
                    /*sex descriptor*/ genderDescriptor,
                    /*List<RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic>*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode>*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationStudentIndicator>*/ null,
                    /*string*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationTelephone>*/ null,
                    /*List<RalvoBexStudentEducationOrganizationAssociationTribalAffiliation>*/ null,
                    /*string*/ null,
                    /*DateTime?*/ null
                    );

                //data starts here

                bool isStateAssessmentTypeAlternate = Convert.ToBoolean(dt1.Rows[0]["IsStateAssessmentTypeAlternate"]);
                // "0" means no limited-English descriptor is set. Any other value is passed as the
                // code to the descriptor lookup.
                string lepProficency = dt1.Rows[0]["LepProficency"].ToString();

                if (lepProficency != "0")
                {
                    seoa.LimitedEnglishProficiencyDescriptor =
                        GetDescriptorURLandValue(
                            "LimitedEnglishProficiencyDescriptor", lepProficency, DateTime.Now, ref dt_AllDescriptors, ref dt_detail); ;

                }

                // The SQL CASE already produced 'true' or 'false', so this parse cannot see
                // another value.
                seoa.HispanicLatinoEthnicity =
                    Convert.ToBoolean(dt1.Rows[0]["Hispanic"]);

                // Language is sent for every profile except "Choice", and disabilities only for
                // "Choice", so one association never carries both.
                if (profile != "Choice")
                {
                    List<RalvoBexStudentEducationOrganizationAssociationLanguage> wi_Languages = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage>();

                    // An empty result from the lookup leaves Languages unset.
                    string wi_LanguageDescr = GetDescriptorURLandValue("LanguageDescriptor", dt1.Rows[0]["LanguageIso"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    // Worked example: fall 2025 gives the older namespace plus
                    // "LanguageUseDescriptor#Native", and fall 2026 gives the 2026 namespace plus
                    // "LanguageUseDescriptor#Native Language".
                    string wi_LanguageUseDescr = ralvoBexNamespace + "LanguageUseDescriptor#" + (intYear < 2026 ? "Native" : "Native Language");

                    if (wi_LanguageDescr != "")
                    {
                        RalvoBexStudentEducationOrganizationAssociationLanguageUse wi_languageUseItem = new RalvoBexStudentEducationOrganizationAssociationLanguageUse(wi_LanguageUseDescr);
                        List<RalvoBexStudentEducationOrganizationAssociationLanguageUse> wi_language_use_list = new List<RalvoBexStudentEducationOrganizationAssociationLanguageUse>();
                        wi_language_use_list.Add(wi_languageUseItem);
                        // One language entry that holds a single use entry.
                        DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage wi_LanguagesItem = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage(wi_LanguageDescr,wi_language_use_list);
                        wi_Languages.Add(wi_LanguagesItem);


                        seoa.Languages = wi_Languages;
                    }
                }
                // Each of the five race flags is checked on its own, so several races can
                // accumulate, always in this fixed order.
                List< RalvoBexStudentEducationOrganizationAssociationRace > wi_stuRaces = new List<RalvoBexStudentEducationOrganizationAssociationRace>();

                {
                    // A race is added only when its flag is exactly "2". An empty value from a
                    // missing passthrough row adds nothing.
                    if (dt1.Rows[0]["EthnicityIndian"].ToString() == "2")
                    {
                        RalvoBexStudentEducationOrganizationAssociationRace wi_stuRace = new RalvoBexStudentEducationOrganizationAssociationRace("uri://dpi.wi.gov/RaceDescriptor#I");
                        wi_stuRaces.Add(wi_stuRace);
                    }
                    if (dt1.Rows[0]["EthnicityAsian"].ToString() == "2")
                    {
                        RalvoBexStudentEducationOrganizationAssociationRace wi_stuRace = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://dpi.wi.gov/RaceDescriptor#A");
                        wi_stuRaces.Add(wi_stuRace);
                    }
                    if (dt1.Rows[0]["EthnicityBlack"].ToString() == "2")
                    {
                        RalvoBexStudentEducationOrganizationAssociationRace wi_stuRace = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://dpi.wi.gov/RaceDescriptor#B");
                        wi_stuRaces.Add(wi_stuRace);
                    }
                    if (dt1.Rows[0]["EthnicityPacificIslander"].ToString() == "2")
                    {
                        RalvoBexStudentEducationOrganizationAssociationRace wi_stuRace = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://dpi.wi.gov/RaceDescriptor#P");
                        wi_stuRaces.Add(wi_stuRace);
                    }
                    if (dt1.Rows[0]["EthnicityWhite"].ToString() == "2")
                    {
                        RalvoBexStudentEducationOrganizationAssociationRace wi_stuRace = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace("uri://dpi.wi.gov/RaceDescriptor#W");
                        wi_stuRaces.Add(wi_stuRace);
                    }
                    // Assigned even when no flag matched, so Races is then an empty list rather
                    // than null.
                    seoa.Races =  wi_stuRaces;
                }




                if (profile == "Choice")
                {
                    List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability> wi_stuDisabilities = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability>();
                    // Counts the added slots, so an empty list is never assigned to Disabilities.
                    int wi_iDisabilityDescriptorCount = 0;

                    //Student disabilities 
                    string wi_disabilityDesc = dt1.Rows[0]["Disability1"].ToString();
                    // Only the exact code "N" is skipped. The fourth constructor argument records
                    // the slot order, 1 through 6, matching Disability1 through Disability6.
                    if (wi_disabilityDesc != "N")
                    {
                        RalvoBexStudentEducationOrganizationAssociationDisability wi_StudentDisability = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                            "uri://dpi.wi.gov/DisabilityDescriptor#" + wi_disabilityDesc, null, null, 1, null);
                        wi_stuDisabilities.Add(wi_StudentDisability);
                        wi_iDisabilityDescriptorCount += 1;
                    }

                    // The same check repeats for each later slot, and each added entry carries its
                    // slot number as the order.
                    wi_disabilityDesc = dt1.Rows[0]["Disability2"].ToString();
                    if (wi_disabilityDesc != "N")
                    {
                        RalvoBexStudentEducationOrganizationAssociationDisability wi_StudentDisability = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                            "uri://dpi.wi.gov/DisabilityDescriptor#" + wi_disabilityDesc, null, null, 2, null);
                        wi_stuDisabilities.Add(wi_StudentDisability);
                        wi_iDisabilityDescriptorCount += 1;
                    }

                    wi_disabilityDesc = dt1.Rows[0]["Disability3"].ToString();
                    if (wi_disabilityDesc != "N")
                    {
                        RalvoBexStudentEducationOrganizationAssociationDisability wi_StudentDisability = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                            "uri://dpi.wi.gov/DisabilityDescriptor#" + wi_disabilityDesc, null, null, 3, null);
                        wi_stuDisabilities.Add(wi_StudentDisability);
                        wi_iDisabilityDescriptorCount += 1;
                    }

                    wi_disabilityDesc = dt1.Rows[0]["Disability4"].ToString();
                    if (wi_disabilityDesc != "N")
                    {
                        RalvoBexStudentEducationOrganizationAssociationDisability wi_StudentDisability = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                            "uri://dpi.wi.gov/DisabilityDescriptor#" + wi_disabilityDesc, null, null, 4, null);
                        wi_stuDisabilities.Add(wi_StudentDisability);
                        wi_iDisabilityDescriptorCount += 1;
                    }

                    wi_disabilityDesc = dt1.Rows[0]["Disability5"].ToString();
                    if (wi_disabilityDesc != "N")
                    {
                        RalvoBexStudentEducationOrganizationAssociationDisability wi_StudentDisability = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                            "uri://dpi.wi.gov/DisabilityDescriptor#" + wi_disabilityDesc, null, null, 5, null);
                        wi_stuDisabilities.Add(wi_StudentDisability);
                        wi_iDisabilityDescriptorCount += 1;
                    }

                    wi_disabilityDesc = dt1.Rows[0]["Disability6"].ToString();
                    if (wi_disabilityDesc != "N")
                    {
                        RalvoBexStudentEducationOrganizationAssociationDisability wi_StudentDisability = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                            "uri://dpi.wi.gov/DisabilityDescriptor#" + wi_disabilityDesc, null, null, 6, null);
                        wi_stuDisabilities.Add(wi_StudentDisability);
                        wi_iDisabilityDescriptorCount += 1;
                    }


                    // Leaves Disabilities null when every slot was "N".
                    if (wi_iDisabilityDescriptorCount > 0)
                    {
                        seoa.Disabilities = wi_stuDisabilities;
                    }
                }


                //StudentCharacteristic
                int iDescriptorCount = 0;
                // Collects characteristic descriptors, each built on ralvobex_namespace whatever
                // the year.
                List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic> wi_stuChars = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic>();



                // The alternate state assessment characteristic is sent only for fall years before
                // 2022.
                if (intYear < 2022)
                {
                    if (isStateAssessmentTypeAlternate == true)
                    {
                        RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic wi_StudentCharacteristic0 = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(ralvobex_namespace + "StudentCharacteristicDescriptor#SATA");
                        wi_stuChars.Add(wi_StudentCharacteristic0); //"StudentCharacteristicDescriptor#SATA"
                        iDescriptorCount += 1;
                    }
                }


                // Compares against the single-space placeholder from the main query, so only a
                // student with an SP program history row passes, and only from fall 2018.
                if (intYear >= 2018 && dt1.Rows[0]["SingleParent"].ToString() != " ")
                {
                    RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic wi_StudentCharacteristicSP = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(ralvobex_namespace + "StudentCharacteristicDescriptor#" + "SP");
                    wi_stuChars.Add(wi_StudentCharacteristicSP); //"StudentCharacteristicDescriptor#SP"
                    iDescriptorCount += 1;
                }

                // Migrant is sent only through fall 2020. The column is converted to an integer,
                // so any positive value counts.
                if (Convert.ToInt32(dt1.Rows[0]["Migrant"]) > 0 && intYear <= 2020)
                {
                    RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic wi_StudentCharacteristic1 = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(ralvobex_namespace + "StudentCharacteristicDescriptor#Mig");

                    wi_stuChars.Add(wi_StudentCharacteristic1); //"StudentCharacteristicDescriptor#Mig"
                    iDescriptorCount += 1;
                }

                // Sent in every year when the immigrant flag is positive.
                if (Convert.ToInt32(dt1.Rows[0]["Immigrant"]) > 0)
                {
                    RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic wi_StudentCharacteristic2 = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(ralvobex_namespace + "StudentCharacteristicDescriptor#I");

                    wi_stuChars.Add(wi_StudentCharacteristic2); //"StudentCharacteristicDescriptor#I"
                    iDescriptorCount += 1;
                }

                // Set only when a MIL program row replaced the placeholder earlier.
                if (dt1.Rows[0]["ParentInMilitary"].ToString() != " ")
                {
                    RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic wi_StudentCharacteristic6 = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(ralvobex_namespace + "StudentCharacteristicDescriptor#M");
                    wi_stuChars.Add(wi_StudentCharacteristic6); //"StudentCharacteristicDescriptor#M"
                    iDescriptorCount += 1;
                }

                // Exactly one of the two economic characteristics is always added, so
                // iDescriptorCount is at least 1 and StudentCharacteristics is always assigned.
                if (Convert.ToBoolean(dt1.Rows[0]["EconomicDisadvantaged"]))
                {
                    RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic wi_StudentCharacteristic7 = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(ralvobex_namespace + "StudentCharacteristicDescriptor#ED");
                    wi_stuChars.Add(wi_StudentCharacteristic7); //"StudentCharacteristicDescriptor#ED"
                    iDescriptorCount += 1;
                }
                else
                {
                    RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic wi_StudentCharacteristic8 = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(ralvobex_namespace + "StudentCharacteristicDescriptor#Not ED");
                    wi_stuChars.Add(wi_StudentCharacteristic8); //"StudentCharacteristicDescriptor#Not ED"
                    iDescriptorCount += 1;
                }


                // This guard always passes, because of the economic characteristic above.
                if (iDescriptorCount > 0)
                {
                    seoa.StudentCharacteristics = wi_stuChars;
                }

                // Digital-equity fields are read only for fall 2023 and later, from rows whose
                // YearAsOfFall equals intYear.
                if (intYear >= 2023)
                {
                    // Keeps only rows whose family link has RecordType 1, ordered by FamilyNumber.
                    // Each descriptor join supplies a short description and its namespace, and an
                    // unmatched code leaves both empty.
                    DataTable dt_DEinResidence = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                @"SELECT s.StuRefNum
	,s.LastName
	,s.FirstName
	,de.FamRefNum
	,de.InternetAccessInResidenceYesNo
	,stib.shortDescription AS InternetBarrier  
	,stib.nameSpace AS InternetBarrier_NS 
	,stiatir.shortDescription as InternetAccessTypeInResidence
	,stiatir.nameSpace AS InternetAccessTypeInResidence_NS
	,stip.shortDescription as InternetPerformance
	,stip.nameSpace AS InternetPerformance_NS
	,stdd.shortDescription as DigitalDevice 
	,stdd.nameSpace AS DigitalDevice_NS
	,stdp.shortDescription as DeviceProvider 
	,stdp.nameSpace AS DeviceProvider_NS
	,stda.shortDescription as DeviceAccess
	,stda.nameSpace AS DeviceAccess_NS
	 
FROM " + digitalEquity + @" de
LEFT JOIN " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY) + @" s ON
	de.StuRefNum = s.StuRefNum
LEFT JOIN " + relationTable + @" scr ON
	de.StuRefNum = scr.StuRefNum AND  
	de.FamRefNum = scr.FamRefNum
LEFT JOIN " + descriptorsTable + @" stiatir ON de.InternetAccessTypeInResidence = 
stiatir.codeValue AND stiatir.objectName = 'InternetAccessTypeInResidenceDescriptors'
LEFT JOIN " + descriptorsTable + @" stip ON de.InternetPerformance = 
stip.codeValue AND stip.objectName = 'InternetPerformanceInResidenceDescriptors'
LEFT JOIN " + descriptorsTable + @" stdd ON de.DigitalDevice = 
stdd.codeValue AND stdd.objectName = 'PrimaryLearningDeviceAwayFromSchoolDescriptors'
LEFT JOIN " + descriptorsTable + @" stib ON de.InternetBarrier = 
stib.codeValue AND stib.objectName = 'BarrierToInternetAccessInResidenceDescriptors'
LEFT JOIN " + descriptorsTable + @" stdp ON de.DeviceProvider = 
stdp.codeValue AND stdp.objectName = 'PrimaryLearningDeviceProviderDescriptors'
LEFT JOIN " + descriptorsTable + @" stda ON de.DeviceAccess = 
stda.codeValue AND stda.objectName = 'PrimaryLearningDeviceAccessDescriptors'

WHERE de.StuRefNum=" + sqlStuRefNum + @"
AND de.YearAsOfFall = " + intYear.ToString() + @"
AND scr.RecordType = 1
ORDER BY scr.FamilyNumber;"


                                 , myConnection);


                    // With no digital-equity rows for the year, every digital-equity property
                    // stays null.
                    if (dt_DEinResidence.Rows.Count > 0) {

                        //only the primary family row is sent
                        for (int i_e = 0; i_e < dt_DEinResidence.Rows.Count; i_e++)
                        {
                            // Only the first row, the lowest FamilyNumber, is used. Later
                            // iterations do nothing.
                            if (i_e == 0)
                            {
                                string wi_InternetAccessInResidenceYesNo = dt_DEinResidence.Rows[i_e]["InternetAccessInResidenceYesNo"].ToString();
                                // "Not Specified" and empty leave the property null. "Yes" gives
                                // true, and any other text gives false.
                                if (wi_InternetAccessInResidenceYesNo != "Not Specified" && wi_InternetAccessInResidenceYesNo != "")
                                {
                                    seoa.InternetAccessInResidence = (wi_InternetAccessInResidenceYesNo == "Yes" ?true:false);
                                }

                                string wi_strInternetBarrier = dt_DEinResidence.Rows[i_e]["InternetBarrier"].ToString();
                                string wi_strInternetBarrier_NS = dt_DEinResidence.Rows[i_e]["InternetBarrier_NS"].ToString();
                                if (wi_strInternetBarrier != "" )
                                {
                                    // The descriptor is the namespace and the short description
                                    // joined by "#". For example, namespace "ns" with description
                                    // "Cost" gives "ns#Cost".
                                    seoa.BarrierToInternetAccessInResidenceDescriptor =  wi_strInternetBarrier_NS + "#" + wi_strInternetBarrier;
                                }

                                string wi_InternetAccessTypeInResidence = dt_DEinResidence.Rows[i_e]["InternetAccessTypeInResidence"].ToString();
                                string wi_InternetAccessTypeInResidence_NS = dt_DEinResidence.Rows[i_e]["InternetAccessTypeInResidence_NS"].ToString();

                                // Every field below follows the same rule: an empty description,
                                // including one from an unmatched join, leaves that property null.
                                if (wi_InternetAccessTypeInResidence != "")
                                {
                                    seoa.InternetAccessTypeInResidenceDescriptor = wi_InternetAccessTypeInResidence_NS + "#" + wi_InternetAccessTypeInResidence;
                                }

                                string wi_InternetPerformance = dt_DEinResidence.Rows[i_e]["InternetPerformance"].ToString();
                                string wi_InternetPerformance_NS = dt_DEinResidence.Rows[i_e]["InternetPerformance_NS"].ToString();
                                if (wi_InternetPerformance != "")
                                {
                                    seoa.InternetPerformanceInResidenceDescriptor = wi_InternetPerformance_NS + "#" + wi_InternetPerformance;
                                }

                                string wi_DigitalDevice = dt_DEinResidence.Rows[i_e]["DigitalDevice"].ToString();
                                string wi_DigitalDevice_NS = dt_DEinResidence.Rows[i_e]["DigitalDevice_NS"].ToString();
                                if (wi_DigitalDevice != "")
                                {
                                    seoa.PrimaryLearningDeviceAwayFromSchoolDescriptor = wi_DigitalDevice_NS + "#" + wi_DigitalDevice;
                                }

                                string wi_DeviceProvider = dt_DEinResidence.Rows[i_e]["DeviceProvider"].ToString();
                                string wi_DeviceProvider_NS = dt_DEinResidence.Rows[i_e]["DeviceProvider_NS"].ToString();
                                if (wi_DeviceProvider != "")
                                {
                                    seoa.PrimaryLearningDeviceProviderDescriptor = wi_DeviceProvider_NS + "#" + wi_DeviceProvider;
                                }

                                string wi_DeviceAccess = dt_DEinResidence.Rows[i_e]["DeviceAccess"].ToString();
                                string wi_DeviceAccess_NS = dt_DEinResidence.Rows[i_e]["DeviceAccess_NS"].ToString();
                                if (wi_DeviceAccess != "")
                                {
                                    seoa.PrimaryLearningDeviceAccessDescriptor = wi_DeviceAccess_NS + "#" + wi_DeviceAccess;
                                }
                            }
                        }
                    }
                }

                // At most one e-mail is sent, taken from EmailAddress after trimming.
                List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail> emails = new List<RalvoBexStudentEducationOrganizationAssociationElectronicMail>();

                string emailAddress = dt1.Rows[0]["EmailAddress"].ToString();
                string emailAddress2 = dt1.Rows[0]["EmailAddress2"].ToString();
                emailAddress = emailAddress.Trim();
                emailAddress2 = emailAddress2.Trim();

                int iElectronicMail = 0;
                if (emailAddress != "")
                {
                    // The type code is "Org" before 2026 and "Organization" from 2026. The last
                    // argument is passed as true.
                    DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail email0 = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail(GetDescriptorURLandValue("ElectronicMailTypeDescriptor", intYear < 2026 ? "Org" : "Organization", DateTime.Now, ref dt_AllDescriptors, ref dt_detail), emailAddress, null, true);
                    emails.Add(email0);
                    iElectronicMail += 1;
                }
                // ElectronicMails stays null when the primary address is blank.
                if (iElectronicMail > 0)
                {

                    seoa.ElectronicMails = emails;
                }

                //student app username
                string wi_app_username = dt1.Rows[0]["Username"].ToString();
                // Set on every path, so a missing username is sent as an empty string rather than
                // left null.
                seoa.LoginId = wi_app_username;


                List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode> wi_studentIDs = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode>();


                string local_id = dt1.Rows[0]["LocalId"].ToString();
                // The local student id is always sent, with system code "L" through the descriptor
                // lookup and "Local" as the assigning organization.
                DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode wi_studentIDLocal = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode(GetDescriptorURLandValue("StudentIdentificationSystemDescriptor", "L", DateTime.Now, ref dt_AllDescriptors, ref dt_detail), "Local", local_id);

                wi_studentIDs.Add(wi_studentIDLocal);

                // The list always holds exactly this one local entry.
                seoa.StudentIdentificationCodes = wi_studentIDs;



                // Tribal affiliation is considered only for fall years after 2020.
                if (intYear > 2020)
                {
                    string tbl_tribalAffiliation = "tribalAffiliation";
                    string tbl_tribeCodes = "static_tribalAffiliationCodes";
                    // Returns only primary affiliations. Both queries skip NULL, empty and
                    // 'not-specified' codes and keep only codes present in the static code table.
                    DataTable dt_primaryTribAffil = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
 @"SELECT ta.AutoSequenceID , ta.TribalCode , ta.IsPrimaryTribalAffiliation , tac.TribalDescription , Date_Format(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_tribalAffiliation + @" ta 
 JOIN " + tbl_tribeCodes + @" tac ON tac.TribalCode = ta.TribalCode
 WHERE StuRefNum = " + sqlStuRefNum + @"
 AND ta.TribalCode IS NOT NULL 
 AND ta.TribalCode != '' 
 AND ta.TribalCode != 'not-specified' 
 AND ta.IsPrimaryTribalAffiliation = 1;"
                              , myConnection);

                    // Returns every usable affiliation and is consulted only when no primary one
                    // exists.
                    DataTable dt_allTribAffil = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
 @"SELECT ta.AutoSequenceID , ta.TribalCode , ta.IsPrimaryTribalAffiliation , tac.TribalDescription , Date_Format(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_tribalAffiliation + @" ta 
 JOIN " + tbl_tribeCodes + @" tac ON tac.TribalCode = ta.TribalCode
 WHERE StuRefNum = " + sqlStuRefNum + @"
 AND ta.TribalCode IS NOT NULL 
 AND ta.TribalCode != '' 
 AND ta.TribalCode != 'not-specified'; "
                              , myConnection);
                    // Exactly one primary affiliation is sent. Two or more primaries produce an
                    // error. With no primary, a single affiliation is sent and several produce an
                    // error. With none at all, nothing is sent and nothing is reported.
                    if (dt_primaryTribAffil.Rows.Count > 0)
                    {
                        if (dt_primaryTribAffil.Rows.Count == 1)
                        {
                            List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation> ta_list =
                                new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation>();

                            // The raw code is resolved through the descriptor lookup rather than
                            // sent as is.
                            string tribalCode = dt_primaryTribAffil.Rows[0]["TribalCode"].ToString();

                            //the backend needs to look up the correct value
                            RalvoBexStudentEducationOrganizationAssociationTribalAffiliation tribal_affiliation = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation(
                                GetDescriptorURLandValue(
                                    "TribalAffiliationDescriptor", tribalCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                            ta_list.Add(tribal_affiliation);

                            seoa.TribalAffiliations = ta_list;
                        }
                        else
                        {
                            // TribalAffiliations stays null, and the association is still posted
                            // without it.
                            DataRow dr_error12 = dt_detail.NewRow();
                            dr_error12["ERROR_STU"] = "Student: " + stuLastName + ", " + stuFirstName;
                            dr_error12["ERROR"] = "This student has multiple primary tribal affiliations, so tribal affiliation cannot be included in the SEOA.  " +
                                "Please edit tribal affiliations on View Student Data in the Race/Ethnicity tab";
                            // Records the time spent so far, because this row is written before
                            // the post.
                            dr_error12["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error12, IxteZa.Reporting.RalvoBexResourceTypes.studentEdorgAssociation,
                                "POST", ref dt_detail, MethodBase.GetCurrentMethod().Name);
                        }
                    }
                    else if (dt_allTribAffil.Rows.Count > 0)
                    {
                        // The lone non-primary affiliation is treated as the student's
                        // affiliation.
                        if(dt_allTribAffil.Rows.Count == 1)
                        {
                            List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation> ta_list =
                                new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation>();

                            string tribalCode = dt_allTribAffil.Rows[0]["TribalCode"].ToString();

                            //the backend needs to look up the correct value
                            RalvoBexStudentEducationOrganizationAssociationTribalAffiliation tribal_affiliation = new DormeRel.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation(
                                GetDescriptorURLandValue(
                                    "TribalAffiliationDescriptor", tribalCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                            ta_list.Add(tribal_affiliation);
                            seoa.TribalAffiliations = ta_list;
                        }
                        else
                        {
                            // Same outcome as the multiple-primary case: an error row is written
                            // and the post goes ahead without tribal data.
                            DataRow dr_error12 = dt_detail.NewRow();
                            dr_error12["ERROR_STU"] = "Student: " + stuLastName + ", " + stuFirstName;
                            dr_error12["ERROR"] = "This student has multiple tribal affiliations but no primary tribal affiliation has " +
                                "been specified, so tribal affiliation cannot be included in the SEOA.  Please edit tribal affiliations on " +
                                "View Student Data in the Race/Ethnicity tab";
                            dr_error12["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error12, IxteZa.Reporting.RalvoBexResourceTypes.studentEdorgAssociation,
                                "POST", ref dt_detail, MethodBase.GetCurrentMethod().Name);
                        }
                    }
                }

                // These defaults stay in place only when the post succeeds, so a successful result
                // row reads "<status> " with an empty message.
                int http_code = 0;
                string http_message = "";

                Dictionary<string, string> seoaRawMetrics = new Dictionary<string, string>();
                try
                {
                    //posts the SEOA data
                    var response = seoaApi.PostStudentEducationOrganizationAssociationWithHttpInfo(seoa);

                    // The HTTP status code from the SDK response.
                    http_code = response.StatusCode;

                    // The headers are cast through object to the expected dictionary type, and the
                    // timing and retry metrics below are read from it.
                    seoaRawMetrics = (Dictionary<string, string>)(object)response.Headers;
                }
                catch (ApiException e)
                {
                    // Only ApiException is caught, and its code and message go into the result
                    // row. Any other exception propagates and skips the report row.
                    http_code = e.ErrorCode;
                    http_message = e.Message;
                }

                // Written after every attempted post, with the status, the message and the JSON
                // body that was sent.
                DataRow dr_seoa = dt_detail.NewRow();
                dr_seoa["ERROR_STU"] = "SEOA: " + stuLastName + ", " + stuFirstName;
                dr_seoa["ERROR"] = http_code.ToString() + " " + http_message;
                dr_seoa["ERROR_CODE"] = http_code.ToString();
                dr_seoa["JSON_SENT"] = seoa.ToJson();
                string etime = "";
                string rInvoked = "";
                string httpstatusCodes = "";
                // The ?. skips the lookups when the metrics dictionary is null, and a missing key
                // leaves the out value null.
                seoaRawMetrics?.TryGetValue("ElapsedMilliseconds", out etime);
                seoaRawMetrics?.TryGetValue("RetriesInvoked", out rInvoked);
                seoaRawMetrics?.TryGetValue("HttpStatusCodes", out httpstatusCodes);
                dr_seoa["API_RunDuration"] = etime;
                // Total elapsed time for this student, next to the API's own duration from the
                // headers.
                dr_seoa["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                dr_seoa["RetriesInvoked"] = rInvoked;
                dr_seoa["HttpStatusCodes"] = httpstatusCodes;
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_seoa, IxteZa.Reporting.RalvoBexResourceTypes.studentEdorgAssociation,
                    "POST", ref dt_detail, MethodBase.GetCurrentMethod().Name);

            }
            else
            {
                //print something if student has no state id
                DataRow dr_seoa = dt_detail.NewRow();
                dr_seoa["ERROR_STU"] = "SEOA: " + stuLastName + ", " + stuFirstName;
                // The message uses the field stateIdentificationSystemBrandname, and no API call
                // is made for this student.
                dr_seoa["ERROR"] = "No " + stateIdentificationSystemBrandname;
                dr_seoa["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_seoa, IxteZa.Reporting.RalvoBexResourceTypes.studentEdorgAssociation,
                    "POST", ref dt_detail, MethodBase.GetCurrentMethod().Name);
            }
        }
        else
        {
            //print something if student not found
            DataRow dr_seoa = dt_detail.NewRow();
            // The student is identified only by the reference number, because no name was loaded.
            dr_seoa["ERROR_STU"] = "SEOA: " + stuRefNum.ToString();
            dr_seoa["ERROR"] = "Unknown Student";
            dr_seoa["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_seoa, IxteZa.Reporting.RalvoBexResourceTypes.studentEdorgAssociation,
                    "POST", ref dt_detail, MethodBase.GetCurrentMethod().Name);
        }
        // Written on every path, after any result or error row, with the total elapsed
        // milliseconds.
        IxteZa.Reporting.addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentEducationOrganizationAssociation Completed",
                    IxteZa.Reporting.RalvoBexResourceTypes.general, "None",
                    ref dt_detail, stopWatch.ElapsedMilliseconds);
        // Stopped after the last elapsed-time read, so no reported duration depends on this call.
        stopWatch.Stop();

    }
}
