using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Text;
using System.Web.Services;
using System.IO.Compression;
using Ionic.Zip;
using Telerik.Web.UI;

using PrireTia;
using TelmeLio;
using ZENRETIXLic;

/// <summary>
/// Code-behind page. ASP.NET assigns the protected control fields below from markup controls whose
/// IDs match, so a field renamed without its markup ID stays null at run time. The methods keep no
/// instance state between requests beyond what the controls themselves persist.
/// </summary>
public class marss_early_education_student_file : System.Web.UI.Page {

  #region " ** declare parameters ** "

  /// <summary>
  /// Selectors for MassageStringForPermittedCharactersOnly. Values 1 to 3 replace disallowed
  /// characters with spaces, and 4 removes them. The method tests 1..3 as a numeric range, so the
  /// first three must stay contiguous and k_numeric must stay outside that range.
  /// </summary>
  private const int k_xml_permitted = 1;
  private const int k_alpha_dash_apostrophe = 2;
  private const int k_alphanumeric = 3;
  private const int k_numeric = 4;

  #endregion

  #region " ** page controls ** "

  protected progress ucProgress;
  /// <summary>
  /// Shown when Lic_Specs.LoggedIntoDistrict() is true; pnl_notindistrict is its opposite.
  /// Page_Load sets this pair only when the page is not a postback.
  /// </summary>
  protected Panel pnl_indistrict;
  protected Label lbl_indistrict;
  protected Panel pnl_notindistrict;
  protected Panel pnl_initial;
  protected UpdatePanel update_panel_search;
  protected Label lbl_header;
  protected Label lbl_record_type;
  /// <summary>
  /// Supplies the record type that both Check_Errors and the export filter on and branch on.
  /// Page_Load sets it to 'EE' on the first building-level load, and its change handler reruns
  /// Check_Errors. Before the value reaches the SQL text it passes through
  /// MySqlHelper.EscapeString.
  /// </summary>
  protected DropDownList ddl_record_type;
  protected PlaceHolder ph_ready;
  /// <summary>
  /// Registered as a full-postback control in Page_Load; its click handler reruns Check_Errors for
  /// the selected record type.
  /// </summary>
  protected Button btn_check_errors;
  protected Button btn_print_errors;
  /// <summary>
  /// Registered in Page_Load so that its click posts the whole page rather than an asynchronous
  /// partial update.
  /// </summary>
  protected Button btn_capture;
  /// <summary>
  /// Refreshed by an explicit Update() at the end of Check_Errors, after all summary and category
  /// repeaters are bound.
  /// </summary>
  protected UpdatePanel update_panel_summary;
  protected Panel pnl_summary;
  protected Label lbl_summary;
  /// <summary>
  /// Bound to the summary table: four fixed header rows, then one count row for each category that
  /// has errors. Every repeater on this page is bound to a table with the single string column
  /// ERROR.
  /// </summary>
  protected Repeater rpt_summary;
  /// <summary>
  /// Each lbl_/rpt_ pair from here down shows one error category. Check_Errors hides both members
  /// at the start of every run and shows them again only when that category's count is above zero,
  /// so results from an earlier run or another record type do not stay visible.
  /// </summary>
  protected Label lbl_state_id_errors;
  protected Repeater rpt_state_id_errors;
  protected Label lbl_birth_date_errors;
  protected Repeater rpt_birth_date_errors;
  protected Label lbl_registration_date_errors;
  protected Repeater rpt_registration_date_errors;
  protected Label lbl_program_name_errors;
  protected Repeater rpt_program_name_errors;
  protected Label lbl_hours_days_attended_errors;
  protected Repeater rpt_hours_days_attended_errors;
  protected Label lbl_count_of_classes_errors;
  protected Repeater rpt_count_of_classes_errors;
  protected Label lbl_registering_person_1_name_errors;
  protected Repeater rpt_registering_person_1_name_errors;
  protected Label lbl_registering_person_1_type_errors;
  protected Repeater rpt_registering_person_1_type_errors;
  protected Label lbl_registering_person_1_date_of_birth_errors;
  protected Repeater rpt_registering_person_1_date_of_birth_errors;
  protected Label lbl_registering_person_1_household_size_errors;
  protected Repeater rpt_registering_person_1_household_size_errors;
  protected Label lbl_registering_person_2_name_errors;
  protected Repeater rpt_registering_person_2_name_errors;
  protected Label lbl_registering_person_2_type_errors;
  protected Repeater rpt_registering_person_2_type_errors;
  protected Label lbl_registering_person_2_date_of_birth_errors;
  protected Repeater rpt_registering_person_2_date_of_birth_errors;
  protected Label lbl_registering_person_2_household_size_errors;
  protected Repeater rpt_registering_person_2_household_size_errors;
  protected Label lbl_fee_status_errors;
  protected Repeater rpt_fee_status_errors;
  protected Label lbl_funding_sources_errors;
  protected Repeater rpt_funding_sources_errors;
  protected Label lbl_county_of_residence_errors;
  protected Repeater rpt_county_of_residence_errors;
  protected Label lbl_hours_attended_errors;
  protected Repeater rpt_hours_attended_errors;
  protected Label lbl_days_attended_errors;
  protected Repeater rpt_days_attended_errors;
  protected Label lbl_sibling_county_of_residence_errors;
  protected Repeater rpt_sibling_county_of_residence_errors;
  protected Label lbl_sibling_state_id_errors;
  protected Repeater rpt_sibling_state_id_errors;
  protected Label lbl_iep_status_errors;
  protected Repeater rpt_iep_status_errors;
  /// <summary>
  /// Lists every record the check query returns, each as 'StateID Last, First', including records
  /// with no errors.
  /// </summary>
  protected Label lbl_student_records;
  protected Repeater rpt_student_records;

  #endregion

