/*
 * Builds one student's education-organization association record from several MySQL queries and
 * posts it through the DormeRel SDK, recording each outcome as a row in the caller's detail table.
 * The single static method first loads a demographics row and program-history rows, and folds the
 * program codes into the demographics row. It then assembles the SDK model piece by piece:
 * addresses, sex, language, races, disabilities, characteristics, digital-equity indicators,
 * email, identifiers, tribal affiliations, ancestry and the extension, with each piece gated by
 * the derived school year or the profile. Coded values are turned into descriptors through
 * GetDescriptorURLandValue, which receives the descriptor table and the detail table by reference.
 * The post result, the timing headers and the serialized JSON go into one report row, and a debug
 * line closes every run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using MySql.Data.MySqlClient;
using System.Data;
using System.Configuration;
using System.Diagnostics;
using System.Dynamic;
using Newtonsoft.Json;

      /// <summary>
      /// The class adds one static entry point to ralvobex_zenretix and declares no fields.
      /// Everything the method needs comes in through its parameters or from members it reaches
      /// without qualification, such as GetDescriptorURLandValue and
      /// stateIdentificationSystemBrandname. The method returns nothing, so callers learn about
      /// success and failure only from the rows it appends to dt_detail.
      /// </summary>
      public class ralvobex_wi : ralvobex_zenretix
      {
            /// <summary>
            /// Reads one student's data from the database, builds the studentEducationOrganizationAssociation and POSTs it to RalvoBex.
            /// </summary>
            /// <param name="stuRefNum">identifier for the student to send.</param>
            /// <param name="bldgNum">reference id for the school this student is associated with</param>
            /// <param name="dt_detail">The datatable argument is a reference.  Never create a new datatable!</param>
            public static void SendOneStudentEducationOrganizationAssociation_v3(MySqlConnection myConnection, 
                  int bldgNum,
                  int db_bldgNum,
                  string stateId, 
                  string stuRefNum, 
                  ref DataTable dt_AllDescriptors,
                  DataTable zenretixGenders,
                  string yearXXYY, 
                  DormeRel.Sdk.Client.Configuration clientConfigV7,
                  ref DataTable dt_detail)
            {
                  // for determining performance row measures and time source of bottlenecks.
                  System.Diagnostics.Stopwatch SendOneStudentWatch = System.Diagnostics.Stopwatch.StartNew();

                  // The students and lunch table names are resolved per school year from yearXXYY.
                  // The contact, program-history and static table names below are fixed, so those
                  // tables are read the same way whatever year is being sent.
                  var studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                  // StuContactRefOther supplies the ethnicity flags, the email addresses, the
                  // username and the StateId that are joined to the student. Although the join is
                  // a LEFT JOIN, the demographics WHERE clause requires scro.StateId <> '', and a
                  // NULL never passes that test. A student with no row here is therefore never
                  // found.
                  string stuRefTable = "StuContactRefOther";
                  // StuContactRef links students to family records. The address query and the
                  // digital-equity query both filter it on RecordType = 1 and order by
                  // FamilyNumber, and that ordering sets which contact comes first in each result.
                  string stuRefNumTable = "StuContactRef";
                  string contactsTable = "Contacts";

                  var zenretixStuLunchTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
                  string zenretixStuProgramHistoryTableName = "ProgramHistory";
                  // These five lookup tables turn the coded digital-equity answers into the
                  // description text that is sent as indicator values. They are queried only for
                  // years of 2020 and later.
                  string digitalEquityTableName = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;
                  string internetAccessInResidenceTableName = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessInResidence_RalvoBex;
                  string internetAccessTypeInResidenceTableName = SqlTableDefinitions_Thread_Safe.Table_Static_InternetAccessTypeInResidence_RalvoBex;
                  string internetPerformanceTableName = SqlTableDefinitions_Thread_Safe.Table_Static_InternetPerformance_RalvoBex;
                  string digitalDeviceTableName = SqlTableDefinitions_Thread_Safe.Table_Static_DigitalDevice_RalvoBex;
                  string deviceProviderAndAccessTableName = SqlTableDefinitions_Thread_Safe.Table_Static_DeviceProviderAndAccess_RalvoBex;

                  // Takes the first two characters of yearXXYY and puts "20" in front, so "2324"
                  // gives 2023. Every year gate below compares against this number. The disability
                  // and digital-equity queries use it directly as a fall year, while the
                  // building_settings join adds one to match YearAsOfSpring. A yearXXYY that is
                  // shorter than two characters or not numeric throws here, before any query runs.
                  int calendar_yearAsSpring = Convert.ToInt16(("20" + yearXXYY.Substring(0, 2)));

                  // the student reference number is only ever compared as a number in the queries below
                  long stuRefNumValue;
                  // Any stuRefNum that does not parse as a long becomes the SQL literal NULL.
                  // "s.StuRefNum=NULL" matches no row, so the run ends in the Unknown Student
                  // report. A value that does parse is written back out from the number, so only
                  // digits and an optional leading minus reach the query text.
                  string stuRefNumSql = long.TryParse(stuRefNum, out stuRefNumValue) ? stuRefNumValue.ToString() : "NULL";

                  // the years of statics:
                        string Table_Static_disability = "static_primarydisCodes_WI";
                        // The building_settings join looks for the setting named
                        // RalvoBex_Building_NoStudentAddressSend for this db_bldgNum. When no row
                        // matches, the IFNULL in the query yields the text 'false', and the
                        // address gate further down has to parse that text.
                        string ZENRETIXIntegrationTableName_Building_Settings = "building_settings";

                  // The profile string drives two opposite branches below. When it equals
                  // "Choice", languages are left out and disabilities are sent. For any other
                  // value, languages are sent and disabilities are not.
                  string profile = ralvobex_zenretix.GetProfile(myConnection, yearXXYY);

                  // We will initially only pull ONE record per student.  There is more than once record in the database to reflect different
                  // instructional program code categories (_not used in RalvoBex_), and to reflect changes in enrollment dates.
                  // For RalvoBex we only want to send one record per student.

                  //Query database for the bits of our data.
                  DataTable dt_student_demographics = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" +
                        "SELECT s.StuRefNum " +
                        ", s.IsMember " +
                        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                        ", s.BuildingNumber " +
                        ", s.Grade " +
                        ", s.LastName " +
                        ", s.FirstName " +
                        ", IFNULL(s.MiddleName, '') AS MiddleName " +
                        ", IFNULL(s.SuffixName, '') AS SuffixName " +
                        ", s.LegalLastName " +
                        ", s.LegalFirstName " +
                        ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName " +
                        ", IFNULL(s.LegalSuffixName, '') AS LegalSuffix " +
                        ", s.StudentID AS LocalId " +
                        ", s.Gender " +
                        ", s.IsStateAssessmentTypeAlternate " +
                        ", s.LepPart AS LepProficency " +
                        ", s.Homeless " +
                        ", s.LanguageIso " +
                        ", s.ResidentEducationOrganization " +
                        ", dis1.CodeID AS Disability1 " +
                        ", dis2.CodeID AS Disability2 " +
                        ", dis3.CodeID AS Disability3 " +
                        ", dis4.CodeID AS Disability4 " +
                        ", dis5.CodeID AS Disability5 " +
                        ", dis6.CodeID AS Disability6 " +
                        ", s.Visa " +
                        ", ' ' AS ParentInMilitary " +
                        ", ' ' AS SingleParent " +
                        ", scro.Migrant " +
                        ", scro.IsImmigrant AS Immigrant " +
                        ", scro.EthnicityIndian " +
                        ", scro.EthnicityAsian " +
                        ", scro.EthnicityBlack " +
                        ", scro.EthnicityPacificIslander " +
                        ", (CASE WHEN scro.EthnicityHispanic = '2' THEN 'true' ELSE 'false' END) AS Hispanic " +
                        ", scro.EthnicityWhite " +
                        ", scro.EmailAddress " +
                        ", scro.EmailAddress2 " +
                        ", scro.BirthState " +
                        ", Date_Format(scro.ImmigrantDate, '%m/%d/%Y') AS DateEnteredUS" +
                        ", scro.Username " +
                        ", s.IsEconomicallyDisadvanted AS EconomicDisadvantaged, s.IsOptedOutOfAddressSend, IFNULL(bst.value, 'false') as building_not_sending_student_addresses, scro.StateId " +
                        "FROM " + studentsTableName + " s " +
                        " LEFT JOIN " + stuRefTable + " scro " +
                        " ON s.StuRefNum = scro.StuRefNum " +
                        " LEFT JOIN " + Table_Static_disability + " dis1 " +
                        " ON ( dis1.CodeNumber = s.PrimaryDisability " +
                        "       AND (dis1.StartYearAsOfFall IS NULL OR dis1.StartYearAsOfFall <= " + calendar_yearAsSpring + ") " +
                        "       AND (dis1.EndYearAsOfFall IS NULL OR dis1.EndYearAsOfFall >= " + calendar_yearAsSpring + ") ) " +
                        " LEFT JOIN " + Table_Static_disability + " dis2 " +
                        "ON ( dis2.CodeNumber = s.SD_MultipleDisability1 " +
                        "       AND (dis2.StartYearAsOfFall IS NULL OR dis2.StartYearAsOfFall <= " + calendar_yearAsSpring + ") " +
                        "       AND (dis2.EndYearAsOfFall IS NULL OR dis2.EndYearAsOfFall >= " + calendar_yearAsSpring + ") ) " +
                        " LEFT JOIN " + Table_Static_disability + " dis3 " +
                        "ON ( dis3.CodeNumber = s.SD_MultipleDisability2 " +
                        "       AND (dis3.StartYearAsOfFall IS NULL OR dis3.StartYearAsOfFall <= " + calendar_yearAsSpring + ") " +
                        "       AND (dis3.EndYearAsOfFall IS NULL OR dis3.EndYearAsOfFall >= " + calendar_yearAsSpring + ") ) " +
                        " LEFT JOIN " + Table_Static_disability + " dis4 " +
                        " ON ( dis4.CodeNumber = s.SD_MultipleDisability3 " +
                        "       AND (dis4.StartYearAsOfFall IS NULL OR dis4.StartYearAsOfFall <= " + calendar_yearAsSpring + ") " +
                        "       AND (dis4.EndYearAsOfFall IS NULL OR dis4.EndYearAsOfFall >= " + calendar_yearAsSpring + ") ) " +
                        " LEFT JOIN " + Table_Static_disability + " dis5 " +
                        "ON ( dis5.CodeNumber = s.SD_MultipleDisability4 " +
                        "       AND (dis5.StartYearAsOfFall IS NULL OR dis5.StartYearAsOfFall <= " + calendar_yearAsSpring + ") " +
                        "       AND (dis5.EndYearAsOfFall IS NULL OR dis5.EndYearAsOfFall >= " + calendar_yearAsSpring + ") ) " +
                        " LEFT JOIN " + Table_Static_disability + " dis6 " +
                        "ON ( dis6.CodeNumber = s.SD_MultipleDisability5 " +
                        " AND (dis6.StartYearAsOfFall IS NULL OR dis6.StartYearAsOfFall <= " + calendar_yearAsSpring + ") " +
                        " AND (dis6.EndYearAsOfFall IS NULL OR dis6.EndYearAsOfFall >= " + calendar_yearAsSpring + ") ) " +
                        " LEFT JOIN " + ZENRETIXIntegrationTableName_Building_Settings + " bst " +
                        " ON (bst.YearAsOfSpring = " + (calendar_yearAsSpring +1) + "" +
                        "	AND bst.DbBuildingNumber = " + db_bldgNum + "" +
                        "	AND SettingName =  " + "'RalvoBex_Building_NoStudentAddressSend' )" +
                        " WHERE s.StuRefNum=" + stuRefNumSql + " " +
                        " AND s.Grade!=98 " +
                        " AND scro.StateId <> '' "                        
                        + ";", myConnection);
                  
                  //Query database for the bits of our data. - get ProgramHistory records
                  DataTable dt_student_program_history = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" +
                        "SELECT s.StuRefNum " +
                        ", s.LastName " +
                        ", s.FirstName " +
                        ", h.ProgramCode " +
                        ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                        ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                        " FROM " + zenretixStuProgramHistoryTableName + " h " +
                        " LEFT JOIN " + studentsTableName + " s " +
                        " ON h.StuRefNum = s.StuRefNum " +
                        " WHERE h.StuRefNum=" + stuRefNumSql + " " +
                        " AND h.ProgramCode IN ('MIL','SP') " +
                        " AND s.Grade!=98"
                        + ";", myConnection);

                  // The demographics query returns no row when the student does not exist, has
                  // grade 98, or has an empty or missing StateId. That case goes straight to the
                  // Unknown Student row at the end. Only Rows[0] is read anywhere below, so if
                  // several rows match, the extra rows are ignored. The program-history query has
                  // already run either way and is consulted only inside this branch.
                  if (dt_student_demographics.Rows.Count > 0)
                  {
                        // Each history row can only be MIL or SP, because of the query's IN
                        // filter. Repeated rows with the same code write the same value again, so
                        // the order and the number of history rows make no difference.
                        for (int i_x = 0; i_x < dt_student_program_history.Rows.Count; i_x++)
                        {
                              // update the student demographics table with values from the program history table
                              string program_code = dt_student_program_history.Rows[i_x]["ProgramCode"].ToString();
                              // Text comparison is exact. A code with different case or
                              // surrounding spaces would match neither branch, but the query's IN
                              // list already limits what can arrive here.
                              if (program_code == "SP")
                              {
                                    // The query filled SingleParent with a single space as a
                                    // placeholder. Replacing it with "SP" is what later makes the
                                    // single-parent check (value != " ") pass. For example, a
                                    // student with one SP row and no MIL row gets only the
                                    // single-parent characteristic.
                                    dt_student_demographics.Rows[0]["SingleParent"] = "SP";
                              }
                              else if (program_code == "MIL")
                              {
                                    // In the same way, "M" replaces the single-space placeholder
                                    // in ParentInMilitary. The military characteristic further
                                    // down depends only on the placeholder having been replaced,
                                    // not on the exact letter.
                                    dt_student_demographics.Rows[0]["ParentInMilitary"] = "M";
                              }
                        }
                        // Commits the in-memory edits so the row no longer reports pending
                        // changes. Nothing here writes the table back to the database.
                        dt_student_demographics.AcceptChanges();
                  }

                  #region create api instances, object instances and api call parameter instances and set their values

                  // init an instance of the API
                  DormeRel.Sdk.v3.Api.Resources.StudentEducationOrganizationAssociationsApi apiInstance = 
                        new DormeRel.Sdk.v3.Api.Resources.StudentEducationOrganizationAssociationsApi(clientConfigV7);

                  // build the StudentEducationOrganizationAssociation object
                  if (dt_student_demographics.Rows.Count > 0)
                  {
                        // ignoring first name, last name fields on first version because they
                        // are not used by the RalvoBex Import (Naviance Use Case) and are not defined
                        // in either API version prior to post test processing.  If/Then tests will
                        // likely need revision if new use cases or API changes come along that
                        // make them advantageous.
                        string lastName = dt_student_demographics.Rows[0]["LastName"].ToString();
                        // The display names are used only to label report rows such as ERROR_STU.
                        // The association model built below carries no name fields.
                        string firstName = dt_student_demographics.Rows[0]["FirstName"].ToString();
                        string studentLegalName_LastName = dt_student_demographics.Rows[0]["LegalLastName"].ToString();
                        string studentLegalName_FirstName = dt_student_demographics.Rows[0]["LegalFirstName"].ToString();

                        // prepare the value to use for the object property StudentEducationOrganizationAssociation.educationOrganizationReference.educationOrganizationId
                        int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                        // internally we use the alphabetic source as extracted from Infinite Campus instead of the mapped values per the RalvoBex standard:
                        string sex = dt_student_demographics.Rows[0]["Gender"].ToString();
                        // The raw Gender value is turned into a descriptor through the shared
                        // lookup, and the result becomes the model's sexDescriptor. This lookup
                        // runs even when stateId turns out to be empty and nothing is posted, so
                        // any report rows it writes still appear.
                        string sexDescriptor = GetDescriptorURLandValue("SexDescriptor", sex, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                        // other values of the object are served from the database
                        if (stateId != "")
                        {
                              // we're running with a valid local id, stateId, lastName, firstName (or error-output reported in dt_detail earlier)
                              // so it's safe to build the RalvoBex object:

                              // prepare the RalvoBexEducationOrganizationReference that points to one school
                              var educationOrganizationReference = new DormeRel.Sdk.v3.Models.Resources.RalvoBexEducationOrganizationReference(
                                    educationOrganizationId: schoolId);

                              // prepare the StudentReference that points to this student
                              var studentReference = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentReference(
                                    studentUniqueId: stateId); // new req. per email dated March 5, 2024

                              // student addresses

                              var ralvobexSEOAAddresses = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress>();

                              // The building flag can arrive either as numeric text or as the
                              // IFNULL default 'false', so two parses are tried in turn. The
                              // variable starts as false, but that initial value is never what
                              // ends up being used: either one of the two parses assigns it, or
                              // the second parse throws.
                              bool b_settings_local_b_RalvoBex_Building_NoStudentAddressSend = false;
                              // The first attempt handles numeric text: "1" becomes 1 and then
                              // true, and "0" becomes false. Text such as "false" makes
                              // Convert.ToInt32 throw a FormatException, which moves control to
                              // the catch below.
                              try
                              {
                                    b_settings_local_b_RalvoBex_Building_NoStudentAddressSend = Convert.ToBoolean(Convert.ToInt32(dt_student_demographics.Rows[0]["building_not_sending_student_addresses"].ToString()));
                              }
                              catch
                              {
                                    // The fallback parses boolean words, so the default "false"
                                    // gives false and "True" gives true. A value that is neither
                                    // numeric nor a boolean word throws here, and this method does
                                    // not catch that exception.
                                    b_settings_local_b_RalvoBex_Building_NoStudentAddressSend = Convert.ToBoolean(dt_student_demographics.Rows[0]["building_not_sending_student_addresses"].ToString());
                              }

                              // Addresses are gathered only from 2020 on, and only when neither
                              // IsOptedOutOfAddressSend nor the building setting is true.
                              // Otherwise the addresses list stays empty but is still passed to
                              // the model. IsOptedOutOfAddressSend is parsed from its string form,
                              // so that string has to read as a boolean word for Convert.ToBoolean
                              // to succeed.
                              if (calendar_yearAsSpring >= 2020 &&
                              !Convert.ToBoolean(dt_student_demographics.Rows[0]["IsOptedOutOfAddressSend"].ToString()) &&
                              !Convert.ToBoolean(b_settings_local_b_RalvoBex_Building_NoStudentAddressSend)

                              )
                              {
                                    // get the following values from the database:
                                    DataTable dt_temp = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"" +
                                          "SELECT " +
                                          " c.Address " +
                                          ", c.Address2 " +
                                          ", IFNULL(c.City, '') as City " +
                                          ", IFNULL(c.State, '') as State " +
                                          ", IFNULL(c.Zip, '') as Zip " +
                                          ", CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName " +
                                          ", IsUsed " +
                                          ", IsIncludeInReports " +
                                          ", IsIncludeInMailings " +
                                          " FROM " + stuRefNumTable + " scr " +
                                          " JOIN " + contactsTable + " c " +
                                          " ON scr.FamRefNum = c.FamRefNum " +
                                          " WHERE " +
                                          " scr.StuRefNum = " + dt_student_demographics.Rows[0]["StuRefNum"].ToString() + " " +
                                          " AND scr.RecordType = 1 " +
                                          " GROUP BY c.Address, c.City, c.State, c.Zip " +
                                          " ORDER BY scr.FamilyNumber asc" +
                                          ";", myConnection);
                                    // Setting TableName only labels the DataTable object. It has
                                    // no effect on which rows it holds or on the loop below.
                                    dt_temp.TableName = "addresses";

                                    // Each contact row has already been collapsed by the GROUP BY
                                    // on street, city, state and zip and ordered by FamilyNumber.
                                    // Each row then produces either one error row, or one home
                                    // address plus a mailing address when the contact is flagged
                                    // for mailings.
                                    for (var i_y = 0; i_y < dt_temp.Rows.Count; i_y++)
                                    {

                                          // A row that is missing any of street, city, state or
                                          // zip after trimming is reported and skipped. The
                                          // student's other rows are still processed, so one
                                          // incomplete contact does not keep a complete one from
                                          // being sent.
                                          if (String.IsNullOrEmpty(dt_temp.Rows[i_y]["City"].ToString().Trim()) ||
                                          String.IsNullOrEmpty(dt_temp.Rows[i_y]["Zip"].ToString().Trim()) ||
                                          String.IsNullOrEmpty(dt_temp.Rows[i_y]["State"].ToString().Trim()) ||
                                          String.IsNullOrEmpty(dt_temp.Rows[i_y]["Address"].ToString().Trim()))
                                          {
                                                // missing one or more of address1, city, state or zip, error and continue
                                                DataRow dr_Student_Address_Error = dt_detail.NewRow();
                                                dr_Student_Address_Error["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                                                // The message names the contact by the query's
                                                // CONCAT of first and last name, with an empty
                                                // string in place of either part when that part is
                                                // null.
                                                dr_Student_Address_Error["ERROR"] = "Primary Contact " + dt_temp.Rows[i_y]["ContactName"].ToString() + " missing one or more of Address1, City, State or Zip code. Unable to send student address";
                                                // Both address problems share the code "001": the
                                                // incomplete contact here and the missing contact
                                                // after the loop.
                                                dr_Student_Address_Error["ERROR_CODE"] = "001";
                                                // The row is recorded with the association resource
                                                // type and the method label "Post". The later API
                                                // result rows use "POST" in upper case.
                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_Student_Address_Error, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, "Post", ref dt_detail);
                                          }
                                          else
                                          {
                                                // The address-type code depends on the year. Before
                                                // 2026 the short code "H" is looked up, and from
                                                // 2026 on the word "Home" is used. For example, a
                                                // yearXXYY of "2526" derives 2025 and still uses
                                                // "H".
                                                string status = GetDescriptorURLandValue("AddressTypeDescriptor", calendar_yearAsSpring < 2026 ? "H" : "Home", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                                string city;
                                                string postalCode;
                                                // City and zip are trimmed into locals before the
                                                // constructor call. The street and the state are
                                                // trimmed inline as arguments.
                                                city = dt_temp.Rows[i_y]["City"].ToString().Trim();
                                                postalCode = dt_temp.Rows[i_y]["Zip"].ToString().Trim();
                                                // The state abbreviation from the contact row goes
                                                // through the StateAbbreviationDescriptor lookup
                                                // instead of being sent raw. addressPeriods is
                                                // passed as null.
                                                var obj_RalvoBexStudentEducationOrganizationAssociationAddress = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress(
                                                      addressTypeDescriptor: status,
                                                      stateAbbreviationDescriptor: GetDescriptorURLandValue(
                                                            "StateAbbreviationDescriptor", dt_temp.Rows[i_y]["State"].ToString().Trim(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                      city: city,
                                                      postalCode: postalCode,
                                                      streetNumberName: dt_temp.Rows[i_y]["Address"].ToString().Trim(),
                                                      addressPeriods: null);
                                                // A home entry is added for every complete contact
                                                // row. Two distinct complete addresses therefore
                                                // give two home entries, in FamilyNumber order.
                                                ralvobexSEOAAddresses.Add(obj_RalvoBexStudentEducationOrganizationAssociationAddress);

                                                // the student's resident address is always sent; a mailing address is added
                                                // only when the contact is flagged for mailings.

                                                if (Convert.ToBoolean(dt_temp.Rows[i_y]["IsIncludeInMailings"].ToString()))
                                                {
                                                      // The mailing code follows the same year switch as
                                                      // the home code: "M" before 2026 and "Mailing" from
                                                      // then on.
                                                      string mailingAddress = GetDescriptorURLandValue("AddressTypeDescriptor", ((calendar_yearAsSpring < 2026 ? "M" : "Mailing")), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                                      // The two locals are loaded crossed here, with the
                                                      // city text going into postalCode and the zip into
                                                      // city. The constructor below passes them crossed a
                                                      // second time, so the mailing entry ends up with the
                                                      // same city and postal code as the home entry built
                                                      // from this row.
                                                      postalCode = dt_temp.Rows[i_y]["City"].ToString().Trim();
                                                      city = dt_temp.Rows[i_y]["Zip"].ToString().Trim();
                                                      var obj_RalvoBexStudentEducationOrganizationAssociationMailingAddress = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress(
                                                            addressTypeDescriptor: mailingAddress,
                                                            stateAbbreviationDescriptor: GetDescriptorURLandValue(
                                                                  "StateAbbreviationDescriptor", dt_temp.Rows[i_y]["State"].ToString().Trim(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                            city: postalCode,
                                                            postalCode: city,
                                                            streetNumberName: dt_temp.Rows[i_y]["Address"].ToString().Trim(),
                                                            addressPeriods: null);
                                                      // The mailing entry repeats the home street, city,
                                                      // state and zip; only its address-type descriptor
                                                      // differs. The state descriptor is looked up a
                                                      // second time for it.
                                                      ralvobexSEOAAddresses.Add(obj_RalvoBexStudentEducationOrganizationAssociationMailingAddress);
                                                }
                                          }

                                    }

                                    // A student with no primary-contact rows at all gets a
                                    // separate "Primary Contact missing" error. The post still
                                    // goes ahead, with an empty addresses list.
                                    if (dt_temp.Rows.Count == 0)
                                    {
                                          // missing one or more of address1, city, state or zip, error and continue
                                          DataRow dr_Student_Address_Error = dt_detail.NewRow();
                                          dr_Student_Address_Error["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                                          dr_Student_Address_Error["ERROR"] = " Primary Contact missing. Unable to send student address.";
                                          dr_Student_Address_Error["ERROR_CODE"] = "001";
                                          IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_Student_Address_Error, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, "Post", ref dt_detail);
                                    }

                              }
                              Guid g = Guid.Empty; // no longer used but still required for double-routing right now
                              // The id given to the model is the string form of Guid.Empty, so it
                              // is the same for every student.
                              string str_g = g.ToString();

                              // These locals hold the same references as the objects built above.
                              // The constructor that follows takes them and sets every other
                              // optional collection and descriptor to null, and the later steps
                              // fill in only what this student has data for.
                              DormeRel.Sdk.v3.Models.Resources.RalvoBexEducationOrganizationReference ralvobex_educationOrganizationReference = educationOrganizationReference;
                              DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentReference ralvobex_studentReference = studentReference;
                              List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAddress> ralvobex_addresses = ralvobexSEOAAddresses;
                              string ralvobex_sexDescriptor = sexDescriptor;
                              DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociationJson = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociation(
                                    id: str_g,
                                    educationOrganizationReference: ralvobex_educationOrganizationReference,
                                    studentReference: ralvobex_studentReference,
                                    addresses: ralvobex_addresses,
                                    ancestryEthnicOrigins: null,
                                    birthSex: null,
                                    cohortYears: null,
                                    disabilities: null,
                                    electronicMails: null,
                                    hispanicLatinoEthnicity: null,
                                    internationalAddresses: null,
                                    isPreK: null,
                                    levelOfEducationCompletedDescriptor: null,
                                    limitedEnglishProficiencyDescriptor: null,
                                    loginId: null,
                                    profileThumbnail: null,
                                    programParticipations: null,
                                    races: null,
                                    sexDescriptor: ralvobex_sexDescriptor,
                                    studentCharacteristics: null,
                                    studentIdentificationCodes: null,
                                    studentIndicators: null,
                                    telephones: null,
                                    tribalAffiliations: null,
                                    webSite: null,
                                    ext: null
                                    );

                              // Read here but used only by the pre-2022 characteristic check
                              // further down. Convert.ToBoolean throws if this field holds DBNull.
                              bool isStateAssessmentTypeAlternate = Convert.ToBoolean(dt_student_demographics.Rows[0]["IsStateAssessmentTypeAlternate"]);

                              // A LepProficency of "0" is replaced by code "7" before the lookup.
                              // Any other value, for example "3", is looked up as it stands, so
                              // the property is assigned on every path.
                              studentEducationOrganizationAssociationJson.LimitedEnglishProficiencyDescriptor =
                                    (dt_student_demographics.Rows[0]["LepProficency"].ToString() != "0" ?
                                          GetDescriptorURLandValue("LimitedEnglishProficiencyDescriptor", dt_student_demographics.Rows[0]["LepProficency"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail) :
                                          GetDescriptorURLandValue("LimitedEnglishProficiencyDescriptor", "7", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                              // The query's CASE turns EthnicityHispanic = '2' into the text
                              // 'true' and anything else, including NULL, into 'false'. This parse
                              // therefore always receives one of those two words.
                              studentEducationOrganizationAssociationJson.HispanicLatinoEthnicity = Convert.ToBoolean(dt_student_demographics.Rows[0]["Hispanic"]);

                              if (profile != "Choice")  // languages are not sent for Choice
                              {
                                    List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage> lang = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage>();
                                    // Both lookups run before the emptiness check. An empty
                                    // language descriptor leaves Languages unset. The use code
                                    // changes from "Native" to "Native Language" in 2026.
                                    string ralvobex_language_iso = GetDescriptorURLandValue("LanguageDescriptor", dt_student_demographics.Rows[0]["LanguageIso"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                    string ralvobex_language_usestr = GetDescriptorURLandValue("LanguageUseDescriptor", calendar_yearAsSpring < 2026 ? "Native" : "Native Language", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                    if (ralvobex_language_iso != "")
                                    {
                                          // Exactly one language is sent, with a single use entry
                                          // built from the descriptor looked up above.
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse ralvobex_language_use = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse(ralvobex_language_usestr);

                                          List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse> uses = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguageUse>();
                                          uses.Add(ralvobex_language_use);
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage ralvobex_language = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationLanguage(ralvobex_language_iso, uses);

                                          lang.Add(ralvobex_language);
                                          studentEducationOrganizationAssociationJson.Languages = lang;
                                    }
                              }

                              //RACE - this section adds races if the school has the race in student race ethnicity fields as defined in https://wisedash.dpi.wi.gov/en/DataExchnageManual?entityId=5089
                              List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace> ralvobex_race = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace>();
                              // Each ethnicity flag equal to "2" adds one race descriptor, looked
                              // up by a one-letter code; any other value adds nothing. For
                              // example, a student flagged "2" in both EthnicityAsian and
                              // EthnicityWhite gets two races, listed in the fixed order I, A, B,
                              // P, W.
                              if (dt_student_demographics.Rows[0]["EthnicityIndian"].ToString() == "2")
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace race1 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(descriptorUri: GetDescriptorURLandValue("RaceDescriptor", "I", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                                    ralvobex_race.Add(race1);
                              }
                              if (dt_student_demographics.Rows[0]["EthnicityAsian"].ToString() == "2")
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace race2 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(descriptorUri: GetDescriptorURLandValue("RaceDescriptor", "A", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                                    ralvobex_race.Add(race2);
                              }
                              if (dt_student_demographics.Rows[0]["EthnicityBlack"].ToString() == "2")
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace race3 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(descriptorUri: GetDescriptorURLandValue("RaceDescriptor", "B", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                                    ralvobex_race.Add(race3);
                              }
                              if (dt_student_demographics.Rows[0]["EthnicityPacificIslander"].ToString() == "2")
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace race4 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(descriptorUri: GetDescriptorURLandValue("RaceDescriptor", "P", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                                    ralvobex_race.Add(race4);
                              }
                              if (dt_student_demographics.Rows[0]["EthnicityWhite"].ToString() == "2")
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace race5 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationRace(descriptorUri: GetDescriptorURLandValue("RaceDescriptor", "W", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                                    ralvobex_race.Add(race5);
                              }
                              // Races is assigned even when the list is empty. Disabilities,
                              // characteristics, indicators and emails, by contrast, are attached
                              // only when at least one entry exists.
                              studentEducationOrganizationAssociationJson.Races = ralvobex_race;

                              // disabilities - this section adds disabilities if the school has the disability in their frontstage field
                              if (profile == "Choice")
                              {

                                    // Disabilities are sent only under the Choice profile. Each
                                    // joined code slot that does not read "N" adds an entry whose
                                    // orderOfDisability is fixed to that slot's number. For
                                    // example, codes in slots 1 and 3 only send orders 1 and 3,
                                    // not 1 and 2.
                                    List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability> disabilities = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability>();
                                    int disCount = 0;
                                    // Slot 1 comes from PrimaryDisability, and slots 2 to 6 from
                                    // SD_MultipleDisability1 to 5. Each join also required the
                                    // code's start and end fall years to bracket the derived year.
                                    if (dt_student_demographics.Rows[0]["Disability1"].ToString() != "N")
                                    {
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability dis1 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                                                descriptor: GetDescriptorURLandValue("DisabilityDescriptor", dt_student_demographics.Rows[0]["Disability1"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                disabilityDiagnosis: null,
                                                disabilityDeterminationSourceTypeDescriptor: null,
                                                orderOfDisability: 1,
                                                disabilityDesignations: null);
                                          // Only the descriptor and the order are filled;
                                          // diagnosis, determination source and designations stay
                                          // null for every slot.
                                          disabilities.Add(dis1);
                                          disCount = disCount + 1;
                                    }
                                    if (dt_student_demographics.Rows[0]["Disability2"].ToString() != "N")
                                    {
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability dis2 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                                                descriptor: GetDescriptorURLandValue("DisabilityDescriptor", dt_student_demographics.Rows[0]["Disability2"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                disabilityDiagnosis: null,
                                                disabilityDeterminationSourceTypeDescriptor: null,
                                                orderOfDisability: 2,
                                                disabilityDesignations: null);
                                          disabilities.Add(dis2);
                                          disCount = disCount + 1;
                                    }
                                    if (dt_student_demographics.Rows[0]["Disability3"].ToString() != "N")
                                    {
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability dis3 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                                                descriptor: GetDescriptorURLandValue("DisabilityDescriptor", dt_student_demographics.Rows[0]["Disability3"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                disabilityDiagnosis: null,
                                                disabilityDeterminationSourceTypeDescriptor: null,
                                                orderOfDisability: 3,
                                                disabilityDesignations: null);
                                          disabilities.Add(dis3);
                                          disCount = disCount + 1;
                                    }
                                    if (dt_student_demographics.Rows[0]["Disability4"].ToString() != "N")
                                    {
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability dis4 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                                                descriptor: GetDescriptorURLandValue("DisabilityDescriptor", dt_student_demographics.Rows[0]["Disability4"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                disabilityDiagnosis: null,
                                                disabilityDeterminationSourceTypeDescriptor: null,
                                                orderOfDisability: 4,
                                                disabilityDesignations: null);
                                          disabilities.Add(dis4);
                                          disCount = disCount + 1;
                                    }
                                    if (dt_student_demographics.Rows[0]["Disability5"].ToString() != "N")
                                    {
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability dis5 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                                                descriptor: GetDescriptorURLandValue("DisabilityDescriptor", dt_student_demographics.Rows[0]["Disability5"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                disabilityDiagnosis: null,
                                                disabilityDeterminationSourceTypeDescriptor: null,
                                                orderOfDisability: 5,
                                                disabilityDesignations: null);
                                          disabilities.Add(dis5);
                                          disCount = disCount + 1;
                                    }
                                    if (dt_student_demographics.Rows[0]["Disability6"].ToString() != "N")
                                    {
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability dis6 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationDisability(
                                                descriptor: GetDescriptorURLandValue("DisabilityDescriptor", dt_student_demographics.Rows[0]["Disability6"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                disabilityDiagnosis: null,
                                                disabilityDeterminationSourceTypeDescriptor: null,
                                                orderOfDisability: 6,
                                                disabilityDesignations: null);
                                          disabilities.Add(dis6);
                                          disCount = disCount + 1;
                                    }
                                    // When every slot reads "N", the Disabilities property keeps
                                    // the null it was given by the constructor.
                                    if (disCount > 0)
                                    {
                                          studentEducationOrganizationAssociationJson.Disabilities = disabilities;
                                    }
                              }

                              // student characteristics - this section adds student characteristics if the school reports them and removes deprecated values
                              int stuChar = 0;

                              // The characteristics list is filled by independent checks, each
                              // with its own year window: SATA before 2022, SP from 2018, Mig up
                              // to and including 2020, and I, M and the ED pair in every year.
                              List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic> studentCharacteristics = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic>();

                              // pre API v.2.2.0 indicator
                              if (calendar_yearAsSpring < 2022)
                              {
                                    // For years before 2022, the alternate-assessment flag read
                                    // earlier decides whether the SATA descriptor is looked up and
                                    // added. From 2022 on, this characteristic is never sent.
                                    if (isStateAssessmentTypeAlternate)
                                    {
                                          DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic stuChar1 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                                                descriptor: GetDescriptorURLandValue(
                                                      "StudentCharacteristicDescriptor", "SATA", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                                beginDate: null,
                                                studentCharacteristicPeriods: null);
                                          studentCharacteristics.Add(stuChar1);
                                          stuChar = stuChar + 1;
                                    }
                              }

                              // single parent indicator introduced in API v.2.0.0 (2017-2018)
                              // internal database source-format from Infinite Campus single parent Y/N
                              if (calendar_yearAsSpring >= 2018 && dt_student_demographics.Rows[0]["SingleParent"].ToString() != " ")
                              {
                                    // This check runs from 2018 on, and only once the history loop
                                    // has replaced the single-space placeholder. Unlike SATA, this
                                    // descriptor and the ones after it are literal URI strings
                                    // rather than lookups, so they do not depend on the descriptor
                                    // table.
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic stuChar2 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                                          descriptor: "uri://dpi.wi.gov/StudentCharacteristicDescriptor#SP",
                                          beginDate: null,
                                          studentCharacteristicPeriods: null);
                                    studentCharacteristics.Add(stuChar2);
                                    stuChar = stuChar + 1;
                              }

                              // Migrant is converted to an integer, so any value above zero
                              // counts. The characteristic is sent only for years up to and
                              // including 2020.
                              if (Convert.ToInt32(dt_student_demographics.Rows[0]["Migrant"]) > 0 && calendar_yearAsSpring <= 2020)
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic stuChar3 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                                          descriptor: "uri://dpi.wi.gov/StudentCharacteristicDescriptor#Mig",
                                          beginDate: null,
                                          studentCharacteristicPeriods: null);
                                    studentCharacteristics.Add(stuChar3);
                                    stuChar = stuChar + 1;
                              }
                              // Immigrant uses the same test, any value above zero, but has no
                              // year limit.
                              if (Convert.ToInt32(dt_student_demographics.Rows[0]["Immigrant"]) > 0)
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic stuChar4 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                                          descriptor: "uri://dpi.wi.gov/StudentCharacteristicDescriptor#I",
                                          beginDate: null,
                                          studentCharacteristicPeriods: null);
                                    studentCharacteristics.Add(stuChar4);
                                    stuChar = stuChar + 1;
                              }
                              // The military characteristic depends on the ParentInMilitary
                              // placeholder. It stays a single space unless a MIL history row
                              // replaced it, and the check has no year limit.
                              if (dt_student_demographics.Rows[0]["ParentInMilitary"].ToString() != " ")
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic stuChar5 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                                          descriptor: "uri://dpi.wi.gov/StudentCharacteristicDescriptor#M",
                                          beginDate: null,
                                          studentCharacteristicPeriods: null);
                                    studentCharacteristics.Add(stuChar5);
                                    stuChar = stuChar + 1;
                              }

                              // Exactly one of the two economic descriptors is always added: "ED"
                              // when the flag is true and "Not ED" otherwise. Because of that,
                              // stuChar is at least 1 when the check below runs.
                              if (Convert.ToBoolean(dt_student_demographics.Rows[0]["EconomicDisadvantaged"]))
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic stuChar6 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                                          descriptor: "uri://dpi.wi.gov/StudentCharacteristicDescriptor#ED",
                                          beginDate: null,
                                          studentCharacteristicPeriods: null);
                                    studentCharacteristics.Add(stuChar6);
                                    stuChar = stuChar + 1;
                              }
                              else
                              {
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic stuChar7 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(
                                          descriptor: "uri://dpi.wi.gov/StudentCharacteristicDescriptor#Not ED",
                                          beginDate: null,
                                          studentCharacteristicPeriods: null);
                                    studentCharacteristics.Add(stuChar7);
                                    stuChar = stuChar + 1;
                              }

                              // Given the ED pair above, this condition always holds, so
                              // StudentCharacteristics is attached for every posted student.
                              if (stuChar > 0)
                              {
                                    studentEducationOrganizationAssociationJson.StudentCharacteristics = studentCharacteristics;
                              }

                              // Digital-equity indicators are read only from 2020 on. Survey rows
                              // are matched by YearAsOfFall equal to the derived year, for example
                              // 2023 for "2324".
                              if (calendar_yearAsSpring >= 2020)
                              {
                                    // Because scr.RecordType = 1 sits in the WHERE clause, a
                                    // survey row whose family has no matching StuContactRef row is
                                    // dropped, even though the join itself is a LEFT JOIN. The
                                    // remaining rows come back in FamilyNumber order.
                                    DataTable dt_digital_equity_results = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                          "SELECT s.StuRefNum" +
                                          " , s.LastName" +
                                          " , s.FirstName" +
                                          " , de.FamRefNum" +
                                          " , iair.Description AS InternetAccessInResidence" +
                                          ", iatir.Descriptor AS InternetAccessTypeInResidence" +
                                          ", ip.Description AS InternetPerformance" +
                                          ", dd.Description AS DigitalDevice" +
                                          ", da.Description AS DeviceAccess" +
                                          " FROM " + digitalEquityTableName + " de " +
                                          " LEFT JOIN " + studentsTableName + " s " +
                                          " ON de.StuRefNum = s.StuRefNum" +
                                          " LEFT JOIN " + stuRefNumTable + " scr " +
                                          " ON de.StuRefNum = scr.StuRefNum" +
                                          " AND de.FamRefNum = scr.FamRefNum" +
                                          " LEFT JOIN " + internetAccessInResidenceTableName + " iair" +
                                          " ON de.InternetAccessInResidence = iair.Code" +
                                          " LEFT JOIN " + internetAccessTypeInResidenceTableName + " iatir" +
                                          " ON de.InternetAccessTypeInResidence = iatir.Code" +
                                          " LEFT JOIN " + internetPerformanceTableName + " ip" +
                                          " ON de.InternetPerformance = ip.Code" +
                                          " LEFT JOIN " + digitalDeviceTableName + " dd" +
                                          " ON de.DigitalDevice = dd.Code" +
                                          " LEFT JOIN " + deviceProviderAndAccessTableName + " da" +
                                          " ON de.DeviceProviderAndAccess = da.Code" +
                                          " WHERE de.StuRefNum=" + stuRefNumSql +
                                          " AND de.YearAsOfFall = " + calendar_yearAsSpring +
                                          " AND scr.RecordType = 1" + // primary contact
                                          " ORDER BY scr.FamilyNumber" +
                                          ";", myConnection);

                                    // With no survey rows, StudentIndicators keeps its constructor
                                    // null and no error is reported.
                                    if (dt_digital_equity_results.Rows.Count > 0)
                                    {
                                          int indCount = 0;
                                          List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator> studentIndicators = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator>();

                                          // Only the first two rows are used. Row 0 sends plain
                                          // designations and row 1 appends "_alt", so with three
                                          // guardians the third row's answers are never sent.
                                          for (int i_y = 0; i_y < dt_digital_equity_results.Rows.Count; i_y++)
                                          {
                                                // up to two guardians are sent: the first uses the plain indicator name,
                                                // the second has '_alt' appended to the indicator name.
                                                if (i_y < 2)
                                                {
                                                      var alt = "";
                                                      // The guard above allows only 0 or 1 to reach this
                                                      // switch, so its two cases cover every case it can
                                                      // see.
                                                      switch (i_y)
                                                      {
                                                            case 0:
                                                                  alt = "";
                                                                  break;
                                                            case 1:
                                                                  alt = "_alt";
                                                                  break;
                                                      }
                                                      string accessInResidence = dt_digital_equity_results.Rows[i_y]["InternetAccessInResidence"].ToString();
                                                      // Each answer is sent only when its description is
                                                      // neither "Not Specified" nor empty. The empty test
                                                      // also covers a code with no match in its lookup
                                                      // table, because a null joined column turns into ""
                                                      // through ToString.
                                                      if (accessInResidence != "Not Specified" && accessInResidence != "")
                                                      {
                                                            // Every indicator carries the group "DigitalEquity"
                                                            // and uses the description text itself as its value.
                                                            // Changing the wording in a lookup table therefore
                                                            // changes what is sent.
                                                            DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator studentIndicatorInAcceessInRes = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator(
                                                                  designation: "InternetAccessInResidence" + alt,
                                                                  beginDate: null,
                                                                  indicatorValue: accessInResidence,
                                                                  indicatorGroup: "DigitalEquity",
                                                                  studentIndicatorPeriods: null);
                                                            studentIndicators.Add(studentIndicatorInAcceessInRes);
                                                            indCount = indCount + 1;
                                                      }
                                                      string InternetAccessTypeInResidence = dt_digital_equity_results.Rows[i_y]["InternetAccessTypeInResidence"].ToString();
                                                      if (InternetAccessTypeInResidence != "Not Specified" && InternetAccessTypeInResidence != "")
                                                      {
                                                            DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator studentIndicatorInternetAccessTypeInResidence = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator(
                                                                  designation: "InternetAccessTypeInResidence" + alt,
                                                                  beginDate: null,
                                                                  indicatorValue: InternetAccessTypeInResidence,
                                                                  indicatorGroup: "DigitalEquity",
                                                                  studentIndicatorPeriods: null);
                                                            studentIndicators.Add(studentIndicatorInternetAccessTypeInResidence);
                                                            indCount = indCount + 1;
                                                      }
                                                      string InternetPerformance = dt_digital_equity_results.Rows[i_y]["InternetPerformance"].ToString();
                                                      if (InternetPerformance != "Not Specified" && InternetPerformance != "")
                                                      {
                                                            DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator studentInternetPerformance = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator(
                                                                  designation: "InternetPerformance" + alt,
                                                                  beginDate: null,
                                                                  indicatorValue: InternetPerformance,
                                                                  indicatorGroup: "DigitalEquity",
                                                                  studentIndicatorPeriods: null);
                                                            studentIndicators.Add(studentInternetPerformance);
                                                            indCount = indCount + 1;
                                                      }
                                                      string DigitalDevice = dt_digital_equity_results.Rows[i_y]["DigitalDevice"].ToString();
                                                      if (DigitalDevice != "Not Specified" && DigitalDevice != "")
                                                      {
                                                            DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator studentIndicatorDigitalDevice = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator(
                                                                  designation: "DigitalDevice" + alt,
                                                                  beginDate: null,
                                                                  indicatorValue: DigitalDevice,
                                                                  indicatorGroup: "DigitalEquity",
                                                                  studentIndicatorPeriods: null);
                                                            studentIndicators.Add(studentIndicatorDigitalDevice);
                                                            indCount = indCount + 1;
                                                      }
                                                      string DeviceAccess = dt_digital_equity_results.Rows[i_y]["DeviceAccess"].ToString();
                                                      if (DeviceAccess != "Not Specified" && DeviceAccess != "")
                                                      {
                                                            DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator studentIndicatorDeviceAccess = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIndicator(
                                                                  designation: "DeviceAccess" + alt,
                                                                  beginDate: null,
                                                                  indicatorValue: DeviceAccess,
                                                                  indicatorGroup: "DigitalEquity",
                                                                  studentIndicatorPeriods: null);
                                                            studentIndicators.Add(studentIndicatorDeviceAccess);
                                                            indCount = indCount + 1;
                                                      }
                                                }
                                          }
                                          // When every answer was unspecified, StudentIndicators
                                          // stays null even though survey rows existed.
                                          if (indCount > 0)
                                          {
                                                studentEducationOrganizationAssociationJson.StudentIndicators = studentIndicators;
                                          }

                                    }
                              }

                              // email addresses - this section adds email addresses if the school reports them
                              List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail> emails = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail>();
                              // Only the first address becomes an email entry. A value that is
                              // blank after trimming adds nothing, and ElectronicMails then stays
                              // null.
                              string email = dt_student_demographics.Rows[0]["EmailAddress"].ToString();
                              string email2 = dt_student_demographics.Rows[0]["EmailAddress2"].ToString();

                              email = email.Trim();
                              email2.Trim();

                              int e = 0;
                              if (email != "")
                              {
                                    // The email type code changes from "Org" to "Organization" in
                                    // 2026. The entry is marked doNotPublishIndicator true and has
                                    // no primary flag.
                                    DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail email1 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationElectronicMail(
                                          electronicMailTypeDescriptor: GetDescriptorURLandValue("ElectronicMailTypeDescriptor", calendar_yearAsSpring < 2026 ? "Org" : "Organization", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                          electronicMailAddress: email,
                                          primaryEmailAddressIndicator: null,
                                          doNotPublishIndicator: true
                                    );
                                    emails.Add(email1);
                                    e = e + 1;
                              }
                              if (e > 0)
                              {
                                    studentEducationOrganizationAssociationJson.ElectronicMails = emails;
                              }

                              // Username is copied as read, with no trimming and no emptiness
                              // check. A null column therefore becomes an empty LoginId rather
                              // than a missing one.
                              string username = dt_student_demographics.Rows[0]["Username"].ToString();

                              studentEducationOrganizationAssociationJson.LoginId = username; // the student username is sent as the login id for the Naviance use case.

                              //IDs
                              List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode> ids = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode>();
                              // Exactly one identification code is sent for every posted student:
                              // the local StudentID under the descriptor looked up for "L", with
                              // the assigning organization code fixed to "Local".
                              string localId = dt_student_demographics.Rows[0]["LocalId"].ToString();
                              DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode idLocal = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode(
                                    studentIdentificationSystemDescriptor: GetDescriptorURLandValue("StudentIdentificationSystemDescriptor", "L", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                    assigningOrganizationIdentificationCode: "Local",
                                    identificationCode: localId
                              );
                              ids.Add(idLocal);
                              // This assignment replaces the constructor's null, so
                              // StudentIdentificationCodes is always present in the JSON that is
                              // posted.
                              studentEducationOrganizationAssociationJson.StudentIdentificationCodes = ids;

                              //TRIBAL AFFILIATIONS
                              if (calendar_yearAsSpring > 2020)
                              {
                                    // Tribal affiliations are read only for years after 2020. Two
                                    // queries run over the same rows, one limited to
                                    // IsPrimaryTribalAffiliation = 1 and one without that limit.
                                    // Both exclude null, blank and "not-specified" codes, and both
                                    // require a matching entry in the static code table.
                                    string tableTribalAffiliation = "tribalAffiliation";
                                    string tableStaticTribalAffiliationCodes = "static_tribalAffiliationCodes";
                                    DataTable dt_student_tribal_affiliations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                          "SELECT ta.AutoSequenceID" +
                                          " , ta.TribalCode" +
                                          " , ta.IsPrimaryTribalAffiliation" +
                                          " , tac.TribalDescription" +
                                          " , Date_Format(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
                                          " FROM " + tableTribalAffiliation + " ta " +
                                          " JOIN " + tableStaticTribalAffiliationCodes + " tac" +
                                          " ON tac.TribalCode = ta.TribalCode" +
                                          " WHERE StuRefNum = " + stuRefNumSql +
                                          " AND ta.TribalCode IS NOT NULL " +
                                          " AND ta.TribalCode != '' " +
                                          " AND ta.TribalCode != 'not-specified' " +
                                          " AND ta.IsPrimaryTribalAffiliation = 1;", myConnection);
                                    DataTable dt_student_tribal_affiliations_no_primary = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                          "SELECT ta.AutoSequenceID" +
                                          " , ta.TribalCode" +
                                          " , ta.IsPrimaryTribalAffiliation" +
                                          " , tac.TribalDescription" +
                                          " , Date_Format(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
                                          " FROM " + tableTribalAffiliation + " ta " +
                                          " JOIN " + tableStaticTribalAffiliationCodes + " tac" +
                                          " ON tac.TribalCode = ta.TribalCode" +
                                          " WHERE StuRefNum = " + stuRefNumSql +
                                          " AND ta.TribalCode IS NOT NULL " +
                                          " AND ta.TribalCode != '' " +
                                          " AND ta.TribalCode != 'not-specified'; ", myConnection);
                                    // The decision runs in this order. Exactly one primary row is
                                    // sent. Several primaries produce an error and nothing is
                                    // sent. With no primary, exactly one row of any kind is sent,
                                    // and several rows produce a different error. For example, two
                                    // rows where only one is primary sends that primary one.
                                    if (dt_student_tribal_affiliations.Rows.Count > 0)
                                    {
                                          if (dt_student_tribal_affiliations.Rows.Count == 1)
                                          {
                                                List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation> ta = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation>();

                                                string tribalCode = dt_student_tribal_affiliations.Rows[0]["TribalCode"].ToString();
                                                // Most codes are sent under one prefix; the two
                                                // codes checked next use another prefix. The code
                                                // text is appended unchanged, spaces included.
                                                string extensionPrefix = "uri://ralvobex.org/TribalAffiliationDescriptor#";

                                                if (tribalCode == "Brothertown" || tribalCode == "Mendota Mdewakanton")
                                                {
                                                      extensionPrefix = "uri://dpi.wi.gov/TribalAffiliationDescriptor#";
                                                }
                                                // passing a string that looks like this - uri://ralvobex.org/TribalAffiliationDescriptor#Navajo
                                                DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation taff1 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation(
                                                      descriptor: extensionPrefix + tribalCode
                                                      );
                                                ta.Add(taff1);
                                                // This replaces the constructor's null with a list
                                                // holding a single entry.
                                                studentEducationOrganizationAssociationJson.TribalAffiliations = ta;
                                          }
                                          else
                                          {
                                                //output an error row and skip including the tribal affiliation
                                                DataRow dr_temp = dt_detail.NewRow();
                                                dr_temp["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                                                dr_temp["ERROR"] = "This student has multiple primary tribal affiliations, so tribal affiliation cannot be included in the SEOA.  Please edit tribal affiliations on View Student Data in the Race/Ethnicity tab";
                                                dr_temp["ZENRETIX_RunDuration"] = (SendOneStudentWatch.ElapsedMilliseconds.ToString());
                                                // The error row also records the elapsed time. The
                                                // method continues and still posts the association,
                                                // just without tribal affiliations.
                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_temp, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, "POST", ref dt_detail);
                                          }
                                    }
                                    else if (dt_student_tribal_affiliations_no_primary.Rows.Count > 0)
                                    {
                                          // This branch runs only when the primary query found
                                          // nothing. Its rows are therefore non-primary
                                          // affiliations, and a single one is accepted as the
                                          // affiliation to send.
                                          if (dt_student_tribal_affiliations_no_primary.Rows.Count == 1)
                                          {
                                                List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation> ta = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation>();

                                                string tribalCode = dt_student_tribal_affiliations_no_primary.Rows[0]["TribalCode"].ToString();
                                                string extensionPrefix = "uri://ralvobex.org/TribalAffiliationDescriptor#";

                                                if (tribalCode == "Brothertown" || tribalCode == "Mendota Mdewakanton")
                                                {
                                                      extensionPrefix = "uri://dpi.wi.gov/TribalAffiliationDescriptor#";
                                                }
                                                // passing a string that looks like this - uri://ralvobex.org/TribalAffiliationDescriptor#Navajo
                                                DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation taff1 = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationTribalAffiliation(
                                                      descriptor: extensionPrefix + tribalCode
                                                      );
                                                ta.Add(taff1);
                                                studentEducationOrganizationAssociationJson.TribalAffiliations = ta;
                                          }
                                          else
                                          {
                                                //output an error row and skip including the tribal affiliation
                                                DataRow dr_temp = dt_detail.NewRow();
                                                dr_temp["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                                                dr_temp["ERROR"] = "This student has multiple tribal affiliations but no primary tribal affiliation has been specified, so tribal affiliation cannot be included in the SEOA.  Please edit tribal affiliations on View Student Data in the Race/Ethnicity tab";
                                                dr_temp["ZENRETIX_RunDuration"] = (SendOneStudentWatch.ElapsedMilliseconds.ToString());
                                                // As with the primary case, the error is logged and
                                                // the post still goes ahead without tribal
                                                // affiliations.
                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_temp, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, "POST", ref dt_detail);
                                          }
                                    }
                              }

                              // The extension object is created for every posted student, starting
                              // with no resident reference. Its only field is filled below, and
                              // only for years before 2023.
                              var wiextension = new DormeRel.Sdk.v3.Models.Resources.WiStudentEducationOrganizationAssociationExtension(
                                    residentLocalEducationAgencyReference: null
                                    );
                              if (calendar_yearAsSpring < 2023) // 'resident-education-organization' has been discovered to just be redundent for the most part, but needs to be left in for prior years.
                              {
                                    string resEdOrg = dt_student_demographics.Rows[0]["ResidentEducationOrganization"].ToString();
                                    // An empty ResidentEducationOrganization leaves the reference
                                    // null. A non-empty value has to be numeric, because
                                    // Convert.ToInt32 throws on other text and nothing here
                                    // catches it.
                                    if (resEdOrg != "")
                                    {
                                          var residentLocalEducationAgencyReference = new DormeRel.Sdk.v3.Models.Resources.RalvoBexLocalEducationAgencyReference(
                                          localEducationAgencyId: Convert.ToInt32(resEdOrg));
                                          wiextension.ResidentLocalEducationAgencyReference = residentLocalEducationAgencyReference;
                                    }
                              }
                              if (calendar_yearAsSpring > 2020)
                              {
                                    string tableAncestryEthnicOrigin = "ancestryEthnicOrigin";
                                    string tableStaticAncestryEthnicOriginCodes = "static_ancestryEthnicOriginCodes";
                                    // Ancestry is read for years after 2020 and takes every row
                                    // for the student, without the primary filter used for tribal
                                    // affiliations. The inner join drops any code that is not in
                                    // the static table.
                                    DataTable dt_student_ancestry = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                                "SELECT a.AutoSequenceID" +
                                                " , a.AncestryCode" +
                                                " , ac.AncestryDescription" +
                                                " , Date_Format(a.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
                                                " FROM " + tableAncestryEthnicOrigin + " a " +
                                                " JOIN " + tableStaticAncestryEthnicOriginCodes + " ac" +
                                                " ON ac.AncestryCode = a.AncestryCode" +
                                                " WHERE StuRefNum = " + stuRefNumSql +
                                                ";", myConnection);

                                    if (dt_student_ancestry.Rows.Count > 0)
                                    {
                                          // ethnic codes 
                                          List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin> OtherRaces = new List<DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin>();

                                          int countAncestryRecords = 0;

                                          // Rows coded "not-specified" are skipped. Every other
                                          // code is looked up as an AncestryEthnicOrigin
                                          // descriptor and counted, and the list is attached only
                                          // if at least one row is left.
                                          for (int i_y = 0; i_y < dt_student_ancestry.Rows.Count; i_y++)
                                          {
                                                string ancestryCode = dt_student_ancestry.Rows[i_y]["AncestryCode"].ToString();
                                                if (ancestryCode != "not-specified")
                                                {
                                                      DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin otherAncestryEthnicOrigin = new DormeRel.Sdk.v3.Models.Resources.RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin(
                                                            descriptor: GetDescriptorURLandValue("AncestryEthnicOriginDescriptor", ancestryCode, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                                                            );
                                                      countAncestryRecords++;
                                                      OtherRaces.Add(otherAncestryEthnicOrigin);
                                                }
                                          }
                                          if (countAncestryRecords > 0)
                                          {
                                                studentEducationOrganizationAssociationJson.AncestryEthnicOrigins = OtherRaces;
                                          }
                                    }
                              }

                              // wiextension is assigned above and never set to null, so the branch
                              // that follows always runs. Ext therefore always carries the Wi
                              // extension, even when its resident reference is null.
                              DormeRel.Sdk.v3.Models.Resources.StudentEducationOrganizationAssociationExtensions extEducationOrganizationAssociationExtension = null;
                              // RalvoBex Exchange + WI RalvoBex extensions:
                              if (wiextension != null)
                              {
                                    extEducationOrganizationAssociationExtension = new DormeRel.Sdk.v3.Models.Resources.StudentEducationOrganizationAssociationExtensions(
                                          wi: null
                                    );
                                    extEducationOrganizationAssociationExtension.Wi = wiextension;
                              }

                              // set the studentEducationOrganizationAssociation extension object to the one created for this student:
                              studentEducationOrganizationAssociationJson.Ext = extEducationOrganizationAssociationExtension;

                              #endregion // end class build for studentEducationOrganizationAssociationJson

                              #region api submit code
                              // These defaults remain only if neither the success path nor the
                              // ApiException path below replaces them. A successful call leaves
                              // the reason empty.
                              int temp_StatusCode = 0;
                              string temp_ReasonPhrase = "";
                              Dictionary<string, string> temp_Header_Dictionary = new Dictionary<string, string>();

                              try
                              {
                                    // The WithHttpInfo variant returns the status code and the
                                    // headers as well as the body. The report row needs the code
                                    // and headers; the body is not used.
                                    DormeRel.Sdk.Client.ApiResponse<Object> apiclientResponse = apiInstance.PostStudentEducationOrganizationAssociationWithHttpInfo(studentEducationOrganizationAssociationJson);

                                    temp_StatusCode = apiclientResponse.StatusCode;
                                    // The headers are cast to a concrete
                                    // Dictionary<string,string>. The three timing and retry keys
                                    // are read from it below.
                                    temp_Header_Dictionary = (Dictionary<string, string>)apiclientResponse.Headers;

                              }
                              catch (DormeRel.Sdk.Client.ApiException ex)
                              {

                                    // Only ApiException is caught. Its ErrorCode becomes the
                                    // status and its message the reason, so a failed post is
                                    // reported instead of leaving the method. Any other exception
                                    // type propagates to the caller, and no result row is written
                                    // for this student.
                                    temp_StatusCode = ex.ErrorCode;
                                    temp_ReasonPhrase = ex.Message;
                              }

                              // Every attempted post produces this row, whether it succeeded or
                              // failed. ERROR joins the code and the reason, so a success with
                              // status 200 reads "200 " with a trailing space, while ERROR_CODE
                              // holds the bare number.
                              DataRow drAPIPostDetail = dt_detail.NewRow();
                              drAPIPostDetail["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                              drAPIPostDetail["ERROR"] = temp_StatusCode.ToString() + " " + temp_ReasonPhrase;
                              drAPIPostDetail["ERROR_CODE"] = temp_StatusCode.ToString();
                              // The serialized model is stored so that the exact payload can be
                              // inspected next to its result.
                              drAPIPostDetail["JSON_SENT"] = studentEducationOrganizationAssociationJson.ToJson();

                              string temp_runtime = "";
                              string temp_retries = "";
                              string temp_statuses = "";
                              // TryGetValue sets its out variable to null when the key is absent,
                              // which replaces the empty-string defaults. After a caught
                              // ApiException the dictionary is the empty one created above, so all
                              // three values become null.
                              temp_Header_Dictionary?.TryGetValue("ElapsedMilliseconds", out temp_runtime);
                              temp_Header_Dictionary?.TryGetValue("RetriesInvoked", out temp_retries);
                              temp_Header_Dictionary?.TryGetValue("HttpStatusCodes", out temp_statuses);

                              drAPIPostDetail["API_RunDuration"] = temp_runtime;
                              // ZENRETIX_RunDuration is the stopwatch time since the method
                              // started, covering every query and lookup. API_RunDuration comes
                              // from the response header instead.
                              drAPIPostDetail["ZENRETIX_RunDuration"] = (SendOneStudentWatch.ElapsedMilliseconds.ToString());
                              drAPIPostDetail["RetriesInvoked"] = temp_retries;
                              drAPIPostDetail["HttpStatusCodes"] = temp_statuses;
                              #endregion
                              // The result row goes into the same dt_detail the caller passed in,
                              // under the association resource type with the "POST" label.
                              IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drAPIPostDetail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, "POST", ref dt_detail);
                        }
                        else
                        {
                              // This branch runs when the stateId argument is empty. Nothing is
                              // posted, although the sex descriptor lookup above has already run.
                              DataRow dr = dt_detail.NewRow();
                              dr["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                              // The error text consists of "No " followed by whatever
                              // stateIdentificationSystemBrandname holds.
                              dr["ERROR"] = "No " + stateIdentificationSystemBrandname;
                              dr["ZENRETIX_RunDuration"] = (SendOneStudentWatch.ElapsedMilliseconds.ToString());
                              IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, "POST", ref dt_detail);
                        }

                  }
                  else
                  {
                        // This branch runs when the demographics query returned no row. The label
                        // shows stuRefNum exactly as given, even when it did not parse as a
                        // number.
                        DataRow dr_Student_Error = dt_detail.NewRow();
                        dr_Student_Error["ERROR_STU"] = "Student Ref NUmber: " + stuRefNum.ToString();
                        dr_Student_Error["ERROR"] = "Unknown Student";
                        dr_Student_Error["ZENRETIX_RunDuration"] = (SendOneStudentWatch.ElapsedMilliseconds.ToString());
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_Student_Error, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociations, "POST", ref dt_detail);
                  }

                  // This debug line is written on every path that reaches the end: a post, a
                  // missing state id, or an unknown student. It carries the elapsed milliseconds
                  // up to this point.
                  IxteZa.Reporting.addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentEducationOrganizationAssociation Completed", IxteZa.Reporting.RalvoBexResourceTypes.None, "None", ref dt_detail, SendOneStudentWatch.ElapsedMilliseconds);

                  // The watch is stopped only after its last reading has been logged, so every
                  // recorded duration was taken while it was still running.
                  SendOneStudentWatch.Stop();
            }
      }
