/*
 * Imports immunization records for students from uploaded text files when the building's licensed
 * state is "MN". Each file entry is matched to a student in the Students table named by
 * SqlTableDefinitions.GetAYearTablename, and new rows are inserted into the Immunizations table.
 * btn_click_import reads a fixed-width demographic file and a fixed-width immunization file and
 * joins them on ClientID; btn_click_import_new_2122 reads one pipe-delimited file whose lines
 * carry student and vaccine fields together. Both paths pass a candidate table to
 * MakeOrUpdateRecords_MN, which maps vaccines through
 * GetZENRETIXImmunTypeFromMIICImmunizationRecord, screens out same-month duplicates and batches
 * INSERT statements. All outcomes become text rows in single-column "ERROR" tables bound to
 * repeaters on the summary panel.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Data;

public partial class immunization_miic_import : System.Web.UI.Page
{
    /// <summary>
    /// Combination-group codes. MakeOrUpdateRecords_MN appends the DTP, DTPTd, Polio, MMR, HepB,
    /// Hib and Var values to a comma list when the matching flag column of the new type's
    /// static_immunizations row is "1". CheckForDuplicate_MIICComboVaccine then compares that list
    /// with GroupCode in static_immunizationgroupmembership, so changing a value here changes which
    /// membership rows are found.
    /// </summary>
    const int k_icg_DTP = 1;
    const int k_icg_DTPTd = 2;
    const int k_icg_Tdap = 3;
    const int k_icg_Polio = 4;
    const int k_icg_MMR = 5;
    const int k_icg_HepB = 6;
    const int k_icg_Hib = 7;
    const int k_icg_Var = 8;
    const int k_icg_Men = 9;
    const int k_icg_Pneu = 10;
    const int k_icg_H1N1 = 11;


    //Immunizations
    private const int kImmunizationNone = 0;
    /// <summary>
    /// Internal immunization type codes. The mapping method returns one of these as
    /// out_immunization_code, and MakeOrUpdateRecords_MN writes it into the Type column of the
    /// insert. It also looks the value up as ImmunizationCode in static_immunizations; when no row
    /// carries the value, the description and family code come back as empty strings.
    /// </summary>
    private const int kImmunizationDTaP = 1;
    private const int kImmunizationDTP = 2;
    private const int kImmunizationDT = 3;
    private const int kImmunizationTd = 4;
    private const int kImmunizationTdap = 5;
    private const int kImmunizationIPV = 6;
    private const int kImmunizationOPV = 7;
    private const int kImmunizationMMR = 8;
    private const int kImmunizationMMRV = 9;
    private const int kImmunizationVar = 10;
    private const int kImmunizationCPox = 11;
    private const int kImmunizationHepA = 12;
    private const int kImmunizationHepB = 13;
    private const int kImmunizationCOMVAX = 14;
    private const int kImmunizationHib = 15;
    private const int kImmunizationPCV = 16;
    private const int kImmunizationPPV = 17;
    private const int kImmunizationMPSV4 = 18;
    private const int kImmunizationMCV4 = 19;
    private const int kImmunizationHPV = 20;
    private const int kImmunizationRot = 21;
    private const int kImmunizationFlu = 22;
    private const int kImmunizationPediarix = 25;
    private const int kImmunizationPentacel = 26;
    private const int kImmunizationKinrix = 27;
    private const int kImmunizationTetramune = 28;
    private const int kImmunizationTriHIBit = 29;
    private const int kImmunizationTwinrix = 30;
    private const int kImmunizationFluLAIV = 31;
    private const int kImmunizationFluTIV = 32;
    private const int kImmunizationH1N1 = 33;
    private const int kImmunizationH1N1LAIV = 34;
    private const int kImmunizationH1N1TIV = 35;
    private const int kImmunizationMeasles = 36;
    private const int kImmunizationMumps = 37;
    private const int kImmunizationRubella = 38;
    private const int kImmunizationMeaslesRubella = 39;
    private const int kImmunizationMumpsRubella = 40;
    private const int kImmunizationTetanus = 41;
    private const int kImmunizationDiptheria = 42;
    private const int kImmunizationBCGBC = 43;
    private const int kImmunizationBCG = 44;
    private const int kImmunizationBCGTB = 45;
    private const int kImmunizationImmuneGlobulin = 46;
    private const int kImmunizationImmuneGlobulinHepB = 47;
    private const int kImmunizationImmuneGlobulinRSV = 48;
    private const int kImmunizationTyphoid = 49;
    private const int kImmunizationYellowFever = 50;
    private const int kImmunizationRabies = 51;
    private const int kImmunizationMenB = 52;
    private const int kImmunizationQuadracel = 53;
    private const int kImmunizationMenACWY = 54;
    private const int kImmunizationMenhibrix = 55;
    private const int kImmunizationRSVIG = 56;
    private const int kImmunizationCOVID19 = 57;
    /// <summary>
    /// Family-level types are returned when the group is known but neither CPT code nor trade name
    /// identifies one product. For example, an unlisted polio trade name with an unlisted CPT code
    /// yields kImmunizationPolioFamily (103).
    /// </summary>
    private const int kImmunizationDTPFamily = 101;
    private const int kImmunizationDTPTdFamily = 102;
    private const int kImmunizationPolioFamily = 103;
    private const int kImmunizationMMRFamily = 104;
    private const int kImmunizationPneumoFamily = 105;
    private const int kImmunizationMeningoFamily = 106;
    private const int kImmunizationVarFamily = 107;
    /// <summary>
    /// Declared between the 107 and 108 entries but valued 113. The Varicella branch of the mapping
    /// returns it when neither the CPT code nor the trade name is listed.
    /// </summary>
    private const int kImmunizationVarCPoxFamily = 113;
    private const int kImmunizationTdFamily = 108;
    private const int kImmunizationHepBFamily = 109;
    private const int kImmunizationHibFamily = 110;
    private const int kImmunizationFluFamily = 111;
    private const int kImmunizationH1N1Family = 112;
    private const int kImmunizationVarFamily_noPox = 201;

    private const int kImmunizationOther = 256;

    //IMMUNIZATION DOSE OPTIONS
    private const int im_dose_full = 0;
    /// <summary>
    /// Dose codes written to the Dose column of each inserted row. The mapping leaves out_dose at
    /// 0, the same value as im_dose_full, unless a branch sets one of these. For example, a listed
    /// rotavirus CPT code sets im_dose_two_dose (22) or im_dose_three_dose (23).
    /// </summary>
    private const int im_dose_two_dose = 22;
    private const int im_dose_three_dose = 23;
    private const int im_dose_four_dose = 24;
    private const int im_dose_pediatric = 11;
    private const int im_dose_adolescent = 12;
    private const int im_dose_pediatric_adolescent = 13;
    private const int im_dose_double = 1;
    private const int im_dose_one_half = 2;
    private const int im_dose_one_third = 3;
    private const int im_dose_one_fourth = 4;

    /// <summary>
    /// The privilege check and panel setup run only on the first GET, so postbacks from the import
    /// and cancel buttons keep the control state their handlers set.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A user without the privilege is sent to NotAuth.aspx. Response.Redirect(string) ends
            // the response, so LoadInfo and the preference load are not reached for that user.
            if (!CurrentUserSettings.GetCurrentUserPriv(5))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            LoadInfo();
            // The checkbox is restored from preferences only here. On postbacks it keeps the
            // posted value, which the import handlers store through Save_MIIC_Import_Prefs.
            Load_MIIC_Import_Prefs();
        }

    }

    /// <summary>
    /// Builds an empty table with one string column named "ERROR". Every message list in this page
    /// uses this shape, including summary lines that are not errors, so every list is filled and
    /// bound through the same column name.
    /// </summary>
    protected DataTable createOutputDT()
    {
        DataTable dt_Summary = new DataTable();
        DataColumn dc_Summary = new DataColumn();

        dc_Summary = new DataColumn();
        dc_Summary.DataType = System.Type.GetType("System.String");
        dc_Summary.ColumnName = "ERROR";
        dt_Summary.Columns.Add(dc_Summary);

        return dt_Summary;
    }

    /// <summary>
    /// Resets the page to the upload view: the summary is hidden, the import panel is shown, and
    /// one of the two direction panels is made visible.
    /// </summary>
    protected void LoadInfo()
    {
        ph_summary.Visible = false;
        ph_import.Visible = true;
        ph_ralsavio_directions.Visible = false;
        ph_other_directions.Visible = false;
        ph_ralsavio_file_info.Visible = false;

        // The "MN" branch shows its own directions together with the file-information panel; any
        // other state shows only the generic directions.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            ph_ralsavio_directions.Visible = true;
            ph_ralsavio_file_info.Visible = true;
        }
        else
        {
            ph_other_directions.Visible = true;
        }

    }

    /// <summary>
    /// Handler for the two-file import. The checkbox preference is stored before any parsing, so
    /// the choice is kept even if the import later throws. Both uploads are read into byte arrays
    /// and, for the "MN" state only, handed to updateFrom_MN_File. Whatever happens, the summary
    /// repeater is bound at the end and the page switches to the summary view.
    /// </summary>
    protected void btn_click_import(object sender, EventArgs e)
    {

        Save_MIIC_Import_Prefs();

        // Each result table is a separate instance from createOutputDT and is passed by reference
        // into the update methods, which add rows to it.
        DataTable dt_Summary = createOutputDT();
        DataTable dt_records_duplicated_within_file = createOutputDT();
        DataTable dt_created_records = createOutputDT();
        DataTable dt_duplicate_records = createOutputDT();
        DataTable dt_immun_recs_with_no_stu_in_demo_records = createOutputDT();
        DataTable dt_errors = createOutputDT();

        bool errors_found = false;
        // Without a first upload, the state is not checked and only one message row is reported.
        if (FileUpload1.HasFile)
        {
            // ContentLength sizes the buffer to the posted byte count, and a single Read call
            // copies from the upload stream into it.
            int dataLen = FileUpload1.PostedFile.ContentLength;

            byte[] fileContentArr_demo = new byte[dataLen];
            FileUpload1.FileContent.Read(fileContentArr_demo, 0, dataLen);

            // The view switches to the summary before parsing, so the summary panel shows even if
            // later steps add nothing.
            ph_import.Visible = false;
            ph_summary.Visible = true;
            dt_Summary.Clear();

            string selected_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // Only the "MN" state has an import path. For any other state the summary table stays
            // empty and is bound that way below.
            if (selected_state == "MN")
            {
                // This path needs the second upload. Without it, only a message row is added and
                // neither file is parsed.
                if (FileUpload2.HasFile)
                {
                    //Ralsavio Import
                    int dataLen_immun = FileUpload2.PostedFile.ContentLength;
                    byte[] fileContentArr_immun = new byte[dataLen_immun];

                    // The immunization bytes are read the same way as the demographic bytes and
                    // decoded later in updateFrom_MN_File.
                    FileUpload2.FileContent.Read(fileContentArr_immun, 0, dataLen_immun);

                    DataRow drow = dt_Summary.NewRow();
                    // These three rows open the summary, ahead of the counts the update methods
                    // append. Rows keep their insertion order, so the summary shows this header
                    // first.
                    drow["ERROR"] = "Import Immunizations from AISR files: " + selected_state;
                    dt_Summary.Rows.Add(drow);

                    DataRow drow1 = dt_Summary.NewRow();
                    drow1["ERROR"] = "Demographic File used for import: " + FileUpload1.FileName;
                    dt_Summary.Rows.Add(drow1);

                    DataRow drow2 = dt_Summary.NewRow();
                    drow2["ERROR"] = "Immunizations File used for import: " + FileUpload2.FileName;
                    dt_Summary.Rows.Add(drow2);

                    //Update from Ralsavio File
                    errors_found = updateFrom_MN_File(fileContentArr_demo, fileContentArr_immun, dt_Summary, dt_records_duplicated_within_file,
                                                        dt_created_records, dt_duplicate_records, dt_immun_recs_with_no_stu_in_demo_records,
                                                        dt_errors, errors_found);
                }
                else
                {
                    // Reached only when the state is "MN" and the second upload is missing.
                    DataRow drow = dt_Summary.NewRow();
                    drow["ERROR"] = "Immunizations File for import was not specified.";
                    dt_Summary.Rows.Add(drow);
                }
            }
        }
        else
        {
            // Reached when the first upload is missing, whatever the state; the second upload is
            // not looked at.
            DataRow drow = dt_Summary.NewRow();
            drow["ERROR"] = "Demographic File for import was not specified.";
            dt_Summary.Rows.Add(drow);
        }

        // Binding after the update method has appended its rows shows the complete summary. Some
        // branches of the update methods bind the same table earlier; this later bind uses its
        // final rows.
        lbl_summary.Visible = true;
        rpt_summary.Visible = true;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();

        // These visibility settings repeat those made at the top of the branch so that every path,
        // including the missing-file ones, ends on the summary view.
        ph_summary.Visible = true;
        ph_import.Visible = false;

        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Parses the fixed-width demographic and immunization files and joins them. Each demographic
    /// line is matched to students by normalized last name, first name and birth date, giving
    /// dt_demo_info rows keyed by ClientID. An unmatched line gets an empty StuRefNum, and a line
    /// matching several students gets one row per candidate. Each immunization line is then joined
    /// on ClientID and copied once per demographic row with a StuRefNum. The sorted result goes to
    /// MakeOrUpdateRecords_MN, or zero counts are reported when nothing matched.
    /// </summary>
    protected bool updateFrom_MN_File(byte[] fileContentArr_demo, byte[] fileContentArr_immun, DataTable dt_Summary,
                                        DataTable dt_records_duplicated_within_file, DataTable dt_created_records,
                                        DataTable dt_duplicate_records, DataTable dt_immun_recs_with_no_stu_in_demo_records,
                                        DataTable dt_errors, bool errors_found)
    {
        // The JOIN with StuContactRefOther is an inner join on StuRefNum, so a student without a
        // row there is not returned by the query and cannot be matched.
        string struTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string scrTablename = "StuContactRefOther";

        // These counters feed the summary lines and decide which detail repeaters are shown. Each
        // is raised once per message row added to its table.
        int unknown_students_ctr = 0;
        int multiple_match_students_ctr = 0;
        int immun_recs_with_no_stu_in_demo_records_ctr = 0;

        // Both tables are filled during demographic matching and passed on unchanged to
        // MakeOrUpdateRecords_MN or bound directly in the zero-match branch.
        DataTable dt_unknown_students = createOutputDT();
        DataTable dt_multiple_match_students = createOutputDT();

        //AISR Demographics file fields
        int demo_records_ctr = 0;
        // Each demographic line is right-padded to 208 characters, where the last field ends (173
        // + 35). The Substring calls below therefore never run past a short line; characters
        // beyond 208 are ignored.
        int demo_fixed_result_length = 208;
        // Splitting on both '\n' and '\r' with RemoveEmptyEntries handles CRLF, LF or CR line
        // endings and drops blank lines, so they do not count as records.
        char[] separator = new char[] { '\n', '\r' };
        // ASCIIEncoding replaces any byte above 0x7F with '?', before fields are cut or names
        // stripped.
        string[] Recordsdemo = (new ASCIIEncoding()).GetString(fileContentArr_demo).Split(separator, StringSplitOptions.RemoveEmptyEntries);
        // Counts every non-empty line, whether or not it later matches a student.
        demo_records_ctr = Recordsdemo.Length;
        DataRow drow1 = dt_Summary.NewRow();
        drow1["ERROR"] = "Records in demographic import file: " + demo_records_ctr.ToString();
        dt_Summary.Rows.Add(drow1);

        // These variables are reused for every line and are overwritten again by the immunization
        // loop, which copies names and birth date from the demographic rows it finds.
        string clientid = "", memberno = "", firstname = "", middlename = "", lastname = "",
                suffix = "", birthdate = "", mothers_firstname = "", mothers_maiden_name = "";

        // dt_demo_info is later searched by ClientID to attach each immunization line to its
        // student or students. All columns are strings; BirthDate keeps the birth date text as
        // read from the file.
        DataTable dt_demo_info = new DataTable();
        DataRow dr;
        DataColumn dc_demo_info = new DataColumn();

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "StuRefNum";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "ClientID";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "MemberNumber";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "FirstName";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "MiddleName";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "LastName";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Suffix";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "BirthDate";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "MothersFirstName";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "MothersMaidenName";
        dt_demo_info.Columns.Add(dc_demo_info);


        //Get all possible students for this school year
        DataTable dt_matching_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, " +
                                                                                                " s.LastName, " +
                                                                                                " s.FirstName, " +
                                                                                                " s.MiddleName, " +
                                                                                                " CAST(CONCAT(Month(s.DateOfBirth), '/', Day(s.DateOfBirth), '/', Year(s.DateOfBirth)) AS CHAR) AS BirthDate, " +
                                                                                                " s.DateOfBirth, " +
                                                                                                " s.StudentID, " +
                                                                                                " scro.MarssAlternateID, " +
                                                                                                " s.GeneralStateID, " +
                                                                                                " s.DbBuildingNumber " +
                                                                                   "FROM " + struTablename + " s " +
                                                                                   "JOIN " + scrTablename + " scro " +
                                                                                   "ON s.StuRefNum = scro.StuRefNum " +
                                                                                   "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        //strip foreign characters from fields
        for (int i = 0; i < dt_matching_students.Rows.Count; i++)
        {
            // The database names are upper-cased and passed through StripForeignChars, the routine
            // also applied to the file's names, so both sides of the Select filter are normalized
            // alike. Only this in-memory table is changed, not the database.
            dt_matching_students.Rows[i]["LastName"] = GalmeNia.Common_thread_safe.StripForeignChars(dt_matching_students.Rows[i]["LastName"].ToString().ToUpper());
            dt_matching_students.Rows[i]["FirstName"] = GalmeNia.Common_thread_safe.StripForeignChars(dt_matching_students.Rows[i]["FirstName"].ToString().ToUpper());
        }

        bool cReader = true;

        // Each line is parsed on its own. Convert.ToDateTime throws on a birth date it cannot
        // read, and that exception ends the whole import.
        for (int j = 0; j < Recordsdemo.Length; j++)           
        {
            if (Recordsdemo.Length != 0)
            {
                // Field layout as offset/width: client id 0/25, member number 25/20, first name
                // 45/25, middle name 70/25, last name 95/35, suffix 130/10, birth date 140/8,
                // mother's first name 148/25, mother's maiden name 173/35. Every field is trimmed,
                // and the four name fields are also stripped of foreign characters so that they
                // match the normalized database names.
                string rec = Recordsdemo[j].PadRight(demo_fixed_result_length);
                clientid = rec.Substring(0, 25).Trim();
                memberno = rec.Substring(25, 20).Trim();
                firstname = rec.Substring(45, 25).Trim();
                firstname = GalmeNia.Common_thread_safe.StripForeignChars(firstname);
                middlename = rec.Substring(70, 25).Trim();
                middlename = GalmeNia.Common_thread_safe.StripForeignChars(middlename);
                lastname = rec.Substring(95, 35).Trim();
                lastname = GalmeNia.Common_thread_safe.StripForeignChars(lastname);
                suffix = rec.Substring(130, 10).Trim();
                suffix = GalmeNia.Common_thread_safe.StripForeignChars(suffix);
                birthdate = rec.Substring(140, 8).Trim();
                mothers_firstname = rec.Substring(148, 25).Trim();
                mothers_maiden_name = rec.Substring(173, 35).Trim();

                // The birth date is reformatted as MM/dd/yyyy for matching and messages, while the
                // original text in birthdate is what the info rows keep.
                string dob = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(birthdate));
                // The filter uses last name, first name and birth date only. Middle name, suffix
                // and the mothers' names are read and stored but play no part in matching.
                string select_str = "LastName = '" + lastname.ToUpper()
                                    + "' AND FirstName = '" + firstname.ToUpper()
                                    + "' AND BirthDate = '" + dob + "' ";
                // DataTable.Select returns every row satisfying the filter, so the count of
                // returned rows decides between the three branches below.
                DataRow[] students_found = dt_matching_students.Select(select_str);
                string stuRefNum = "";
                // No match: the row is stored with an empty StuRefNum so that the immunization
                // step still finds this ClientID. It can then report those vaccinations with the
                // student's name rather than a bare client number.
                if (students_found.Length < 1)
                {
                    DataRow drow40 = dt_unknown_students.NewRow();
                    // The message starts with "Name: " and the last name, which is what the later
                    // sort on the ERROR column orders by.
                    drow40["ERROR"] = "Name: " + lastname + ", " + firstname + "  Birth Date:" + dob + "  Student not found in Database.";
                    dt_unknown_students.Rows.Add(drow40);
                    unknown_students_ctr++;

                    //Unknown student record - Add to Info file
                    dr = dt_demo_info.NewRow();
                    dr["StuRefNum"] = stuRefNum;
                    dr["ClientID"] = clientid;
                    dr["MemberNumber"] = memberno;
                    dr["FirstName"] = firstname;
                    dr["MiddleName"] = middlename;
                    dr["LastName"] = lastname;
                    dr["Suffix"] = suffix;
                    dr["BirthDate"] = birthdate;
                    dr["MothersFirstName"] = mothers_firstname;
                    dr["MothersMaidenName"] = mothers_maiden_name;
                    dt_demo_info.Rows.Add(dr);
                }
                else if (students_found.Length > 1)
                {
                    DataRow drow40 = dt_multiple_match_students.NewRow();
                    drow40["ERROR"] = "Name: " + lastname + ", " + firstname + "  Birth Date:" + dob + "  Student with Multiple Student Matches.";
                    dt_multiple_match_students.Rows.Add(drow40);
                    multiple_match_students_ctr++;

                    //Will need to add all potential matches to Info file
                    for (int i = 0; i < students_found.Length; i++)
                    {
                        stuRefNum = students_found[i]["StuRefNum"].ToString();

                        //Info with matching students' StuRefNums for this record
                        dr = dt_demo_info.NewRow();
                        dr["StuRefNum"] = stuRefNum;
                        dr["ClientID"] = clientid;
                        dr["MemberNumber"] = memberno;
                        dr["FirstName"] = firstname;
                        dr["MiddleName"] = middlename;
                        dr["LastName"] = lastname;
                        dr["Suffix"] = suffix;
                        dr["BirthDate"] = birthdate;
                        dr["MothersFirstName"] = mothers_firstname;
                        dr["MothersMaidenName"] = mothers_maiden_name;
                        dt_demo_info.Rows.Add(dr);
                    }
                }
                else
                {
                    // Exactly one student matched, so its StuRefNum identifies the student for
                    // every immunization line with this ClientID.
                    stuRefNum = students_found[0]["StuRefNum"].ToString();

                    //Info from one only student matching name and dob
                    dr = dt_demo_info.NewRow();
                    dr["StuRefNum"] = stuRefNum;
                    dr["ClientID"] = clientid;
                    dr["MemberNumber"] = memberno;
                    dr["FirstName"] = firstname;
                    dr["MiddleName"] = middlename;
                    dr["LastName"] = lastname;
                    dr["Suffix"] = suffix;
                    dr["BirthDate"] = birthdate;
                    dr["MothersFirstName"] = mothers_firstname;
                    dr["MothersMaidenName"] = mothers_maiden_name;
                    dt_demo_info.Rows.Add(dr);

                }
            }
        }

        //AISR Immunizations file fields

        if (cReader)
        {
            //sort unknown students by name
            DataView dv = dt_unknown_students.DefaultView;
            // DataView.Sort on the ERROR column orders the messages by their text, that is by last
            // name. ToTable returns that ordered copy, and the copy is the table bound later.
            dv.Sort = "ERROR";
            DataTable sorted_unknown_students = dv.ToTable();



            int immun_records_ctr = 0;
            // Immunization lines are padded to 191 characters, where the last field ends (186 +
            // 5).
            int immun_fixed_result_length = 191;
            // The same separators and encoding as for the demographic file, so line endings and
            // non-ASCII bytes are treated alike in both files.
            string[] Recordsimmun = (new ASCIIEncoding()).GetString(fileContentArr_immun).Split(separator, StringSplitOptions.RemoveEmptyEntries);

            string clientid2 = "", vaccine_group = "", cpt_code = "", trade_name = "", vac_date = "", vac_date_alt = "";
            string admin_rt_code = "", body_site_code = "", manu_code = "", histind = "", histlot = "";
            string provname = "", provorgid = "";

            // dt_immun_info gets one row per immunization line for each matching demographic row
            // that has a StuRefNum. The name is copied from the demographic row so that the later
            // sort groups each student's records together.
            DataTable dt_immun_info = new DataTable();
            DataRow dr2;
            DataColumn dc_immun_info = new DataColumn();

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "StuRefNum";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "LastName";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "FirstName";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "ClientID";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "VaccineGroup";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "CptCode";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "TradeName";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "VaccinationDate";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "VaccinationDate_alt";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "AdministrationRouteCode";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "BodySiteCode";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "ManufacturerID";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "HistoricalIndicator";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "HistoricalLotNumber";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "ProviderName";
            dt_immun_info.Columns.Add(dc_immun_info);

            dc_immun_info = new DataColumn();
            dc_immun_info.DataType = System.Type.GetType("System.String");
            dc_immun_info.ColumnName = "ProviderOrganizationID";
            dt_immun_info.Columns.Add(dc_immun_info);

            //Get all immun records from file
            for (int k = 0; k < Recordsimmun.Length; k++)
            {
                if (Recordsimmun.Length != 0)
                {
                    // Offsets/widths: client id 0/25, vaccine group 25/16, CPT code 41/5, trade
                    // name 46/40, vaccination date 86/8, route 94/2, body site 96/4, manufacturer
                    // 100/4, historical indicator 104/2, historical lot 106/30, provider name
                    // 136/50, provider organization 186/5. All values are trimmed.
                    string rec2 = Recordsimmun[k].PadRight(immun_fixed_result_length);
                    clientid2 = rec2.Substring(0, 25).Trim();
                    vaccine_group = rec2.Substring(25, 16).Trim();
                    cpt_code = rec2.Substring(41, 5).Trim();
                    trade_name = rec2.Substring(46, 40).Trim();
                    vac_date = rec2.Substring(86, 8).Trim();
                    admin_rt_code = rec2.Substring(94, 2).Trim();
                    body_site_code = rec2.Substring(96, 4).Trim();
                    manu_code = rec2.Substring(100, 4).Trim();
                    histind = rec2.Substring(104, 2).Trim();
                    histlot = rec2.Substring(106, 30).Trim();
                    provname = rec2.Substring(136, 50).Trim();
                    provorgid = rec2.Substring(186, 5).Trim();

                    // vac_date_alt is reset for every line so that a line without a usable date
                    // does not carry the previous line's value forward.
                    vac_date_alt = "";
                    // Only an 8-character date is converted, read as two-digit month, two-digit
                    // day and four-digit year. For "03152019" that gives month 3, day 15, year
                    // 2019 and vac_date_alt "2019-03-15". Non-digit text makes Convert.ToInt32
                    // throw, and any other length leaves vac_date_alt empty.
                    if (vac_date.Length == 8)
                    {
                        int year = Convert.ToInt32(vac_date.Substring(4, 4));
                        int month = Convert.ToInt32(vac_date.Substring(0, 2));
                        int day = Convert.ToInt32(vac_date.Substring(2, 2));
                        // The year-first, zero-padded form sorts as plain text in date order,
                        // which is why the later sort uses this column rather than vac_date.
                        vac_date_alt = year.ToString().PadLeft(4, '0') + "-" + month.ToString().PadLeft(2, '0') + "-" + day.ToString().PadLeft(2, '0');
                    }

                    // Joins on the trimmed client id. Every demographic row for that id is
                    // returned, including each candidate of a multiple match and the
                    // empty-StuRefNum row of an unmatched student.
                    string select_str = "ClientID = '" + clientid2 + "'";

                    DataRow[] papa= dt_demo_info.Select(select_str);

                    if (papa.Length > 0)
                    {
                        for (int p = 0; p < papa.Length; p++)
                        {
                            // Name and birth date come from the demographic row, because the
                            // immunization file has no name fields.
                            string stuRefNum = papa[p]["StuRefNum"].ToString();
                            lastname = papa[p]["LastName"].ToString();
                            firstname = papa[p]["FirstName"].ToString();
                            birthdate = papa[p]["BirthDate"].ToString();


                            // An empty StuRefNum means the demographic line matched no student.
                            // The vaccination is then listed with that line's name and birth date
                            // and is not imported.
                            if (stuRefNum.Length != 0)
                            {
                                dr2 = dt_immun_info.NewRow();
                                dr2["StuRefNum"] = stuRefNum;
                                dr2["LastName"] = lastname;
                                dr2["FirstName"] = firstname;
                                dr2["ClientID"] = clientid2;
                                dr2["VaccineGroup"] = vaccine_group;
                                dr2["CptCode"] = cpt_code;
                                dr2["TradeName"] = trade_name;
                                dr2["VaccinationDate"] = vac_date;
                                dr2["VaccinationDate_alt"] = vac_date_alt;
                                dr2["AdministrationRouteCode"] = admin_rt_code;
                                dr2["BodySiteCode"] = body_site_code;
                                dr2["ManufacturerID"] = manu_code;
                                dr2["HistoricalIndicator"] = histind;
                                dr2["HistoricalLotNumber"] = histlot;
                                dr2["ProviderName"] = provname;
                                dr2["ProviderOrganizationID"] = provorgid;
                                dt_immun_info.Rows.Add(dr2);
                            }
                            else
                            {
                                DataRow drow40 = dt_immun_recs_with_no_stu_in_demo_records.NewRow();
                                drow40["ERROR"] = "Immunization Record for unknown student in Demographic file: Name:" + lastname + ", " + firstname + "  Birthdate:" + birthdate + "  Date:" + vac_date + "  CPT:" + cpt_code + "  TradeName:" + trade_name;
                                dt_immun_recs_with_no_stu_in_demo_records.Rows.Add(drow40);
                                immun_recs_with_no_stu_in_demo_records_ctr++;
                            }
                        }
                    }
                    else
                    {
                        // No demographic line carries this client id, so only the client number is
                        // available for the message.
                        DataRow drow40 = dt_immun_recs_with_no_stu_in_demo_records.NewRow();
                        drow40["ERROR"] = "Immunization Record for unknown student in Demographic file: Client#:" + clientid2 + "  Date:" + vac_date + "  CPT:" + cpt_code + "  TradeName:" + trade_name;
                        dt_immun_recs_with_no_stu_in_demo_records.Rows.Add(drow40);
                        immun_recs_with_no_stu_in_demo_records_ctr++;
                    }
                }
            }

            if (cReader)
            {
                // When at least one row matched, the records go on to MakeOrUpdateRecords_MN,
                // which appends the created and duplicate counts and binds the detail repeaters
                // itself.
                if (dt_immun_info.Rows.Count > 0)
                {
                    //sort immun records by last name, first name, vaccination date, and cpt code
                    DataView dv_immun = dt_immun_info.DefaultView;
                    // Sorting by name, year-first date and CPT code keeps each student's records
                    // together and in date order. The within-file duplicate check keeps the first
                    // of two equal records, so this order decides which one is kept.
                    dv_immun.Sort = "LastName,FirstName,VaccinationDate_alt,CptCode";
                    DataTable sorted_immun_recs = dv_immun.ToTable();


                    DataRow drow_one = dt_Summary.NewRow();
                    // This count is added here, before the created count that
                    // MakeOrUpdateRecords_MN appends, so it appears above it in the summary.
                    drow_one["ERROR"] = "Unknown Students in Demographics File: " + unknown_students_ctr.ToString();
                    dt_Summary.Rows.Add(drow_one);

                    // Counts every non-empty line of the immunization file, including lines that
                    // were not matched.
                    immun_records_ctr = Recordsimmun.Length;
                    DataRow drow1_2 = dt_Summary.NewRow();
                    drow1_2["ERROR"] = "Records in Immunizations File: " + immun_records_ctr.ToString();
                    dt_Summary.Rows.Add(drow1_2);

                    //Add or update Immunization Records as requested
                    MakeOrUpdateRecords_MN(sorted_immun_recs, dt_Summary, dt_created_records, dt_records_duplicated_within_file,
                                            dt_duplicate_records, dt_immun_recs_with_no_stu_in_demo_records, sorted_unknown_students,
                                            dt_multiple_match_students, dt_errors, unknown_students_ctr, multiple_match_students_ctr,
                                            immun_recs_with_no_stu_in_demo_records_ctr);
                }
                else
                {
                    // Nothing matched a student: zero counts are reported here, and the lists are
                    // bound directly because MakeOrUpdateRecords_MN, which normally does that, is
                    // not called.
                    DataRow dr5 = dt_Summary.NewRow();
                    dr5["ERROR"] = "Immunization Records Created: 0";
                    dt_Summary.Rows.Add(dr5);

                    DataRow dr6 = dt_Summary.NewRow();
                    dr6["ERROR"] = "Duplicated Records (not created): 0";
                    dt_Summary.Rows.Add(dr6);

                    DataRow dr7 = dt_Summary.NewRow();
                    dr7["ERROR"] = "Immunization Records for unknown students in Demographic file: " + immun_recs_with_no_stu_in_demo_records_ctr.ToString();
                    dt_Summary.Rows.Add(dr7);

                    rpt_summary.DataSource = dt_Summary;
                    rpt_summary.DataBind();

                    //Records for Unknown students in Demographics data file
                    lbl_immun_recs_with_no_stu_in_demo_records.Visible = (immun_recs_with_no_stu_in_demo_records_ctr > 0);
                    rpt_immun_recs_with_no_stu_in_demo_records.Visible = (immun_recs_with_no_stu_in_demo_records_ctr > 0);
                    if (immun_recs_with_no_stu_in_demo_records_ctr > 0)
                    {
                        rpt_immun_recs_with_no_stu_in_demo_records.DataSource = dt_immun_recs_with_no_stu_in_demo_records;
                        rpt_immun_recs_with_no_stu_in_demo_records.DataBind();
                    }

                    //Unknown Students
                    lbl_unknown_students.Visible = (unknown_students_ctr > 0);
                    rpt_unknown_students.Visible = (unknown_students_ctr > 0);
                    if (unknown_students_ctr > 0)
                    {
                        // The sorted copy is bound, not dt_unknown_students, so the list appears
                        // in last-name order.
                        rpt_unknown_students.DataSource = sorted_unknown_students;
                        rpt_unknown_students.DataBind();
                    }

                    //Multiple Match Students
                    lbl_multiple_match_students.Visible = (multiple_match_students_ctr > 0);
                    rpt_multiple_match_students.Visible = (multiple_match_students_ctr > 0);
                    if (multiple_match_students_ctr > 0)
                    {
                        rpt_multiple_match_students.DataSource = dt_multiple_match_students;
                        rpt_multiple_match_students.DataBind();
                    }
                }
            }
        }

        // errors_found is returned exactly as the caller passed it. When it is true, the errors
        // table is bound and shown.
        lbl_errors.Visible = (errors_found ? true : false);
        rpt_errors.Visible = (errors_found ? true : false);
        if (errors_found)
        {
            rpt_errors.DataSource = dt_errors;
            rpt_errors.DataBind();
        }

        ph_summary.Visible = true;
        ph_import.Visible = false;

        // Asks the summary UpdatePanel to refresh, so the changed controls are sent back in the
        // partial-page response.
        update_panel_summary.Update();
        return errors_found;
    }


    /// <summary>
    /// Handler for the single-file import. Like btn_click_import it saves the preference, reads the
    /// first upload and fills the summary. It needs no second upload, because
    /// updateFrom_MN_File_new_2122 takes both student and vaccination fields from each line of the
    /// one file.
    /// </summary>
    protected void btn_click_import_new_2122(object sender, EventArgs e)
    {

        Save_MIIC_Import_Prefs();

        DataTable dt_Summary = createOutputDT();
        DataTable dt_records_duplicated_within_file = createOutputDT();
        DataTable dt_created_records = createOutputDT();
        DataTable dt_duplicate_records = createOutputDT();
        DataTable dt_immun_recs_with_no_stu_in_demo_records = createOutputDT();
        DataTable dt_errors = createOutputDT();

        bool errors_found = false;
        // Without the first upload, only one message row is reported and nothing is parsed.
        if (FileUpload1.HasFile)
        {
            int dataLen = FileUpload1.PostedFile.ContentLength;

            byte[] fileContentArr_demo = new byte[dataLen];
            FileUpload1.FileContent.Read(fileContentArr_demo, 0, dataLen);

            ph_import.Visible = false;
            ph_summary.Visible = true;
            dt_Summary.Clear();

            string selected_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // Only the "MN" state is handled; any other state leaves the summary empty.
            if (selected_state == "MN")
            {
                //Ralsavio Import

                DataRow drow = dt_Summary.NewRow();
                // These header rows come before the counts that updateFrom_MN_File_new_2122
                // appends.
                drow["ERROR"] = "Import Immunizations from AISR files: " + selected_state;
                dt_Summary.Rows.Add(drow);

                DataRow drow1 = dt_Summary.NewRow();
                drow1["ERROR"] = "Demographic File used for import: " + FileUpload1.FileName;
                dt_Summary.Rows.Add(drow1);

                DataRow drow2 = dt_Summary.NewRow();
                drow2["ERROR"] = "Immunizations File used for import: " + FileUpload2.FileName;
                dt_Summary.Rows.Add(drow2);

                //Update from Ralsavio File
                errors_found = updateFrom_MN_File_new_2122(fileContentArr_demo, dt_Summary, dt_records_duplicated_within_file,
                                                    dt_created_records, dt_duplicate_records, dt_immun_recs_with_no_stu_in_demo_records,
                                                    dt_errors, errors_found);
            }
        }
        else
        {
            DataRow drow = dt_Summary.NewRow();
            drow["ERROR"] = "Demographic File for import was not specified.";
            dt_Summary.Rows.Add(drow);
        }

        lbl_summary.Visible = true;
        rpt_summary.Visible = true;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();

        ph_summary.Visible = true;
        ph_import.Visible = false;

        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Parses the pipe-delimited file, where each data line carries a student's identifiers, name
    /// and birth date together with one vaccination. After the header line, each line is matched to
    /// students by normalized last name, first name and birth date. One dt_demo_info row is written
    /// per line, or per candidate on a multiple match. That table then serves directly as the
    /// immunization list for MakeOrUpdateRecords_MN. No ClientID join takes place, so the count of
    /// immunizations without a demographic student stays 0.
    /// </summary>
    protected bool updateFrom_MN_File_new_2122(byte[] fileContentArr_demo, DataTable dt_Summary,
                                        DataTable dt_records_duplicated_within_file, DataTable dt_created_records,
                                        DataTable dt_duplicate_records, DataTable dt_immun_recs_with_no_stu_in_demo_records,
                                        DataTable dt_errors, bool errors_found)
    {
        // Same student source and inner join as in the fixed-width path, so students without a
        // StuContactRefOther row cannot be matched.
        string struTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string scrTablename = "StuContactRefOther";

        int unknown_students_ctr = 0;
        int multiple_match_students_ctr = 0;
        int immun_recs_with_no_stu_in_demo_records_ctr = 0;

        // Unknown-student and multiple-match messages are collected here and passed on, as in the
        // fixed-width path.
        DataTable dt_unknown_students = createOutputDT();
        DataTable dt_multiple_match_students = createOutputDT();

        //AISR Demographics file fields
        int demo_records_ctr = 0;
        // CR and LF both separate lines and blank lines are dropped, as in the fixed-width path.
        char[] separator = new char[] { '\n', '\r' };
        string[] Recordsdemo = (new ASCIIEncoding()).GetString(fileContentArr_demo).Split(separator, StringSplitOptions.RemoveEmptyEntries);
        // This count includes the header line, which is skipped during parsing.
        demo_records_ctr = Recordsdemo.Length;
        DataRow drow1 = dt_Summary.NewRow();
        drow1["ERROR"] = "Records in demographic import file: " + demo_records_ctr.ToString();
        dt_Summary.Rows.Add(drow1);

        // In this path dt_demo_info doubles as the immunization list. Its columns include the
        // fields MakeOrUpdateRecords_MN reads: Vaccination_Date, Vaccine_Group_Name, CPT_Code,
        // Trademark_Name, Manufacturer_Code and Administration_Route_Code. That method reads
        // "Cpt_Code", which DataTable column lookup resolves without regard to case.
        DataTable dt_demo_info = new DataTable();
        DataRow dr;
        DataColumn dc_demo_info = new DataColumn();

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "StuRefNum";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "ClientID";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "ClientID2";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "ClientID3";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "ClientID4";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "ClientID5";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "ClientID6";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "MIIC_Client_ID";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "FirstName";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "LastName";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "BirthDate";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Sex_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Race_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Ethnicity_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Immunization_ID";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "CPT_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "CVX_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Trademark_Name";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Vaccination_Date";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Administration_Route_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Body_Site_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Manufactureer_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Historical_Ind";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Historical_Lot_Number";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Vaccine_Group_Name";
        dt_demo_info.Columns.Add(dc_demo_info);

        dc_demo_info = new DataColumn();
        dc_demo_info.DataType = System.Type.GetType("System.String");
        dc_demo_info.ColumnName = "Manufacturer_Code";
        dt_demo_info.Columns.Add(dc_demo_info);

        //Get all possible students for this school year
        DataTable dt_matching_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, " +
                                                                                                " s.LastName, " +
                                                                                                " s.FirstName, " +
                                                                                                " s.MiddleName, " +
                                                                                                " CAST(CONCAT(Month(s.DateOfBirth), '/', Day(s.DateOfBirth), '/', Year(s.DateOfBirth)) AS CHAR) AS BirthDate, " +
                                                                                                " s.DateOfBirth, " +
                                                                                                " DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth2, " +
                                                                                                " s.StudentID, " +
                                                                                                " scro.MarssAlternateID, " +
                                                                                                " s.GeneralStateID, " +
                                                                                                " s.DbBuildingNumber " +
                                                                                   "FROM " + struTablename + " s " +
                                                                                   "JOIN " + scrTablename + " scro " +
                                                                                   "ON s.StuRefNum = scro.StuRefNum " +
                                                                                   "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

        //strip foreign characters from fields
        for (int i = 0; i < dt_matching_students.Rows.Count; i++)
        {
            // Same name normalization as the fixed-width path. The query also returns DateOfBirth2
            // from DATE_FORMAT '%m/%d/%Y', zero-padded text such as 03/05/2010, which is the same
            // shape as the MM/dd/yyyy string built from the file.
            dt_matching_students.Rows[i]["LastName"] = GalmeNia.Common_thread_safe.StripForeignChars(dt_matching_students.Rows[i]["LastName"].ToString().ToUpper());
            dt_matching_students.Rows[i]["FirstName"] = GalmeNia.Common_thread_safe.StripForeignChars(dt_matching_students.Rows[i]["FirstName"].ToString().ToUpper());
        }

        bool cReader = true;

        for (int j = 0; j < Recordsdemo.Length; j++)
        {
            if (Recordsdemo.Length != 0)
            {
                // Each line is split on '|'. A data line with fewer than 24 fields throws
                // IndexOutOfRangeException at the first missing index, ending the import; fields
                // after index 23 are ignored.
                string[] rec_array = Recordsdemo[j].Split(new char[] { '|' });

                // The first line is treated as a header and skipped, whatever it contains.
                if (j != 0)     //skip header record
                {
                    //Fields are "|" delimited
                    string cid = rec_array[0];
                    // Field indexes: 0 to 5 client ids, 6 MIIC client id, 7 first name, 8 last
                    // name, 9 birth date, 10 sex, 11 race, 12 ethnicity, 13 immunization id, 14
                    // vaccine group, 15 CPT, 16 CVX, 17 trade name, 18 vaccination date, 19 route,
                    // 20 body site, 21 manufacturer, 22 historical indicator, 23 historical lot.
                    // Values are used as split, without trimming.
                    string cid2 = rec_array[1];
                    string cid3 = rec_array[2];
                    string cid4 = rec_array[3];
                    string cid5 = rec_array[4];
                    string cid6 = rec_array[5];
                    string miic_id = rec_array[6];
                    string fname = rec_array[7];
                    // Only the two name fields are stripped of foreign characters, because only
                    // they take part in matching.
                    fname = GalmeNia.Common_thread_safe.StripForeignChars(fname);
                    string lname = rec_array[8];
                    lname = GalmeNia.Common_thread_safe.StripForeignChars(lname);
                    string bdate = rec_array[9];
                    // Convert.ToDateTime parses with the current culture and throws on text it
                    // cannot read. The raw text, not bdate_form, is what goes into the BirthDate
                    // column.
                    string bdate_form = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(bdate));
                    string sex_cd = rec_array[10];
                    string race_cd = rec_array[11];
                    string eth_cd = rec_array[12];
                    string immun_id = rec_array[13];
                    string vaxgroup_nm = rec_array[14];
                    string cpt_cd = rec_array[15];
                    string cvx_cd = rec_array[16];
                    string tname = rec_array[17];
                    // MakeOrUpdateRecords_MN later splits this value on '-' and reads year, month
                    // and day in that order, for example "2021-09-14".
                    string vax_dt = rec_array[18];
                    string admin_rte_cd = rec_array[19];
                    string bodysite_cd = rec_array[20];
                    string manu_cd = rec_array[21];
                    string hist_ind = rec_array[22];
                    string hist_lot_no = rec_array[23];

                    // The filter matches upper-cased last and first name and the zero-padded birth
                    // date. The client ids are stored but not used for matching.
                    string select_str = "LastName = '" + lname.ToUpper()  
                                        + "' AND FirstName = '" + fname.ToUpper()
                                        + "' AND DateOfBirth2 = '" + bdate_form + "'";
                    // As in the fixed-width path, the number of rows returned chooses among the
                    // unmatched, ambiguous and single-match branches.
                    DataRow[] students_found = dt_matching_students.Select(select_str);
                    string stuRefNum = "";
                    // The row is still added, with an empty StuRefNum. MakeOrUpdateRecords_MN
                    // skips such rows without a message, so the line appears only in the
                    // unknown-student list.
                    if (students_found.Length < 1)
                    {
                        DataRow drow40 = dt_unknown_students.NewRow();
                        drow40["ERROR"] = "Name: " + lname + ", " + fname + "  Birth Date: " + bdate_form + "  Student not found in Database.";
                        dt_unknown_students.Rows.Add(drow40);
                        unknown_students_ctr++;

                        //Unknown student record - Add to Info file
                        dr = dt_demo_info.NewRow();
                        dr["StuRefNum"] = stuRefNum;
                        dr["ClientID"] = cid;
                        dr["ClientID2"] = cid2;
                        dr["ClientID3"] = cid3;
                        dr["ClientID4"] = cid4;
                        dr["ClientID5"] = cid5;
                        dr["ClientID6"] = cid6;
                        dr["MIIC_Client_ID"] = miic_id;
                        dr["FirstName"] = fname;
                        dr["LastName"] = lname;
                        dr["BirthDate"] = bdate;
                        dr["Sex_Code"] = sex_cd;
                        dr["Race_Code"] = race_cd;
                        dr["Ethnicity_Code"] = eth_cd;
                        dr["Immunization_ID"] = immun_id;
                        dr["Vaccine_Group_Name"] = vaxgroup_nm;
                        dr["CPT_Code"] = cpt_cd;
                        dr["CVX_Code"] = cvx_cd;
                        dr["Trademark_Name"] = tname;
                        dr["Vaccination_Date"] = vax_dt;
                        dr["Administration_Route_Code"] = admin_rte_cd;
                        dr["Body_Site_Code"] = bodysite_cd;
                        dr["Manufacturer_Code"] = manu_cd;
                        dr["Historical_Ind"] = hist_ind;
                        dr["Historical_Lot_Number"] = hist_lot_no;
                        dt_demo_info.Rows.Add(dr);
                    }
                    else if (students_found.Length > 1)
                    {
                        DataRow drow40 = dt_multiple_match_students.NewRow();
                        drow40["ERROR"] = "Name: " + lname + ", " + fname + "  Birth Date:" + bdate_form + "  Student with Multiple Student Matches.";
                        dt_multiple_match_students.Rows.Add(drow40);
                        multiple_match_students_ctr++;

                        //Will need to add all potential matches to Info file
                        for (int i = 0; i < students_found.Length; i++)
                        {
                            stuRefNum = students_found[i]["StuRefNum"].ToString();

                            //Info with matching students' StuRefNums for this record
                            dr = dt_demo_info.NewRow();
                            dr["StuRefNum"] = stuRefNum;
                            dr["ClientID"] = cid;
                            dr["ClientID2"] = cid2;
                            dr["ClientID3"] = cid3;
                            dr["ClientID4"] = cid4;
                            dr["ClientID5"] = cid5;
                            dr["ClientID6"] = cid6;
                            dr["MIIC_Client_ID"] = miic_id;
                            dr["FirstName"] = fname;
                            dr["LastName"] = lname;
                            dr["BirthDate"] = bdate;
                            dr["Sex_Code"] = sex_cd;
                            dr["Race_Code"] = race_cd;
                            dr["Ethnicity_Code"] = eth_cd;
                            dr["Immunization_ID"] = immun_id;
                            dr["Vaccine_Group_Name"] = vaxgroup_nm;
                            dr["CPT_Code"] = cpt_cd;
                            dr["CVX_Code"] = cvx_cd;
                            dr["Trademark_Name"] = tname;
                            dr["Vaccination_Date"] = vax_dt;
                            dr["Administration_Route_Code"] = admin_rte_cd;
                            dr["Body_Site_Code"] = bodysite_cd;
                            dr["Manufacturer_Code"] = manu_cd;
                            dr["Historical_Ind"] = hist_ind;
                            dr["Historical_Lot_Number"] = hist_lot_no;
                            dt_demo_info.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // A single match: this StuRefNum receives the line's vaccination.
                        stuRefNum = students_found[0]["StuRefNum"].ToString();

                        //Info from one only student matching name and dob
                        dr = dt_demo_info.NewRow();
                        dr["StuRefNum"] = stuRefNum;
                        dr["ClientID"] = cid;
                        dr["ClientID2"] = cid2;
                        dr["ClientID3"] = cid3;
                        dr["ClientID4"] = cid4;
                        dr["ClientID5"] = cid5;
                        dr["ClientID6"] = cid6;
                        dr["MIIC_Client_ID"] = miic_id;
                        dr["FirstName"] = fname;
                        dr["LastName"] = lname;
                        dr["BirthDate"] = bdate;
                        dr["Sex_Code"] = sex_cd;
                        dr["Race_Code"] = race_cd;
                        dr["Ethnicity_Code"] = eth_cd;
                        dr["Immunization_ID"] = immun_id;
                        dr["Vaccine_Group_Name"] = vaxgroup_nm;
                        dr["CPT_Code"] = cpt_cd;
                        dr["CVX_Code"] = cvx_cd;
                        dr["Trademark_Name"] = tname;
                        dr["Vaccination_Date"] = vax_dt;
                        dr["Administration_Route_Code"] = admin_rte_cd;
                        dr["Body_Site_Code"] = bodysite_cd;
                        dr["Manufacturer_Code"] = manu_cd;
                        dr["Historical_Ind"] = hist_ind;
                        dr["Historical_Lot_Number"] = hist_lot_no;
                        dt_demo_info.Rows.Add(dr);
                    }
                }
            }
        }

        if (cReader)
        {
            //sort unknown students by name
            DataView dv = dt_unknown_students.DefaultView;
            dv.Sort = "ERROR";
            // This ordered copy is used only when binding the unknown-students list.
            DataTable sorted_unknown_students = dv.ToTable();


            if (cReader)
            {
                // Any parsed data line, matched or not, adds a row. MakeOrUpdateRecords_MN is
                // therefore called unless the file held only a header or nothing at all.
                if (dt_demo_info.Rows.Count > 0)
                {
                    //sort immun records by last name, first name, vaccination date, and cpt code
                    DataView dv_immun = dt_demo_info.DefaultView;
                    // Vaccination_Date is year-first text here, so sorting it as a string orders a
                    // student's records by date; "2021-09-14" sorts before "2021-10-02".
                    dv_immun.Sort = "LastName,FirstName,Vaccination_Date,CPT_Code";
                    DataTable sorted_immun_recs = dv_immun.ToTable();


                    // The unknown-student count goes in first; MakeOrUpdateRecords_MN adds a
                    // separate line with the same number later.
                    DataRow drow_one = dt_Summary.NewRow();
                    drow_one["ERROR"] = "Unknown Students in Demographics File: " + unknown_students_ctr.ToString();
                    dt_Summary.Rows.Add(drow_one);

                    // Counts rows built, not file lines: an ambiguous line with three candidate
                    // students adds three, and unmatched lines are included.
                    int immun_records_ctr = dt_demo_info.Rows.Count;
                    DataRow drow1_2 = dt_Summary.NewRow();
                    drow1_2["ERROR"] = "Records in Immunizations File: " + immun_records_ctr.ToString();
                    dt_Summary.Rows.Add(drow1_2);

                    //Add or update Immunization Records as requested
                    MakeOrUpdateRecords_MN(sorted_immun_recs, dt_Summary, dt_created_records, dt_records_duplicated_within_file,
                                            dt_duplicate_records, dt_immun_recs_with_no_stu_in_demo_records, sorted_unknown_students,
                                            dt_multiple_match_students, dt_errors, unknown_students_ctr, multiple_match_students_ctr,
                                            immun_recs_with_no_stu_in_demo_records_ctr);
                }
                else
                {
                    // Reached only when no data line was parsed. Counts are reported as zero and
                    // the lists are bound here directly.
                    DataRow dr5 = dt_Summary.NewRow();
                    dr5["ERROR"] = "Immunization Records Created: 0";
                    dt_Summary.Rows.Add(dr5);

                    DataRow dr6 = dt_Summary.NewRow();
                    dr6["ERROR"] = "Duplicated Records (not created): 0";
                    dt_Summary.Rows.Add(dr6);

                    DataRow dr7 = dt_Summary.NewRow();
                    dr7["ERROR"] = "Immunization Records for unknown students in Demographic file: " + immun_recs_with_no_stu_in_demo_records_ctr.ToString();
                    dt_Summary.Rows.Add(dr7);

                    rpt_summary.DataSource = dt_Summary;
                    rpt_summary.DataBind();

                    //Records for Unknown students in Demographics data file
                    lbl_immun_recs_with_no_stu_in_demo_records.Visible = (immun_recs_with_no_stu_in_demo_records_ctr > 0);
                    rpt_immun_recs_with_no_stu_in_demo_records.Visible = (immun_recs_with_no_stu_in_demo_records_ctr > 0);
                    if (immun_recs_with_no_stu_in_demo_records_ctr > 0)
                    {
                        rpt_immun_recs_with_no_stu_in_demo_records.DataSource = dt_immun_recs_with_no_stu_in_demo_records;
                        rpt_immun_recs_with_no_stu_in_demo_records.DataBind();
                    }

                    //Unknown Students
                    lbl_unknown_students.Visible = (unknown_students_ctr > 0);
                    rpt_unknown_students.Visible = (unknown_students_ctr > 0);
                    if (unknown_students_ctr > 0)
                    {
                        rpt_unknown_students.DataSource = sorted_unknown_students;
                        rpt_unknown_students.DataBind();
                    }

                    //Multiple Match Students
                    lbl_multiple_match_students.Visible = (multiple_match_students_ctr > 0);
                    rpt_multiple_match_students.Visible = (multiple_match_students_ctr > 0);
                    if (multiple_match_students_ctr > 0)
                    {
                        rpt_multiple_match_students.DataSource = dt_multiple_match_students;
                        rpt_multiple_match_students.DataBind();
                    }
                }
            }
        }

        // Nothing in this method changes errors_found, so the errors list shows only when the
        // caller passed true.
        lbl_errors.Visible = (errors_found ? true : false);
        rpt_errors.Visible = (errors_found ? true : false);
        if (errors_found)
        {
            rpt_errors.DataSource = dt_errors;
            rpt_errors.DataBind();
        }

        ph_summary.Visible = true;
        ph_import.Visible = false;

        // Refreshes the summary UpdatePanel so the new content reaches the browser in the partial
        // postback.
        update_panel_summary.Update();
        return errors_found;
    }




    /// <summary>
    /// Turns the sorted immunization rows into inserts and fills every result list. It loads the
    /// code table and the group-membership table once, and the existing valid, non-exempt
    /// immunizations of the students involved. Each row with a StuRefNum is mapped to a type,
    /// checked against existing records and against rows already accepted in this run, and accepted
    /// rows are added to a multi-row INSERT sent every 100 rows. Afterwards the message tables are
    /// sorted, summary counts written and repeaters bound.
    /// </summary>
    protected void MakeOrUpdateRecords_MN(DataTable ImmunRecords, DataTable dt_Summary,
                                        DataTable dt_created_records, DataTable dt_records_duplicated_within_file,
                                        DataTable dt_duplicate_records, DataTable dt_immun_recs_with_no_stu_in_demo_records,
                                        DataTable dt_unknown_students, DataTable dt_multiple_match_students,
                                        DataTable dt_errors, int unknown_students_count, int multiple_match_students_ctr,
                                        int immun_recs_with_no_demo_rec)
    {
        string immun_tablename = "Immunizations";
        string immun_codes_tablename = "static_immunizations";
        string immun_membership_tablename = "static_immunizationgroupmembership";

        // Both static tables are read once in full and queried in memory with DataTable.Select for
        // every row, rather than per-row database queries.
        DataTable dt_immunization_codes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + immun_codes_tablename);
        DataTable dt_immunization_group_membership = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + immun_membership_tablename);

        // The tables passed in are cleared and the repeaters bound to null, so a list that gets no
        // rows in this run shows nothing from earlier output.
        dt_created_records.Clear();
        dt_records_duplicated_within_file.Clear();
        dt_duplicate_records.Clear();
        dt_errors.Clear();

        rpt_created_records.DataSource = null;
        rpt_created_records.DataBind();
        rpt_records_duplicated_within_file.DataSource = null;
        rpt_records_duplicated_within_file.DataBind();
        rpt_duplicate_records.DataSource = null;
        rpt_duplicate_records.DataBind();
        rpt_unknown_students.DataSource = null;
        rpt_unknown_students.DataBind();
        rpt_unknown_vaccinations.DataSource = null;
        rpt_unknown_vaccinations.DataBind();
        rpt_errors.DataSource = null;
        rpt_errors.DataBind();


        //Loop through each record
        int records_create_ctr = 0;
        int duplicate_records_within_file_ctr = 0;
        int duplicate_records_ctr = 0;
        int error_ctr = 0;
        int unknown_vaccinetypes_ctr = 0;

        // Collects rows whose vaccine group, CPT code and trade name give no type. It is sorted
        // and bound to the unknown-vaccinations list at the end.
        DataTable dt_unknowns = createOutputDT();

        //Unlike the official DT and Td groups, the combination group DTPTd can apply to one individual at the same time.
        //Therefore, the most thorough way of checking for duplicate records is to look for all records with the same date and group code and verify
        //that they refer to different sets of individual vaccines.

        //Rather than check the database over and over for potential duplicates, get all of the students involved
        //and check all of the potential duplicates at once

        string student_ref_num = "";
        // students_needed becomes a comma list of distinct StuRefNum values, used to limit the
        // query of existing records to the students in this import.
        string students_needed = "";
        DataTable dt_students_needed = new DataTable();
        DataColumn dc_students_needed = new DataColumn();
        dc_students_needed.DataType = System.Type.GetType("System.String");
        dc_students_needed.ColumnName = "StuRefNum";
        dt_students_needed.Columns.Add(dc_students_needed);

        // Each distinct non-empty StuRefNum is collected once; the linear scan of
        // dt_students_needed is the duplicate test.
        for (int j = 0; j < ImmunRecords.Rows.Count; j++)
        {
            student_ref_num = ImmunRecords.Rows[j]["StuRefNum"].ToString();
            if (student_ref_num != "")
            {
                bool already_listed = false;
                for (int k = 0; k < dt_students_needed.Rows.Count; k++)
                {
                    if (student_ref_num == dt_students_needed.Rows[k]["StuRefNum"].ToString())
                    {
                        already_listed = true;
                        break;
                    }
                }
                if (!already_listed)
                {
                    DataRow dr_student = dt_students_needed.NewRow();
                    dr_student["StuRefNum"] = student_ref_num;
                    dt_students_needed.Rows.Add(dr_student);
                }
            }
        }

        string needed_ref_num = "";
        for (int k = 0; k < dt_students_needed.Rows.Count; k++)
        {
            needed_ref_num = dt_students_needed.Rows[k]["StuRefNum"].ToString();
            // Each value is followed by ", ", so the string always ends in a separator that is
            // removed below.
            students_needed = students_needed + needed_ref_num + ", ";
        }

        string students_filter = "";
        if (students_needed.Length != 0)
        {
            // The trailing ", " is dropped. For students 12 and 45 the list "12, 45, " becomes
            // "12, 45" and the filter " AND imm.StuRefNum in (12, 45) ". When no row has a
            // StuRefNum, the filter stays empty and the query returns the valid, non-exempt
            // records of all students.
            students_needed = students_needed.Substring(0, students_needed.Length - 2);
            students_filter = " AND imm.StuRefNum in (" + students_needed + ") ";
        }

        // Existing records are loaded once, before any insert, with ImmunYear as four digits and
        // ImmunMonth as two zero-padded digits. The LEFT JOIN keeps records whose Type has no code
        // row, with a null family code. Rows inserted during this run never appear here, which is
        // why a separate within-file check exists below.
        DataTable dt_interesting_immuns = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT imm.StuRefNum, " +
                                                                                                                    "imm.Type, " +
                                                                                                                    "Date_Format(imm.Date, '%Y%m%d') AS ImmunDate, " +
                                                                                                                    "Date_Format(imm.Date, '%Y') AS ImmunYear, " +
                                                                                                                    "Date_Format(imm.Date, '%m') AS ImmunMonth, " +
                                                                                                                    "imm.DateType, " +
                                                                                                                    "ic.ImmunizationFamilyCode " +
                                                                            "FROM " + immun_tablename + " imm " +
                                                                            "LEFT JOIN " + immun_codes_tablename + " ic " +       
                                                                            "ON imm.Type = ic.ImmunizationCode " +              
                                                                            "WHERE imm.IsValid = 1 " + students_filter + " AND imm.Exemption = 0;");

        // query_str gathers value tuples for one multi-row INSERT, temp_ctr counts the tuples
        // already in it, and temp_ctr_max sets the batch size at 100.
        string query_str = "";
        string val_insert_comma = "";
        string query_str_all = "";
        short temp_ctr = 0;
        short temp_ctr_max = 100;

        // Rows with an empty StuRefNum are skipped here without a message; the caller has already
        // listed their students as unknown.
        for (int j = 0; j < ImmunRecords.Rows.Count; j++)
        {
            student_ref_num = ImmunRecords.Rows[j]["StuRefNum"].ToString();
            if (student_ref_num != "")
            {
                // Names are read from the row as stored, so messages show them as parsed from the
                // file, not in the upper-cased form used for matching.
                string last_name = ImmunRecords.Rows[j]["LastName"].ToString();
                string first_name = ImmunRecords.Rows[j]["FirstName"].ToString();
                string immun_date = ImmunRecords.Rows[j]["Vaccination_Date"].ToString();
                string vacc_group = ImmunRecords.Rows[j]["Vaccine_Group_Name"].ToString();
                string cpt = ImmunRecords.Rows[j]["Cpt_Code"].ToString();
                string trade_n = ImmunRecords.Rows[j]["Trademark_Name"].ToString();
                string manu = ImmunRecords.Rows[j]["Manufacturer_Code"].ToString();

                string comment = "";
                // With the checkbox on, the administration route code, cleaned by StringCleaner,
                // becomes the record's Comment. With it off, or when the cleaned text is blank,
                // Comment is inserted as null.
                if (cb_include_extra_info_as_comment.Checked)
                {
                    comment = ImmunRecords.Rows[j]["Administration_Route_Code"].ToString();
                    comment = GalmeNia.Common_thread_safe.StringCleaner(comment);
                }

                // The manufacturer text is cut to 21 characters before any MVX suffix is appended,
                // and this cut value is what the mapping receives as in_manufacturer_code.
                if (manu.Length > 21)
                {
                    manu = manu.Substring(0, 21);
                }

                string immun_type = "";
                string immun_description = "";
                string immun_abbreviation = "";
                int imm_year = 0;
                int imm_month = 0;
                int imm_day = 0;
                bool ok_save = true;
                // An empty date leaves year and month at 0, so the duplicate filters then look for
                // ImmunYear '0' and ImmunMonth '00'. A non-empty date must split on '-' into at
                // least three numeric parts: "2021-09-14" gives 2021, 9 and 14. Fewer parts or
                // non-digits throw.
                if (immun_date.Length != 0)
                {
                    string[] Date_Array = immun_date.Split(new char[] { '-' });

                    imm_year = Convert.ToInt32(Date_Array[0]);
                    imm_month = Convert.ToInt32(Date_Array[1]);
                    imm_day = Convert.ToInt32(Date_Array[2]);
                }

                // The mapping resets all three outputs itself; these initial values only satisfy
                // the out-parameter rules.
                short zenretix_type = 0;
                short zenretix_dose = 0;
                string mvx_code = "";
                // The mapping returns false for an unrecognized vaccine group, or for the measles,
                // mumps and rubella groups when neither the CPT code nor the trade name is listed.
                // Such rows go to the unknown-vaccinations list.
                if (GetZENRETIXImmunTypeFromMIICImmunizationRecord(vacc_group, cpt, trade_n, manu, out zenretix_type, out zenretix_dose, out mvx_code))
                {

                    // The tuple terminator is chosen before the duplicate checks. The 100th tuple
                    // of a batch (temp_ctr 99) ends with "); " and closes the statement, and every
                    // earlier one ends with "), ". temp_ctr advances only when a tuple is added,
                    // so skipped rows do not shift this.
                    if (temp_ctr < temp_ctr_max - 1)
                    {
                        val_insert_comma = "), ";
                    }
                    else
                    {
                        val_insert_comma = "); ";
                    }

                    immun_type = zenretix_type.ToString();
                    // An empty result, from a type with no single code-table row, leaves the type
                    // part of the messages and of the within-file key empty.
                    immun_description = GetImmunDescriptionFromCode(dt_immunization_codes, immun_type);
                    // immun_abbreviation keeps the bare abbreviation for the created-records line
                    // and its within-file comparison. immun_description gains group, CPT and trade
                    // name for the duplicate messages.
                    immun_abbreviation = immun_description;
                    if (vacc_group != "")
                    {
                        immun_description = immun_description + "  VaccineGroup:" + vacc_group;
                    }
                    if (cpt != "")
                    {
                        immun_description = immun_description + "  CPT_Code:" + cpt;
                    }
                    if (trade_n != "")
                    {
                        immun_description = immun_description + "  TradeName:" + trade_n;
                    }
                    // A mapped MVX code is appended to the manufacturer text, and the combined
                    // string goes into the Source column: manufacturer "ABC" with code "XYZ"
                    // becomes "ABC  MVXCode:XYZ", and an empty manufacturer gives "MVXCode:XYZ".
                    if (mvx_code != "")
                    {
                        if (manu != "")
                        {
                            manu = manu + "  MVXCode:" + mvx_code;
                        }
                        else
                        {
                            manu = "MVXCode:" + mvx_code;
                        }
                    }

                    // ImmunMonth in the existing-records table is two-digit text, so month 9 is
                    // padded to "09" to match.
                    string imm_month_str = imm_month.ToString().PadLeft(2, '0');
                    // First screen: the filter reads like " StuRefNum = 12 AND Type = '8' AND
                    // ImmunYear = '2021' AND ImmunMonth = '09'". Any existing record for the
                    // student with the same type in that calendar month blocks the insert,
                    // whatever its day.
                    string search_info = " StuRefNum = " + student_ref_num + " AND Type = '" + immun_type + "' AND ImmunYear = '" + imm_year.ToString() + "' AND ImmunMonth = '" + imm_month_str + "'";
                    ok_save = (dt_interesting_immuns.Select(search_info).Length < 1);

                    if (ok_save)
                    {
                        //our next test is to check for bad combo vaccines
                        string immun_fam_code = GetImmunizationFamilyFromType(dt_immunization_codes, immun_type);
                        string search_info_immun_fam = " StuRefNum = " + student_ref_num + " AND ImmunizationFamilyCode = '" + immun_fam_code + "' AND ImmunYear = '" + imm_year.ToString() + "' AND ImmunMonth = '" + imm_month_str + "'";
                        // Second screen: if exactly one existing record of this student in the
                        // same family falls in the same year and month, the row is rejected as a
                        // duplicate.
                        if (dt_interesting_immuns.Select(search_info_immun_fam).Length == 1)
                        {
                            ok_save = false;

                            // Both earlier screens report into dt_duplicate_records and raise the
                            // same counter, so the summary shows one duplicate total.
                            DataRow drow40 = dt_duplicate_records.NewRow();
                            drow40["ERROR"] = last_name.Trim() + ", " + first_name.Trim() + "  Date:" + immun_date + "  ZENRETIXType:" + immun_description;
                            dt_duplicate_records.Rows.Add(drow40);
                            duplicate_records_ctr++;
                        }
                    }
                    else
                    {
                        // Reached when the first screen found a record of the same type in that
                        // month.
                        ok_save = false;

                        DataRow drow40 = dt_duplicate_records.NewRow();
                        drow40["ERROR"] = last_name.Trim() + ", " + first_name.Trim() + "  Date:" + immun_date + "  ZENRETIXType:" + immun_description;
                        dt_duplicate_records.Rows.Add(drow40);
                        duplicate_records_ctr++;
                    }

                    if (ok_save)
                    {
                        //Checked - next...let's make sure the MIIC Combination Immuns are not already there.

                        string query_str_immuntype = "ImmunizationCode = " + immun_type;
                        DataRow[] found_rows = dt_immunization_codes.Select(query_str_immuntype);
                        if (found_rows.Length != 0)
                        {
                            // This partial filter is completed inside
                            // CheckForDuplicate_MIICComboVaccine with a Type list built from the
                            // group memberships.
                            string search_info_grp = " StuRefNum = " + student_ref_num + " AND ImmunYear = '" + imm_year.ToString() + "' AND ImmunMonth = " + imm_month.ToString() + " ";
                            string immun_groups_string = "";
                            for (int i = 0; i < found_rows.Length; i++)
                            {
                                //1 - DTP
                                if (found_rows[i]["DTP"].ToString() == "1")
                                {
                                    // A group code is appended unless its text already appears in
                                    // the list. A type flagged for DTP, Polio and HepB builds
                                    // "1,4,6," before the trailing comma is trimmed.
                                    if (!immun_groups_string.Contains(k_icg_DTP.ToString()))
                                    {
                                        immun_groups_string = immun_groups_string + k_icg_DTP.ToString() + ",";
                                    }
                                }
                                //2 - DTPTd
                                if (found_rows[i]["DTPTd"].ToString() == "1")
                                {
                                    if (!immun_groups_string.Contains(k_icg_DTPTd.ToString()))
                                    {
                                        immun_groups_string = immun_groups_string + k_icg_DTPTd.ToString() + ",";
                                    }
                                }
                                //4 - Polio
                                if (found_rows[i]["Pol"].ToString() == "1")
                                {
                                    if (!immun_groups_string.Contains(k_icg_Polio.ToString()))
                                    {
                                        immun_groups_string = immun_groups_string + k_icg_Polio.ToString() + ",";
                                    }
                                }
                                //5 - MMR
                                if (found_rows[i]["MMR"].ToString() == "1")
                                {
                                    if (!immun_groups_string.Contains(k_icg_MMR.ToString()))
                                    {
                                        immun_groups_string = immun_groups_string + k_icg_MMR.ToString() + ",";
                                    }
                                }
                                //6 - HepB
                                if (found_rows[i]["HepB"].ToString() == "1")
                                {
                                    if (!immun_groups_string.Contains(k_icg_HepB.ToString()))
                                    {
                                        immun_groups_string = immun_groups_string + k_icg_HepB.ToString() + ",";
                                    }
                                }
                                //7 - Hib
                                if (found_rows[i]["Hib"].ToString() == "1")
                                {
                                    if (!immun_groups_string.Contains(k_icg_Hib.ToString()))
                                    {
                                        immun_groups_string = immun_groups_string + k_icg_Hib.ToString() + ",";
                                    }
                                }
                                //8 - Var
                                if (found_rows[i]["Var"].ToString() == "1")
                                {
                                    if (!immun_groups_string.Contains(k_icg_Var.ToString()))
                                    {
                                        immun_groups_string = immun_groups_string + k_icg_Var.ToString() + ",";
                                    }
                                }
                            }

                            // A type with no flags set builds an empty list; this screen is then
                            // skipped and ok_save stays true.
                            if (immun_groups_string != "")
                            {
                                // The trimmed list, for example "1,4,6", goes into a GroupCode in
                                // (...) filter. Any existing record of the student in that month
                                // whose type belongs to one of those groups sets ok_save to false.
                                immun_groups_string = immun_groups_string.Substring(0, immun_groups_string.Length - 1);
                                ok_save = CheckForDuplicate_MIICComboVaccine(immun_groups_string, search_info_grp, dt_interesting_immuns, dt_immunization_group_membership);
                                //if any of the related immun types are already in the db
                                if (!ok_save)
                                {
                                    // The message suffix tells this screen's rejections apart from
                                    // the same-type and same-family ones.
                                    DataRow drow40 = dt_duplicate_records.NewRow();
                                    drow40["ERROR"] = last_name.Trim() + ", " + first_name.Trim() + "  Date:" + immun_date + "  ZENRETIXType:" + immun_description + " - conflict with related record(s) of same date";
                                    dt_duplicate_records.Rows.Add(drow40);
                                    duplicate_records_ctr++;
                                }
                            }

                        }
                    }

                    if (ok_save)
                    {
                        // The label text is set here, but its visibility is decided at the end by
                        // records_create_ctr.
                        lbl_created_records.Text = "Immunization Records Created. ";

                        DataRow drow4 = dt_created_records.NewRow();
                        // The created-records line doubles as the within-file duplicate key: name,
                        // StuRefNum, date and abbreviation. A later row with the same four values
                        // is listed as duplicated within the file and not inserted, even if its
                        // trade name differs.
                        drow4["ERROR"] = last_name + ", " + first_name + "  StuRefNum: " + student_ref_num + "  Date:" + immun_date + "  Type:" + immun_abbreviation;
                        bool dup_rec_check = false;
                        // A linear scan over the rows accepted so far in this run; the database
                        // screens above cannot see them.
                        for (int i = 0; i < dt_created_records.Rows.Count; i++)
                        { 
                            if (dt_created_records.Rows[i]["ERROR"].ToString() == drow4["ERROR"].ToString())
                            {
                                dup_rec_check = true;
                                break;
                            }
                        }

                        if (dup_rec_check)
                        {
                            DataRow drow40 = dt_records_duplicated_within_file.NewRow();
                            drow40["ERROR"] = last_name + ", " + first_name + "  Date:" + immun_date + "  Type:" + immun_description;
                            dt_records_duplicated_within_file.Rows.Add(drow40);
                            duplicate_records_within_file_ctr++;
                        }
                        else
                        {
                            // Tuple columns follow the INSERT column list: StuRefNum, Date (the
                            // raw date text, escaped), Type, DateType 0, IsAdministeredAtSchool
                            // false, IsValid true, Dose, Exemption 0, Source (manufacturer text or
                            // null), Comment (or null), UpdateDate NOW().
                            dt_created_records.Rows.Add(drow4);
                            //Build Multiple
                            query_str = query_str + " (" + student_ref_num + ",'" + MySqlHelper.EscapeString(immun_date) + "','" + immun_type + "',0, false,true," + zenretix_dose.ToString() + ",0,";
                            // A blank manufacturer or comment is stored as SQL null rather than an
                            // empty string.
                            if (manu.Trim().Length > 0)
                            {
                                query_str = query_str + "'" + MySqlHelper.EscapeString(manu) + "',";
                            }
                            else
                            {
                                query_str = query_str + "null,";
                            }
                            if (comment.Trim().Length > 0)
                            {
                                query_str = query_str + "'" + MySqlHelper.EscapeString(comment) + "',";
                            }
                            else
                            {
                                query_str = query_str + "null,";
                            }
                            query_str = query_str + " NOW()" + val_insert_comma;

                            //Push Multiple
                            if (temp_ctr == (temp_ctr_max - 1))
                            {
                                // A full batch of 100 tuples already ends with "); " and is sent
                                // as one statement through RunNonQueryTransaction. The counters
                                // reset, so the next accepted row opens a new batch.
                                query_str_all = " INSERT INTO " + immun_tablename + " (StuRefNum,  Date,  Type,  DateType,  IsAdministeredAtSchool,  "
                                                             + "IsValid,  Dose,  Exemption,  Source,  Comment,  UpdateDate)  VALUES " + query_str;
                                TelmeLio.DataAccess.RunNonQueryTransaction(query_str_all);
                                records_create_ctr += temp_ctr_max;
                                temp_ctr = 0;
                                query_str = "";
                            }
                            else
                            {
                                // temp_ctr now equals the number of tuples waiting in query_str,
                                // which the terminator choice and the final flush both rely on.
                                temp_ctr++;
                            }

                        }
                    }
                }
                else
                {
                    // For an unmapped vaccine the description is built from group, CPT code and
                    // trade name alone, so the message shows what the file said.
                    immun_description = "";
                    if (vacc_group != "")
                    {
                        immun_description = immun_description + "  VaccineGroup:" + vacc_group;
                    }
                    if (cpt != "")
                    {
                        immun_description = immun_description + "  CPT_Code:" + cpt;
                    }
                    if (trade_n != "")
                    {
                        immun_description = immun_description + "  TradeName:" + trade_n;
                    }

                    DataRow drow40 = dt_unknowns.NewRow();
                    drow40["ERROR"] = last_name + ", " + first_name + "  Date:" + immun_date + immun_description;
                    dt_unknowns.Rows.Add(drow40);
                    unknown_vaccinetypes_ctr++;
                }
            }



        }

        // Sends the last partial batch. Its final tuple ends with "), " because temp_ctr never
        // reached 99. After Trim the trailing comma is replaced by ";": three leftover tuples end
        // "...NOW()),", become "...NOW());", and add 3 to records_create_ctr.
        if (temp_ctr > 0)
        {
            query_str_all = " INSERT INTO " + immun_tablename + " (StuRefNum,  Date,  Type,  DateType,  IsAdministeredAtSchool,  "
                                        + "IsValid,  Dose,  Exemption,  Source,  Comment,  UpdateDate)  VALUES " + query_str;
            query_str_all = query_str_all.Trim();
            int len = query_str_all.Length;
            query_str_all = query_str_all.Substring(0, len - 1) + ";";
            // If this insert throws, the exception is caught and the leftover tuples are not added
            // to records_create_ctr. Earlier full batches were sent by separate calls.
            try
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(query_str_all);
                records_create_ctr += temp_ctr;
            }
            catch
            {

            }
        }


        //sort unknown vaccinations by name
        DataView dv_unknowns = dt_unknowns.DefaultView;
        // Each sort below returns an ordered copy; the copy is what gets bound further down.
        dv_unknowns.Sort = "ERROR";
        DataTable sorted_unknown_vaccinations = dv_unknowns.ToTable();

        //sort multiple match students by name
        DataView dv_multiple = dt_multiple_match_students.DefaultView;
        dv_multiple.Sort = "ERROR";
        // Reassigning the parameter changes only this method's reference. The sorted copy reaches
        // the repeater below, while the caller's table keeps its original order.
        dt_multiple_match_students = dv_multiple.ToTable();

        //sort records for unknown students in demographics by name
        DataView dv_missingdemos = dt_immun_recs_with_no_stu_in_demo_records.DefaultView;
        dv_missingdemos.Sort = "ERROR";
        dt_immun_recs_with_no_stu_in_demo_records = dv_missingdemos.ToTable();

        //sort DuplicateWithinFile records by name
        DataView dv_duplicateswithinfile = dt_records_duplicated_within_file.DefaultView;
        dv_duplicateswithinfile.Sort = "ERROR";
        dt_records_duplicated_within_file = dv_duplicateswithinfile.ToTable();

        // Keeps the summary view shown even though the caller also sets these panels.
        ph_summary.Visible = true;
        ph_import.Visible = false;

        // These lines are appended after those the caller added. The created count is written
        // every time, and each other line only when its counter is positive.
        DataRow drow = dt_Summary.NewRow();
        drow["ERROR"] = "Immunization Records Created: " + records_create_ctr.ToString();
        dt_Summary.Rows.Add(drow);

        if (unknown_students_count > 0)
        {
            DataRow drow2 = dt_Summary.NewRow();
            // unknown_students_count comes from the caller's demographic matching; this method
            // does not change it.
            drow2["ERROR"] = "Records in import file with no student match: " + unknown_students_count.ToString();
            dt_Summary.Rows.Add(drow2);
        }

        if (multiple_match_students_ctr > 0)
        {
            DataRow drow4 = dt_Summary.NewRow();
            drow4["ERROR"] = "Records with multiple student matches: " + multiple_match_students_ctr.ToString();
            dt_Summary.Rows.Add(drow4);
        }

        // Counts rows the mapping could not resolve; the rows themselves appear in the
        // unknown-vaccinations list.
        if (unknown_vaccinetypes_ctr > 0)
        {
            DataRow drow5 = dt_Summary.NewRow();
            drow5["ERROR"] = "Records with unknown vaccinations in MIIC Immunizations file: " + unknown_vaccinetypes_ctr.ToString();
            dt_Summary.Rows.Add(drow5);
        }

        // One total for all three database screens: same type, same family and related combination
        // group.
        if (duplicate_records_ctr > 0)
        {
            DataRow drow6 = dt_Summary.NewRow();
            drow6["ERROR"] = "Duplicated Records (not created): " + duplicate_records_ctr.ToString();
            dt_Summary.Rows.Add(drow6);
        }

        // Passed in from the caller, so it reflects the ClientID join of the two-file path and is
        // 0 from the single-file path.
        if (immun_recs_with_no_demo_rec > 0)
        {
            DataRow drow7 = dt_Summary.NewRow();
            drow7["ERROR"] = "Immunization Records for unknown students in Demographic file: " + immun_recs_with_no_demo_rec.ToString();
            dt_Summary.Rows.Add(drow7);
        }

        // Counts rows rejected by the created-records key comparison.
        if (duplicate_records_within_file_ctr > 0)
        {
            DataRow drow8 = dt_Summary.NewRow();
            drow8["ERROR"] = "Records Duplicated within MIIC Immunizations file: " + duplicate_records_within_file_ctr.ToString();
            dt_Summary.Rows.Add(drow8);
        }

        // Binding here shows the caller's header rows together with the counts just added.
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();

        //Duplicated within MIIC Immunization file
        lbl_records_duplicated_within_file.Visible = (duplicate_records_within_file_ctr > 0);
        rpt_records_duplicated_within_file.Visible = (duplicate_records_within_file_ctr > 0);
        if (duplicate_records_within_file_ctr > 0)
        {
            rpt_records_duplicated_within_file.DataSource = dt_records_duplicated_within_file;
            rpt_records_duplicated_within_file.DataBind();
        }

        //Created Records
        lbl_created_records.Visible = (records_create_ctr > 0);
        rpt_created_records.Visible = (records_create_ctr > 0);
        if (records_create_ctr > 0)
        {
            rpt_created_records.DataSource = dt_created_records;
            rpt_created_records.DataBind();
        }

        //Duplicated Records (not created)
        lbl_duplicate_records.Visible = (duplicate_records_ctr > 0);
        // dt_duplicate_records is bound unsorted, so its rows appear in processing order, which
        // follows the caller's name and date sort.
        rpt_duplicate_records.Visible = (duplicate_records_ctr > 0);
        if (duplicate_records_ctr > 0)
        {
            rpt_duplicate_records.DataSource = dt_duplicate_records;
            rpt_duplicate_records.DataBind();
        }

        //Records for Unknown students in Demographics data file
        lbl_immun_recs_with_no_stu_in_demo_records.Visible = (immun_recs_with_no_demo_rec > 0);
        // Uses the caller's count and the sorted copy made above.
        rpt_immun_recs_with_no_stu_in_demo_records.Visible = (immun_recs_with_no_demo_rec > 0);
        if (immun_recs_with_no_demo_rec > 0)
        {
            rpt_immun_recs_with_no_stu_in_demo_records.DataSource = dt_immun_recs_with_no_stu_in_demo_records;
            rpt_immun_recs_with_no_stu_in_demo_records.DataBind();
        }

        //Unknown Students
        lbl_unknown_students.Visible = (unknown_students_count > 0);
        rpt_unknown_students.Visible = (unknown_students_count > 0);
        if (unknown_students_count > 0)
        {
            // dt_unknown_students is the name-sorted copy the caller passed in.
            rpt_unknown_students.DataSource = dt_unknown_students;
            rpt_unknown_students.DataBind();
        }

        //Multiple Match Students
        lbl_multiple_match_students.Visible = (multiple_match_students_ctr > 0);
        // Binds the sorted copy assigned to the parameter above.
        rpt_multiple_match_students.Visible = (multiple_match_students_ctr > 0);
        if (multiple_match_students_ctr > 0)
        {
            rpt_multiple_match_students.DataSource = dt_multiple_match_students;
            rpt_multiple_match_students.DataBind();
        }

        //Unknown Vaccine Types
        lbl_unknown_vaccinations.Visible = (unknown_vaccinetypes_ctr > 0);
        rpt_unknown_vaccinations.Visible = (unknown_vaccinetypes_ctr > 0);
        if (unknown_vaccinetypes_ctr > 0)
        {
            rpt_unknown_vaccinations.DataSource = sorted_unknown_vaccinations;
            rpt_unknown_vaccinations.DataBind();
        }

        lbl_errors.Visible = (error_ctr > 0);
        rpt_errors.Visible = (error_ctr > 0);
        if (error_ctr > 0)
        {
            rpt_errors.DataSource = dt_errors;
            rpt_errors.DataBind();
        }

        // Refreshes the summary UpdatePanel so every list set above reaches the browser.
        update_panel_summary.Update();

    }


    /// <summary>
    /// Returns false when the student already has, in the month fixed by partial_search_string, a
    /// record whose Type belongs to any of the given combination groups. immun_groups_string holds
    /// comma-separated group codes and is expanded into the distinct immunization codes listed for
    /// those groups. One Select on dt_interesting_immuns then decides. When the groups have no
    /// membership rows, the method returns true and the record passes.
    /// </summary>
    protected bool CheckForDuplicate_MIICComboVaccine(string immun_groups_string, string partial_search_string,
                                        DataTable dt_interesting_immuns, DataTable dt_immun_group_membership)
    {
        string matching_immuns = "";
        // The codes are inserted unquoted into an IN list, so the filter reads like "GroupCode in
        // (1,4,6)".
        string query_str_grp = "GroupCode in (" + immun_groups_string + ")";
        DataRow[] found_rows_grp = dt_immun_group_membership.Select(query_str_grp);
        if (found_rows_grp.Length != 0)
        {
            foreach (DataRow data_row in found_rows_grp)
            {
                // A code is appended unless its text already appears in the list.
                if (!matching_immuns.Contains(data_row["ImmunizationCode"].ToString()))
                {
                    matching_immuns = matching_immuns + data_row["ImmunizationCode"].ToString() + ",";
                }
            }
            if (matching_immuns != "")
            {
                matching_immuns = matching_immuns.Substring(0, matching_immuns.Length - 1);
            }
        }

        if (matching_immuns != "")
        {
            // Groups "1,4" that expand to codes "6,8" give the filter partial_search_string + "
            // AND Type in (6,8) ". Any hit means a related record already exists that month.
            string search_info = partial_search_string + " AND Type in (" + matching_immuns + ") ";
            if (dt_interesting_immuns.Select(search_info).Length != 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Same test as CheckForDuplicate_MIICComboVaccine for a single group code given as an int and
    /// matched with "GroupCode =". Codes are not checked for repeats, and repeats in an IN list do
    /// not change the result.
    /// </summary>
    protected bool CheckForDuplicate_ComboToSplit(int immun_type_from_combo, string partial_search_string,
                                        DataTable dt_interesting_immuns, DataTable dt_immun_group_membership)
    {
        string matching_immuns = "";
        string query_str_grp = "GroupCode = " + immun_type_from_combo.ToString();
        DataRow[] found_rows_grp = dt_immun_group_membership.Select(query_str_grp);
        if (found_rows_grp.Length != 0)
        {
            foreach (DataRow data_row in found_rows_grp)
            {
                // Every membership row adds its code, and the trailing comma is removed below.
                matching_immuns = matching_immuns + data_row["ImmunizationCode"].ToString() + ",";
            }
            if (matching_immuns != "")
            {
                matching_immuns = matching_immuns.Substring(0, matching_immuns.Length - 1);
            }
        }

        if (matching_immuns != "")
        {
            string search_info = partial_search_string + " AND Type in (" + matching_immuns + ") ";
            if (dt_interesting_immuns.Select(search_info).Length != 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the Abbreviation of the code-table row whose ImmunizationCode equals immun_code.
    /// When no row or more than one row matches, it returns an empty string.
    /// </summary>
    protected string GetImmunDescriptionFromCode(DataTable dt_immunization_codes, string immun_code)
    {
        string description = "";
        // The code is quoted in the filter, and DataTable.Select converts the literal to the
        // column type for the comparison.
        string immun_description_query = "ImmunizationCode = '" + immun_code + "'";
        DataRow[] immun_description_array = dt_immunization_codes.Select(immun_description_query);
        if (immun_description_array.Length == 1)
        {
            description = immun_description_array[0]["Abbreviation"].ToString();
        }

        return description;
    }


    /// <summary>
    /// Maps a record's vaccine group, CPT code and trade name to an internal type code, a dose code
    /// and an MVX code. The outer switch matches the group by exact, case-sensitive text. Inside,
    /// the CPT code is tried first and the trade name only when the CPT code is unlisted; most
    /// groups then fall back to a group-level or family type. It returns false only for an unlisted
    /// group, or for an unresolved measles, mumps or rubella record.
    /// </summary>
    protected bool GetZENRETIXImmunTypeFromMIICImmunizationRecord(string in_vaccine_group, string in_cpt_code, string in_trade_name, string in_manufacturer_code, out short out_immunization_code, out short out_dose, out string out_mvx_code)
    {
        bool found = false;
        // All outputs are reset first, so a branch that sets nothing leaves type 0, dose 0 and an
        // empty MVX code.
        out_immunization_code = 0;
        out_dose = 0;
        out_mvx_code = "";

        // The group text is matched exactly as read: trimmed in the fixed-width path, untrimmed in
        // the pipe-delimited path.
        switch (in_vaccine_group)
        {            
            // Every CPT code gives the same type; only the two listed codes also set an MVX code.
            case "COVID-19":
                found = true;
                switch (in_cpt_code)
                {
                    case "91301":
                        out_immunization_code = kImmunizationCOVID19;
                        out_mvx_code = "MOD";
                        break;
                    case "91300":
                        out_immunization_code = kImmunizationCOVID19;
                        out_mvx_code = "PFR";
                        break;
                    default:
                        out_immunization_code = kImmunizationCOVID19;
                        break;
                }
                break;

            // The listed CPT code shares the default label, so every record of this group gets
            // kImmunizationRSVIG with no MVX code.
            case "RSVIG":
                found = true;
                switch (in_cpt_code)
                {
                    case "90378":
                    default:
                        out_immunization_code = kImmunizationRSVIG;
                        break;
                }
                break;

            // Three CPT codes each pick one of the three BCG types. An unlisted CPT code falls
            // through to the trade name.
            case "BCG":
                found = true;
                switch (in_cpt_code)
                {
                    case "90585":
                        out_immunization_code = kImmunizationBCGTB;
                        out_mvx_code = "OTC";
                        break;
                    case "90586":
                        out_immunization_code = kImmunizationBCGBC;
                        out_mvx_code = "OTC";
                        break;
                    case "90728":
                        out_immunization_code = kImmunizationBCG;
                        break;
                    default:
                        switch (in_trade_name)
                        {
                            case "BCG-TB":
                                out_immunization_code = kImmunizationBCGTB;
                                out_mvx_code = "OTC";
                                break;
                            case "BCG-BC":
                                out_immunization_code = kImmunizationBCGBC;
                                out_mvx_code = "OTC";
                                break;
                            // C# lets default share a section with a case label, so an unlisted
                            // trade name takes the same body as the named one and gives
                            // kImmunizationBCG.
                            default:
                            case "BCG":
                                out_immunization_code = kImmunizationBCG;
                                break;
                        }
                        break;
                }
                break;
            // The listed CPT code also sets an MVX code. Any other value, including "D", gives the
            // same type without one.
            case "Diphtheria":
                found = true;
                switch (in_cpt_code)
                {
                    case "90719":
                        out_immunization_code = kImmunizationDiptheria;
                        out_mvx_code = "PD";
                        break;
                    default:
                    case "D":
                        out_immunization_code = kImmunizationDiptheria;
                        break;
                }
                break;
            // All listed CPT codes share the default section, so the CPT code never changes the
            // result: every record is kImmunizationImmuneGlobulin with an empty MVX code.
            case "Ig":
                found = true;
                switch (in_cpt_code)
                {
                    case "90281":
                    case "90291":
                    case "90283":
                    case "90393":
                    case "90287":
                    case "90288":
                    case "90296":
                    case "90376":
                    case "90386":
                    case "90396":
                    case "90375":
                    case "90385":
                    case "90675":
                    case "90384":
                    case "90389":
                    case "90399":
                    default:
                        out_immunization_code = kImmunizationImmuneGlobulin;
                        out_mvx_code = "";
                        break;
                }
                break;
            // A single type with no MVX code, whatever the CPT code.
            case "Ig-HBIg":
                found = true;
                switch (in_cpt_code)
                {
                    case "90371":
                    default:
                        out_immunization_code = kImmunizationImmuneGlobulinHepB;
                        out_mvx_code = "";

                        break;
                }
                break;
            // Both listed CPT codes share the default, so every record maps to
            // kImmunizationImmuneGlobulinRSV.
            case "Ig-RSV":
                found = true;
                switch (in_cpt_code)
                {
                    case "90378":
                    case "90379":
                    default:
                        out_immunization_code = kImmunizationImmuneGlobulinRSV;
                        out_mvx_code = "";
                        break;
                }
                break;
            // Every record of this group gets the same type and MVX code, whatever its CPT code.
            case "Yellow Fever":
                found = true;
                switch (in_cpt_code)
                {
                    case "90717":
                    default:
                        out_immunization_code = kImmunizationYellowFever;
                        out_mvx_code = "PMC";
                        break;
                }
                break;
            // Every branch gives kImmunizationTyphoid with an empty MVX code, so the CPT code does
            // not affect the outputs.
            case "Typhoid":
                found = true;
                switch (in_cpt_code)
                {
                    case "90692":
                        out_immunization_code = kImmunizationTyphoid;
                        out_mvx_code = "";
                        break;
                    case "90693":
                        out_immunization_code = kImmunizationTyphoid;
                        out_mvx_code = "";
                        break;
                    default:
                    case "TYP":
                        out_immunization_code = kImmunizationTyphoid;
                        out_mvx_code = "";
                        break;
                }
                break;
            // The type is the same for all CPT codes; only one listed code sets an MVX code.
            case "Rabies":
                found = true;
                switch (in_cpt_code)
                {
                    case "90675":
                        out_immunization_code = kImmunizationRabies;
                        out_mvx_code = "";
                        break;
                    case "90676":
                        out_immunization_code = kImmunizationRabies;
                        out_mvx_code = "PMC";
                        break;
                    case "90726":
                        out_immunization_code = kImmunizationRabies;
                        out_mvx_code = "";
                        break;
                    default:
                        out_immunization_code = kImmunizationRabies;
                        out_mvx_code = "";
                        break;
                }
                break;
            // The CPT code picks a specific single or combination type where it identifies one.
            // Unlisted CPT codes fall back to a trade-name table that repeats the CPT mappings by
            // name, ending at kImmunizationDTPFamily.
            case "DTP/aP":
                found = true;
                switch (in_cpt_code)
                {
                    case "90702":
                        out_immunization_code = kImmunizationDT;
                        out_mvx_code = "PMC";
                        break;
                    case "90700":
                        // Under this CPT code the trade name chooses between kImmunizationDTaP and
                        // kImmunizationDTPFamily and sets the MVX code.
                        switch (in_trade_name)
                        {
                            case "Tripedia":
                                out_immunization_code = kImmunizationDTaP;
                                out_mvx_code = "PMC";
                                break;
                            case "Infanrix":
                                out_immunization_code = kImmunizationDTaP;
                                out_mvx_code = "SKB";
                                break;
                            case "DAPTACEL":
                                out_immunization_code = kImmunizationDTaP;
                                out_mvx_code = "PMC";
                                break;
                            case "Acel-Imune":
                                out_immunization_code = kImmunizationDTPFamily;
                                out_mvx_code = "PFR";
                                break;
                            case "Certiva":
                                out_immunization_code = kImmunizationDTPFamily;
                                out_mvx_code = "BAH";
                                break;
                            // The named label and any unlisted trade name share this section and
                            // return the family type with no MVX code.
                            case "DTaP Not Otherwise Specified":
                            default:
                                out_immunization_code = kImmunizationDTPFamily;
                                break;
                        }
                        break;
                    case "90696":
                        out_immunization_code = kImmunizationKinrix;
                        out_mvx_code = "SKB";
                        break;
                    case "90723":
                        out_immunization_code = kImmunizationPediarix;
                        out_mvx_code = "SKB";
                        break;
                    case "90698":
                        out_immunization_code = kImmunizationPentacel;
                        out_mvx_code = "PMC";
                        break;
                    case "90720":
                        out_immunization_code = kImmunizationTetramune;
                        out_mvx_code = "PFR";
                        break;
                    case "90721":
                        out_immunization_code = kImmunizationTriHIBit;
                        out_mvx_code = "PMC";
                        break;
                    case "90701":
                        out_immunization_code = kImmunizationDTP;
                        out_mvx_code = "PMC";
                        break;
                    default:
                        // The trade-name fallback mirrors the CPT cases above, so a record without
                        // a usable CPT code still resolves to the same type and MVX code.
                        switch (in_trade_name)
                        {
                            case "DT Pediatric":
                                out_immunization_code = kImmunizationDT;
                                out_mvx_code = "PMC";
                                break;
                            case "Tripedia":
                                out_immunization_code = kImmunizationDTaP;
                                out_mvx_code = "PMC";
                                break;
                            case "Infanrix":
                                out_immunization_code = kImmunizationDTaP;
                                out_mvx_code = "SKB";
                                break;
                            case "DAPTACEL":
                                out_immunization_code = kImmunizationDTaP;
                                out_mvx_code = "PMC";
                                break;
                            case "Kinrix":
                                out_immunization_code = kImmunizationKinrix;
                                out_mvx_code = "SKB";
                                break;
                            case "Pediarix":
                                out_immunization_code = kImmunizationPediarix;
                                out_mvx_code = "SKB";
                                break;
                            case "Pentacel":
                                out_immunization_code = kImmunizationPentacel;
                                out_mvx_code = "PMC";
                                break;
                            case "Tetramune":
                                out_immunization_code = kImmunizationTetramune;
                                out_mvx_code = "PFR";
                                break;
                            case "TriHIBit":
                                out_immunization_code = kImmunizationTriHIBit;
                                out_mvx_code = "PMC";
                                break;
                            case "DTP":
                                out_immunization_code = kImmunizationDTP;
                                out_mvx_code = "PMC";
                                break;
                            case "Acel-Imune":
                                out_immunization_code = kImmunizationDTPFamily;
                                out_mvx_code = "PFR";
                                break;
                            case "Certiva":
                                out_immunization_code = kImmunizationDTPFamily;
                                out_mvx_code = "BAH";
                                break;
                            default:
                                out_immunization_code = kImmunizationDTPFamily;
                                break;
                        }
                        break;
                }
                break;
            // Two CPT codes and their trade-name equivalents also set a dose code, two-dose or
            // three-dose. One CPT code maps to a combination type instead of kImmunizationHepA.
            case "HepA":
                found = true;
                switch (in_cpt_code)
                {
                    case "90632":
                        out_immunization_code = kImmunizationHepA;
                        out_mvx_code = "MSD";
                        break;
                    case "90730":
                        out_immunization_code = kImmunizationHepA;
                        out_mvx_code = "SKB";
                        break;
                    case "90633":
                        out_immunization_code = kImmunizationHepA;
                        out_dose = im_dose_two_dose;
                        out_mvx_code = "MSD";
                        break;
                    case "90634":
                        out_immunization_code = kImmunizationHepA;
                        out_dose = im_dose_three_dose;
                        out_mvx_code = "SKB";
                        break;
                    case "90636":
                        out_immunization_code = kImmunizationTwinrix;
                        out_mvx_code = "SKB";
                        break;
                    default:
                        // Trade names give the same types and dose codes as the CPT branches
                        // above; an unlisted name shares the section of the last label and gives
                        // kImmunizationHepA alone.
                        switch (in_trade_name)
                        {
                            case "VAQTA-Adult":
                                out_immunization_code = kImmunizationHepA;
                                out_mvx_code = "MSD";
                                break;
                            case "Havrix-Adult":
                                out_immunization_code = kImmunizationHepA;
                                out_mvx_code = "SKB";
                                break;
                            case "VAQTA-Peds 2 Dose":
                                out_immunization_code = kImmunizationHepA;
                                out_dose = im_dose_two_dose;
                                out_mvx_code = "MSD";
                                break;
                            case "Havrix-Peds":
                                out_immunization_code = kImmunizationHepA;
                                out_dose = im_dose_two_dose;
                                out_mvx_code = "SKB";
                                break;
                            case "VAQTA-Peds 3 Dose":
                                out_immunization_code = kImmunizationHepA;
                                out_dose = im_dose_three_dose;
                                out_mvx_code = "MSD";
                                break;
                            case "Havrix-Peds 3 Dose":
                                out_immunization_code = kImmunizationHepA;
                                out_dose = im_dose_three_dose;
                                out_mvx_code = "SKB";
                                break;
                            case "Twinrix":
                                out_immunization_code = kImmunizationTwinrix;
                                out_mvx_code = "SKB";
                                break;
                            default:
                            case "Hepatitis A, NOS":
                                out_immunization_code = kImmunizationHepA;
                                break;
                        }
                        break;
                }
                break;
            // Under three CPT codes the type is fixed and the trade name only chooses the MVX
            // code; an unlisted name leaves it empty. Other CPT codes map to combination types
            // rather than kImmunizationHepB.
            case "HepB":
                found = true;
                switch (in_cpt_code)
                {
                    case "90744":
                        out_immunization_code = kImmunizationHepB;
                        out_dose = kImmunizationHepB;
                        switch (in_trade_name)
                        {
                            case "Recombivax-Peds":
                                out_mvx_code = "MSD";
                                break;
                            case "Engerix-B Peds":
                                out_mvx_code = "SKB";
                                break;
                        }
                        break;
                    case "90743":
                        out_immunization_code = kImmunizationHepB;
                        out_dose = im_dose_two_dose;
                        out_mvx_code = "MSD";
                        break;
                    case "90746":
                        out_immunization_code = kImmunizationHepB;
                        switch (in_trade_name)
                        {
                            case "Recombivax-Adult":
                                out_mvx_code = "MSD";
                                break;
                            case "Engerix-B Adult":
                                out_mvx_code = "SKB";
                                break;
                        }
                        break;
                    case "90740":
                        out_immunization_code = kImmunizationHepB;
                        switch (in_trade_name)
                        {
                            case "Recombivax-Dialysis":
                                out_mvx_code = "MSD";
                                break;
                            case "Engerix-B dialysis":
                                out_mvx_code = "SKB";
                                break;
                        }
                        break;
                    case "90747":
                        out_immunization_code = kImmunizationHepB;
                        out_dose = im_dose_four_dose;
                        out_mvx_code = "MSD";
                        break;
                    case "90748":
                        out_immunization_code = kImmunizationCOMVAX;
                        out_mvx_code = "MSD";
                        break;
                    case "90636":
                        out_immunization_code = kImmunizationTwinrix;
                        out_mvx_code = "SKB";
                        break;
                    case "90723":
                        out_immunization_code = kImmunizationPediarix;
                        out_mvx_code = "SKB";
                        break;
                    // Two CPT codes share a section that sets only the type, with no dose or MVX
                    // code.
                    case "90745":
                    case "90731":
                        out_immunization_code = kImmunizationHepB;
                        break;
                    default:
                        // The trade-name fallback covers the single-antigen products and the
                        // combination types named by the CPT branches.
                        switch (in_trade_name)
                        {
                            case "Recombivax-Peds":
                                out_immunization_code = kImmunizationHepB;
                                out_dose = kImmunizationHepB;
                                out_mvx_code = "MSD";
                                break;
                            case "Engerix-B Peds":
                                out_immunization_code = kImmunizationHepB;
                                out_dose = kImmunizationHepB;
                                out_mvx_code = "SKB";
                                break;
                            case "Recombivax 2-dose":
                                out_immunization_code = kImmunizationHepB;
                                out_dose = im_dose_two_dose;
                                out_mvx_code = "MSD";
                                break;
                            case "Recombivax-Adult":
                                out_immunization_code = kImmunizationHepB;
                                out_mvx_code = "MSD";
                                break;
                            case "Engerix-B Adult":
                                out_immunization_code = kImmunizationHepB;
                                out_mvx_code = "SKB";
                                break;
                            case "Recombivax-Dialysis":
                                out_immunization_code = kImmunizationHepB;
                                out_mvx_code = "MSD";
                                break;
                            case "Engerix-B dialysis":
                                out_immunization_code = kImmunizationHepB;
                                out_mvx_code = "SKB";
                                break;
                            case "Comvax":
                                out_immunization_code = kImmunizationCOMVAX;
                                out_mvx_code = "MSD";
                                break;
                            case "Twinrix":
                                out_immunization_code = kImmunizationTwinrix;
                                out_mvx_code = "SKB";
                                break;
                            case "Pediarix":
                                out_immunization_code = kImmunizationPediarix;
                                out_mvx_code = "SKB";
                                break;
                            default:
                            case "Hep B, NOS":
                                out_immunization_code = kImmunizationHepB;
                                break;
                        }
                        break;
                }
                break;
            // The dose code depends on the product: one CPT code sets the three-dose code, and
            // under another the trade name picks the MVX code and, for two names, the four-dose
            // code. Several CPT codes route to combination types instead of kImmunizationHib.
            case "Hib":
                found = true;
                switch (in_cpt_code)
                {
                    case "90647":
                        out_immunization_code = kImmunizationHib;
                        out_dose = im_dose_three_dose;
                        out_mvx_code = "MSD";
                        break;
                    case "90648":
                        out_immunization_code = kImmunizationHib;
                        switch (in_trade_name)
                        {
                            case "ActHib":
                                out_mvx_code = "PMC";
                                out_dose = im_dose_four_dose;
                                break;
                            case "Hiberix":
                                out_mvx_code = "SKB";
                                out_dose = im_dose_four_dose;
                                break;
                            case "OmniHib":
                                out_mvx_code = "SKB";
                                break;
                        }
                        break;
                    case "90748":
                        out_immunization_code = kImmunizationCOMVAX;
                        out_mvx_code = "MSD";
                        break;
                    case "90698":
                        out_immunization_code = kImmunizationPentacel;
                        out_mvx_code = "PMC";
                        break;
                    case "90720":
                        out_immunization_code = kImmunizationTetramune;
                        out_mvx_code = "PFR";
                        break;
                    case "90721":
                        out_immunization_code = kImmunizationTriHIBit;
                        out_mvx_code = "PMC";
                        break;
                    case "90645":
                        out_immunization_code = kImmunizationHib;
                        out_mvx_code = "PFR";
                        break;
                    case "90646":
                        out_immunization_code = kImmunizationHib;
                        out_mvx_code = "PMC";
                        break;
                    case "90737":
                        out_immunization_code = kImmunizationHib;
                        break;
                    default:
                        // The trade-name fallback mirrors the CPT cases, including their dose
                        // codes; an unlisted name gives kImmunizationHib alone.
                        switch (in_trade_name)
                        {
                            case "PedvaxHIB":
                                out_immunization_code = kImmunizationHib;
                                out_dose = im_dose_three_dose;
                                out_mvx_code = "MSD";
                                break;
                            case "ActHib":
                                out_immunization_code = kImmunizationHib;
                                out_mvx_code = "PMC";
                                out_dose = im_dose_four_dose;
                                break;
                            case "Hiberix":
                                out_immunization_code = kImmunizationHib;
                                out_mvx_code = "SKB";
                                out_dose = im_dose_four_dose;
                                break;
                            case "OmniHib":
                                out_immunization_code = kImmunizationHib;
                                out_mvx_code = "SKB";
                                break;
                            case "Comvax":
                                out_immunization_code = kImmunizationCOMVAX;
                                out_mvx_code = "MSD";
                                break;
                            case "Pentacel":
                                out_immunization_code = kImmunizationPentacel;
                                out_mvx_code = "PMC";
                                break;
                            case "Tetramune":
                                out_immunization_code = kImmunizationTetramune;
                                out_mvx_code = "PFR";
                                break;
                            case "TriHIBit":
                                out_immunization_code = kImmunizationTriHIBit;
                                out_mvx_code = "PMC";
                                break;
                            case "Hib-TITER":
                                out_immunization_code = kImmunizationHib;
                                out_mvx_code = "PFR";
                                break;
                            case "ProHIBit":
                                out_immunization_code = kImmunizationHib;
                                out_mvx_code = "PMC";
                                break;
                            case "Hib, NOS":
                            default:
                                out_immunization_code = kImmunizationHib;
                                break;
                        }
                        break;
                }
                break;
            // Two CPT codes set the MVX code. Otherwise an if-chain on two exact trade names does
            // the same, and any other value gives the type alone.
            case "HPV":
                found = true;
                switch (in_cpt_code)
                {
                    case "90649":
                        out_immunization_code = kImmunizationHPV;
                        out_mvx_code = "MSD";
                        break;
                    case "90650":
                        out_immunization_code = kImmunizationHPV;
                        out_mvx_code = "SKB";
                        break;
                    default:
                        if (in_trade_name == "Gardisil")
                        {
                            out_immunization_code = kImmunizationHPV;
                            out_mvx_code = "MSD";
                        }
                        else if (in_trade_name == "Cervarix")
                        {
                            out_immunization_code = kImmunizationHPV;
                            out_mvx_code = "SKB";
                        }
                        else
                        {
                            out_immunization_code = kImmunizationHPV;
                        }
                        break;
                }
                break;
            // Every branch gives kImmunizationFlu; only the MVX code varies.
            case "Influenza":
                found = true;
                switch (in_cpt_code)
                {
                    case "90657":
                        out_immunization_code = kImmunizationFlu;
                        out_mvx_code = "PMC";
                        break;
                    case "90655":
                        out_immunization_code = kImmunizationFlu;
                        out_mvx_code = "PMC";
                        break;
                    case "90658":
                        out_immunization_code = kImmunizationFlu;
                        // This inner switch has no default, so an unlisted trade name leaves the
                        // MVX code empty while the type is already set.
                        switch (in_trade_name)
                        {
                            case "Afluria >= 9 yrs":
                                out_mvx_code = "CSL";
                                break;
                            case "FluLaval >= 18 yrs":
                                out_mvx_code = "SKB";
                                break;
                            case "Fluvirin >= 4 yrs":
                                out_mvx_code = "NOV";
                                break;
                            case "Fluzone >= 3 yrs":
                                out_mvx_code = "PMC";
                                break;
                            case "Afluria >= 9 yrs, p-free":
                                out_mvx_code = "CSL";
                                break;
                            case "Agriflu >= 18 yrs":
                                out_mvx_code = "NOV";
                                break;
                            case "Fluarix >= 3 yrs":
                                out_mvx_code = "SKB";
                                break;
                            case "Fluvirin p-free >= 4 yrs":
                                out_mvx_code = "NOV";
                                break;
                            case "Fluzone p-free >= 3 yrs":
                                out_mvx_code = "PMC";
                                break;
                        }
                        break;
                    case "90660":   //vaccine for intranasal use (FluMist)
                        out_immunization_code = kImmunizationFlu;
                        out_mvx_code = "MED";
                        break;
                    default:
                        // The fallback adds two trade names not listed under the CPT branch; an
                        // unlisted name gives the type with no MVX code.
                        switch (in_trade_name)
                        {
                            case "Fluzone 6-35 mos":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "PMC";
                                break;
                            case "Fluzone p-free 6-35 mos":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "PMC";
                                break;
                            case "Afluria >= 9 yrs":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "CSL";
                                break;
                            case "FluLaval >= 18 yrs":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "SKB";
                                break;
                            case "Fluvirin >= 4 yrs":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "NOV";
                                break;
                            case "Fluzone >= 3 yrs":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "PMC";
                                break;
                            case "Afluria >= 9 yrs, p-free":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "CSL";
                                break;
                            case "Agriflu >= 18 yrs":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "NOV";
                                break;
                            case "Fluarix >= 3 yrs":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "SKB";
                                break;
                            case "Fluvirin p-free >= 4 yrs":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "NOV";
                                break;
                            case "Fluzone p-free >= 3 yrs":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "PMC";
                                break;
                            case "FluMist":
                                out_immunization_code = kImmunizationFlu;
                                out_mvx_code = "MED";
                                break;
                            default:
                            case "Influenza, NOS":
                                out_immunization_code = kImmunizationFlu;
                                break;
                        }
                        break;
                }
                break;
            // Every branch gives kImmunizationH1N1. The trade name only chooses the MVX code, and
            // three CPT codes set the type with no MVX code.
            case "H1N1 Novel Flu":
                found = true;
                switch (in_cpt_code)
                {
                    case "90663":
                        out_immunization_code = kImmunizationH1N1;
                        // No default here, so an unlisted trade name under this CPT code leaves
                        // the MVX code empty.
                        switch (in_trade_name)
                        {
                            case "H1N1 CSL":
                                out_mvx_code = "CSL";
                                break;
                            case "H1N1 Novartis":
                                out_mvx_code = "NOV";
                                break;
                            case "H1N1 Sanofli":
                                out_mvx_code = "PMC";
                                break;
                            case "H1N1 CSL, p-free":
                                out_mvx_code = "CSL";
                                break;
                            case "H1N1 Novartis, p-free":
                                out_mvx_code = "NOV";
                                break;
                            case "H1N1 Sanofli, p-free":
                                out_mvx_code = "PMC";
                                break;
                            case "H1N1 Medimmune":
                                out_mvx_code = "MED";
                                break;
                        }
                        break;
                    case "90470":
                    case "90659":
                    case "90724":
                        out_immunization_code = kImmunizationH1N1;
                        break;
                    default:
                        switch (in_trade_name)
                        {
                            case "H1N1 CSL":
                                out_immunization_code = kImmunizationH1N1;
                                out_mvx_code = "CSL";
                                break;
                            case "H1N1 Novartis":
                                out_immunization_code = kImmunizationH1N1;
                                out_mvx_code = "NOV";
                                break;
                            case "H1N1 Sanofli":
                                out_immunization_code = kImmunizationH1N1;
                                out_mvx_code = "PMC";
                                break;
                            case "H1N1 CSL, p-free":
                                out_immunization_code = kImmunizationH1N1;
                                out_mvx_code = "CSL";
                                break;
                            case "H1N1 Novartis, p-free":
                                out_immunization_code = kImmunizationH1N1;
                                out_mvx_code = "NOV";
                                break;
                            case "H1N1 Sanofli, p-free":
                                out_immunization_code = kImmunizationH1N1;
                                out_mvx_code = "PMC";
                                break;
                            case "H1N1 Medimmune":
                                out_immunization_code = kImmunizationH1N1;
                                out_mvx_code = "MED";
                                break;
                            default:
                            case "2009 H1N1 Flu, NOS":
                                out_immunization_code = kImmunizationH1N1;
                                break;
                        }
                        break;
                }
                break;
            // Four group names share one body. Unlike the other groups, found is set inside each
            // matched branch, so a record whose CPT code and trade name are both unlisted returns
            // false and is listed as an unknown vaccination.
            case "Mumps":
            case "MMR":
            case "Measles":
            case "Rubella":
                switch (in_cpt_code)
                {
                    case "90707":
                        out_immunization_code = kImmunizationMMR;
                        out_mvx_code = "MSD";
                        found = true;
                        break;
                    case "90710":
                        out_immunization_code = kImmunizationMMRV;
                        out_mvx_code = "MSD";
                        found = true;
                        break;
                    // For single-antigen CPT codes the trade name only picks the MVX code; an
                    // unlisted name leaves it empty, but the type and found are still set.
                    case "90706":
                        out_immunization_code = kImmunizationRubella;
                        if (in_trade_name == "Meruvax")
                        {
                            out_mvx_code = "MSD";
                        }
                        else if (in_trade_name == "Rubella")
                        {
                            out_mvx_code = "PR";
                        }
                        found = true;
                        break;
                    case "90705":
                        out_immunization_code = kImmunizationMeasles;
                        if (in_trade_name == "Attenuvax")
                        {
                            out_mvx_code = "MSD";
                        }
                        found = true;
                        break;
                    case "90704":
                        out_immunization_code = kImmunizationMumps;
                        if (in_trade_name == "Mumpsvax")
                        {
                            out_mvx_code = "MSD";
                        }
                        found = true;
                        break;
                    case "90709":
                        out_immunization_code = kImmunizationMumpsRubella;
                        if (in_trade_name == "Biavax II")
                        {
                            out_mvx_code = "MSD";
                        }
                        else if (in_trade_name == "Biavax")
                        {
                            out_mvx_code = "MSD";
                        }
                        found = true;
                        break;
                    case "90708":
                        out_immunization_code = kImmunizationMeaslesRubella;
                        if (in_trade_name == "Measles-Rubella")
                        {
                            out_mvx_code = "MSD";
                        }
                        found = true;
                        break;
                    default:
                        // Trade names give the same types as the CPT branches; this is the only
                        // path where a measles, mumps or rubella record can end unmatched.
                        switch (in_trade_name)
                        {
                            case "MMR II":
                                out_immunization_code = kImmunizationMMR;
                                out_mvx_code = "MSD";
                                found = true;
                                break;
                            case "ProQuad":
                                out_immunization_code = kImmunizationMMRV;
                                out_mvx_code = "MSD";
                                found = true;
                                break;
                            case "Meruvax":
                                out_immunization_code = kImmunizationRubella;
                                out_mvx_code = "MSD";
                                found = true;
                                break;
                            case "Rubella":
                                out_immunization_code = kImmunizationRubella;
                                out_mvx_code = "PR";
                                found = true;
                                break;
                            case "Attenuvax":
                                out_immunization_code = kImmunizationMeasles;
                                out_mvx_code = "MSD";
                                found = true;
                                break;
                            case "Measles":
                                out_immunization_code = kImmunizationMeasles;
                                found = true;
                                break;
                            case "Mumpsvax":
                                out_immunization_code = kImmunizationMumps;
                                out_mvx_code = "MSD";
                                found = true;
                                break;
                            case "Mumps":
                                out_immunization_code = kImmunizationMumps;
                                found = true;
                                break;
                            case "Biavax II":
                                out_immunization_code = kImmunizationMumpsRubella;
                                out_mvx_code = "MSD";
                                found = true;
                                break;
                            case "Biavax":
                                out_immunization_code = kImmunizationMumpsRubella;
                                out_mvx_code = "MSD";
                                found = true;
                                break;
                            case "Measles-Rubella":
                                out_immunization_code = kImmunizationMeaslesRubella;
                                out_mvx_code = "MSD";
                                found = true;
                                break;
                            // Unlisted trade name: found stays false and the type stays 0.
                            default:
                                break;
                        }
                        break;
                }
                break;
            // Type and found are set before the CPT switch, so every record of this group maps to
            // kImmunizationMPSV4 and the switch only chooses the MVX code.
            case "Meninge-poly":
                out_immunization_code = kImmunizationMPSV4;
                found = true;
                switch (in_cpt_code)
                {
                    case "90733":
                        out_mvx_code = "PMC";
                        break;
                    default:
                        if (in_trade_name == "Menomune")
                        {
                            out_mvx_code = "PMC";
                        }
                        break;
                }
                break;

            // Two group names share this body. Under the listed CPT code and in the fallback, the
            // trade name decides between kImmunizationMCV4 and kImmunizationMenACWY. For one trade
            // name the MVX code is copied from the manufacturer text, already cut to 21 characters
            // by the caller.
            case "MenACWY":
            case "Meninge-conj":
                switch (in_cpt_code)
                {
                    case "90734":
                        if (in_trade_name == "Menactra")
                        {
                            out_immunization_code = kImmunizationMCV4;
                            out_mvx_code = "PMC";
                        }
                        else if (in_trade_name == "Menveo")
                        {
                            out_immunization_code = kImmunizationMCV4;
                            out_mvx_code = in_manufacturer_code;
                        }
                        else
                        {
                            out_immunization_code = kImmunizationMenACWY;
                        }
                        break;
                    case "90644":
                        out_immunization_code = kImmunizationMenhibrix;
                        out_mvx_code = "SKB";
                        break;
                    case "90624":
                        out_immunization_code = kImmunizationMenACWY;
                        out_mvx_code = "SKB";
                        break;
                    case "90623":
                        out_immunization_code = kImmunizationMenACWY;
                        out_mvx_code = "PFR";
                        break;
                    default:
                        if (in_trade_name == "Menactra")
                        {
                            out_immunization_code = kImmunizationMCV4;
                            out_mvx_code = "PMC";
                        }
                        else if (in_trade_name == "Menveo")
                        {
                            out_immunization_code = kImmunizationMCV4;
                            out_mvx_code = in_manufacturer_code;
                        }
                        else
                        {
                            out_immunization_code = kImmunizationMenACWY;
                        }
                        break;
                }
                // found is set after the switch, so every record of these two groups is accepted,
                // whatever its CPT code or trade name.
                found = true;
                break;
            // The type is fixed for both group names. Unlisted CPT codes take the MVX code from
            // the record's manufacturer text, so an empty manufacturer leaves it empty.
            case "MenB":
            case "Meninge-B":
                out_immunization_code = kImmunizationMenB;
                found = true;

                switch (in_cpt_code)
                {
                    case "90621":
                        out_mvx_code = "PFR";
                        break;
                    case "90620":
                        out_mvx_code = "NOV";
                        break;
                    case "90624":
                        out_mvx_code = "SKB";
                        break;
                    case "90623":
                        out_mvx_code = "PFR";
                        break;
                    default:
                        out_mvx_code = in_manufacturer_code;
                        break;
                }
                break;
            // The type is fixed; the CPT switch only affects the MVX code, and the listed code and
            // the fallback apply the same trade-name test.
            case "Pneumo-poly":
                out_immunization_code = kImmunizationPPV;
                found = true;

                switch (in_cpt_code)
                {
                    case "90732":
                        if (in_trade_name == "Pneumovax 23")
                        {
                            out_mvx_code = "MSD";
                        }
                        else if (in_trade_name == "PNU-IMUNE 23")
                        {
                            out_mvx_code = "PFR";
                        }
                        break;
                    default:
                        if (in_trade_name == "Pneumovax 23")
                        {
                            out_mvx_code = "MSD";
                        }
                        else if (in_trade_name == "PNU-IMUNE 23")
                        {
                            out_mvx_code = "PFR";
                        }
                        break;
                }
                break;
            // The type is fixed. Two CPT codes and two trade names give the same MVX code, and an
            // unlisted trade name leaves it empty.
            case "Pneumo-conj":
                out_immunization_code = kImmunizationPCV;
                found = true;

                switch (in_cpt_code)
                {
                    case "90669":
                        out_mvx_code = "PFR";
                        break;
                    case "90670":
                        out_mvx_code = "PFR";
                        break;
                    default:
                        if (in_trade_name == "Prevnar")
                        {
                            out_mvx_code = "PFR";
                        }
                        else if (in_trade_name == "Prevnar 13")
                        {
                            out_mvx_code = "PFR";
                        }
                        break;
                }
                break;
            // Listed CPT codes and trade names map to kImmunizationIPV, kImmunizationOPV or a
            // combination type. An unlisted trade name falls to kImmunizationPolioFamily.
            case "Polio":
                found = true;
                switch (in_cpt_code)
                {
                    case "90713":
                        out_immunization_code = kImmunizationIPV;
                        out_mvx_code = "PMC";
                        break;
                    case "90696":
                        out_immunization_code = kImmunizationKinrix;
                        out_mvx_code = "SKB";
                        break;
                    case "90723":
                        out_immunization_code = kImmunizationPediarix;
                        out_mvx_code = "SKB";
                        break;
                    case "90698":
                        out_immunization_code = kImmunizationPentacel;
                        out_mvx_code = "PMC";
                        break;
                    case "90712":
                        out_immunization_code = kImmunizationOPV;
                        out_mvx_code = "PFR";
                        break;
                    default:
                        switch (in_trade_name)
                        {
                            case "IPOL":
                                out_immunization_code = kImmunizationIPV;
                                out_mvx_code = "PMC";
                                break;
                            case "Kinrix":
                                out_immunization_code = kImmunizationKinrix;
                                out_mvx_code = "SKB";
                                break;
                            case "Pediarix":
                                out_immunization_code = kImmunizationPediarix;
                                out_mvx_code = "SKB";
                                break;
                            case "Pentacel":
                                out_immunization_code = kImmunizationPentacel;
                                out_mvx_code = "PMC";
                                break;
                            case "ORIMUNE":
                                out_immunization_code = kImmunizationOPV;
                                out_mvx_code = "PFR";
                                break;
                            default:
                            case "Poliovirus, NOS":
                                out_immunization_code = kImmunizationPolioFamily;
                                break;
                        }
                        break;
                }
                break;
            // The type is fixed. The CPT code or trade name sets the MVX code and, for two
            // products, a two-dose or three-dose code; a third trade name sets only the MVX code.
            case "Rotavirus":
                out_immunization_code = kImmunizationRot;
                found = true;

                switch (in_cpt_code)
                {
                    case "90681":
                        out_mvx_code = "SKB";
                        out_dose = im_dose_two_dose;
                        break;
                    case "90680":
                        out_mvx_code = "MSD";
                        out_dose = im_dose_three_dose;
                        break;
                    default:
                        if (in_trade_name == "Rotarix")
                        {
                            out_mvx_code = "SKB";
                            out_dose = im_dose_two_dose;
                        }
                        else if (in_trade_name == "RotaTeq")
                        {
                            out_mvx_code = "MSD";
                            out_dose = im_dose_three_dose;
                        }
                        else if (in_trade_name == "RotaShield")
                        {
                            out_mvx_code = "PFR";
                        }
                        break;
                }
                break;
            // Trade names are matched by prefix with StartsWith, so suffixes in the file still
            // match. The tests run in order and the first prefix that fits wins; a trade name
            // matching none gives kImmunizationTdFamily.
            case "Td/Tdap":
                found = true;
                switch (in_cpt_code)
                {
                    case "90718":
                        out_immunization_code = kImmunizationTd;
                        out_mvx_code = "MBL";
                        break;
                    case "90714":
                        out_immunization_code = kImmunizationTd;
                        out_mvx_code = "PMC";
                        break;
                    case "90715":
                        out_immunization_code = kImmunizationTdap;
                        // Under this CPT code the type is kImmunizationTdap, and the trade-name
                        // prefix only chooses the MVX code.
                        if (in_trade_name.StartsWith("Adacel"))
                        {
                            out_mvx_code = "PMC";
                        }
                        else if (in_trade_name.StartsWith("Boostrix"))
                        {
                            out_mvx_code = "SKB";
                        }
                        break;
                    default:
                        if (in_trade_name.StartsWith("Td (>7 years)"))
                        {
                            out_immunization_code = kImmunizationTd;
                            out_mvx_code = "MBL";
                        }
                        else if (in_trade_name.StartsWith("Decavac"))
                        {
                            out_immunization_code = kImmunizationTd;
                            out_mvx_code = "PMC";
                        }
                        else if (in_trade_name.StartsWith("Adacel"))
                        {
                            out_immunization_code = kImmunizationTdap;
                            out_mvx_code = "PMC";
                        }
                        else if (in_trade_name.StartsWith("Boostrix"))
                        {
                            out_immunization_code = kImmunizationTdap;
                            out_mvx_code = "SKB";
                        }
                        else if (in_trade_name.StartsWith("Tdap"))
                        {
                            out_immunization_code = kImmunizationTdap;
                        }
                        else
                        {
                            out_immunization_code = kImmunizationTdFamily;
                        }
                        break;
                }
                break;
            // There is no CPT or trade-name test: every record gets kImmunizationTetanus with no
            // MVX code.
            case "Tetanus":
                out_immunization_code = kImmunizationTetanus;
                found = true;
                break;
            // One CPT code and one trade name map to kImmunizationMMRV rather than
            // kImmunizationVar. An unlisted trade name gives kImmunizationVarCPoxFamily.
            case "Varicella":
                found = true;
                switch (in_cpt_code)
                {
                    case "90710":
                        out_immunization_code = kImmunizationMMRV;
                        out_mvx_code = "MSD";
                        break;
                    case "90716":
                        out_immunization_code = kImmunizationVar;
                        out_mvx_code = "MSD";
                        break;
                    default:
                        if (in_trade_name == "ProQuad")
                        {
                            out_immunization_code = kImmunizationMMRV;
                            out_mvx_code = "MSD";
                        }
                        else if (in_trade_name == "Varivax")
                        {
                            out_immunization_code = kImmunizationVar;
                            out_mvx_code = "MSD";
                        }
                        else
                        {
                            out_immunization_code = kImmunizationVarCPoxFamily;
                        }
                        break;
                }
                break;
            // An unlisted group leaves found false, so the caller lists the record as an unknown
            // vaccination.
            default:
                break;
        }

        return found;
    }

    /// <summary>
    /// Returns the ImmunizationFamilyCode of the single code-table row for the type, "Multiple"
    /// when several rows match, and "" when none does. The caller places the result in a Select
    /// filter, so either fallback string matches only existing records whose family code holds that
    /// same text.
    /// </summary>
    protected string GetImmunizationFamilyFromType(DataTable immun_codes, string new_immun_type)
    {
        string immunfamily_code = "";
        string immun_type_query = "ImmunizationCode = '" + new_immun_type + "'";
        DataRow[] immun_type_rows = immun_codes.Select(immun_type_query);

        if (immun_type_rows.Length == 1)
        {
            immunfamily_code = immun_type_rows[0]["ImmunizationFamilyCode"].ToString();
        }
        else if (immun_type_rows.Length > 1)
        {
            immunfamily_code = "Multiple";
        }
        return immunfamily_code;
    }



    /// <summary>
    /// Switches back to the upload view and hides the summary. No table or repeater is cleared
    /// here.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
        pnl_summary.Visible = false;
    }

    /// <summary>
    /// Reads the stored checkbox value under the key "ImportMIIC_IncludeExtraInfoAsComment",
    /// passing true as the second argument.
    /// </summary>
    protected void Load_MIIC_Import_Prefs()
    {
        cb_include_extra_info_as_comment.Checked = PrireTia.Common.LoadPreference("ImportMIIC_IncludeExtraInfoAsComment", true);
    }

    /// <summary>
    /// Stores the checkbox under the same key Load_MIIC_Import_Prefs reads. Both import handlers
    /// call this first, so the setting used for an import is the one restored on the next first
    /// load of the page.
    /// </summary>
    protected void Save_MIIC_Import_Prefs()
    {
        PrireTia.Common.SavePreference("ImportMIIC_IncludeExtraInfoAsComment", cb_include_extra_info_as_comment.Checked);
    }
}