  /// <summary>
  /// Runs on every request. The panel choice, the privilege call and the initial check sit inside
  /// the first-load branch, so on a postback only the postback-control registration runs and the
  /// raised event handler does the rest.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e) {

    ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);

    // Convert.ToInt16 gives 0 when the session entry is null and throws when the entry holds text
    // that is not a number within Int16 range. The check and the export repeat the same
    // conversion.
    int iSchoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

    // set as postback controls
    scriptManager.RegisterPostBackControl(this.btn_capture);
    // RegisterPostBackControl makes each of these controls post the whole page even from inside an
    // UpdatePanel. The registration lasts for one request only, so it has to be repeated on every
    // request, postbacks included.
    scriptManager.RegisterPostBackControl(this.btn_check_errors);
    scriptManager.RegisterPostBackControl(this.ddl_record_type);

    // This block runs only on the initial request. A postback keeps the panels as they were last
    // rendered and relies on the event handlers to refresh the error lists.
    if (!Page.IsPostBack) {

      // A false result shows pnl_notindistrict and falls through to the privilege call and the
      // initial check; a true result shows pnl_indistrict and returns.
      if (!Lic_Specs.LoggedIntoDistrict()) {
        // logged into a building
        pnl_notindistrict.Visible = true;
        pnl_indistrict.Visible = false;

      } else {
        // logged into the district
        pnl_notindistrict.Visible = false;
        pnl_indistrict.Visible = true;

        // Stops here for a district login. The GetCurrentUserPriv(7) call, the default record type
        // and the initial Check_Errors that follow therefore run only for the other case, and none
        // of them uses a result from the privilege call.
        return;
      }

      // check user privileges
      CurrentUserSettings.GetCurrentUserPriv(7);

      // The default record type has to be set before Check_Errors, because that method reads
      // ddl_record_type.SelectedValue for its query and for every type-specific check. The
      // dropdown's items must contain 'EE'.
      ddl_record_type.SelectedValue = "EE";

      // Fills the summary and error repeaters on first display, so the user sees them without
      // clicking the check button.
      Check_Errors();

    }

  }

  #region " ** helper functions ** "

  /// <summary>
  /// Returns an opening tag followed by a carriage return, e.g. 'Header' gives '&lt;Header&gt;'.
  /// The argument goes inside the brackets unchanged, so a caller can include attributes, as the
  /// root element does with its namespace and schema location.
  /// </summary>
  protected string CreateStartStr(string begin_str) {

    // form beginning tag
    begin_str = "<" + begin_str + ">" + "\r";

    return begin_str;

  }

  /// <summary>
  /// Returns the matching closing tag with a carriage return, e.g. 'Race' gives '&lt;/Race&gt;'. It
  /// takes only the bare element name, so the root element is closed by its name alone, without the
  /// attributes that were passed to CreateStartStr.
  /// </summary>
  protected string CreateEndStr(string end_str) {

    // form ending tag
    end_str = "</" + end_str + ">" + "\r";

    return end_str;

  }

  /// <summary>
  /// Builds a complete leaf element on one line: ('SchemaVersion', '1') gives
  /// '&lt;SchemaVersion&gt;1&lt;/SchemaVersion&gt;' plus a carriage return. The value is inserted
  /// without escaping, so only text already passed through MassageStringForPermittedCharactersOnly
  /// is escaped; codes, dates and IDs go in as stored. An empty value returns an empty string
  /// instead of an empty element, and callers still add that string as a row. A null value would
  /// throw at the length test, but DataRow values rendered with ToString turn a database null into
  /// an empty string.
  /// </summary>
  protected string CreateValStr(string variable_str, string val_str) {

    // form a name value pair
    if (val_str.Length > 0) {
      variable_str = "<" + variable_str + ">" + val_str + "</" + variable_str + ">\r";
    } else {
      variable_str = "";
    }

    return variable_str;

  }

  /// <summary>
  /// Turns stored bit text into lowercase XML booleans. Only 'False' or '0' gives 'false'; '1',
  /// 'True', an empty string or any other text gives 'true'. The comparison is case-sensitive, so a
  /// lowercase 'false' also yields 'true'.
  /// </summary>
  protected string checkBool(string boolVal) {

    // convert bit values to true/false values
    string noEmployees = "true";

    if (boolVal == "False" || boolVal == "0") {
      noEmployees = "false";
    }

    return noEmployees;

  }

  /// <summary>
  /// Cleans one field for the XML file in three steps: trim both ends, filter characters against
  /// the set chosen by whichString, then escape the five XML special characters. Sets 1 to 3 keep
  /// the length and put a space where a disallowed character was; set 4 keeps digits only. With set
  /// 2, "Ab'cd-Ef!" becomes "Ab&amp;apos;cd-Ef ": the exclamation mark turns into a trailing space
  /// and the apostrophe into an entity.
  /// </summary>
  protected string MassageStringForPermittedCharactersOnly(string TempStr_str, int whichString) {

    // permitted character sets
    string XML_permitted = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";
    // Letters, apostrophe, hyphen and space. Every person name in the export uses this set, so
    // digits and other punctuation in names become spaces.
    string alpha_dash_apostrophe = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";
    string alphanumeric = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";
    // Digits only. Household income uses this set, and any other character is dropped rather than
    // replaced.
    string numeric = "0123456789";

    string permittedString = "";

    // The XML set admits printable ASCII punctuation, including the quote, ampersand, apostrophe
    // and angle brackets. Those characters survive filtering and are turned into entities by the
    // second loop.
    switch (whichString) {
      case k_xml_permitted:
        permittedString = XML_permitted;
        break;

      case k_alpha_dash_apostrophe:
        permittedString = alpha_dash_apostrophe;
        break;

      case k_alphanumeric:
        permittedString = alphanumeric;
        break;

      case k_numeric:
        permittedString = numeric;
        break;

      // Any other selector picks the XML set. The filtering loop acts only for 1..3 and for 4,
      // though, so with such a selector every character passes to the escaping step unfiltered.
      default:
        permittedString = XML_permitted;
        break;

    }

    // Trimming comes before filtering, so a disallowed character at either end becomes a space
    // that stays in the result. With set 2, 'Ann!' returns 'Ann ' with a trailing space, and '123'
    // returns three spaces. A null argument throws here.
    TempStr_str = TempStr_str.Trim();
    char[] charArray = TempStr_str.ToCharArray();
    string numericString = "";

    for (int charPosition = 0; charPosition < charArray.Length; charPosition++) {

      // String.Contains with a one-character string is an ordinal match, so accented and other
      // non-ASCII letters are absent from every set and count as disallowed.
      bool isPermitted = permittedString.Contains(charArray[charPosition].ToString());

      // Sets 1 to 3 keep each character's position by overwriting it in place; set 4 builds a
      // separate string and drops what does not match.
      if (whichString >= k_xml_permitted && whichString <= k_alphanumeric) {

        // replace character by a space if it's not in the permitted string
        if (!isPermitted) {
          // Overwriting keeps the array length unchanged, so the later byte array lines up with
          // the character array index by index.
          charArray[charPosition] = ' ';
        }

      } else if (whichString == k_numeric) {

        // remove character altogether if it's not in the permitted string
        if (isPermitted) {
          // Digits are collected in order: '$1,250.75' becomes '125075', and the decimal point is
          // dropped like every other non-digit.
          numericString += charArray[charPosition].ToString();
        }

      }

    }

    // if numeric, take the processed numeric string as new char array
    if (whichString == k_numeric) {
      // For set 4 the collected digits replace the array, so the escaping loop sees only digits
      // and adds no entities. Input with no digits yields an empty array, the method returns an
      // empty string, and callers treat that as absent.
      charArray = numericString.ToCharArray();
    }

    // convert the remaining characters into XML valid characters
    string XMLString = "";
    // ASCII encoding gives one byte per character that reaches this point, and any non-ASCII
    // character becomes the byte for '?'. The bytes are only compared against the five special
    // codes; the output appends the original character, not the byte.
    byte[] temp_bytes = System.Text.Encoding.ASCII.GetBytes(charArray);

    for (int charPosition = 0; charPosition < charArray.Length; charPosition++) {

      // 34, 38, 39, 60 and 62 are the ASCII codes of the double quote, ampersand, apostrophe,
      // less-than and greater-than. Each is replaced by its predefined XML entity, so 'a&b'
      // becomes 'a&amp;b'.
      if (temp_bytes[charPosition] == 34) {
        XMLString += "&quot;";
      } else if (temp_bytes[charPosition] == 38) {
        XMLString += "&amp;";
      } else if (temp_bytes[charPosition] == 39) {
        XMLString += "&apos;";
      } else if (temp_bytes[charPosition] == 60) {
        XMLString += "&lt;";
      } else if (temp_bytes[charPosition] == 62) {
        XMLString += "&gt;";
      } else {
        XMLString += charArray[charPosition].ToString();
      }
    }

    // The result can be longer than the input, since each entity replaces one character with
    // several; a caller cutting it to a width could split an entity.
    return XMLString;

  }

  /// <summary>
  /// Builds and exports the file for the record type currently selected in ddl_record_type. The
  /// table returned by Create_Early_Childhood_Student_table is not used here.
  /// </summary>
  protected void Export_XML(object sender, EventArgs e) {

    Create_Early_Childhood_Student_table();

  }

  #endregion

  #region " ** create and populate exported data table ** "

  /// <summary>
  /// Builds the XML registration document line by line in a one-column DataTable and hands it to
  /// Common.ExportFile_To_Text. After the query, it writes the root element and a Header with
  /// district number, type, school year and scholarship flag. Then, for each query row, it writes a
  /// StudentProgramRegistrationRecord holding Student, a Siblings section for 'EES', and a
  /// RegistrationRecord with program, attendance, fee, funding and registering persons. Opening and
  /// closing calls are paired by hand, so a new element needs both ends written in the right order.
  /// It returns the same table it exported.
  /// </summary>
  protected DataTable Create_Early_Childhood_Student_table() {

    // The Students table name depends on the year and comes from SqlTableDefinitions. The
    // contact-other table and every lookup table below have fixed names, which are concatenated
    // straight into the SQL text.
    string tableName = SqlTableDefinitions.GetAYearTablename("Students");
    string tableName2 = "StuContactRefOther";

    string earlyEduTableName = "earlyeducation_mn";
    string earlyEduProgramNameTableName = "static_earlyeducationprogramname_mn";
    string earlyEduFeeStatusTableName = "static_earlyeducationfeestatus_mn";
    string earlyEduRelationshipToStudentTableName = "static_relationshiptostudent_sif";
    string earlyEduEducationBackgroundTableName = "static_educationbackground_sif";
    string earlyEduEmploymentStatusTableName = "static_earlyeducationemploymentstatus_mn";
    string earlyEduClassroomParticipationTypeTableName = "static_earlyeducationclassroomparticipationtype_mn";
    string earlyEduServicesOrProgramReferredFromTableName = "static_earlyeducationserviceorprogramreferredfrom_mn";
    string earlyEduServicesOrProgramReferredToTableName = "static_earlyeducationserviceorprogramreferredto_mn";

    // Building and district identifiers are left-padded with zeros to fixed widths: building 5
    // becomes '005', district 12 becomes '0012', type 3 becomes '03'. PadLeft never shortens, so a
    // longer value passes through at full length.
    string UnitNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString().PadLeft(3, '0');
    string DistrictNumber = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.ToString().PadLeft(4, '0');
    string DistrictType = Lic_Specs.CurrentBuildingSpecs().lic_DistType.ToString().PadLeft(2, '0');

    // Two-digit end year, taken as the licence's fall year plus one: a fall value of 9 becomes
    // '10', and the header later prefixes '20'. A sum of 100 or more is written in full, which
    // makes the SchoolYear element longer than four digits.
    string EndYear = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');

    // Same session lookup as in Check_Errors, so the export and the check cover the same year. A
    // missing session value becomes 0, and the query then matches year 0.
    int iSchoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);

    // Used in the WHERE clause and in many branches below. Some branches test == 'EE' and have an
    // else; others test == 'EES' alone. A value other than those two therefore takes every else
    // side but reaches no 'EES'-only section.
    string recordType = ddl_record_type.SelectedValue;

    // setup file name

    DateTime DtDateTime = DateTime.Now.Date;

    // Server-local date without time. Its year, zero-padded month and zero-padded day form the
    // eight-digit date part of the file name.
    string year = DtDateTime.Year.ToString();
    string month = DtDateTime.Month.ToString().PadLeft(2, '0');

    string year_str = year + month + DtDateTime.Day.ToString().PadLeft(2, '0');

    // File name base: district 12 and building 5 give 'EARLY_EDUCATION_0012005_' followed by the
    // eight-digit date. '.xml' is appended when the name is stored in session.
    string outputfile = "EARLY_EDUCATION_" + DistrictNumber + UnitNumber + "_" + year_str;

    // add column to datatable
    DataTable dt_read = new DataTable();
    DataColumn dc_read = new DataColumn();

    dc_read.DataType = System.Type.GetType("System.String");
    // Single string column named Record. Each row holds one line of the output document, so the
    // order in which rows are added is the order of the file.
    dc_read.ColumnName = "Record";
    dt_read.Columns.Add(dc_read);

    #region " ** get all Early Education Student information ** "

    // One row per early-education record (alias ec) for the session year and selected record type,
    // ordered by student last name, first name and AutoSequenceID. Student demographics, the
    // MarssAlternateID state ID, lookup descriptions and up to ten siblings are flattened into
    // columns through LEFT JOINs. The student's contact-other join is an inner JOIN, so a record
    // without that row is left out. s.Grade!=98 is not true for a NULL grade, so a record with no
    // matching student row is left out as well. Dates come back as yyyy-mm-dd text.
    DataTable dtEarlyEduStu = DataAccess.RunSqlQuerywithDataTable(

      "SELECT  s.LastName " +


      ", s.FirstName " +
      ", s.MiddleName " +
      ", s.SuffixName as Suffix " +
      ", s.Grade as GradeLevel" +
      ", s.Gender" +
      ", Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate " +
      ", scro.MarssAlternateID AS StateID " + // refer to the stu contact info other table scro must be joined in for this
      ", s.LanguageMn as PrimaryLanguage " +
      ", s.IepStatus " +






      ", scro.EthnicityHispanic " +
      ", scro.EthnicityIndian " +
      ", scro.EthnicityAsian " +
      ", scro.EthnicityBlack " +
      ", scro.EthnicityPacificIslander " +
      ", scro.EthnicityWhite " +
      ", scro.Migrant " + // refer to the stu contact info other table scro must be joined in for this






      ", ec.AutoSequenceID " + //child id
      ", Date_Format(ec.RegistrationDate, '%Y-%m-%d') AS RegistrationDate " +
      ", ec.ProgramName" +
      ", ecpn.ProgramName as ProgramNameDesc" +
      ", ec.CountOfClasses" +
      ", ec.FeeStatus" +
      ", ec.CountyOfResidence" +
      ", ec.McKinneyVentoHomeless" +
      ", ec.ImmunizationsUpToDate" +
      ", ec.SpecialNeeds" +






      ", ec.SecondLanguage" +






      ", ec.HoursAttended" +
      ", ec.DaysAttended" +
      ", ec.ServicesOrProgramReferredTo" +
      ", ecsprt.ProgramName AS ServicesOrProgramReferredToName" +
      ", ec.ServicesOrProgramReferredFrom" +
      ", ecsprf.ProgramName AS ServicesOrProgramReferredFromName" +
      ", ecfee.FeeName as FeeStatusDesc" +






      ", ec.FundingSource_Pathway" +
      ", ec.FundingSource_ParentFee" +
      ", ec.FundingSource_SR" +
      ", ec.FundingSource_ECFE" +
      ", ec.FundingSource_ECSE" +
      ", ec.FundingSource_HeadStart" +
      ", ec.FundingSource_EarlyHeadStart" +
      ", ec.FundingSource_Title1" +
      ", ec.FundingSource_NonDHSFundedChildcare" +
      ", ec.FundingSource_OtherDistrict" +
      ", ec.FundingSource_OtherCounty" +
      ", ec.FundingSource_CommunityScholarship" +
      ", ec.FundingSource_PrivateFoundationGrant" +






      ", ec.RegisteringPerson1_LastName" +
      ", ec.RegisteringPerson1_FirstName" +
      ", Date_Format(ec.RegisteringPerson1_DateOfBirth, '%Y-%m-%d') AS RegisteringPerson1_DateOfBirth " +
      ", ec.RegisteringPerson1_Type" +
      ", ecrpt1.TypeName as RegisteringPerson1_TypeDesc" +
      ", ec.RegisteringPerson1_EducationBackground" +
      ", ecrpeb1.BackgroundShortName as RegisteringPerson1_EducationBackgroundDesc" +
      ", ec.RegisteringPerson1_EmploymentStatus" +
      ", ecrpes1.EmploymentShortName as RegisteringPerson1_EmploymentStatusDesc" +
      ", ec.RegisteringPerson1_HouseholdIncome" +
      ", ec.RegisteringPerson1_NumPeopleInHousehold" +
      ", ec.RegisteringPerson1_ReceiveInterpretAssist" +
      ", ec.RegisteringPerson1_ClassroomParticipationType" +
      ", ecrpcpt1.ParticipationName as RegisteringPerson1_ClassroomParticipationTypeDesc" +






      ", ec.RegisteringPerson2_LastName" +
      ", ec.RegisteringPerson2_FirstName" +
      ", Date_Format(ec.RegisteringPerson2_DateOfBirth, '%Y-%m-%d') AS RegisteringPerson2_DateOfBirth " +
      ", ec.RegisteringPerson2_Type" +
      ", ecrpt2.TypeName as RegisteringPerson2_TypeDesc" +
      ", ec.RegisteringPerson2_EducationBackground" +
      ", ecrpeb2.BackgroundShortName as RegisteringPerson2_EducationBackgroundDesc" +
      ", ec.RegisteringPerson2_EmploymentStatus" +
      ", ecrpes2.EmploymentShortName as RegisteringPerson2_EmploymentStatusDesc" +
      ", ec.RegisteringPerson2_HouseholdIncome" +
      ", ec.RegisteringPerson2_NumPeopleInHousehold" +
      ", ec.RegisteringPerson2_ReceiveInterpretAssist" +
      ", ec.RegisteringPerson2_ClassroomParticipationType" +
      ", ecrpcpt2.ParticipationName as RegisteringPerson2_ClassroomParticipationTypeDesc" +






      // sibling 1
      ", sibling1_scro.MarssAlternateID AS Sibling1_StateID " +
      ", sibling1.LastName AS Sibling1_LastName" +
      ", sibling1.FirstName AS Sibling1_FirstName" +






      ", sibling1.Gender AS Sibling1_Gender" +
      ", Date_Format(sibling1.DateOfBirth, '%Y-%m-%d') AS Sibling1_BirthDate" +






      ", sibling1_scro.EthnicityHispanic AS Sibling1_EthnicityHispanic" +
      ", sibling1_scro.EthnicityIndian AS Sibling1_EthnicityIndian" +
      ", sibling1_scro.EthnicityAsian AS Sibling1_EthnicityAsian" +
      ", sibling1_scro.EthnicityBlack AS Sibling1_EthnicityBlack" +
      ", sibling1_scro.EthnicityPacificIslander AS Sibling1_EthnicityPacificIslander" +
      ", sibling1_scro.EthnicityWhite AS Sibling1_EthnicityWhite" +






      ", ec.Sibling1_CountyOfResidence" +
      ", ec.Sibling1_PrimaryLanguage" +
      ", ec.Sibling1_SecondaryLanguage" +
      ", ec.Sibling1_ImmunizationsUpToDate" +






      // sibling 2
      ", sibling2_scro.MarssAlternateID AS Sibling2_StateID " +
      ", sibling2.LastName AS Sibling2_LastName" +
      ", sibling2.FirstName AS Sibling2_FirstName" +






      ", sibling2.Gender AS Sibling2_Gender" +
      ", Date_Format(sibling2.DateOfBirth, '%Y-%m-%d') AS Sibling2_BirthDate" +






      ", sibling2_scro.EthnicityHispanic AS Sibling2_EthnicityHispanic" +
      ", sibling2_scro.EthnicityIndian AS Sibling2_EthnicityIndian" +
      ", sibling2_scro.EthnicityAsian AS Sibling2_EthnicityAsian" +
      ", sibling2_scro.EthnicityBlack AS Sibling2_EthnicityBlack" +
      ", sibling2_scro.EthnicityPacificIslander AS Sibling2_EthnicityPacificIslander" +
      ", sibling2_scro.EthnicityWhite AS Sibling2_EthnicityWhite" +






      ", ec.Sibling2_CountyOfResidence" +
      ", ec.Sibling2_PrimaryLanguage" +
      ", ec.Sibling2_SecondaryLanguage" +
      ", ec.Sibling2_ImmunizationsUpToDate" +






      // sibling 3
      ", sibling3_scro.MarssAlternateID AS Sibling3_StateID " +
      ", sibling3.LastName AS Sibling3_LastName" +
      ", sibling3.FirstName AS Sibling3_FirstName" +






      ", sibling3.Gender AS Sibling3_Gender" +
      ", Date_Format(sibling3.DateOfBirth, '%Y-%m-%d') AS Sibling3_BirthDate" +






      ", sibling3_scro.EthnicityHispanic AS Sibling3_EthnicityHispanic" +
      ", sibling3_scro.EthnicityIndian AS Sibling3_EthnicityIndian" +
      ", sibling3_scro.EthnicityAsian AS Sibling3_EthnicityAsian" +
      ", sibling3_scro.EthnicityBlack AS Sibling3_EthnicityBlack" +
      ", sibling3_scro.EthnicityPacificIslander AS Sibling3_EthnicityPacificIslander" +
      ", sibling3_scro.EthnicityWhite AS Sibling3_EthnicityWhite" +






      ", ec.Sibling3_CountyOfResidence" +
      ", ec.Sibling3_PrimaryLanguage" +
      ", ec.Sibling3_SecondaryLanguage" +
      ", ec.Sibling3_ImmunizationsUpToDate" +






      // sibling 4
      ", sibling4_scro.MarssAlternateID AS Sibling4_StateID " +
      ", sibling4.LastName AS Sibling4_LastName" +
      ", sibling4.FirstName AS Sibling4_FirstName" +






      ", sibling4.Gender AS Sibling4_Gender" +
      ", Date_Format(sibling4.DateOfBirth, '%Y-%m-%d') AS Sibling4_BirthDate" +






      ", sibling4_scro.EthnicityHispanic AS Sibling4_EthnicityHispanic" +
      ", sibling4_scro.EthnicityIndian AS Sibling4_EthnicityIndian" +
      ", sibling4_scro.EthnicityAsian AS Sibling4_EthnicityAsian" +
      ", sibling4_scro.EthnicityBlack AS Sibling4_EthnicityBlack" +
      ", sibling4_scro.EthnicityPacificIslander AS Sibling4_EthnicityPacificIslander" +
      ", sibling4_scro.EthnicityWhite AS Sibling4_EthnicityWhite" +






      ", ec.Sibling4_CountyOfResidence" +
      ", ec.Sibling4_PrimaryLanguage" +
      ", ec.Sibling4_SecondaryLanguage" +
      ", ec.Sibling4_ImmunizationsUpToDate" +






      // sibling 5
      ", sibling5_scro.MarssAlternateID AS Sibling5_StateID " +
      ", sibling5.LastName AS Sibling5_LastName" +
      ", sibling5.FirstName AS Sibling5_FirstName" +






      ", sibling5.Gender AS Sibling5_Gender" +
      ", Date_Format(sibling5.DateOfBirth, '%Y-%m-%d') AS Sibling5_BirthDate" +






      ", sibling5_scro.EthnicityHispanic AS Sibling5_EthnicityHispanic" +
      ", sibling5_scro.EthnicityIndian AS Sibling5_EthnicityIndian" +
      ", sibling5_scro.EthnicityAsian AS Sibling5_EthnicityAsian" +
      ", sibling5_scro.EthnicityBlack AS Sibling5_EthnicityBlack" +
      ", sibling5_scro.EthnicityPacificIslander AS Sibling5_EthnicityPacificIslander" +
      ", sibling5_scro.EthnicityWhite AS Sibling5_EthnicityWhite" +






      ", ec.Sibling5_CountyOfResidence" +
      ", ec.Sibling5_PrimaryLanguage" +
      ", ec.Sibling5_SecondaryLanguage" +
      ", ec.Sibling5_ImmunizationsUpToDate" +






      // sibling 6
      ", sibling6_scro.MarssAlternateID AS Sibling6_StateID " +
      ", sibling6.LastName AS Sibling6_LastName" +
      ", sibling6.FirstName AS Sibling6_FirstName" +






      ", sibling6.Gender AS Sibling6_Gender" +
      ", Date_Format(sibling6.DateOfBirth, '%Y-%m-%d') AS Sibling6_BirthDate" +






      ", sibling6_scro.EthnicityHispanic AS Sibling6_EthnicityHispanic" +
      ", sibling6_scro.EthnicityIndian AS Sibling6_EthnicityIndian" +
      ", sibling6_scro.EthnicityAsian AS Sibling6_EthnicityAsian" +
      ", sibling6_scro.EthnicityBlack AS Sibling6_EthnicityBlack" +
      ", sibling6_scro.EthnicityPacificIslander AS Sibling6_EthnicityPacificIslander" +
      ", sibling6_scro.EthnicityWhite AS Sibling6_EthnicityWhite" +






      ", ec.Sibling6_CountyOfResidence" +
      ", ec.Sibling6_PrimaryLanguage" +
      ", ec.Sibling6_SecondaryLanguage" +
      ", ec.Sibling6_ImmunizationsUpToDate" +






      // sibling 7
      ", sibling7_scro.MarssAlternateID AS Sibling7_StateID " +
      ", sibling7.LastName AS Sibling7_LastName" +
      ", sibling7.FirstName AS Sibling7_FirstName" +






      ", sibling7.Gender AS Sibling7_Gender" +
      ", Date_Format(sibling7.DateOfBirth, '%Y-%m-%d') AS Sibling7_BirthDate" +






      ", sibling7_scro.EthnicityHispanic AS Sibling7_EthnicityHispanic" +
      ", sibling7_scro.EthnicityIndian AS Sibling7_EthnicityIndian" +
      ", sibling7_scro.EthnicityAsian AS Sibling7_EthnicityAsian" +
      ", sibling7_scro.EthnicityBlack AS Sibling7_EthnicityBlack" +
      ", sibling7_scro.EthnicityPacificIslander AS Sibling7_EthnicityPacificIslander" +
      ", sibling7_scro.EthnicityWhite AS Sibling7_EthnicityWhite" +






      ", ec.Sibling7_CountyOfResidence" +
      ", ec.Sibling7_PrimaryLanguage" +
      ", ec.Sibling7_SecondaryLanguage" +
      ", ec.Sibling7_ImmunizationsUpToDate" +






      // sibling 8
      ", sibling8_scro.MarssAlternateID AS Sibling8_StateID " +
      ", sibling8.LastName AS Sibling8_LastName" +
      ", sibling8.FirstName AS Sibling8_FirstName" +






      ", sibling8.Gender AS Sibling8_Gender" +
      ", Date_Format(sibling8.DateOfBirth, '%Y-%m-%d') AS Sibling8_BirthDate" +






      ", sibling8_scro.EthnicityHispanic AS Sibling8_EthnicityHispanic" +
      ", sibling8_scro.EthnicityIndian AS Sibling8_EthnicityIndian" +
      ", sibling8_scro.EthnicityAsian AS Sibling8_EthnicityAsian" +
      ", sibling8_scro.EthnicityBlack AS Sibling8_EthnicityBlack" +
      ", sibling8_scro.EthnicityPacificIslander AS Sibling8_EthnicityPacificIslander" +
      ", sibling8_scro.EthnicityWhite AS Sibling8_EthnicityWhite" +






      ", ec.Sibling8_CountyOfResidence" +
      ", ec.Sibling8_PrimaryLanguage" +
      ", ec.Sibling8_SecondaryLanguage" +
      ", ec.Sibling8_ImmunizationsUpToDate" +






      // sibling 9
      ", sibling9_scro.MarssAlternateID AS Sibling9_StateID " +
      ", sibling9.LastName AS Sibling9_LastName" +
      ", sibling9.FirstName AS Sibling9_FirstName" +






      ", sibling9.Gender AS Sibling9_Gender" +
      ", Date_Format(sibling9.DateOfBirth, '%Y-%m-%d') AS Sibling9_BirthDate" +






      ", sibling9_scro.EthnicityHispanic AS Sibling9_EthnicityHispanic" +
      ", sibling9_scro.EthnicityIndian AS Sibling9_EthnicityIndian" +
      ", sibling9_scro.EthnicityAsian AS Sibling9_EthnicityAsian" +
      ", sibling9_scro.EthnicityBlack AS Sibling9_EthnicityBlack" +
      ", sibling9_scro.EthnicityPacificIslander AS Sibling9_EthnicityPacificIslander" +
      ", sibling9_scro.EthnicityWhite AS Sibling9_EthnicityWhite" +






      ", ec.Sibling9_CountyOfResidence" +
      ", ec.Sibling9_PrimaryLanguage" +
      ", ec.Sibling9_SecondaryLanguage" +
      ", ec.Sibling9_ImmunizationsUpToDate" +






      // sibling 10
      ", sibling10_scro.MarssAlternateID AS Sibling10_StateID " +
      ", sibling10.LastName AS Sibling10_LastName" +
      ", sibling10.FirstName AS Sibling10_FirstName" +






      ", sibling10.Gender AS Sibling10_Gender" +
      ", Date_Format(sibling10.DateOfBirth, '%Y-%m-%d') AS Sibling10_BirthDate" +






      ", sibling10_scro.EthnicityHispanic AS Sibling10_EthnicityHispanic" +
      ", sibling10_scro.EthnicityIndian AS Sibling10_EthnicityIndian" +
      ", sibling10_scro.EthnicityAsian AS Sibling10_EthnicityAsian" +
      ", sibling10_scro.EthnicityBlack AS Sibling10_EthnicityBlack" +
      ", sibling10_scro.EthnicityPacificIslander AS Sibling10_EthnicityPacificIslander" +
      ", sibling10_scro.EthnicityWhite AS Sibling10_EthnicityWhite" +






      ", ec.Sibling10_CountyOfResidence" +
      ", ec.Sibling10_PrimaryLanguage" +
      ", ec.Sibling10_SecondaryLanguage" +
      ", ec.Sibling10_ImmunizationsUpToDate" +






      ", Date_Format(ec.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
      "FROM " + earlyEduTableName + " ec " +
      "LEFT JOIN " + tableName + " s ON ec.StuRefNum = s.StuRefNum " +
      "JOIN " + tableName2 + " scro ON ec.StuRefNum = scro.StuRefNum " +
      "LEFT JOIN " + earlyEduProgramNameTableName + " ecpn ON ec.ProgramName = ecpn.ProgramCode " +
      "LEFT JOIN " + earlyEduServicesOrProgramReferredFromTableName + " ecsprf ON ecsprf.ProgramCode = ec.ServicesOrProgramReferredFrom " +
      "LEFT JOIN " + earlyEduServicesOrProgramReferredToTableName + " ecsprt ON ecsprt.ProgramCode = ec.ServicesOrProgramReferredTo " +
      "LEFT JOIN " + earlyEduFeeStatusTableName + " ecfee ON ec.FeeStatus = ecfee.FeeCode " +
      "LEFT JOIN " + earlyEduRelationshipToStudentTableName + " ecrpt1 ON ec.RegisteringPerson1_Type = ecrpt1.TypeCode " +
      "LEFT JOIN " + earlyEduRelationshipToStudentTableName + " ecrpt2 ON ec.RegisteringPerson2_Type = ecrpt2.TypeCode " +
      "LEFT JOIN " + earlyEduEducationBackgroundTableName + " ecrpeb1 ON ec.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode " +
      "LEFT JOIN " + earlyEduEducationBackgroundTableName + " ecrpeb2 ON ec.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode " +
      "LEFT JOIN " + earlyEduEmploymentStatusTableName + " ecrpes1 ON ec.RegisteringPerson1_EmploymentStatus = ecrpes1.EmploymentCode " +
      "LEFT JOIN " + earlyEduEmploymentStatusTableName + " ecrpes2 ON ec.RegisteringPerson2_EmploymentStatus = ecrpes2.EmploymentCode " +
      "LEFT JOIN " + earlyEduClassroomParticipationTypeTableName + " ecrpcpt1 ON ec.RegisteringPerson1_ClassroomParticipationType = ecrpcpt1.ParticipationCode " +
      "LEFT JOIN " + earlyEduClassroomParticipationTypeTableName + " ecrpcpt2 ON ec.RegisteringPerson2_ClassroomParticipationType = ecrpcpt2.ParticipationCode " +

      // sibling joins
      "LEFT JOIN " + tableName + " sibling1 ON sibling1.StuRefNum = ec.Sibling1_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling1_scro ON sibling1.StuRefNum = sibling1_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling2 ON sibling2.StuRefNum = ec.Sibling2_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling2_scro ON sibling2.StuRefNum = sibling2_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling3 ON sibling3.StuRefNum = ec.Sibling3_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling3_scro ON sibling3.StuRefNum = sibling3_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling4 ON sibling4.StuRefNum = ec.Sibling4_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling4_scro ON sibling4.StuRefNum = sibling4_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling5 ON sibling5.StuRefNum = ec.Sibling5_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling5_scro ON sibling5.StuRefNum = sibling5_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling6 ON sibling6.StuRefNum = ec.Sibling6_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling6_scro ON sibling6.StuRefNum = sibling6_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling7 ON sibling7.StuRefNum = ec.Sibling7_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling7_scro ON sibling7.StuRefNum = sibling7_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling8 ON sibling8.StuRefNum = ec.Sibling8_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling8_scro ON sibling8.StuRefNum = sibling8_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling9 ON sibling9.StuRefNum = ec.Sibling9_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling9_scro ON sibling9.StuRefNum = sibling9_scro.StuRefNum " +
      "LEFT JOIN " + tableName + " sibling10 ON sibling10.StuRefNum = ec.Sibling10_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling10_scro ON sibling10.StuRefNum = sibling10_scro.StuRefNum " +

      "WHERE " +
      "ec.Year = " + iSchoolYear.ToString() + " " +
      "AND ec.RecordType = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(recordType) + "' " +
      "AND s.Grade!=98 " +
      " ORDER BY s.LastName,s.FirstName,ec.AutoSequenceID;");

    // root element
    DataRow dr1 = dt_read.NewRow();
    // Root element text, including the schema-instance namespace and schema location attributes.
    // CreateStartStr places it all inside one opening tag, and the end of the method closes it
    // with the bare name.
    string begin_str1 = "EEStudentProgramRegistration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"EE_Student_Program_Registration.xsd\"";

    dr1["Record"] = CreateStartStr(begin_str1);

    dt_read.Rows.Add(dr1);

    dr1 = dt_read.NewRow();
    // SchemaVersion is a fixed '1' in every file.
    dr1["Record"] = CreateValStr("SchemaVersion", "1");
    dt_read.Rows.Add(dr1);

    dr1 = dt_read.NewRow();
    // Header holds OrganizationID, SchoolYear, IsScholarship and RegistrationType, in that order.
    dr1["Record"] = CreateStartStr("Header");
    dt_read.Rows.Add(dr1);

    dr1 = dt_read.NewRow();
    dr1["Record"] = CreateStartStr("OrganizationID");

    dt_read.Rows.Add(dr1);
    dr1 = dt_read.NewRow();
    // The UnitNumber element carries the padded district number; the padded building number held
    // in the UnitNumber variable appears only in the file name.
    dr1["Record"] = CreateValStr("UnitNumber", DistrictNumber);

    dt_read.Rows.Add(dr1);
    dr1 = dt_read.NewRow();
    dr1["Record"] = CreateValStr("UnitType", DistrictType);

    dt_read.Rows.Add(dr1);
    dr1 = dt_read.NewRow();
    dr1["Record"] = CreateEndStr("OrganizationID");

    dt_read.Rows.Add(dr1);

    dr1 = dt_read.NewRow();
    // Prefixes '20' to the two-digit end year computed above.
    dr1["Record"] = CreateValStr("SchoolYear", "20" + EndYear);
    dt_read.Rows.Add(dr1);

    dr1 = dt_read.NewRow();
    // '0' for record type 'EE' and '1' for any other selected value, 'EES' included.
    dr1["Record"] = CreateValStr("IsScholarship", (recordType == "EE") ? "0" : "1");
    dt_read.Rows.Add(dr1);
    dr1 = dt_read.NewRow();

    // RegistrationType is the fixed text 'EE' for every record type; only IsScholarship tells the
    // two types apart in the header.
    dr1["Record"] = CreateValStr("RegistrationType", "EE");
    dt_read.Rows.Add(dr1);

    dr1 = dt_read.NewRow();
    dr1["Record"] = CreateEndStr("Header");
    dt_read.Rows.Add(dr1);

    // begin student program registration records

    dr1 = dt_read.NewRow();
    // Wrapper for all per-record elements. It is written even when the query returns no rows,
    // which leaves an empty element that is still closed at the end.
    dr1["Record"] = CreateStartStr("StudentProgramRegistrationRecords");
    dt_read.Rows.Add(dr1);

    string majorValue = "";
    string minorValue = "";
    string empty11Value = "";

    // Working strings shared by the student, each sibling and the registering persons. Each one is
    // reassigned before it is written, so no value carries over from one person or record to the
    // next.
    string firstName_str = "";
    string lastName_str = "";
    string middleName_str = "";
    string stateID_str = "";
    string gender_str = "";
    string gradeGrp_str = "";
    string iepStatus_str = "";
    string birthDate_str = "";
    string serviceAreaCode_str = "";
    string federalStatus_str = "";
    string hispanicLatino_str = "";
    string americanIndianorAlaskaNative_str = "";
    string asian_str = "";
    string blackorAfricanAmerican_str = "";
    string nativeHawaiianorOtherPacificIslander_str = "";
    string white_str = "";
    string migrant_str = "";
    string primaryLanguage_str = "";
    string secondLanguage_str = "";
    string mckinneyVentoHomeless_str = "";
    string immunizationsUptoDate_str = "";
    string countyOfResidence_str = "";

    // One pass per query row, in query order. Each pass writes exactly one
    // StudentProgramRegistrationRecord and closes it before the next row starts.
    for (int i = 0; i <= dtEarlyEduStu.Rows.Count - 1; i++) {

      dr1 = dt_read.NewRow();
      // Record layout: Student first, then Siblings when the type is 'EES' and at least one
      // sibling exists, then RegistrationRecord.
      dr1["Record"] = CreateStartStr("StudentProgramRegistrationRecord");
      dt_read.Rows.Add(dr1);

      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateStartStr("Student");
      dt_read.Rows.Add(dr1);

      // StudentID
      stateID_str = dtEarlyEduStu.Rows[i]["StateID"].ToString();
      // The state ID is written as stored, with no cleaning or length check; CreateValStr drops it
      // when empty. Check_Errors reports any ID whose length is not 13.
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
      dt_read.Rows.Add(dr1);

      // LastName
      lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["LastName"].ToString(), k_alpha_dash_apostrophe);
      // Names go through the name set, so disallowed characters become spaces and apostrophes
      // become entities; an empty cleaned name is dropped by CreateValStr.
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("LastName", lastName_str);
      dt_read.Rows.Add(dr1);

      // FirstName
      firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["FirstName"].ToString(), k_alpha_dash_apostrophe);
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("FirstName", firstName_str);
      dt_read.Rows.Add(dr1);

      // MiddleName
      middleName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["MiddleName"].ToString(), k_alpha_dash_apostrophe);
      // The middle name is written only when it is non-empty after cleaning; this test and
      // CreateValStr's own empty check give the same output.
      if (middleName_str.Length > 0) {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("MiddleName", middleName_str);
        dt_read.Rows.Add(dr1);
      }




      // Gender
      gender_str = dtEarlyEduStu.Rows[i]["Gender"].ToString();
      // Gender is written as stored and omitted when empty.
      if (gender_str.Length > 0) {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("Gender", gender_str);
        dt_read.Rows.Add(dr1);
      }

      // BirthDate
      birthDate_str = dtEarlyEduStu.Rows[i]["BirthDate"].ToString();
      // BirthDate is already yyyy-mm-dd text from Date_Format. A database null gives an empty
      // string, and the element is skipped.
      if (birthDate_str.Length > 0) {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
        dt_read.Rows.Add(dr1);
      }








      // HispanicLatino
      hispanicLatino_str = (dtEarlyEduStu.Rows[i]["EthnicityHispanic"].ToString() == "2") ? "1" : "0";
      // An ethnicity flag is '1' when the stored value is exactly '2' and '0' otherwise, so a
      // stored '1', an empty value or a missing contact-other row all give '0'. All five race
      // flags below follow the same rule.
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
      dt_read.Rows.Add(dr1);






      dr1 = dt_read.NewRow();
      // Race wraps five flags and is always written for the student. Each flag is '0' or '1', so
      // none of them is dropped.
      dr1["Record"] = CreateStartStr("Race");
      dt_read.Rows.Add(dr1);

      // American Indian or Alaska Native
      americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["EthnicityIndian"].ToString() == "2") ? "1" : "0";
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
      dt_read.Rows.Add(dr1);

      // Asian
      asian_str = (dtEarlyEduStu.Rows[i]["EthnicityAsian"].ToString() == "2") ? "1" : "0";
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("Asian", asian_str);
      dt_read.Rows.Add(dr1);

      // BlackorAfricanAmerican
      blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["EthnicityBlack"].ToString() == "2") ? "1" : "0";
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
      dt_read.Rows.Add(dr1);

      // NativeHawaiianorOtherPacificIslander
      nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
      dt_read.Rows.Add(dr1);

      // White
      white_str = (dtEarlyEduStu.Rows[i]["EthnicityWhite"].ToString() == "2") ? "1" : "0";
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("White", white_str);
      dt_read.Rows.Add(dr1);

      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateEndStr("Race");
      dt_read.Rows.Add(dr1);

      if (recordType == "EE") {
        // Migrant is written only for 'EE' records, as stored; an empty value yields an empty row
        // and no element.
        migrant_str = dtEarlyEduStu.Rows[i]["Migrant"].ToString();
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("Migrant", migrant_str);
        dt_read.Rows.Add(dr1);
      }






      // PrimaryLanguage
      primaryLanguage_str = dtEarlyEduStu.Rows[i]["PrimaryLanguage"].ToString().PadLeft(3, '0');
      // Language codes are padded to three digits, so '7' becomes '007'. An empty value pads to
      // '000', so a PrimaryLanguage element is written for every student.
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
      dt_read.Rows.Add(dr1);

      // SecondLanguage
      secondLanguage_str = dtEarlyEduStu.Rows[i]["SecondLanguage"].ToString().Trim();
      // SecondLanguage is skipped when empty or exactly '0'; otherwise it is padded like the
      // primary, '12' becoming '012'. Trimming runs first, so a value of spaces alone counts as
      // empty.
      if (secondLanguage_str.Length > 0 && secondLanguage_str != "0") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
        dt_read.Rows.Add(dr1);
      }

      if (recordType == "EE") {
        // The homeless flag is written only for 'EE'; the text 'True' gives '1', and anything else
        // gives '0'.
        mckinneyVentoHomeless_str = (dtEarlyEduStu.Rows[i]["McKinneyVentoHomeless"].ToString() == "True") ? "1" : "0";
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("McKinneyVentoHomeless", mckinneyVentoHomeless_str);
        dt_read.Rows.Add(dr1);
      }

      // Immunization status is written for every record type, with the same 'True' to '1' rule.
      immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
      dt_read.Rows.Add(dr1);

      if (recordType == "EES") {
        // County of residence is written only for 'EES', padded to two digits: '5' becomes '05',
        // and an empty value becomes '00'.
        countyOfResidence_str = dtEarlyEduStu.Rows[i]["CountyOfResidence"].ToString();
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
        dt_read.Rows.Add(dr1);
      }

      // end student
      dr1 = dt_read.NewRow();
      // Student closes before Siblings opens, so Siblings sits beside Student inside the record
      // rather than nested in it.
      dr1["Record"] = CreateEndStr("Student");
      dt_read.Rows.Add(dr1);

      // Siblings ------------------------------------------------
      if (recordType == "EES") {

        // Siblings are exported only for 'EES'; for other types the sibling columns are fetched
        // but never written. This counts filled slots by the joined student's last name, so a
        // stored sibling reference that matches no student row adds nothing. The count is only
        // compared with zero, to decide whether the Siblings wrapper is written.
        int numSiblings = 0;
        if (dtEarlyEduStu.Rows[i]["Sibling1_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling2_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling3_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling4_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling5_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling6_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling7_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling8_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling9_LastName"].ToString().Length > 0) { numSiblings++; }
        if (dtEarlyEduStu.Rows[i]["Sibling10_LastName"].ToString().Length > 0) { numSiblings++; }

        // begin siblings
        if (numSiblings > 0) {

          dr1 = dt_read.NewRow();
          // The wrapper is written only when some slot is filled. Each slot below uses the same
          // last-name test as the count, so the wrapper always holds at least one Sibling.
          dr1["Record"] = CreateStartStr("Siblings");
          dt_read.Rows.Add(dr1);

          // Sibling 1 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling1_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 1 of ten. Every slot writes the same sequence: state ID, last and first name,
            // optional gender and birth date, HispanicLatino, Race with five flags, primary and
            // optional second language, immunizations, and county of residence.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 1 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling1_StateID"].ToString();
            // The sibling state ID comes from the sibling's own contact-other row. Without that
            // row it is empty, and the element is dropped while the rest of the sibling is still
            // written; Check_Errors flags an empty sibling ID.
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 1 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling1_LastName"].ToString(), k_alpha_dash_apostrophe);
            // Sibling names are cleaned the same way as the student's. The last name was non-empty
            // before cleaning, but one made only of disallowed characters, such as '!!', is
            // written as spaces.
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 1 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling1_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 1 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling1_Gender"].ToString();
            // Gender and birth date come from the sibling's own student row and are omitted when
            // empty.
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 1 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling1_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 1 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling1_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            // Sibling ethnicity uses the same exactly-'2' rule, read from the sibling's
            // contact-other row; a missing row gives '0' for every flag.
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            // Whenever a sibling is written, its Race is written too, with all five flags.
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling1_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling1_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling1_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling1_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling1_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 1 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling1_PrimaryLanguage"].ToString().PadLeft(3, '0');
            // Padded to three digits; an empty sibling primary language becomes '000'.
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 1 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling1_SecondaryLanguage"].ToString().Trim();
            // For a sibling, only an empty second language is skipped; a stored '0' is padded and
            // written as '000'.
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            // Sibling immunizations and county come from the early-education row's per-slot
            // columns, not from the sibling's student record.
            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling1_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            // County is written for every sibling, padded to two digits, and an empty value
            // becomes '00'. Check_Errors flags empty or out-of-range sibling counties.
            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling1_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            // Closes slot 1. Slots are written in slot order, 1 to 10, whatever the names.
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 2 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling2_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 2, the same sequence as slot 1 with the Sibling2_ columns. Filled slots need
            // not be contiguous: slot 2 is written even when slot 1 was skipped, and the empty
            // slot leaves no trace in the file.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 2 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling2_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 2 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling2_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 2 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling2_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 2 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling2_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 2 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling2_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 2 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling2_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling2_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling2_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling2_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling2_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling2_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 2 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling2_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 2 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling2_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling2_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling2_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 3 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling3_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 3, using the Sibling3_ columns and the sibling3 and sibling3_scro aliases.
            // Every slot reads its own joined aliases, so a change to the sibling fields has to be
            // made in the query and in all ten slots alike.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 3 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling3_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 3 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling3_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 3 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling3_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 3 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling3_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 3 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling3_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 3 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling3_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling3_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling3_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling3_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling3_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling3_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 3 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling3_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 3 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling3_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling3_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling3_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 4 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling4_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 4. The shared working strings still hold slot 3's values on entry, but each is
            // reassigned before it is written, so nothing leaks between slots.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 4 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling4_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 4 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling4_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 4 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling4_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 4 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling4_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 4 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling4_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 4 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling4_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling4_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling4_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling4_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling4_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling4_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 4 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling4_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 4 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling4_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling4_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling4_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 5 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling5_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 5, reading the Sibling5_ columns. State ID, names, gender, birth date and
            // ethnicity come from the joined student and contact-other rows; languages,
            // immunizations and county come from the early-education row itself.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 5 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling5_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 5 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling5_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 5 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling5_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 5 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling5_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 5 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling5_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 5 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling5_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling5_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling5_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling5_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling5_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling5_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 5 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling5_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 5 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling5_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling5_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling5_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 6 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling6_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 6. If the early-education row references the same sibling in more than one
            // slot, each slot is written on its own, with no duplicate check.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 6 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling6_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 6 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling6_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 6 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling6_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 6 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling6_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 6 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling6_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 6 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling6_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling6_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling6_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling6_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling6_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling6_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 6 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling6_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 6 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling6_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling6_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling6_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 7 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling7_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 7, using the Sibling7_ columns; apart from the column prefix, this block
            // matches every other slot.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 7 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling7_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 7 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling7_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 7 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling7_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 7 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling7_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 7 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling7_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 7 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling7_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling7_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling7_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling7_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling7_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling7_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 7 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling7_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 7 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling7_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling7_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling7_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 8 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling8_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 8. Like the other slots, it is reached only for 'EES' records and only after
            // the Siblings wrapper has been opened.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 8 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling8_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 8 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling8_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 8 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling8_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 8 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling8_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 8 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling8_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 8 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling8_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling8_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling8_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling8_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling8_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling8_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 8 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling8_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 8 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling8_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling8_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling8_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 9 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling9_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 9, using the Sibling9_ columns. The sibling's birth date is yyyy-mm-dd text
            // from Date_Format, the same format as the student's.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 9 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling9_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 9 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling9_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 9 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling9_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 9 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling9_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 9 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling9_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 9 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling9_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling9_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling9_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling9_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling9_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling9_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 9 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling9_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 9 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling9_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling9_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling9_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }
          // Sibling 10 ------------------------------------------------
          if (dtEarlyEduStu.Rows[i]["Sibling10_LastName"].ToString().Length > 0) {

            // begin sibling
            dr1 = dt_read.NewRow();
            // Slot 10, the last. The query joins exactly ten sibling aliases, so a record can
            // export at most ten siblings.
            dr1["Record"] = CreateStartStr("Sibling");
            dt_read.Rows.Add(dr1);

            // Sibling 10 StateID
            stateID_str = dtEarlyEduStu.Rows[i]["Sibling10_StateID"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("StateStudentId", stateID_str);
            dt_read.Rows.Add(dr1);

            // Sibling 10 LastName
            lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling10_LastName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("LastName", lastName_str);
            dt_read.Rows.Add(dr1);

            // Sibling 10 FirstName
            firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["Sibling10_FirstName"].ToString(), k_alpha_dash_apostrophe);
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("FirstName", firstName_str);
            dt_read.Rows.Add(dr1);




            // Sibling 10 Gender
            gender_str = dtEarlyEduStu.Rows[i]["Sibling10_Gender"].ToString();
            if (gender_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("Gender", gender_str);
              dt_read.Rows.Add(dr1);
            }

            // Sibling 10 BirthDate
            birthDate_str = dtEarlyEduStu.Rows[i]["Sibling10_BirthDate"].ToString();
            if (birthDate_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
              dt_read.Rows.Add(dr1);
            }






            // Sibling 10 HispanicLatino
            hispanicLatino_str = (dtEarlyEduStu.Rows[i]["Sibling10_EthnicityHispanic"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("HispanicLatino", hispanicLatino_str);
            dt_read.Rows.Add(dr1);






            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateStartStr("Race");
            dt_read.Rows.Add(dr1);

            // American Indian or Alaska Native
            americanIndianorAlaskaNative_str = (dtEarlyEduStu.Rows[i]["Sibling10_EthnicityIndian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("AmericanIndianorAlaskaNative", americanIndianorAlaskaNative_str);
            dt_read.Rows.Add(dr1);

            // Asian
            asian_str = (dtEarlyEduStu.Rows[i]["Sibling10_EthnicityAsian"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("Asian", asian_str);
            dt_read.Rows.Add(dr1);

            // BlackorAfricanAmerican
            blackorAfricanAmerican_str = (dtEarlyEduStu.Rows[i]["Sibling10_EthnicityBlack"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("BlackorAfricanAmerican", blackorAfricanAmerican_str);
            dt_read.Rows.Add(dr1);

            // NativeHawaiianorOtherPacificIslander
            nativeHawaiianorOtherPacificIslander_str = (dtEarlyEduStu.Rows[i]["Sibling10_EthnicityPacificIslander"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NativeHawaiianorOtherPacificIslander", nativeHawaiianorOtherPacificIslander_str);
            dt_read.Rows.Add(dr1);

            // White
            white_str = (dtEarlyEduStu.Rows[i]["Sibling10_EthnicityWhite"].ToString() == "2") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("White", white_str);
            dt_read.Rows.Add(dr1);

            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Race");
            dt_read.Rows.Add(dr1);






            // Sibling 10 PrimaryLanguage
            primaryLanguage_str = dtEarlyEduStu.Rows[i]["Sibling10_PrimaryLanguage"].ToString().PadLeft(3, '0');
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("PrimaryLanguage", primaryLanguage_str);
            dt_read.Rows.Add(dr1);

            // Sibling 10 SecondLanguage
            secondLanguage_str = dtEarlyEduStu.Rows[i]["Sibling10_SecondaryLanguage"].ToString().Trim();
            if (secondLanguage_str.Length > 0) {
              dr1 = dt_read.NewRow();
              dr1["Record"] = CreateValStr("SecondLanguage", secondLanguage_str.PadLeft(3, '0'));
              dt_read.Rows.Add(dr1);
            }

            immunizationsUptoDate_str = (dtEarlyEduStu.Rows[i]["Sibling10_ImmunizationsUptoDate"].ToString() == "True") ? "1" : "0";
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("ImmunizationsUptoDate", immunizationsUptoDate_str);
            dt_read.Rows.Add(dr1);

            countyOfResidence_str = dtEarlyEduStu.Rows[i]["Sibling10_CountyOfResidence"].ToString();
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("CountyOfResidence", countyOfResidence_str.PadLeft(2, '0'));
            dt_read.Rows.Add(dr1);

            // end sibling
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateEndStr("Sibling");
            dt_read.Rows.Add(dr1);

          }

          // end siblings
          dr1 = dt_read.NewRow();
          // Closes the wrapper inside the same count test that opened it, so the Siblings tags
          // always pair.
          dr1["Record"] = CreateEndStr("Siblings");
          dt_read.Rows.Add(dr1);
        }

      }

      // begin registration record
      dr1 = dt_read.NewRow();
      // RegistrationRecord opens after Student and any Siblings. It holds program, referrals,
      // registration date, attendance, fee, funding, IEP status and registering persons, in that
      // order.
      dr1["Record"] = CreateStartStr("RegistrationRecord");
      dt_read.Rows.Add(dr1);

      // The raw program code is written, not the ProgramNameDesc description the query also
      // fetches. A '00' code is not filtered here; Check_Errors reports it.
      string programName_str = dtEarlyEduStu.Rows[i]["ProgramName"].ToString();
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("ProgramName", programName_str);

      dt_read.Rows.Add(dr1);






      if (recordType == "EE") {
        // Referral-to is written only for 'EE' and only when the code is not exactly '00'. An
        // empty value is not '00', so the wrapper tags are still written, around an empty row.
        string programReferralTo_str = dtEarlyEduStu.Rows[i]["ServicesOrProgramReferredTo"].ToString();
        if (programReferralTo_str != "00") {

          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateStartStr("ProgramReferralsTo");
          dt_read.Rows.Add(dr1);

          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("ProgramReferralTo", programReferralTo_str);

          dt_read.Rows.Add(dr1);

          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateEndStr("ProgramReferralsTo");
          dt_read.Rows.Add(dr1);
        }
      }

      if (recordType == "EE") {
        // Referral-from follows the same rule: 'EE' only, skipped on '00', and wrapped in its own
        // plural element.
        string programReferralFrom_str = dtEarlyEduStu.Rows[i]["ServicesOrProgramReferredFrom"].ToString();
        if (programReferralFrom_str != "00") {



          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateStartStr("ProgramReferralsFrom");
          dt_read.Rows.Add(dr1);

          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("ProgramReferralFrom", programReferralFrom_str);

          dt_read.Rows.Add(dr1);

          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateEndStr("ProgramReferralsFrom");
          dt_read.Rows.Add(dr1);
        }
      }

      // Registration date as yyyy-mm-dd text. An empty value drops the element, and Check_Errors
      // reports that case.
      string registrationDate_str = dtEarlyEduStu.Rows[i]["RegistrationDate"].ToString();
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("ProgramRegistrationDate", registrationDate_str);

      dt_read.Rows.Add(dr1);






      if (recordType == "EE") {
        // 'EE' only: CountOfClasses is written as stored, while Check_Errors requires 1 to 20.
        string countOfClasses_str = dtEarlyEduStu.Rows[i]["CountOfClasses"].ToString();
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("CountOfClasses", countOfClasses_str);

        dt_read.Rows.Add(dr1);

        // At most one attendance element is written. Hours win when non-empty and not '0', and
        // only otherwise is days considered. Hours '12' with days '3' writes HoursAttended 12
        // alone; hours '0' with days '3' writes DaysAttended 3; both empty or '0' writes neither.
        string hoursAttended_str = dtEarlyEduStu.Rows[i]["HoursAttended"].ToString();
        string daysAttended_str = dtEarlyEduStu.Rows[i]["DaysAttended"].ToString();

        // Only an empty string or exactly '0' counts as no hours; any other text, '00' included,
        // is written as the hours value.
        if (hoursAttended_str != "" && hoursAttended_str != "0") {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("HoursAttended", hoursAttended_str);

          dt_read.Rows.Add(dr1);                    
        } else if (daysAttended_str != "" && daysAttended_str != "0") {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("DaysAttended", daysAttended_str);

          dt_read.Rows.Add(dr1);

        }

      }

      // fee status

      if (recordType == "EE") {
        // For 'EE', fee status is written unless it is exactly '00'.
        string feeStatus_str = dtEarlyEduStu.Rows[i]["FeeStatus"].ToString();
        if (feeStatus_str != "00") {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("FeeStatus", feeStatus_str);

          dt_read.Rows.Add(dr1);
        }
      } else {
        // Every non-'EE' record gets the fixed fee status '04', whatever is stored.
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FeeStatus", "04");

        dt_read.Rows.Add(dr1);

      }






      // funding sources
      dr1 = dt_read.NewRow();
      // FundingSources is always written. When no source applies it is an empty element, and
      // Check_Errors reports that case.
      dr1["Record"] = CreateStartStr("FundingSources");
      dt_read.Rows.Add(dr1);

      if (recordType == "EES") {
        // Pathway applies only to 'EES' and is written as its stored text when non-empty.
        string fundingSource1_str = dtEarlyEduStu.Rows[i]["FundingSource_Pathway"].ToString();
        if (fundingSource1_str != "") {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("FundingSource", fundingSource1_str);

          dt_read.Rows.Add(dr1);
        }
      }

      // Each flag whose text is exactly 'True' adds one FundingSource element with a fixed
      // two-digit code. Several flags can be set, giving several elements in the order of these
      // tests.
      if (dtEarlyEduStu.Rows[i]["FundingSource_ParentFee"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "01");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_SR"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "02");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_ECFE"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "03");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_ECSE"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "04");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_HeadStart"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "05");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_EarlyHeadStart"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "06");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_Title1"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "07");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_NonDHSFundedChildcare"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "08");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_OtherDistrict"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "09");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_OtherCounty"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "10");

        dt_read.Rows.Add(dr1);
      }

      // The codes are written literally for each flag rather than looked up, so a code change has
      // to be made in these tests.
      if (dtEarlyEduStu.Rows[i]["FundingSource_CommunityScholarship"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "12");

        dt_read.Rows.Add(dr1);
      }

      if (dtEarlyEduStu.Rows[i]["FundingSource_PrivateFoundationGrant"].ToString() == "True") {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FundingSource", "13");

        dt_read.Rows.Add(dr1);
      }

      // The closing tag is written in all cases, to match the unconditional opening.
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateEndStr("FundingSources");
      dt_read.Rows.Add(dr1);

      // IEP status from the student row, written as stored; Check_Errors reports a value of '0'.
      string iepStatus = dtEarlyEduStu.Rows[i]["IepStatus"].ToString();
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("IEPStatus", iepStatus);

      dt_read.Rows.Add(dr1);






      // Registering Persons

      dr1 = dt_read.NewRow();
      // RegisteringPersons always holds person 1; person 2 follows only when a cleaned last name
      // is present.
      dr1["Record"] = CreateStartStr("RegisteringPersons");
      dt_read.Rows.Add(dr1);

      dr1 = dt_read.NewRow();
      // Person 1's element is written unconditionally, though each field inside may still be
      // skipped when empty.
      dr1["Record"] = CreateStartStr("RegisteringPerson");
      dt_read.Rows.Add(dr1);

      // Names are cleaned with the name set and skipped when empty.
      lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["RegisteringPerson1_LastName"].ToString(), k_alpha_dash_apostrophe);
      if (lastName_str.Length > 0) {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("LastName", lastName_str);
        dt_read.Rows.Add(dr1);
      }

      firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["RegisteringPerson1_FirstName"].ToString(), k_alpha_dash_apostrophe);
      if (firstName_str.Length > 0) {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("FirstName", firstName_str);
        dt_read.Rows.Add(dr1);
      }

      // DateOfBirth is yyyy-mm-dd text from the query and is omitted when empty.
      birthDate_str = dtEarlyEduStu.Rows[i]["RegisteringPerson1_DateOfBirth"].ToString();
      if (birthDate_str.Length > 0) {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
        dt_read.Rows.Add(dr1);
      }

      // The relationship type is written as stored, with no filtering. A '0000' value reaches the
      // file, and Check_Errors reports it.
      string relationshipType_str = dtEarlyEduStu.Rows[i]["RegisteringPerson1_Type"].ToString();
      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("RegisteringPersonType", relationshipType_str);
      dt_read.Rows.Add(dr1);

      // Education background is skipped when empty or exactly '0000'.
      string educationBackground_str = dtEarlyEduStu.Rows[i]["RegisteringPerson1_EducationBackground"].ToString();
      if (educationBackground_str.Length > 0 ) {
        if (educationBackground_str != "0000") {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("EducationBackground", educationBackground_str);
          dt_read.Rows.Add(dr1);
        }
      }

      // Employment status is skipped when empty or exactly '00'.
      string employmentStatus_str = dtEarlyEduStu.Rows[i]["RegisteringPerson1_EmploymentStatus"].ToString();
      if (employmentStatus_str.Length > 0 ) {
        if (employmentStatus_str != "00") {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("EmploymentStatus", employmentStatus_str);
          dt_read.Rows.Add(dr1);
        }
      }

      // Income keeps digits only: '$52,000' becomes '52000', and '40,000.50' becomes '4000050'. A
      // value with no digits becomes empty and is skipped.
      string householdIncome_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["RegisteringPerson1_HouseholdIncome"].ToString(), k_numeric);
      if (householdIncome_str.Length > 0) {
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("HouseholdIncome", householdIncome_str);
        dt_read.Rows.Add(dr1);


      }

      // Household size is skipped when empty or exactly '0'.
      string householdSize_str = dtEarlyEduStu.Rows[i]["RegisteringPerson1_NumPeopleInHousehold"].ToString();
      if (householdSize_str.Length > 0 ) {
        if (householdSize_str != "0") {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("NoOfPeopleInHousehold", householdSize_str);
          dt_read.Rows.Add(dr1);
        }


      }

      // Interpreter flag: 'True' gives '1' and anything else '0'; it is always written.
      string receivesInterpretAsst_str = (dtEarlyEduStu.Rows[i]["RegisteringPerson1_ReceiveInterpretAssist"].ToString() == "True") ? "1" : "0";
      dr1 = dt_read.NewRow();

      dr1["Record"] = CreateValStr("ReceivingInterpreterAsst", receivesInterpretAsst_str);
      dt_read.Rows.Add(dr1);

      // Participation type '00' is written as '01'. Other codes pass unchanged, and an empty value
      // leaves no element.
      string classroomVolunteerType_str = dtEarlyEduStu.Rows[i]["RegisteringPerson1_ClassroomParticipationType"].ToString();

      if (classroomVolunteerType_str == "00") {
          classroomVolunteerType_str = "01";
      }
      

      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateValStr("ClassRoomVolunteerType", classroomVolunteerType_str);
      dt_read.Rows.Add(dr1);

      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateEndStr("RegisteringPerson");
      dt_read.Rows.Add(dr1);
      




      // Person 2 counts as present when the cleaned last name is non-empty. Cleaning replaces
      // characters rather than removing them, so a last name of disallowed characters only, such
      // as '12', still counts as present and is written as spaces.
      lastName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["RegisteringPerson2_LastName"].ToString(), k_alpha_dash_apostrophe);

      if (lastName_str.Length > 0) {



        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateStartStr("RegisteringPerson");
        dt_read.Rows.Add(dr1);

        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("LastName", lastName_str);
        dt_read.Rows.Add(dr1);

        // Person 2's fields follow the same skip rules as person 1's, read from the
        // RegisteringPerson2_ columns.
        firstName_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["RegisteringPerson2_FirstName"].ToString(), k_alpha_dash_apostrophe);
        if (firstName_str.Length > 0) {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("FirstName", firstName_str);
          dt_read.Rows.Add(dr1);
        }

        birthDate_str = dtEarlyEduStu.Rows[i]["RegisteringPerson2_DateOfBirth"].ToString();
        if (birthDate_str.Length > 0) {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("DateOfBirth", birthDate_str);
          dt_read.Rows.Add(dr1);
        }

        // Type is written as stored, '0000' included; Check_Errors flags that value only when both
        // of person 2's names are filled.
        relationshipType_str = dtEarlyEduStu.Rows[i]["RegisteringPerson2_Type"].ToString();
        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("RegisteringPersonType", relationshipType_str);
        dt_read.Rows.Add(dr1);

        educationBackground_str = dtEarlyEduStu.Rows[i]["RegisteringPerson2_EducationBackground"].ToString();
        if (educationBackground_str.Length > 0) {
          if (educationBackground_str != "0000") {
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("EducationBackground", educationBackground_str);
            dt_read.Rows.Add(dr1);
          }
        }

        employmentStatus_str = dtEarlyEduStu.Rows[i]["RegisteringPerson2_EmploymentStatus"].ToString();
        if (employmentStatus_str.Length > 0) {
          if (employmentStatus_str != "00") {
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("EmploymentStatus", employmentStatus_str);
            dt_read.Rows.Add(dr1);
          }
        }

        // Digits-only income, as for person 1.
        householdIncome_str = MassageStringForPermittedCharactersOnly(dtEarlyEduStu.Rows[i]["RegisteringPerson2_HouseholdIncome"].ToString(), k_numeric);
        if (householdIncome_str.Length > 0) {
          dr1 = dt_read.NewRow();
          dr1["Record"] = CreateValStr("HouseholdIncome", householdIncome_str);
          dt_read.Rows.Add(dr1);
        }

        householdSize_str = dtEarlyEduStu.Rows[i]["RegisteringPerson2_NumPeopleInHousehold"].ToString();
        if (householdSize_str.Length > 0 ) {
          if (householdSize_str != "0") {
            dr1 = dt_read.NewRow();
            dr1["Record"] = CreateValStr("NoOfPeopleInHousehold", householdSize_str);
            dt_read.Rows.Add(dr1);
          }
        }

        receivesInterpretAsst_str = (dtEarlyEduStu.Rows[i]["RegisteringPerson2_ReceiveInterpretAssist"].ToString() == "True") ? "1" : "0";
        dr1 = dt_read.NewRow();

        dr1["Record"] = CreateValStr("ReceivingInterpreterAsst", receivesInterpretAsst_str);
        dt_read.Rows.Add(dr1);

        // Same '00' to '01' substitution as for person 1, kept in a separate variable.
        string classroomVolunteerType_str2 = dtEarlyEduStu.Rows[i]["RegisteringPerson2_ClassroomParticipationType"].ToString();
        if (classroomVolunteerType_str2 == "00") {
          classroomVolunteerType_str2 = "01";
        }

        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateValStr("ClassRoomVolunteerType", classroomVolunteerType_str2);
        dt_read.Rows.Add(dr1);



        dr1 = dt_read.NewRow();
        dr1["Record"] = CreateEndStr("RegisteringPerson");
        dt_read.Rows.Add(dr1);

      }


      dr1 = dt_read.NewRow();
      // Closes the persons list, then RegistrationRecord, then the record; these closes have to
      // stay in the reverse order of their openings.
      dr1["Record"] = CreateEndStr("RegisteringPersons");
      dt_read.Rows.Add(dr1);

      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateEndStr("RegistrationRecord");

      dt_read.Rows.Add(dr1);

      // end student program registration record

      dr1 = dt_read.NewRow();
      dr1["Record"] = CreateEndStr("StudentProgramRegistrationRecord");
      dt_read.Rows.Add(dr1);

    }

    // end student program registration records
    dr1 = dt_read.NewRow();
    // After the loop, the records wrapper and the root close. With zero rows, these two follow
    // directly after the header.
    dr1["Record"] = CreateEndStr("StudentProgramRegistrationRecords");
    dt_read.Rows.Add(dr1);

    dr1 = dt_read.NewRow();
    dr1["Record"] = CreateEndStr("EEStudentProgramRegistration");
    dt_read.Rows.Add(dr1);

    #endregion

    // The file name with '.xml', an empty delimiter, a header-row count of '0' and the finished
    // table are stored under session keys before Common.ExportFile_To_Text is called with two
    // false arguments.
    Context.Session["ExportFileName"] = outputfile + ".xml";
    Context.Session["ExportFileDelimiter"] = "";
    Context.Session["ExportFileHeaderRowCount"] = "0";
    Context.Session["ExportFileDataTable"] = dt_read;

    Common.ExportFile_To_Text(false, false);

    // Returns the same table object that was stored in session, so a change made to it later also
    // shows through the session entry.
    return dt_read;

  }





  /// <summary>
  /// Reruns the full check for the current record type; Page_Load registers this button for full
  /// postbacks.
  /// </summary>
  protected void btn_check_errors_Click(object sender, EventArgs e) {

    Check_Errors();

  }

  /// <summary>
  /// Reruns the check when the record type changes, so the lists match the newly selected type.
  /// </summary>
  protected void ddl_record_type_SelectedIndexChanged(object sender, EventArgs e) {

    Check_Errors();

  }

  /// <summary>
  /// Validates every record of the selected type and year and shows the results. It resets all
  /// category lists and queries the records. It then runs each row through the checks, adding at
  /// most one message per name text and category, builds a summary with counts, and binds each
  /// category that has errors. Most checks apply to both types; county, registering-person details
  /// and siblings are checked for 'EES', and attendance, class count and fee status for 'EE'. The
  /// method only reads data.
  /// </summary>
  protected void Check_Errors() {

    // Get Registration Information

    string tableName = SqlTableDefinitions.GetAYearTablename("Students");
    string tableName2 = "StuContactRefOther";
    string earlyEduTableName = "earlyeducation_mn";

    // endYear is used only in the summary row, which shows the year as 'n-(n+1)'.
    int schoolYear = Convert.ToInt16(Context.Session["schoolSpecsYear"]);
    int endYear = schoolYear + 1;

    string recordType = ddl_record_type.SelectedValue;

    DataTable dt_read = new DataTable();
    DataColumn dc_read = new DataColumn();

    dc_read.DataType = System.Type.GetType("System.String");
    dc_read.ColumnName = "Record";
    dt_read.Columns.Add(dc_read);

    // error counts
    int num_state_id_errors = 0;
    // One counter per category. Each rises only when a message is actually added, so after
    // de-duplication it counts distinct name texts with that problem.
    int num_birth_date_errors = 0;
    int num_registration_date_errors = 0;
    int num_program_name_errors = 0;
    int num_hours_days_attended_errors = 0;
    int num_hours_attended_errors = 0;
    int num_days_attended_errors = 0;
    int num_count_of_classes_errors = 0;
    int num_registering_person_1_member_type_errors = 0;
    int num_registering_person_1_birth_date_errors = 0;
    int num_registering_person_1_num_people_in_household_errors = 0;
    int num_registering_person_1_name_errors = 0;
    int num_registering_person_2_member_type_errors = 0;
    int num_registering_person_2_birth_date_errors = 0;
    int num_registering_person_2_num_people_in_household_errors = 0;
    int num_registering_person_2_name_errors = 0;
    int num_fee_status_errors = 0;
    int num_funding_sources_errors = 0;
    int num_county_of_residence_errors = 0;
    int num_sibling_county_of_residence_errors = 0;
    int num_sibling_state_id_errors = 0;
    int num_iep_status_errors = 0;

    // loadDT_summary returns two empty tables with the same ERROR column. Index 0 receives the
    // summary rows, and index 1 is the template cloned for each category.
    DataTable[] chapterTables = loadDT_summary();

    DataTable dt_summary = chapterTables[0];
    DataTable dt_summaryBlank = chapterTables[1];

    // student errors
    DataTable dt_summaryStudents = dt_summaryBlank.Clone();
    // Clone copies the column schema without rows, so each category table starts empty on every
    // run. Every label and repeater starts hidden and is shown again only after binding, so
    // categories without errors stay invisible.
    lbl_student_records.Visible = false;
    rpt_student_records.Visible = false;

    // state id errors
    DataTable dt_state_id_errors = dt_summaryBlank.Clone();
    lbl_state_id_errors.Visible = false;
    rpt_state_id_errors.Visible = false;

    // birth date errors
    DataTable dt_birth_date_errors = dt_summaryBlank.Clone();
    lbl_birth_date_errors.Visible = false;
    rpt_birth_date_errors.Visible = false;

    // registration date errors
    DataTable dt_registration_date_errors = dt_summaryBlank.Clone();
    lbl_registration_date_errors.Visible = false;
    rpt_registration_date_errors.Visible = false;

    // program name errors
    DataTable dt_program_name_errors = dt_summaryBlank.Clone();
    lbl_program_name_errors.Visible = false;
    rpt_program_name_errors.Visible = false;

    // hours / days attended errors
    DataTable dt_hours_days_attended_errors = dt_summaryBlank.Clone();
    // Three attendance categories: both values set, hours over 999, and days over 999. The message
    // for records with no attendance at all also goes into the days table.
    lbl_hours_days_attended_errors.Visible = false;
    rpt_hours_days_attended_errors.Visible = false;

    // hours attended
    DataTable dt_hours_attended_errors = dt_summaryBlank.Clone();
    lbl_hours_attended_errors.Visible = false;
    rpt_hours_attended_errors.Visible = false;

    // days attended
    DataTable dt_days_attended_errors = dt_summaryBlank.Clone();
    lbl_days_attended_errors.Visible = false;
    rpt_days_attended_errors.Visible = false;

    // count of classes errors
    DataTable dt_count_of_classes_errors = dt_summaryBlank.Clone();
    lbl_count_of_classes_errors.Visible = false;
    rpt_count_of_classes_errors.Visible = false;

    // registering person 1 type errors
    DataTable dt_registering_person_1_type_errors = dt_summaryBlank.Clone();
    // Registering-person categories are kept apart for person 1 and person 2, and for type, name,
    // birth date and household size.
    lbl_registering_person_1_type_errors.Visible = false;
    rpt_registering_person_1_type_errors.Visible = false;

    // registering person 1 name errors
    DataTable dt_registering_person_1_name_errors = dt_summaryBlank.Clone();
    lbl_registering_person_1_name_errors.Visible = false;
    rpt_registering_person_1_name_errors.Visible = false;

    // registering person 1 birth date errors
    DataTable dt_registering_person_1_birth_date_errors = dt_summaryBlank.Clone();
    lbl_registering_person_1_date_of_birth_errors.Visible = false;
    rpt_registering_person_1_date_of_birth_errors.Visible = false;

    // registering person 1 household size errors
    DataTable dt_registering_person_1_household_size_errors = dt_summaryBlank.Clone();
    lbl_registering_person_1_household_size_errors.Visible = false;
    rpt_registering_person_1_household_size_errors.Visible = false;

    // registering person 2 type errors
    DataTable dt_registering_person_2_type_errors = dt_summaryBlank.Clone();
    lbl_registering_person_2_type_errors.Visible = false;
    rpt_registering_person_2_type_errors.Visible = false;

    // registering person 2 name errors
    DataTable dt_registering_person_2_name_errors = dt_summaryBlank.Clone();
    lbl_registering_person_2_name_errors.Visible = false;
    rpt_registering_person_2_name_errors.Visible = false;

    // registering person 2 birth date errors
    DataTable dt_registering_person_2_birth_date_errors = dt_summaryBlank.Clone();
    lbl_registering_person_2_date_of_birth_errors.Visible = false;
    rpt_registering_person_2_date_of_birth_errors.Visible = false;

    // registering person 2 household size errors
    DataTable dt_registering_person_2_household_size_errors = dt_summaryBlank.Clone();
    lbl_registering_person_2_household_size_errors.Visible = false;
    rpt_registering_person_2_household_size_errors.Visible = false;

    // fee status errors
    DataTable dt_fee_status_errors = dt_summaryBlank.Clone();
    lbl_fee_status_errors.Visible = false;
    rpt_fee_status_errors.Visible = false;

    // funding sources errors
    DataTable dt_funding_sources_errors = dt_summaryBlank.Clone();
    lbl_funding_sources_errors.Visible = false;
    rpt_funding_sources_errors.Visible = false;

    // county of residence errors
    DataTable dt_county_of_residence_errors = dt_summaryBlank.Clone();
    lbl_county_of_residence_errors.Visible = false;
    rpt_county_of_residence_errors.Visible = false;

    // sibling county of residence errors
    DataTable dt_sibling_county_of_residence_errors = dt_summaryBlank.Clone();
    // Sibling categories use the sibling's name, not the student's, both in messages and for
    // de-duplication.
    lbl_sibling_county_of_residence_errors.Visible = false;
    rpt_sibling_county_of_residence_errors.Visible = false;

    // sibling State ID errors
    DataTable dt_sibling_state_id_errors = dt_summaryBlank.Clone();
    lbl_sibling_state_id_errors.Visible = false;
    rpt_sibling_state_id_errors.Visible = false;

    // iep status errors
    DataTable dt_iep_status_errors = dt_summaryBlank.Clone();
    lbl_iep_status_errors.Visible = false;
    rpt_iep_status_errors.Visible = false;

    // get early education records
    DataTable dtGetEarlyEdu = DataAccess.RunSqlQuerywithDataTable(

      "SELECT  s.LastName " +


      ", s.FirstName " +
      ", s.MiddleName " +
      ", s.SuffixName as Suffix " +
      ", s.Grade as GradeLevel" +
      ", s.Gender" +
      ", Date_Format(s.DateOfBirth, '%Y-%m-%d') AS BirthDate " +
      ", scro.MarssAlternateID AS StateID " + // refer to the stu contact info other table scro must be joined in for this
      ", s.LanguageMn as PrimaryLanguage " +
      ", s.IepStatus " +

      ", ec.AutoSequenceID " + //child id
      ", Date_Format(ec.RegistrationDate, '%Y-%m-%d') AS RegistrationDate " +
      ", ec.ProgramName" +
      ", ec.CountOfClasses" +
      ", ec.HoursAttended" +
      ", ec.DaysAttended" +
      ", ec.FeeStatus" +
      ", ec.CountyOfResidence" +
      ", ec.McKinneyVentoHomeless" +
      ", ec.ImmunizationsUpToDate" +
      ", ec.SpecialNeeds" +

      // funding sources
      ", ec.FundingSource_Pathway" +
      ", ec.FundingSource_ParentFee" +
      ", ec.FundingSource_SR" +
      ", ec.FundingSource_ECFE" +
      ", ec.FundingSource_ECSE" +
      ", ec.FundingSource_HeadStart" +
      ", ec.FundingSource_EarlyHeadStart" +
      ", ec.FundingSource_Title1" +
      ", ec.FundingSource_NonDHSFundedChildcare" +
      ", ec.FundingSource_OtherDistrict" +
      ", ec.FundingSource_OtherCounty" +
      ", ec.FundingSource_CommunityScholarship" +
      ", ec.FundingSource_PrivateFoundationGrant" +
      ", ec.FundingSource_EarlyLearningScholarship " +

      // registering Person 1
      ", ec.RegisteringPerson1_LastName" +
      ", ec.RegisteringPerson1_FirstName" +
      ", Date_Format(ec.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth " +
      ", ec.RegisteringPerson1_Type" +
      ", ec.RegisteringPerson1_EducationBackground" +
      ", ec.RegisteringPerson1_EmploymentStatus" +
      ", ec.RegisteringPerson1_HouseholdIncome" +
      ", ec.RegisteringPerson1_NumPeopleInHousehold" +
      ", ec.RegisteringPerson1_ReceiveInterpretAssist" +
      ", ec.RegisteringPerson1_ClassroomParticipationType" +

      // registering Person 2
      ", ec.RegisteringPerson2_LastName" +
      ", ec.RegisteringPerson2_FirstName" +
      ", Date_Format(ec.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth " +
      ", ec.RegisteringPerson2_Type" +
      ", ec.RegisteringPerson2_EducationBackground" +
      ", ec.RegisteringPerson2_EmploymentStatus" +
      ", ec.RegisteringPerson2_HouseholdIncome" +
      ", ec.RegisteringPerson2_NumPeopleInHousehold" +
      ", ec.RegisteringPerson2_ReceiveInterpretAssist" +
      ", ec.RegisteringPerson2_ClassroomParticipationType" +

      ", Date_Format(ec.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +

      //  sibling 1 demographics
      ", sibling1_scro.MarssAlternateID AS Sibling1_StateID " +
      ", sibling1.LastName AS Sibling1_LastName" +
      ", sibling1.FirstName AS Sibling1_FirstName" +

      ", ec.Sibling1_CountyOfResidence" +

      //  sibling 2 demographics
      ", sibling2_scro.MarssAlternateID AS Sibling2_StateID " +
      ", sibling2.LastName AS Sibling2_LastName" +
      ", sibling2.FirstName AS Sibling2_FirstName" +

      ", ec.Sibling2_CountyOfResidence" +

      //  sibling 3 demographics
      ", sibling3_scro.MarssAlternateID AS Sibling3_StateID " +
      ", sibling3.LastName AS Sibling3_LastName" +
      ", sibling3.FirstName AS Sibling3_FirstName" +

      ", ec.Sibling3_CountyOfResidence" +

      //  sibling 4 demographics
      ", sibling4_scro.MarssAlternateID AS Sibling4_StateID " +
      ", sibling4.LastName AS Sibling4_LastName" +
      ", sibling4.FirstName AS Sibling4_FirstName" +

      ", ec.Sibling4_CountyOfResidence" +

      //  sibling 5 demographics
      ", sibling5_scro.MarssAlternateID AS Sibling5_StateID " +
      ", sibling5.LastName AS Sibling5_LastName" +
      ", sibling5.FirstName AS Sibling5_FirstName" +

      ", ec.Sibling5_CountyOfResidence" +

      //  sibling 6 demographics
      ", sibling6_scro.MarssAlternateID AS Sibling6_StateID " +
      ", sibling6.LastName AS Sibling6_LastName" +
      ", sibling6.FirstName AS Sibling6_FirstName" +

      ", ec.Sibling6_CountyOfResidence" +

      //  sibling 7 demographics
      ", sibling7_scro.MarssAlternateID AS Sibling7_StateID " +
      ", sibling7.LastName AS Sibling7_LastName" +
      ", sibling7.FirstName AS Sibling7_FirstName" +

      ", ec.Sibling7_CountyOfResidence" +

      //  sibling 8 demographics
      ", sibling8_scro.MarssAlternateID AS Sibling8_StateID " +
      ", sibling8.LastName AS Sibling8_LastName" +
      ", sibling8.FirstName AS Sibling8_FirstName" +

      ", ec.Sibling8_CountyOfResidence" +

      //  sibling 9 demographics
      ", sibling9_scro.MarssAlternateID AS Sibling9_StateID " +
      ", sibling9.LastName AS Sibling9_LastName" +
      ", sibling9.FirstName AS Sibling9_FirstName" +

      ", ec.Sibling9_CountyOfResidence" +

      //  sibling 10 demographics
      ", sibling10_scro.MarssAlternateID AS Sibling10_StateID " +
      ", sibling10.LastName AS Sibling10_LastName" +
      ", sibling10.FirstName AS Sibling10_FirstName" +

      ", ec.Sibling10_CountyOfResidence" +

      " FROM " + earlyEduTableName + " ec " +


      // joins to get most demographic info

      "LEFT JOIN " + tableName + " s ON ec.StuRefNum = s.StuRefNum " +
      // sibling 1
      "LEFT JOIN " + tableName + " sibling1 ON sibling1.StuRefNum = ec.Sibling1_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling1_scro ON sibling1.StuRefNum = sibling1_scro.StuRefNum " +
      // sibling 2
      "LEFT JOIN " + tableName + " sibling2 ON sibling2.StuRefNum = ec.Sibling2_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling2_scro ON sibling2.StuRefNum = sibling2_scro.StuRefNum " +
      // sibling 3
      "LEFT JOIN " + tableName + " sibling3 ON sibling3.StuRefNum = ec.Sibling3_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling3_scro ON sibling3.StuRefNum = sibling3_scro.StuRefNum " +
      // sibling 4
      "LEFT JOIN " + tableName + " sibling4 ON sibling4.StuRefNum = ec.Sibling4_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling4_scro ON sibling4.StuRefNum = sibling4_scro.StuRefNum " +
      // sibling 5
      "LEFT JOIN " + tableName + " sibling5 ON sibling5.StuRefNum = ec.Sibling5_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling5_scro ON sibling5.StuRefNum = sibling5_scro.StuRefNum " +
      // sibling 6
      "LEFT JOIN " + tableName + " sibling6 ON sibling6.StuRefNum = ec.Sibling6_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling6_scro ON sibling6.StuRefNum = sibling6_scro.StuRefNum " +
      // sibling 7
      "LEFT JOIN " + tableName + " sibling7 ON sibling7.StuRefNum = ec.Sibling7_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling7_scro ON sibling7.StuRefNum = sibling7_scro.StuRefNum " +
      // sibling 8
      "LEFT JOIN " + tableName + " sibling8 ON sibling8.StuRefNum = ec.Sibling8_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling8_scro ON sibling8.StuRefNum = sibling8_scro.StuRefNum " +
      // sibling 9
      "LEFT JOIN " + tableName + " sibling9 ON sibling9.StuRefNum = ec.Sibling9_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling9_scro ON sibling9.StuRefNum = sibling9_scro.StuRefNum " +
      // sibling 10
      "LEFT JOIN " + tableName + " sibling10 ON sibling10.StuRefNum = ec.Sibling10_StuRefNum " +
      "LEFT JOIN " + tableName2 + " sibling10_scro ON sibling10.StuRefNum = sibling10_scro.StuRefNum " +

      "JOIN " + tableName2 + " scro ON ec.StuRefNum = scro.StuRefNum " +

      "WHERE " +
      "ec.Year = " + schoolYear.ToString() + " " +
      "AND ec.RecordType = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(recordType) + "' " +
      "AND s.Grade!=98 " + 
      " ORDER BY s.LastName,s.FirstName,ec.AutoSequenceID;");

    // add_error ends true when the current category already has a message containing the same name
    // text, and a new row is added only while it stays false. The records come from dtGetEarlyEdu,
    // queried with the same filter and ordering as the export but fewer columns. Registering
    // persons' birth dates come back here as m/d/Y text and are only tested for emptiness.
    bool add_error = false;

    // Counts records, not distinct students, so a student with two records is listed twice.
    int num_students = 0;

    lbl_state_id_errors.Visible = false;
    lbl_registration_date_errors.Visible = false;
    lbl_program_name_errors.Visible = false;
    lbl_hours_days_attended_errors.Visible = false;

    lbl_count_of_classes_errors.Visible = false;
    lbl_registering_person_1_name_errors.Visible = false;
    lbl_registering_person_1_type_errors.Visible = false;
    lbl_registering_person_1_date_of_birth_errors.Visible = false;
    lbl_registering_person_1_household_size_errors.Visible = false;
    lbl_registering_person_2_name_errors.Visible = false;
    lbl_registering_person_2_type_errors.Visible = false;
    lbl_registering_person_2_date_of_birth_errors.Visible = false;
    lbl_registering_person_2_household_size_errors.Visible = false;
    lbl_fee_status_errors.Visible = false;
    lbl_funding_sources_errors.Visible = false;
    lbl_county_of_residence_errors.Visible = false;

    // for each student with Early Ed / Early Ed Scholarship record
    foreach (DataRow dtRow1 in dtGetEarlyEdu.Rows) {

      // get student name
      string lastName_str = dtRow1["LastName"].ToString();
      // Raw names from the student row, not cleaned. They form the 'Last, First' text that both
      // the messages and the de-duplication rely on.
      string firstName_str = dtRow1["FirstName"].ToString();
      string stateID_str = dtRow1["StateID"].ToString();

      // set label text
      lbl_student_records.Text = "File will include records for the following students:";

      // add student to summary
      DataRow drSummary = dt_summaryStudents.NewRow();

      // Every record is listed as 'StateID Last, First', whether or not it has errors.
      drSummary["ERROR"] = stateID_str + " " + lastName_str + ", " + firstName_str;
      dt_summaryStudents.Rows.Add(drSummary);

      num_students++;

      // Validate State IDs
      if (stateID_str.Length != 13) {

        // The state ID must be exactly 13 characters; an empty ID and one of 12 or 14 characters
        // are all reported.
        add_error = false;

        // De-duplication scan shared by every category: if an existing message contains the same
        // 'Last, First' text, the new one is skipped. A student with several records therefore
        // gets one message per category, and the counter rises once.
        for (int i1 = 0; i1 < dt_state_id_errors.Rows.Count; i1++) {

          add_error = false;
          if (dt_state_id_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
            add_error = true;
            break;
          }
        }

        if (add_error == false) {
          lbl_state_id_errors.Text = "MARSS ID Number Errors";
          DataRow dr1 = dt_state_id_errors.NewRow();

          dr1["ERROR"] = stateID_str + " " + lastName_str + ", " + firstName_str + " - invalid student MARSS ID number ";

          dt_state_id_errors.Rows.Add(dr1);
          num_state_id_errors++;
        }

      }

      // Validate Birth Dates
      if (dtRow1["BirthDate"].ToString() == "") {

        // The birth date comes from the student row; an empty value, including one from a database
        // null, is reported.
        add_error = false;

        for (int i1 = 0; i1 < dt_birth_date_errors.Rows.Count; i1++) {

          add_error = false;
          if (dt_birth_date_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
            add_error = true;
            break;
          }
        }

        if (add_error == false) {
          lbl_birth_date_errors.Text = "Birth Date Errors";
          DataRow dr1 = dt_birth_date_errors.NewRow();

          dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no birth date specified in student data ";

          dt_birth_date_errors.Rows.Add(dr1);
          num_birth_date_errors++;
        }

      }

      // County of residence is checked only for 'EES', the only type for which the export writes
      // it.
      if (recordType == "EES") {

        // Validate County of Residence
        string countyOfResidence_str = dtRow1["CountyOfResidence"].ToString();
        // Empty text, or anything IsNumeric rejects, counts as missing. IsNumeric rejects zero, so
        // '0' and '00' get the 'no county' message rather than 'invalid'.
        if(countyOfResidence_str=="" || !IsNumeric(countyOfResidence_str)) {

          add_error = false;

          for (int i1 = 0; i1 < dt_county_of_residence_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_county_of_residence_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_county_of_residence_errors.Text = "County of Residence Errors";
            DataRow dr1 = dt_county_of_residence_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no county of residence specified in record ";

            dt_county_of_residence_errors.Rows.Add(dr1);
            num_county_of_residence_errors++;
          }

        } else if (Convert.ToInt16(countyOfResidence_str) < 1 || Convert.ToInt16(countyOfResidence_str) > 87) {

          // Reached for non-zero numeric text. Values outside 1 to 87, such as '90' or '-3', are
          // reported as invalid.
          add_error = false;

          for (int i1 = 0; i1 < dt_county_of_residence_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_county_of_residence_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_county_of_residence_errors.Text = "County of Residence Errors";
            DataRow dr1 = dt_county_of_residence_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - invalid county of residence specified in record ";

            dt_county_of_residence_errors.Rows.Add(dr1);
            num_county_of_residence_errors++;
          }
        }

      }

      // Validate Registration Dates
      if (dtRow1["RegistrationDate"].ToString() == "") {

        // An empty registration date means the record has none, and the export would then omit
        // ProgramRegistrationDate.
        add_error = false;

        for (int i1 = 0; i1 < dt_registration_date_errors.Rows.Count; i1++) {

          add_error = false;
          if (dt_registration_date_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
            add_error = true;
            break;
          }
        }

        if (add_error == false) {
          lbl_registration_date_errors.Text = "Registration Date Errors";
          DataRow dr1 = dt_registration_date_errors.NewRow();

          dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no registration date specified in record ";

          dt_registration_date_errors.Rows.Add(dr1);
          num_registration_date_errors++;
        }

      }

      // Validate Program Name
      if (dtRow1["ProgramName"].ToString() == "00") {

        // Only the exact code '00' is reported; an empty program code does not match it.
        add_error = false;

        for (int i1 = 0; i1 < dt_program_name_errors.Rows.Count; i1++) {

          add_error = false;
          if (dt_program_name_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
            add_error = true;
            break;
          }
        }

        if (add_error == false) {
          lbl_program_name_errors.Text = "Program Name Errors";
          DataRow dr1 = dt_program_name_errors.NewRow();

          dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no program name specified in record ";

          dt_program_name_errors.Rows.Add(dr1);
          num_program_name_errors++;
        }

      }

      // Validate IEP status
      if (dtRow1["IepStatus"].ToString() == "0") {

        // IEP status exactly '0' is reported, and an empty value from a database null is not. The
        // message points the user to where that status is entered.
        add_error = false;

        for (int i1 = 0; i1 < dt_iep_status_errors.Rows.Count; i1++) {

          add_error = false;
          if (dt_iep_status_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
            add_error = true;
            break;
          }
        }

        if (add_error == false) {
          lbl_iep_status_errors.Text = "IEP Status Errors";
          DataRow dr1 = dt_iep_status_errors.NewRow();

          dr1["ERROR"] = lastName_str + ", " + firstName_str + " - IEP status not specified for this student.  IEP status may be found on Student Data page in Special Ed tab.";

          dt_iep_status_errors.Rows.Add(dr1);
          num_iep_status_errors++;
        }
      }

      // Validate Hours/Days Attended
      if (recordType=="EE") {

        // Empty attendance text counts as 0. Non-empty values are converted to Int16, whose upper
        // limit is 32767.
        int hoursAttended = 0;
        int daysAttended = 0;
        if (dtRow1["HoursAttended"].ToString() != "") { hoursAttended = Convert.ToInt16(dtRow1["HoursAttended"]); }
        if (dtRow1["DaysAttended"].ToString() != "") { daysAttended = Convert.ToInt16(dtRow1["DaysAttended"]); }

        // The three tests form one chain, so a record gets at most one of these messages: both
        // values above zero is checked first, then hours over 999, then days over 999. Hours 1200
        // with days 5 reports only the both-set error.
        if (hoursAttended > 0 && daysAttended > 0) {

          add_error = false;

          for (int i1 = 0; i1 < dt_hours_days_attended_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_hours_days_attended_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_hours_days_attended_errors.Text = "Hours / Days Attended Errors";
            DataRow dr1 = dt_hours_days_attended_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - has both Hours Attended AND Days Attended specified in record - must have non-zero value for only one of these fields.";

            dt_hours_days_attended_errors.Rows.Add(dr1);
            num_hours_days_attended_errors++;
          }


        } else if (hoursAttended>999) {
          // Reached when hours exceed 999 and days are zero or below, e.g. hours 1200 and days 0.
          add_error = false;

          for (int i1 = 0; i1 < dt_hours_attended_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_hours_attended_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_hours_attended_errors.Text = "Hours Attended Errors";
            DataRow dr1 = dt_hours_attended_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - Hours Attended exceeds maximum permitted value of 999.";

            dt_hours_attended_errors.Rows.Add(dr1);
            num_hours_attended_errors++;
          }

        } else if (daysAttended>999) {
          add_error = false;

          for (int i1 = 0; i1 < dt_days_attended_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_days_attended_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_days_attended_errors.Text = "Days Attended Errors";
            DataRow dr1 = dt_days_attended_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - Days Attended exceeds maximum permitted value of 999.";

            dt_days_attended_errors.Rows.Add(dr1);
            num_days_attended_errors++;
          }
        }

        // A separate test after the chain: both values zero or empty gives the 'must include
        // either' message, filed under days attended and added to that counter. With both at zero
        // the chain above reports nothing, so this is the only attendance message for that record.
        if (hoursAttended == 0 && daysAttended == 0) {

          add_error = false;

          for (int i1 = 0; i1 < dt_days_attended_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_days_attended_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_days_attended_errors.Text = "Days Attended Errors";
            DataRow dr1 = dt_days_attended_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - record must include either Hours Attended or Days Attended.";

            dt_days_attended_errors.Rows.Add(dr1);
            num_days_attended_errors++;
          }
        }
        
      }

      // Validate Count Of Classes (between 1 & 20)
      if (recordType == "EE") {

        // The class count is checked only for 'EE'. An empty value counts as 0 and fails, as does
        // anything above 20, so 0 or 25 is reported.
        int countOfClasses = 0;
        if (dtRow1["CountOfClasses"].ToString() != "") { countOfClasses = Convert.ToInt16(dtRow1["CountOfClasses"]); }

        if (countOfClasses < 1 || countOfClasses > 20) {

          add_error = false;

          for (int i1 = 0; i1 < dt_count_of_classes_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_count_of_classes_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_count_of_classes_errors.Text = "Count of Classes Errors";
            DataRow dr1 = dt_count_of_classes_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - Count of Classes must be between 1 & 20, inclusive.";

            dt_count_of_classes_errors.Rows.Add(dr1);
            num_count_of_classes_errors++;
          }
        }

      }

      // Validate Registering Person 1
      if (dtRow1["RegisteringPerson1_Type"].ToString()=="0000") {

        // A person 1 type of '0000' is reported for every record type.
        add_error = false;

        for (int i1 = 0; i1 < dt_registering_person_1_type_errors.Rows.Count; i1++) {

          add_error = false;
          if (dt_registering_person_1_type_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
            add_error = true;
            break;
          }
        }

        if (add_error == false) {
          lbl_registering_person_1_type_errors.Text = "Registering Person 1 Type Errors";
          DataRow dr1 = dt_registering_person_1_type_errors.NewRow();

          dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no realtionship type specified for registering person 1 in record ";

          dt_registering_person_1_type_errors.Rows.Add(dr1);
          num_registering_person_1_member_type_errors++;
        }
      }

      // Validate Registering Person 2 relationship specified (can be no second person at all)
      if (dtRow1["RegisteringPerson2_Type"].ToString() == "0000") {

        // A person 2 type of '0000' is reported only when both of person 2's raw names are
        // non-empty; with no second person named, that type value is accepted.
        string rpLastName = dtRow1["RegisteringPerson2_LastName"].ToString();
        string rpFirstName = dtRow1["RegisteringPerson2_FirstName"].ToString();

        if (rpLastName.Length != 0 && rpFirstName.Length != 0) {

          add_error = false;

          for (int i1 = 0; i1 < dt_registering_person_2_type_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_registering_person_2_type_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_registering_person_2_type_errors.Text = "Registering Person 2 Type Errors";
            DataRow dr1 = dt_registering_person_2_type_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no realtionship type specified for registering person 2 in record ";

            dt_registering_person_2_type_errors.Rows.Add(dr1);
            num_registering_person_2_member_type_errors++;
          }

        }


      }

      // Validate registering person / people
      if (recordType == "EES") {

        // For 'EES', person 1 must have both names; either one empty is reported.
        string rp1LastName = dtRow1["RegisteringPerson1_LastName"].ToString();
        string rp1FirstName = dtRow1["RegisteringPerson1_FirstName"].ToString();

        if (rp1LastName.Length==0 || rp1FirstName.Length==0) {

          add_error = false;

          for (int i1 = 0; i1 < dt_registering_person_1_name_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_registering_person_1_name_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_registering_person_1_name_errors.Text = "Registering Person 1 Name Errors";
            DataRow dr1 = dt_registering_person_1_name_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no registering person name in record ";

            dt_registering_person_1_name_errors.Rows.Add(dr1);
            num_registering_person_1_name_errors++;
          }

        }

        // Registering Person 1 DOB
        if (dtRow1["RegisteringPerson1_DateOfBirth"].ToString() == "") {

          // Person 1's birth date is m/d/Y text here, checked only for emptiness.
          add_error = false;

          for (int i1 = 0; i1 < dt_registering_person_1_birth_date_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_registering_person_1_birth_date_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_registering_person_1_date_of_birth_errors.Text = "Registering Person 1 Date of Birth Errors";
            DataRow dr1 = dt_registering_person_1_birth_date_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no date of birth listed for registering person in record ";

            dt_registering_person_1_birth_date_errors.Rows.Add(dr1);
            num_registering_person_1_birth_date_errors++;
          }


        }

        // Registering Person 1 number of people in household
        string rp2NumberPeopleInHousehold = dtRow1["RegisteringPerson1_NumPeopleInHousehold"].ToString();

        // An empty household size gets the 'is 0' message; a filled value goes on to the range
        // test.
        if (rp2NumberPeopleInHousehold == "") {

          add_error = false;

          for (int i1 = 0; i1 < dt_registering_person_1_household_size_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_registering_person_1_household_size_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_registering_person_1_household_size_errors.Text = "Registering Person 1 Number of People in Household Errors";
            DataRow dr1 = dt_registering_person_1_household_size_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - number of people in household is 0 for registering person in record ";

            dt_registering_person_1_household_size_errors.Rows.Add(dr1);
            num_registering_person_1_num_people_in_household_errors++;
          }

        } else if(Convert.ToInt16(rp2NumberPeopleInHousehold)<1 || Convert.ToInt16(rp2NumberPeopleInHousehold) > 100) {

          // Filled values outside 1 to 100, e.g. '0' or '150', are reported.
          add_error = false;

          for (int i1 = 0; i1 < dt_registering_person_1_household_size_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_registering_person_1_household_size_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_registering_person_1_household_size_errors.Text = "Registering Person 1 Number of People in Household Errors";
            DataRow dr1 = dt_registering_person_1_household_size_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - number of people in household must be between 1 & 100 inclusive for registering person in record ";

            dt_registering_person_1_household_size_errors.Rows.Add(dr1);
            num_registering_person_1_num_people_in_household_errors++;
          }
        }

        // Person 2's name, birth date and household size are checked whenever person 2's type is
        // not '0000'.
        if (dtRow1["RegisteringPerson2_Type"].ToString() != "0000") {
          string rp2LastName = dtRow1["RegisteringPerson2_LastName"].ToString();
          string rp2FirstName = dtRow1["RegisteringPerson2_FirstName"].ToString();

          if (rp2LastName.Length == 0 || rp2FirstName.Length == 0) {

            add_error = false;

            for (int i1 = 0; i1 < dt_registering_person_2_name_errors.Rows.Count; i1++) {

              add_error = false;
              if (dt_registering_person_2_name_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
                add_error = true;
                break;
              }
            }

            if (add_error == false) {
              lbl_registering_person_2_name_errors.Text = "Registering Person 2 Name Errors";
              DataRow dr1 = dt_registering_person_2_name_errors.NewRow();

              dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no registering person name in record ";

              dt_registering_person_2_name_errors.Rows.Add(dr1);
              num_registering_person_2_name_errors++;
            }

          }

          // Registering Person 2 DOB
          if (dtRow1["RegisteringPerson2_DateOfBirth"].ToString() == "") {

            add_error = false;

            for (int i1 = 0; i1 < dt_registering_person_2_birth_date_errors.Rows.Count; i1++) {

              add_error = false;
              if (dt_registering_person_2_birth_date_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
                add_error = true;
                break;
              }
            }

            if (add_error == false) {
              lbl_registering_person_2_date_of_birth_errors.Text = "Registering Person 2 Date of Birth Errors";
              DataRow dr1 = dt_registering_person_2_birth_date_errors.NewRow();

              dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no date of birth listed for registering person in record ";

              dt_registering_person_2_birth_date_errors.Rows.Add(dr1);
              num_registering_person_2_birth_date_errors++;
            }


          }

          // Registering Person 2 number of people in household
          string rp1NumberPeopleInHousehold = dtRow1["RegisteringPerson2_NumPeopleInHousehold"].ToString();

          if (rp1NumberPeopleInHousehold == "") {

            add_error = false;

            for (int i1 = 0; i1 < dt_registering_person_2_household_size_errors.Rows.Count; i1++) {

              add_error = false;
              if (dt_registering_person_2_household_size_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
                add_error = true;
                break;
              }
            }

            if (add_error == false) {
              lbl_registering_person_2_household_size_errors.Text = "Registering Person 2 Number of People in Household Errors";
              DataRow dr1 = dt_registering_person_2_household_size_errors.NewRow();

              dr1["ERROR"] = lastName_str + ", " + firstName_str + " - number of people in household is 0 for registering person in record ";

              dt_registering_person_2_household_size_errors.Rows.Add(dr1);
              num_registering_person_2_num_people_in_household_errors++;
            }

          } else if (Convert.ToInt16(rp1NumberPeopleInHousehold) < 1 || Convert.ToInt16(rp1NumberPeopleInHousehold) > 100) {

            add_error = false;

            for (int i1 = 0; i1 < dt_registering_person_2_household_size_errors.Rows.Count; i1++) {

              add_error = false;
              if (dt_registering_person_2_household_size_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
                add_error = true;
                break;
              }
            }

            if (add_error == false) {
              lbl_registering_person_2_household_size_errors.Text = "Registering Person 2 Number of People in Household Errors";
              DataRow dr1 = dt_registering_person_2_household_size_errors.NewRow();

              dr1["ERROR"] = lastName_str + ", " + firstName_str + " - number of people in household must be between 1 & 100 inclusive for registering person in record ";

              dt_registering_person_2_household_size_errors.Rows.Add(dr1);
              num_registering_person_2_num_people_in_household_errors++;
            }
          }
        }

        // sibling data
        for (int s1 = 1; s1 <= 10; s1++) {
          // Slots 1 to 10 are read by building each column name from the slot number. A slot is
          // checked only when its joined last name is non-empty, the same test the export uses.
          string siblingLastNameColumn = "Sibling" + s1.ToString() + "_LastName";
          if (dtRow1[siblingLastNameColumn].ToString().Length > 0) {

            string siblingLastName = dtRow1[siblingLastNameColumn].ToString();

            string siblingFirstNameColumn = "Sibling" + s1.ToString() + "_FirstName";
            string siblingFirstName = dtRow1[siblingFirstNameColumn].ToString();

            // validate sibling county of residence
            string siblingCountyOfResidenceColumn = "Sibling" + s1.ToString() + "_CountyOfResidence";
            string siblingCountyOfResidence = dtRow1[siblingCountyOfResidenceColumn].ToString();

            // An empty sibling county is reported as missing; otherwise it is converted and
            // compared with 1 to 87.
            if (siblingCountyOfResidence == "") {

              add_error = false;

              for (int i1 = 0; i1 < dt_sibling_county_of_residence_errors.Rows.Count; i1++) {

                add_error = false;
                if (dt_sibling_county_of_residence_errors.Rows[i1]["ERROR"].ToString().Contains(siblingLastName + ", " + siblingFirstName)) {
                  add_error = true;
                  break;
                }
              }

              if (add_error == false) {
                lbl_sibling_county_of_residence_errors.Text = "Sibling County of Residence Errors";
                DataRow dr1 = dt_sibling_county_of_residence_errors.NewRow();

                dr1["ERROR"] = siblingLastName + ", " + siblingFirstName + " - no county of residence specified in record for sibling ";

                dt_sibling_county_of_residence_errors.Rows.Add(dr1);
                num_sibling_county_of_residence_errors++;
              }

            } else if (Convert.ToInt16(siblingCountyOfResidence) < 1 || Convert.ToInt16(siblingCountyOfResidence) > 87) {

              // An out-of-range sibling county such as '0' or '88' is reported as invalid; '0'
              // lands here rather than in the missing branch.
              add_error = false;

              for (int i1 = 0; i1 < dt_sibling_county_of_residence_errors.Rows.Count; i1++) {

                add_error = false;
                if (dt_sibling_county_of_residence_errors.Rows[i1]["ERROR"].ToString().Contains(siblingLastName + ", " + siblingFirstName)) {
                  add_error = true;
                  break;
                }
              }

              if (add_error == false) {
                lbl_sibling_county_of_residence_errors.Text = "Sibling County of Residence Errors";
                DataRow dr1 = dt_sibling_county_of_residence_errors.NewRow();

                dr1["ERROR"] = siblingLastName + ", " + siblingFirstName + " - invalid county of residence specified for sibling ";

                dt_sibling_county_of_residence_errors.Rows.Add(dr1);
                num_sibling_county_of_residence_errors++;
              }
            }

            // validate sibling State ID
            string siblingStateIdColumn = "Sibling" + s1.ToString() + "_StateID";
            // Only an empty sibling state ID is reported; unlike the student's ID, its length is
            // not checked.
            string siblingStateId = dtRow1[siblingStateIdColumn].ToString();

            if (siblingStateId.Length == 0) {

              add_error = false;

              for (int i1 = 0; i1 < dt_sibling_state_id_errors.Rows.Count; i1++) {

                add_error = false;
                if (dt_sibling_state_id_errors.Rows[i1]["ERROR"].ToString().Contains(siblingLastName + ", " + siblingFirstName)) {
                  add_error = true;
                  break;
                }
              }

              if (add_error == false) {
                lbl_sibling_state_id_errors.Text = "Sibling State ID Errors";
                DataRow dr1 = dt_sibling_state_id_errors.NewRow();

                dr1["ERROR"] = siblingLastName + ", " + siblingFirstName + " - invalid state ID specified for sibling ";

                dt_sibling_state_id_errors.Rows.Add(dr1);
                num_sibling_state_id_errors++;
              }
            }

          }
        }

      }

      // Validate Fee Status - if record type is early education (EE)
      if (recordType=="EE") {

        // Fee status '00' is reported only for 'EE'; 'EES' records are exported with a fixed fee
        // status instead.
        if (dtRow1["FeeStatus"].ToString() == "00") {

          add_error = false;

          for (int i1 = 0; i1 < dt_fee_status_errors.Rows.Count; i1++) {

            add_error = false;
            if (dt_fee_status_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
              add_error = true;
              break;
            }
          }

          if (add_error == false) {
            lbl_fee_status_errors.Text = "Fee Status Errors";
            DataRow dr1 = dt_fee_status_errors.NewRow();

            dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no fee status specified in record ";

            dt_fee_status_errors.Rows.Add(dr1);
            num_fee_status_errors++;
          }
        }

      }



      // Validate Funding Sources
      string fundingSource1_str = dtRow1["FundingSource_Pathway"].ToString();
      // Each flag is read as text: a boolean value renders as 'True' or 'False', and a null
      // renders as empty.
      string fundingSource2_str = dtRow1["FundingSource_ParentFee"].ToString();
      string fundingSource3_str = dtRow1["FundingSource_SR"].ToString();
      string fundingSource4_str = dtRow1["FundingSource_ECFE"].ToString();
      string fundingSource5_str = dtRow1["FundingSource_ECSE"].ToString();
      string fundingSource6_str = dtRow1["FundingSource_HeadStart"].ToString();
      string fundingSource7_str = dtRow1["FundingSource_EarlyHeadStart"].ToString();
      string fundingSource8_str = dtRow1["FundingSource_Title1"].ToString();
      string fundingSource9_str = dtRow1["FundingSource_NonDHSFundedChildcare"].ToString();
      string fundingSource10_str = dtRow1["FundingSource_OtherDistrict"].ToString();
      string fundingSource11_str = dtRow1["FundingSource_OtherCounty"].ToString();
      string fundingSource12_str = dtRow1["FundingSource_CommunityScholarship"].ToString();
      string fundingSource13_str = dtRow1["FundingSource_PrivateFoundationGrant"].ToString();
      // This check also reads FundingSource_EarlyLearningScholarship, which counts as a source
      // here.
      string fundingSource14_str = dtRow1["FundingSource_EarlyLearningScholarship"].ToString();

      // No funding source means Pathway is empty and each of the thirteen flags reads exactly
      // 'False'. Any other text in any flag, empty included, counts as a source for this test.
      if( 
          fundingSource1_str == "" 
          && fundingSource2_str == "False"
          && fundingSource3_str == "False"
          && fundingSource4_str == "False"
          && fundingSource5_str == "False"
          && fundingSource6_str == "False"
          && fundingSource7_str == "False"
          && fundingSource8_str == "False"
          && fundingSource9_str == "False"
          && fundingSource10_str == "False"
          && fundingSource11_str == "False"
          && fundingSource12_str == "False"
          && fundingSource13_str == "False" 
          && fundingSource14_str == "False" 


        ) {

        add_error = false;

        for (int i1 = 0; i1 < dt_funding_sources_errors.Rows.Count; i1++) {

          add_error = false;
          if (dt_funding_sources_errors.Rows[i1]["ERROR"].ToString().Contains(lastName_str + ", " + firstName_str)) {
            add_error = true;
            break;
          }
        }

        if (add_error == false) {
          lbl_funding_sources_errors.Text = "Funding Source Errors";
          DataRow dr1 = dt_funding_sources_errors.NewRow();

          dr1["ERROR"] = lastName_str + ", " + firstName_str + " - no funding source specified in record ";

          dt_funding_sources_errors.Rows.Add(dr1);
          num_funding_sources_errors++;
        }

      }



    }

    // ** summary information ** 

    DataRow dr = dt_summary.NewRow();

    // Four header rows always appear: title, record type, number of query rows, and school year as
    // 'n-(n+1)'.
    dr["ERROR"] = "Early Education Student - file export";
    dt_summary.Rows.Add(dr);

    dr = dt_summary.NewRow();

    dr["ERROR"] = "Record Type Specified: " + recordType;
    dt_summary.Rows.Add(dr);

    dr = dt_summary.NewRow();

    // Counts all query rows for the type, including rows without errors and repeated students.
    dr["ERROR"] = "Number of Records of Type Specified: " + dtGetEarlyEdu.Rows.Count.ToString();
    dt_summary.Rows.Add(dr);

    dr = dt_summary.NewRow();

    dr["ERROR"] = "Records for School Year " + schoolYear.ToString() + "-" + endYear.ToString();
    dt_summary.Rows.Add(dr);

    // One count row per category with errors, added in this fixed order; categories with no errors
    // add no row.
    if (num_state_id_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Student MARSS ID Errors: " + num_state_id_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_birth_date_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Student Birth Date Errors: " + num_birth_date_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registration_date_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registration Date Errors: " + num_registration_date_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_program_name_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Program Name Errors: " + num_program_name_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_hours_days_attended_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Hours / Days Attended Errors: " + num_hours_days_attended_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_hours_attended_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Hours Attended Errors: " + num_hours_attended_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_days_attended_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Days Attended Errors: " + num_days_attended_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_count_of_classes_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Count of Classes Errors: " + num_count_of_classes_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_county_of_residence_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "County of Residence Errors: " + num_county_of_residence_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registering_person_1_member_type_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registering Person 1 Type Errors: " + num_registering_person_1_member_type_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registering_person_1_birth_date_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registering Person 1 Birth Date Errors: " + num_registering_person_1_birth_date_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registering_person_1_num_people_in_household_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registering Person 1 Number of People in Household Errors: " + num_registering_person_1_num_people_in_household_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registering_person_1_name_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registering Person 1 Name Errors: " + num_registering_person_1_name_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registering_person_2_member_type_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registering Person 2 Type Errors: " + num_registering_person_2_member_type_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registering_person_2_birth_date_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registering Person 2 Birth Date Errors: " + num_registering_person_2_birth_date_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registering_person_2_num_people_in_household_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registering Person 2 Number of People in Household Errors: " + num_registering_person_2_num_people_in_household_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_registering_person_2_name_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Registering Person 2 Name Errors: " + num_registering_person_2_name_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_sibling_county_of_residence_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Sibling County of Residence Errors: " + num_sibling_county_of_residence_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_sibling_state_id_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Sibling State ID Errors: " + num_sibling_state_id_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_fee_status_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Fee Status Errors: " + num_fee_status_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_funding_sources_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "Funding Source Errors: " + num_funding_sources_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }

    if (num_iep_status_errors > 0) {
      DataRow dr1 = dt_summary.NewRow();

      dr1["ERROR"] = "IEP Status Errors: " + num_iep_status_errors.ToString();
      dt_summary.Rows.Add(dr1);
    }



    // The summary is always shown and bound, even when the query found no records.
    lbl_summary.Visible = true;
    rpt_summary.Visible = true;
    rpt_summary.DataSource = dt_summary;

    rpt_summary.DataBind();

    // Each category is shown and bound only when its counter is above zero; its label text was set
    // when the first message was added.
    if (num_state_id_errors > 0) {
      lbl_state_id_errors.Visible = true;
      rpt_state_id_errors.Visible = true;
      rpt_state_id_errors.DataSource = dt_state_id_errors;

      rpt_state_id_errors.DataBind();
    }

    if (num_birth_date_errors > 0) {
      lbl_birth_date_errors.Visible = true;
      rpt_birth_date_errors.Visible = true;
      rpt_birth_date_errors.DataSource = dt_birth_date_errors;

      rpt_birth_date_errors.DataBind();
    }

    if (num_registration_date_errors > 0) {
      lbl_registration_date_errors.Visible = true;
      rpt_registration_date_errors.Visible = true;
      rpt_registration_date_errors.DataSource = dt_registration_date_errors;

      rpt_registration_date_errors.DataBind();
    }

    if (num_program_name_errors > 0) {
      lbl_program_name_errors.Visible = true;
      rpt_program_name_errors.Visible = true;
      rpt_program_name_errors.DataSource = dt_program_name_errors;

      rpt_program_name_errors.DataBind();
    }

    if (num_hours_days_attended_errors > 0) {
      lbl_hours_days_attended_errors.Visible = true;
      rpt_hours_days_attended_errors.Visible = true;
      rpt_hours_days_attended_errors.DataSource = dt_hours_days_attended_errors;

      rpt_hours_days_attended_errors.DataBind();
    }

    if (num_hours_attended_errors > 0) {
      lbl_hours_attended_errors.Visible = true;
      rpt_hours_attended_errors.Visible = true;
      rpt_hours_attended_errors.DataSource = dt_hours_attended_errors;

      rpt_hours_attended_errors.DataBind();
    }

    if (num_days_attended_errors > 0) {
      lbl_days_attended_errors.Visible = true;
      rpt_days_attended_errors.Visible = true;
      rpt_days_attended_errors.DataSource = dt_days_attended_errors;

      rpt_days_attended_errors.DataBind();
    }

    if (num_count_of_classes_errors > 0) {
      lbl_count_of_classes_errors.Visible = true;
      rpt_count_of_classes_errors.Visible = true;
      rpt_count_of_classes_errors.DataSource = dt_count_of_classes_errors;

      rpt_count_of_classes_errors.DataBind();
    }

    if (num_registering_person_1_member_type_errors > 0) {
      lbl_registering_person_1_type_errors.Visible = true;
      rpt_registering_person_1_type_errors.Visible = true;
      rpt_registering_person_1_type_errors.DataSource = dt_registering_person_1_type_errors;

      rpt_registering_person_1_type_errors.DataBind();
    }

    if (num_registering_person_1_name_errors > 0) {
      lbl_registering_person_1_name_errors.Visible = true;
      rpt_registering_person_1_name_errors.Visible = true;
      rpt_registering_person_1_name_errors.DataSource = dt_registering_person_1_name_errors;

      rpt_registering_person_1_name_errors.DataBind();
    }

    if (num_registering_person_1_birth_date_errors > 0) {
      lbl_registering_person_1_date_of_birth_errors.Visible = true;
      rpt_registering_person_1_date_of_birth_errors.Visible = true;
      rpt_registering_person_1_date_of_birth_errors.DataSource = dt_registering_person_1_birth_date_errors;

      rpt_registering_person_1_date_of_birth_errors.DataBind();
    }

    if (num_registering_person_1_num_people_in_household_errors > 0) {
      lbl_registering_person_1_household_size_errors.Visible = true;
      rpt_registering_person_1_household_size_errors.Visible = true;
      rpt_registering_person_1_household_size_errors.DataSource = dt_registering_person_1_household_size_errors;

      rpt_registering_person_1_household_size_errors.DataBind();
    }

    if (num_registering_person_2_member_type_errors > 0) {
      lbl_registering_person_2_type_errors.Visible = true;
      rpt_registering_person_2_type_errors.Visible = true;
      rpt_registering_person_2_type_errors.DataSource = dt_registering_person_2_type_errors;

      rpt_registering_person_2_type_errors.DataBind();
    }

    if (num_registering_person_2_name_errors > 0) {
      lbl_registering_person_2_name_errors.Visible = true;
      rpt_registering_person_2_name_errors.Visible = true;
      rpt_registering_person_2_name_errors.DataSource = dt_registering_person_2_name_errors;

      rpt_registering_person_2_name_errors.DataBind();
    }

    if (num_registering_person_2_birth_date_errors > 0) {
      lbl_registering_person_2_date_of_birth_errors.Visible = true;
      rpt_registering_person_2_date_of_birth_errors.Visible = true;
      rpt_registering_person_2_date_of_birth_errors.DataSource = dt_registering_person_2_birth_date_errors;

      rpt_registering_person_2_date_of_birth_errors.DataBind();
    }

    if (num_registering_person_2_num_people_in_household_errors > 0) {
      lbl_registering_person_2_household_size_errors.Visible = true;
      rpt_registering_person_2_household_size_errors.Visible = true;
      rpt_registering_person_2_household_size_errors.DataSource = dt_registering_person_2_household_size_errors;

      rpt_registering_person_2_household_size_errors.DataBind();
    }

    if (num_fee_status_errors > 0) {
      lbl_fee_status_errors.Visible = true;
      rpt_fee_status_errors.Visible = true;
      rpt_fee_status_errors.DataSource = dt_fee_status_errors;

      rpt_fee_status_errors.DataBind();
    }

    if (num_funding_sources_errors > 0) {
      lbl_funding_sources_errors.Visible = true;
      rpt_funding_sources_errors.Visible = true;
      rpt_funding_sources_errors.DataSource = dt_funding_sources_errors;

      rpt_funding_sources_errors.DataBind();
    }

    if (num_county_of_residence_errors > 0) {
      lbl_county_of_residence_errors.Visible = true;
      rpt_county_of_residence_errors.Visible = true;
      rpt_county_of_residence_errors.DataSource = dt_county_of_residence_errors;

      rpt_county_of_residence_errors.DataBind();
    }

    if (num_sibling_county_of_residence_errors > 0) {
      lbl_sibling_county_of_residence_errors.Visible = true;
      rpt_sibling_county_of_residence_errors.Visible = true;
      rpt_sibling_county_of_residence_errors.DataSource = dt_sibling_county_of_residence_errors;

      rpt_sibling_county_of_residence_errors.DataBind();
    }

    if (num_sibling_state_id_errors > 0) {
      lbl_sibling_state_id_errors.Visible = true;
      rpt_sibling_state_id_errors.Visible = true;
      rpt_sibling_state_id_errors.DataSource = dt_sibling_state_id_errors;

      rpt_sibling_state_id_errors.DataBind();
    }

    if (num_iep_status_errors > 0) {
      lbl_iep_status_errors.Visible = true;
      rpt_iep_status_errors.Visible = true;
      rpt_iep_status_errors.DataSource = dt_iep_status_errors;

      rpt_iep_status_errors.DataBind();
    }

    // The student list appears only when the query returned at least one record; its label text
    // was set inside the loop.
    if (num_students > 0) {
      lbl_student_records.Visible = true;
      rpt_student_records.Visible = true;
      rpt_student_records.DataSource = dt_summaryStudents;

      rpt_student_records.DataBind();
    }

    // Marks update_panel_summary for refresh in an asynchronous postback, after every repeater is
    // bound; in a full postback the whole page renders anyway.
    update_panel_summary.Update();

  }

  /// <summary>
  /// Returns true only when the text parses as a non-zero number under the current culture. '5' and
  /// '-3' give true; '0', '00', '' and 'abc' give false. Check_Errors relies on this to send a zero
  /// county to the 'no county' message.
  /// </summary>
  public static bool IsNumeric(string grade_name) {
    bool success = true;

    if (My_atof(grade_name) == 0) {
      success = false;
    }

    return success;
  }

  /// <summary>
  /// Parses with double.TryParse under the current culture and returns 0 on failure. TryParse
  /// already sets the output to 0 in that case, so callers cannot tell a failed parse from a real
  /// zero.
  /// </summary>
  public static double My_atof(string in_str) {
    double return_dbl = 0;

    if (!double.TryParse(in_str, out return_dbl)) {
      return_dbl = 0;
    }

    return return_dbl;
  }

  /// <summary>
  /// Creates two empty tables sharing one string column named ERROR and returns them in an array:
  /// index 0 is the clone, and index 1 is the table the column was added to. Both have the same
  /// schema and no rows, so either one serves for summary rows or as a template.
  /// </summary>
  protected DataTable[] loadDT_summary() {

    // create summary DataTable
    DataTable dtSummary = new DataTable();
    DataTable dtSummaryBlank = new DataTable();

    DataColumn dc_read = new DataColumn();

    DataTable[] dataTables = new DataTable[2];

    // add column to datatable

    dc_read = new DataColumn();
    // The column type is set by name through Type.GetType; 'System.String' resolves from the core
    // library.
    dc_read.DataType = System.Type.GetType("System.String");
    dc_read.ColumnName = "ERROR";
    dtSummary.Columns.Add(dc_read);

    // blank table for chaptered data
    dtSummaryBlank = dtSummary.Clone();

    // table for summarized data
    dataTables[0] = dtSummaryBlank;

    // table for summary information
    dataTables[1] = dtSummary;

    // Every call returns new tables, so nothing from an earlier check carries into the next one.
    return dataTables;

  }

  #endregion

}
