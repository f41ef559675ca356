/*
 * Imports claim codes from an uploaded comma-delimited file into the current-year student table,
 * matching each file row to one student by the name, birth date and ID options chosen on the page.
 * getFile reads the upload and passes the bytes to Parse_ISASP_File_and_Update. That method finds
 * the header row with FileHelpers probes, maps header names to column indexes, filters an
 * in-memory student table with a DataTable.Select expression from BuildSearchStringForSubselect,
 * and hands single matches to UpdateStudentISASPClaimCodes, which runs one UPDATE each. Rows with
 * no match or several matches are only listed. Results are one-column ERROR tables cloned from
 * loadDT_summary and bound to repeaters, and the checkbox and radio state of the same postback
 * drives both the matching and the criteria text in the summary.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Linq;
using System.IO.Compression;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using BririVio;
using GalmeNia;
using VelleLor;
using TelmeLioAccessLayer;
using Telerik.Web.UI;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using FileHelpers;
using FileHelpers.Dynamic;


public partial class Import_ISASP_Claim_Codes : System.Web.UI.Page
{
    /// <summary>
    /// These codes pick the character set in MassageStringForPermittedCharactersOnly, whose inner
    /// switch repeats them as the literals 1 to 5, so changing a value here without changing those
    /// literals would stop that method from filtering.
    /// </summary>
    const int k_xml_permitted = 1;
    const int k_alpha_dash_apostrophe = 2;
    const int k_alphanumeric = 3;
    const int k_numeric = 4;
    const int k_alphanumeric_period_hyphen_forwardSlash = 5;

    /// <summary>
    /// Only the initial, non-postback request runs the privilege check and sets the asynchronous
    /// postback timeout; later postbacks from this page skip both.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!CurrentUserSettings.GetCurrentUserPriv(3))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            ScriptManager.GetCurrent(Page).AsyncPostBackTimeout = 900; // this is a 15 minute timeout
        }
    }

    /// <summary>
    /// Builds a table whose only column, ERROR, holds one display message per row, plus a
    /// schema-only clone of it. Both entries have the same schema, so a caller taking index 0 or 1
    /// differs only in which instance it gets, and every message list on the page is made by
    /// cloning one of them.
    /// </summary>
    protected DataTable[] loadDT_summary()
    {
        DataTable dt_for_summary = new DataTable();
        DataTable dt_for_special = new DataTable();
        DataColumn DC_for_summary = new DataColumn();
        DataTable[] returnTable = new DataTable[2];

        DC_for_summary = new DataColumn();
        DC_for_summary.DataType = System.Type.GetType("System.String");
        DC_for_summary.ColumnName = "ERROR";
        dt_for_summary.Columns.Add(DC_for_summary);

        dt_for_special = dt_for_summary.Clone();

        returnTable[0] = dt_for_special; //Table for students not found.
        returnTable[1] = dt_for_summary;

        return returnTable;
    }

    /// <summary>
    /// Reads the whole upload into memory, switches from the import panel to the summary panel and
    /// hands the bytes to Parse_ISASP_File_and_Update; the log entry is written only after parsing
    /// returns, so an exception during the import leaves no log line.
    /// </summary>
    protected void getFile(object sender, EventArgs e)
    {
        DataTable dt_for_summary = loadDT_summary()[0];
        if (FileUpload1.HasFile)
        {
            string fname = FileUpload1.PostedFile.FileName;
            Int32 size = FileUpload1.PostedFile.ContentLength;
            // The buffer is sized from ContentLength, so the entire file is held as one byte array
            // before any parsing starts.
            byte[] zDataArr = new byte[size];
            FileUpload1.FileContent.Read(zDataArr, 0, size);

            ph_import.Visible = false;
            ph_summary.Visible = true;

            dt_for_summary.Clear();
            Parse_ISASP_File_and_Update(zDataArr);
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                "ISASP Claim Codes imported from file '" + FileUpload1.FileName + "'.");
        }
        else
        {
            // With no file posted only the message label changes, and the import panel stays
            // visible.
            String Myvar = "There was a problem reading the ISASP file.";
            lbl_message.Text = Myvar;
        }
    }

    /// <summary>
    /// Decodes the bytes as ASCII and works out which supported layout the file uses and how many
    /// lines come before its header row. It then parses the rest into string fields, maps
    /// recognised header names to column indexes and looks each data row up in a cached copy of the
    /// student table. Single matches are queued for UpdateStudentISASPClaimCodes; rows with zero or
    /// several matches are only reported.
    /// </summary>
    private void Parse_ISASP_File_and_Update(byte[] fileContentArr)
    {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRefOtherTable = "StuContactRefOther";

        // Let's load our tables to track what isn't updated and shouldn't be (because of no matches)
        DataTable dt_for_summary = new DataTable();
        DataTable dt_for_special = new DataTable();

        // These count import rows, not students, so an unmatched name that appears twice in the
        // file counts twice.
        int unknowncount = 0;
        int multiplecount = 0;
        int fieldcount = 0;
        // Holds distinct unrecognised header names, with room for 500 of them; a header line with
        // more distinct unknown names than that would run past the array.
        string[] DataFields = new string[500];
        DataTable[] theDataTables = loadDT_summary();
        dt_for_summary = theDataTables[0];
        dt_for_special = theDataTables[1];

        ASCIIEncoding encoding = new ASCIIEncoding();
        // ASCIIEncoding turns every byte above 127 into '?', so accented letters in names arrive
        // as question marks before any matching happens.
        String strFileContents = encoding.GetString(fileContentArr);
        // Splitting on both '\r' and '\n' with RemoveEmptyEntries drops blank lines, so
        // strLines[3] is the fourth non-blank line; a file with fewer than four non-blank lines
        // makes that index throw before anything is parsed.
        String[] strLines = strFileContents.Split(new Char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        // This one quote-aware count is used as the field count for every record class built
        // below.
        int NumberOfFieldsInHeaderStrip = GetNumberOfFieldsInHeaderStrip_CSVwithSomeQuoteWrappedValues(strLines[3]);

        string lastname = "";
        string firstname = "";
        string middlename = "";
        string isaspClaimCode = "";
        string studentCode = "";
        string localStudentCode = "";
        string o_dateofbirth = "";

        /*
        *  ISASP files come with different layouts:
        *  1. The first segment of the file will either have several rows of header data, or no header
        *     data per se, and only one specific row of data providing field names.
        *  2. The second segment of the file will have the headers containing the field names,
        *     or if segment 1. was omitted, this is usually the first line of the file.
        *     There may also be spacing (but no data characters except for commas) after this line to
        *     left-justify the comma-delimited fields "left-to-right".  
        */
        FileHelpers.Dynamic.DelimitedClassBuilder firstRecord = new FileHelpers.Dynamic.DelimitedClassBuilder("StudentClaimCodes", ",");
        // First probe: skip one line and look for a row whose first field contains "DistrictCode".
        // Then skip_lines = i + 1 counts the ignored line plus the rows before the match, so the
        // final parse starts at that header; with no blank lines above it, a header on the third
        // line (i = 1) gives skip_lines = 2.
        firstRecord.IgnoreEmptyLines = true;
        firstRecord.IgnoreFirstLines = 1;
        for (int i = 0; i < NumberOfFieldsInHeaderStrip; i++)
        {
            firstRecord.AddField("Field" + i.ToString(), typeof(string));
            firstRecord.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
        }
        // StringToDataTable runs a FileHelpers engine over the whole original text, not strLines,
        // and returns one string column per declared field, named Field0, Field1 and so on.
        System.Data.DataTable firstRecordDataTable = TextUtilities.StringToDataTable(strFileContents, firstRecord.CreateRecordClass());
        int skip_lines = -1;
        for (int i = 0; i < firstRecordDataTable.Rows.Count; i++)
        {
            if (firstRecordDataTable.Rows[i][0].ToString().Contains("DistrictCode"))
            {
                skip_lines = i + 1;
                break;
            }
        }

        // Second probe, run only when the first found nothing: skip two lines and look for a first
        // field starting with "Org Code", compared case-sensitively. Here skip_lines = i + 2 again
        // lands the final parse on the matching row; a match at i = 3 means the header is the
        // sixth line and five lines are skipped.
        if (skip_lines < 0)
        {
            FileHelpers.Dynamic.DelimitedClassBuilder firstRecord2 = new FileHelpers.Dynamic.DelimitedClassBuilder("StudentClaimCodes", ",");
            firstRecord2.IgnoreEmptyLines = true;
            firstRecord2.IgnoreFirstLines = 2;
            for (int i = 0; i < NumberOfFieldsInHeaderStrip; i++)
            {
                firstRecord2.AddField("Field" + i.ToString(), typeof(string));
                firstRecord2.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            }
            System.Data.DataTable firstRecordDataTable2 = TextUtilities.StringToDataTable(strFileContents, firstRecord2.CreateRecordClass());
            for (int i = 0; i < firstRecordDataTable2.Rows.Count; i++)
            {
                if (firstRecordDataTable2.Rows[i][0].ToString().StartsWith("Org Code"))
                {
                    skip_lines = i + 2;
                    break;
                }
            }
        }

        // Third probe: read from the top and look for "ORGANIZATION" in the first field, ignoring
        // case. Here skip_lines = i + 2 starts the final parse two lines below the matching line,
        // so "Organization" on the first line gives skip_lines = 2 and the third line becomes the
        // header row.
        if (skip_lines < 0)
        {
            FileHelpers.Dynamic.DelimitedClassBuilder firstRecord3 = new FileHelpers.Dynamic.DelimitedClassBuilder("StudentClaimCodes", ",");
            firstRecord3.IgnoreEmptyLines = true;
            firstRecord3.IgnoreFirstLines = 0;
            for (int i = 0; i < NumberOfFieldsInHeaderStrip; i++)
            {
                firstRecord3.AddField("Field" + i.ToString(), typeof(string));
                firstRecord3.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
            }
            firstRecordDataTable = TextUtilities.StringToDataTable(strFileContents, firstRecord3.CreateRecordClass());
            for (int i = 0; i < firstRecordDataTable.Rows.Count; i++)
            {
                if (firstRecordDataTable.Rows[i][0].ToString().ToUpper().Contains("ORGANIZATION"))
                {
                    skip_lines = i + 2;
                    break;
                }
            }
        }

        // Let's parse the file into a data table.
        FileHelpers.Dynamic.DelimitedClassBuilder ClaimCodeRecord = new FileHelpers.Dynamic.DelimitedClassBuilder("StudentClaimCodes", ",");
        ClaimCodeRecord.IgnoreEmptyLines = true;
        // When no probe matched, skip_lines stays -1 and no lines are ignored, so the first line
        // of the file is taken as the header row.
        if (skip_lines > 0)
        {
            ClaimCodeRecord.IgnoreFirstLines = skip_lines;
        }
        for (int i = 0; i < NumberOfFieldsInHeaderStrip; i++)
        {
            ClaimCodeRecord.AddField("Field" + i.ToString(), typeof(string));
            ClaimCodeRecord.LastField.QuoteMode = FileHelpers.QuoteMode.OptionalForBoth;
        }
        // After this parse Rows[0] is the header row and Rows[1] onward are data rows, and both
        // the column mapping and the matching loop below rely on that layout.
        firstRecordDataTable = TextUtilities.StringToDataTable(strFileContents, ClaimCodeRecord.CreateRecordClass());

        DataTable dt_for_unknown = dt_for_special.Clone();
        // Each result label and repeater is hidden first and made visible again only when its list
        // receives rows in this run.
        lbl_unknown_students.Visible = false;
        rpt_unknown_students.Visible = false;

        DataTable dt_for_multiple = dt_for_special.Clone();
        lbl_multiple_match_students.Visible = false;
        rpt_multiple_match_students.Visible = false;

        lbl_updated_records.Visible = false;
        rpt_updated_records.Visible = false;

        DataTable dt_for_unknown_fields = dt_for_special.Clone();
        lbl_unknown_fields.Visible = false;
        rpt_unknown_fields.Visible = false;

        // dt_for_update gets one row per singly matched import row, while dt_for_duplicateSQL
        // keeps each matched StuRefNum only once. The branch after the loop decides on the second
        // table and updates from the first.
        DataTable dt_for_update = new DataTable();
        DataTable dt_for_duplicateSQL = new DataTable();
        DataColumn dc_for_duplicateSQL = new DataColumn();
        dc_for_duplicateSQL.DataType = System.Type.GetType("System.String");
        dc_for_duplicateSQL.ColumnName = "StuRefNum";
        dt_for_duplicateSQL.Columns.Add(dc_for_duplicateSQL);

        DataColumn dc_for_uniqueSQL = new DataColumn();
        dc_for_uniqueSQL.DataType = System.Type.GetType("System.String");
        dc_for_uniqueSQL.ColumnName = "StuRefNum";
        dt_for_update.Columns.Add(dc_for_uniqueSQL);

        dc_for_uniqueSQL = new DataColumn();
        dc_for_uniqueSQL.DataType = System.Type.GetType("System.String");
        dc_for_uniqueSQL.ColumnName = "LastName";
        dt_for_update.Columns.Add(dc_for_uniqueSQL);

        dc_for_uniqueSQL = new DataColumn();
        dc_for_uniqueSQL.DataType = System.Type.GetType("System.String");
        dc_for_uniqueSQL.ColumnName = "FirstName";
        dt_for_update.Columns.Add(dc_for_uniqueSQL);

        dc_for_uniqueSQL = new DataColumn();
        dc_for_uniqueSQL.DataType = System.Type.GetType("System.String");
        dc_for_uniqueSQL.ColumnName = "MiddleName";
        dt_for_update.Columns.Add(dc_for_uniqueSQL);

        dc_for_uniqueSQL = new DataColumn();
        dc_for_uniqueSQL.DataType = System.Type.GetType("System.String");
        dc_for_uniqueSQL.ColumnName = "ISASPClaimCode";
        dt_for_update.Columns.Add(dc_for_uniqueSQL);

        // Loads the current-year students with their linked StuContactRefOther row into memory
        // once, so each import row is matched with DataTable.Select rather than a query of its
        // own. Because the JOIN is an inner join, a student without that linked row can never
        // match. DateOfBirth is returned as MM/DD/YYYY text because the filter compares it as a
        // string.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, " +
                "s.LastName, " +
                "s.FirstName, " +
                "s.MiddleName, " +
                "s.LegalLastName, s.LegalFirstName, s.LegalMiddleName, s.LegalSuffixName, " +
                "s.StudentID, " +
                "DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth, " +
                "scro.MarssAlternateID, " +
                "s.GeneralStateID, " +
                "s.Grade, " +
                "s.DbBuildingNumber " +
                "FROM " + StudentsTable + " s JOIN " + StuContactRefOtherTable + " scro ON s.StuRefNum=scro.StuRefNum " +
                "WHERE s.Grade <> 98 " +
                "ORDER BY REPLACE(s.LastName, '''',''), s.FirstName, s.MiddleName;"); //98 is PreK so exclude

        // Prepare student name related fields for lookup
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            // Stored names are uppercased and passed through StripForeignChars, the same routine
            // BuildSearchStringForSubselect applies to the import values, so both sides of a name
            // comparison are in the same form; ID and date columns keep their query values.
            dt_students.Rows[i]["LastName"] = Common_thread_safe.StripForeignChars(dt_students.Rows[i]["LastName"].ToString().ToUpper());
            dt_students.Rows[i]["FirstName"] = Common_thread_safe.StripForeignChars(dt_students.Rows[i]["FirstName"].ToString().ToUpper());
            dt_students.Rows[i]["MiddleName"] = Common_thread_safe.StripForeignChars(dt_students.Rows[i]["MiddleName"].ToString().ToUpper());
            dt_students.Rows[i]["LegalLastName"] = Common_thread_safe.StripForeignChars(dt_students.Rows[i]["LegalLastName"].ToString().ToUpper());
            dt_students.Rows[i]["LegalFirstName"] = Common_thread_safe.StripForeignChars(dt_students.Rows[i]["LegalFirstName"].ToString().ToUpper());
            dt_students.Rows[i]["LegalMiddleName"] = Common_thread_safe.StripForeignChars(dt_students.Rows[i]["LegalMiddleName"].ToString().ToUpper());
        }

        // Set the Excel column numbers for each element based off the header rows
        int last_name_excel_column = -1;
        // Each index stays -1 until a header cell names that column, and -1 later means the column
        // is absent from the file.
        int first_name_excel_column = -1;
        int middle_name_excel_column = -1;
        int dateofbirth_excel_column = -1;
        int isaspclaimcode_excel_column = -1;
        int studentcode_excel_column = -1;
        int localstudentcode_excel_column = -1;
        // Maps header cells from Rows[0] by their uppercased text. When a name appears in two
        // columns the later one wins, so two "CLAIM CODE" columns leave
        // isaspclaimcode_excel_column on the right-hand one. Names in the first case group are
        // recognised but never read, and any other name is recorded once in DataFields.
        for (int i = 0; i < NumberOfFieldsInHeaderStrip; i++)
        {
            string value = firstRecordDataTable.Rows[0][i].ToString();
            bool known_field_name = false;
            switch (value.ToUpper())
            {
                case "ORG CODE":
                case "SCHOOL NAME":
                case "GRADE":
                case "GENDER":
                case "FILLER":
                case "DISTRICTCODE":
                case "DISTRICTNAME":
                case "SCHOOLCODE":
                case "SCHOOLNAME":
                case "DISTRICTID":
                    known_field_name = true;
                    break;
                case "LASTNAME":
                case "STUDENT LAST NAME":
                    last_name_excel_column = i;
                    known_field_name = true;
                    break;
                case "STUDENT FIRST NAME":
                case "FIRSTNAME":
                    first_name_excel_column = i;
                    known_field_name = true;
                    break;
                case "STUDENT MIDDLE NAME":
                    middle_name_excel_column = i;
                    known_field_name = true;
                    break;
                case "DATEOFBIRTH":
                case "DATE OF BIRTH":
                    dateofbirth_excel_column = i;
                    known_field_name = true;
                    break;
                case "CLAIM CODE":
                case "CLAIMCODE":
                    isaspclaimcode_excel_column = i;
                    known_field_name = true;
                    break;
                case "STUDENT CODE":
                case "STATEID":
                    studentcode_excel_column = i;
                    known_field_name = true;
                    break;
                case "LOCAL STUDENT CODE":
                    localstudentcode_excel_column = i;
                    known_field_name = true;
                    break;
            }
            if (!known_field_name)
            {
                // The linear scan keeps DataFields free of repeats. It compares the original text
                // rather than the uppercased form, so "Foo" and "FOO" are both kept.
                bool dup_name = false;
                for (int j = 0; j < fieldcount; j++)
                {
                    if (DataFields[j] == value)
                        dup_name = true;
                }
                if (!dup_name)
                { //if we encounter an empty field header, those are usually spaces between actual numbers, so not important
                    DataFields[fieldcount] = value;
                    fieldcount++;
                }
            }
        }

        // Starts at 1 because row 0 is the header. The required columns are checked on every row
        // even though they never change, so a file lacking the last name, first name or claim code
        // column skips every row and ends in the no-match summary.
        for (int i = 1; i < firstRecordDataTable.Rows.Count; i++)
        {
            if (last_name_excel_column == -1 || first_name_excel_column == -1 || isaspclaimcode_excel_column == -1)
                continue;
            // A missing ID column skips the row only when the ID option is on and neither "STUDENT
            // CODE"/"STATEID" nor "LOCAL STUDENT CODE" was found; either one is enough to
            // continue.
            if ((studentcode_excel_column == -1 && cb_studentID.Checked == true)
                && (localstudentcode_excel_column == -1 && cb_studentID.Checked == true))
                continue;
            // With the birth-date option on, a file without a birth-date column skips every row.
            if (dateofbirth_excel_column == -1 && cb_birth_date.Checked == true)
                continue;

            // The optional values are declared outside the loop and assigned only when their
            // column exists, so an absent column leaves them empty for every row.
            lastname = firstRecordDataTable.Rows[i][last_name_excel_column].ToString();
            firstname = firstRecordDataTable.Rows[i][first_name_excel_column].ToString();
            if (middle_name_excel_column != -1)
                middlename = firstRecordDataTable.Rows[i][middle_name_excel_column].ToString();
            isaspClaimCode = firstRecordDataTable.Rows[i][isaspclaimcode_excel_column].ToString();
            if (studentcode_excel_column != -1)
                studentCode = firstRecordDataTable.Rows[i][studentcode_excel_column].ToString();
            if (localstudentcode_excel_column != -1)
                localStudentCode = firstRecordDataTable.Rows[i][localstudentcode_excel_column].ToString();
            if (dateofbirth_excel_column != -1)
                o_dateofbirth = firstRecordDataTable.Rows[i][dateofbirth_excel_column].ToString();

            // The array order is what BuildSearchStringForSubselect expects: 0 first name, 1 last
            // name, 2 birth date, 3 local student code (compared with StudentID), 4 student code
            // (compared with the state ID).
            string[] loginInputs = { firstname.Trim(), lastname.Trim(), o_dateofbirth.Trim(), localStudentCode.Trim(), studentCode.Trim() };
            string searchString = BuildSearchStringForSubselect(loginInputs, true);
            // The filter is evaluated against the cached student table, and the number of rows
            // returned decides the outcome: none goes to the unknown list, more than one goes to
            // the multiple list, and only exactly one is queued for update.
            DataRow[] students = dt_students.Select(searchString);

            if (students.Length < 1)
            {
                lbl_unknown_students.Text = ("Records in Import File with No Student Match (not imported)");
                DataRow dr = dt_for_unknown.NewRow();
                dr["ERROR"] = "Name: " + lastname.Trim() + ", " + firstname.Trim();
                dt_for_unknown.Rows.Add(dr);
                unknowncount++;
                continue;
            }

            // An ambiguous row is never written, even when one of its candidates would be correct.
            if (students.Length > 1)
            {
                lbl_multiple_match_students.Text = "Records in Import File with Multiple Student Matches (not imported)";
                DataRow dr = dt_for_multiple.NewRow();
                dr["ERROR"] = "Name: " + lastname.Trim() + ", " + firstname.Trim();
                dt_for_multiple.Rows.Add(dr);
                multiplecount++;
                continue;
            }

            string thisStuRefNum = students[0]["StuRefNum"].ToString();

            ph_import.Visible = false;
            ph_summary.Visible = true;

            // The StuRefNum is added to the distinct list only once, but dt_for_update still gets
            // a row every time. If two import rows match the same student, both updates run in
            // file order and the later row's claim code is the one left in the table.
            bool foundMatch = false;
            for (int j = 0; j < dt_for_duplicateSQL.Rows.Count; j++)
            {
                if (dt_for_duplicateSQL.Rows[j]["StuRefNum"].ToString() == thisStuRefNum)
                {
                    foundMatch = true;
                    break;
                }
            }

            if (!foundMatch)
            {
                DataRow dr = dt_for_duplicateSQL.NewRow();
                dr["StuRefNum"] = thisStuRefNum;
                dt_for_duplicateSQL.Rows.Add(dr);
            }

            // The update step uses StuRefNum and ISASPClaimCode for the UPDATE and the names only
            // for its messages; MiddleName is not read there.
            DataRow dr_new = dt_for_update.NewRow();
            dr_new["LastName"] = lastname;
            dr_new["FirstName"] = firstname;
            dr_new["MiddleName"] = middlename;
            dr_new["StuRefNum"] = thisStuRefNum;
            dr_new["ISASPClaimCode"] = isaspClaimCode;

            dt_for_update.Rows.Add(dr_new);
        }

        if (fieldcount > 0)
        {
            for (int i = 0; i < fieldcount; i++)
            {
                DataRow dr = dt_for_unknown_fields.NewRow();
                dr["ERROR"] = "Unknown data field: " + DataFields[i];
                dt_for_unknown_fields.Rows.Add(dr);
            }
        }

        // Writing happens only when at least one row had a single match; otherwise the else branch
        // shows a summary with no updates.
        if (dt_for_duplicateSQL.Rows.Count > 0)
        {
            if (unknowncount > 0)
            {
                // Binding a DataTable goes through its DefaultView, so this sort orders the list
                // by message text, which means by last name, since every message starts with
                // "Name: " followed by the last name.
                dt_for_unknown.DefaultView.Sort = "ERROR";
                lbl_unknown_students.Visible = true;
                rpt_unknown_students.Visible = true;
                rpt_unknown_students.DataSource = dt_for_unknown;
                rpt_unknown_students.DataBind();
            }
            if (multiplecount > 0)
            {
                dt_for_multiple.DefaultView.Sort = "ERROR";
                lbl_multiple_match_students.Visible = true;
                rpt_multiple_match_students.Visible = true;
                rpt_multiple_match_students.DataSource = dt_for_multiple;
                rpt_multiple_match_students.DataBind();
            }
            // The fourth argument is dt_for_update.Rows.Count, the number of singly matched import
            // rows with repeats of one student included, and the update step prints it as the
            // record count.
            UpdateStudentISASPClaimCodes(dt_for_update, dt_for_duplicateSQL, unknowncount
                , dt_for_update.Rows.Count, multiplecount);
        }
        else
        {
            // With no single match, the summary lists the file name, the criteria and the no-match
            // line in that order, and the unknown and multiple lists are bound the same way as
            // above.
            DataRow dr = dt_for_summary.NewRow();
            dr["ERROR"] = "File used for import: " + FileUpload1.FileName;
            dt_for_summary.Rows.Add(dr);

            string criteria = GetSearchParameters();
            DataRow dr1 = dt_for_summary.NewRow();
            dr1["ERROR"] = "Matching Criteria: " + criteria;
            dt_for_summary.Rows.Add(dr1);

            DataRow dr2 = dt_for_summary.NewRow();
            dr2["ERROR"] = "No records in import file with student match.";
            dt_for_summary.Rows.Add(dr2);

            if (unknowncount > 0)
            {
                dt_for_unknown.DefaultView.Sort = "ERROR";
                lbl_unknown_students.Visible = true;
                rpt_unknown_students.Visible = true;
                rpt_unknown_students.DataSource = dt_for_unknown;
                rpt_unknown_students.DataBind();
            }

            if (multiplecount > 0)
            {
                dt_for_multiple.DefaultView.Sort = "ERROR";
                lbl_multiple_match_students.Visible = true;
                rpt_multiple_match_students.Visible = true;
                rpt_multiple_match_students.DataSource = dt_for_multiple;
                rpt_multiple_match_students.DataBind();
            }

            ph_summary.Visible = true;
            ph_import.Visible = false;
            rpt_summary.DataSource = dt_for_summary;
            rpt_summary.DataBind();
        }
    }

    /// <summary>
    /// Splits one CSV header line into cleaned names appended to field_names and returns how many
    /// it added. Commas inside double quotes are ignored, and for a field that opened with a quote
    /// the start moves past it and the length drops by the closing one. Names lose quotes, periods,
    /// hyphens and ’, while spaces and parentheses become underscores; an empty name becomes BLANK
    /// plus its position and a repeat gets its position appended. a,"b c",d yields a, b_c, d and
    /// returns 3, and Name,Name yields Name and Name1.
    /// </summary>
    protected int ParseHeaderStrip_CSVwithSomeQuoteWrappedValues(string header_strip, List<string> field_names)
    {
        int fieldcount = 0;
        bool inside_quote = false;
        bool count_that_comma = false;
        byte[] buffer = System.Text.Encoding.ASCII.GetBytes(header_strip);
        int start_field = 0;
        int num_chars = 0;
        int j = 0;
        for (int i = 0; i < header_strip.Length; i++)
        {
            if (inside_quote)
            {
                if (buffer[i] == '"')
                    inside_quote = false;
            }
            else if (buffer[i] == '"')
            {
                inside_quote = true;
                count_that_comma = true;
            }
            else if (buffer[i] == ',')
            {
                j = i;
                if (count_that_comma == true)
                {
                    start_field = start_field + 1;
                    num_chars = j - (start_field + 1);
                }
                else
                {
                    num_chars = j - start_field;
                }
                string tmpstr = header_strip.Substring(start_field, num_chars);
                tmpstr = tmpstr.Replace("\"", "").Replace(" ", "_").Replace("(", "_").Replace(")", "_")
                    .Replace(".", "").Replace("-", "").Replace("’", "");
                if (tmpstr == "")
                    tmpstr = "BLANK" + fieldcount.ToString();
                if (field_names.Contains(tmpstr))
                    tmpstr = tmpstr + fieldcount.ToString();
                field_names.Add(tmpstr);
                fieldcount = fieldcount + 1;
                count_that_comma = false;
                start_field = j + 1;
            }
        }
        // After the loop, the text following the last comma is still pending, so this tail repeats
        // the comma branch once for it; a line with no commas therefore yields a single field.
        if (count_that_comma == true)
        {
            start_field = start_field + 1;
            num_chars = header_strip.Length - (start_field + 1);
        }
        else
        {
            num_chars = header_strip.Length - start_field;
        }
        string tmpstrLast = header_strip.Substring(start_field, num_chars);
        tmpstrLast = tmpstrLast.Replace("\"", "").Replace(" ", "_").Replace("(", "_").Replace(")", "_")
            .Replace(".", "").Replace("-", "").Replace("’", "");
        if (tmpstrLast == "")
            tmpstrLast = "BLANK" + fieldcount.ToString();
        if (field_names.Contains(tmpstrLast))
            tmpstrLast = tmpstrLast + fieldcount.ToString();
        field_names.Add(tmpstrLast);
        fieldcount = fieldcount + 1;
        return fieldcount;
    }

    /// <summary>
    /// Counts fields as the commas outside double quotes plus one, so an empty line gives 1 and
    /// a,"b,c",d gives 3.
    /// </summary>
    protected int GetNumberOfFieldsInHeaderStrip_CSVwithSomeQuoteWrappedValues(string header_strip)
    {
        int fieldcount = 1;
        bool inside_quote = false;
        byte[] buffer = System.Text.Encoding.ASCII.GetBytes(header_strip);
        for (int i = 0; i < header_strip.Length; i++)
        {
            if (inside_quote)
            {
                if (buffer[i] == '"')
                    inside_quote = false;
            }
            else if (buffer[i] == '"')
            {
                inside_quote = true;
            }
            else if (buffer[i] == ',')
            {
                fieldcount = fieldcount + 1;
            }
        }

        return fieldcount;
    }

    /// <summary>
    /// Writes each queued claim code with its own UPDATE through RunNonQueryTransaction, so a
    /// failing row is caught, listed under update errors and does not stop the rest. It then builds
    /// the summary in a fixed order: criteria, file name, record count, no-match count, then the
    /// multiple-match and updated counts only when above zero. Lists that received rows are bound
    /// last.
    /// </summary>
    protected void UpdateStudentISASPClaimCodes(DataTable dt_isasp_claim_codes, DataTable StuRefNums, int unknown_count
        , int record_count, int multiple_match_count)
    {
        string myDbTableName = SqlTableDefinitions.GetAYearTablename("Students");

        bool show_duplicate_message = false;
        bool show_updated_message = false;
        bool show_updated_error = false;
        DataTable[] theDataTables = loadDT_summary();
        DataTable dt_for_summary = theDataTables[0];
        DataTable dt_for_special = theDataTables[1];

        DataTable dt_for_duplicate = dt_for_special.Clone();
        lbl_duplicate_records.Visible = false;
        rpt_duplicate_records.Visible = false;

        DataTable dt_for_updated = dt_for_special.Clone();
        lbl_updated_records.Visible = false;
        rpt_updated_records.Visible = false;

        DataTable dt_for_update_errors = dt_for_special.Clone();
        lbl_update_errors.Visible = false;
        rpt_update_errors.Visible = false;

        int updatedrecordcount = 0;

        for (int i = 0; i < dt_isasp_claim_codes.Rows.Count; i++)
        {
            string thisStuRefNum = dt_isasp_claim_codes.Rows[i]["StuRefNum"].ToString();
            string sqlLastName = dt_isasp_claim_codes.Rows[i]["LastName"].ToString();
            string sqlFirstName = dt_isasp_claim_codes.Rows[i]["FirstName"].ToString();
            string sqlISASPClaimCode = dt_isasp_claim_codes.Rows[i]["ISASPClaimCode"].ToString();
            // The claim code comes from the file and is escaped with MySqlHelper.EscapeString
            // inside quotes. StuRefNum is inserted unquoted; its value comes from the cached
            // student table, not from the file.
            string queryString = "UPDATE " + myDbTableName
                + " SET IsaspClaimCode = '" + MySqlHelper.EscapeString(sqlISASPClaimCode) + "' WHERE StuRefNum = " + thisStuRefNum + ";";

            try
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(queryString);

                updatedrecordcount = updatedrecordcount + 1;

                lbl_updated_records.Text = "Student Updated. ";
                DataRow dr = dt_for_updated.NewRow();
                dr["ERROR"] = sqlLastName + ", " + sqlFirstName;
                dt_for_updated.Rows.Add(dr);
                show_updated_message = true;
            }
            catch
            {
                lbl_update_errors.Text = "Error updating record. ";
                DataRow dr = dt_for_update_errors.NewRow();
                dr["ERROR"] = sqlLastName + ", " + sqlFirstName;
                dt_for_update_errors.Rows.Add(dr);
                show_updated_error = true;
            }
        }

        // The criteria text reflects the checkboxes as posted with this request.
        string criteria = GetSearchParameters();

        DataRow dr2 = dt_for_summary.NewRow();
        dr2["ERROR"] = "Matching Criteria: " + criteria;
        dt_for_summary.Rows.Add(dr2);

        DataRow dr3 = dt_for_summary.NewRow();
        dr3["ERROR"] = "File used for import: " + FileUpload1.FileName;
        dt_for_summary.Rows.Add(dr3);

        DataRow dr4 = dt_for_summary.NewRow();
        dr4["ERROR"] = "Records in import file: " + record_count;
        dt_for_summary.Rows.Add(dr4);

        DataRow dr5 = dt_for_summary.NewRow();
        dr5["ERROR"] = "Records with no student match: " + unknown_count;
        dt_for_summary.Rows.Add(dr5);

        if (multiple_match_count > 0)
        {
            DataRow dr6 = dt_for_summary.NewRow();
            dr6["ERROR"] = "Records with multiple student matches: " + multiple_match_count;
            dt_for_summary.Rows.Add(dr6);
        }

        if (updatedrecordcount > 0)
        {
            DataRow dr6 = dt_for_summary.NewRow();
            dr6["ERROR"] = "Student records updated: " + updatedrecordcount;
            dt_for_summary.Rows.Add(dr6);
        }

        if (show_duplicate_message)
        {
            lbl_duplicate_records.Visible = true;
            rpt_duplicate_records.Visible = true;
            rpt_duplicate_records.DataSource = dt_for_duplicate;
            rpt_duplicate_records.DataBind();
        }

        if (show_updated_message)
        {
            lbl_updated_records.Visible = true;
            rpt_updated_records.Visible = true;
            rpt_updated_records.DataSource = dt_for_updated;
            rpt_updated_records.DataBind();
        }

        if (show_updated_error)
        {
            lbl_update_errors.Visible = true;
            rpt_update_errors.Visible = true;
            rpt_update_errors.DataSource = dt_for_update_errors;
            rpt_update_errors.DataBind();
        }

        ph_summary.Visible = true;
        ph_import.Visible = false;
        rpt_summary.DataSource = dt_for_summary;
        rpt_summary.DataBind();
    }

    /// <summary>
    /// Builds the criteria text from the checkboxes, with a slash after every part except the ID
    /// type. First and last name with the ID option on its second item give
    /// "FirstName/LastName/State ID", while first and last name alone give "FirstName/LastName/".
    /// With the ID box checked but no item selected, nothing is added for it.
    /// </summary>
    protected string GetSearchParameters()
    {
        string criteria = "";
        if (cb_first_name.Checked)
            criteria = criteria + "FirstName/";
        if (cb_last_name.Checked)
            criteria = criteria + "LastName/";
        if (cb_birth_date.Checked)
            criteria = criteria + "Birth Date/";
        if (cb_studentID.Checked)
        {
            if (rbl_studentID.Items[0].Selected)
                criteria = criteria + "Student ID";
            else if (rbl_studentID.Items[1].Selected)
                criteria = criteria + "State ID";
        }

        return criteria;
    }

    protected string BuildSearchString(string[] loginInputs)
    {
        string searchString = "";
        string TempFirstName = "";
        string TempLastName = "";

        if (cb_first_name.Checked == true)
        {
            int SubSectionLength = 4;
            TempFirstName = loginInputs[0];
            TempFirstName = Common_thread_safe.StripForeignChars(TempFirstName);

            if (TempFirstName.Length < 4 && TempFirstName.Length > 0)
                SubSectionLength = TempFirstName.Length;

            if (TempFirstName.Length != 0)
            {
                if (searchString.Length > 0)
                {
                    searchString = searchString + " AND SUBSTRING(FirstName,1," + SubSectionLength + ") = '"
                        + TempFirstName.Substring(0, SubSectionLength) + "'";
                }
                else
                {
                    searchString = "SUBSTRING(FirstName,1," + SubSectionLength + ") = '"
                        + TempFirstName.Substring(0, SubSectionLength) + "'";
                }
            }
        }
        if (cb_last_name.Checked == true)
        { //capture last name
            TempLastName = loginInputs[1];
            TempLastName = Common_thread_safe.StripForeignChars(TempLastName);

            if (searchString.Length > 0)
            {
                searchString = searchString + " AND LastName = '" + TempLastName + "'";
            }
            else
            {
                searchString = "LastName = '" + TempLastName + "'";
            }
        }
        if (cb_birth_date.Checked == true && loginInputs[2].Trim().Length > 0)//capture date of birth
        {

            if (loginInputs[2].Trim().Length < 8)
            {
                string tempyear = loginInputs[2].Substring(4, 2);
                string tempday = loginInputs[2].Substring(2, 2);
                string tempmonth = loginInputs[2].Substring(0, 2);

                if (searchString.Length > 0)
                {
                    searchString = searchString + " AND Date_Format(DateOfBirth, '%y')='" + tempyear
                        + "' AND Date_Format(DateOfBirth, '%m')='" + tempmonth
                        + "' AND Date_Format(DateOfBirth, '%d')='" + tempday + "'";
                }
                else
                {
                    searchString = "Date_Format(DateOfBirth, '%y')='" + tempyear
                        + "' AND Date_Format(DateOfBirth, '%m')='" + tempmonth
                        + "' AND Date_Format(DateOfBirth, '%d')='" + tempday + "'";
                }
            }
            else
            {
                if (searchString.Length > 0)
                {
                    searchString = searchString + " AND DateOfBirth='"
                        + loginInputs[2] + "'";
                }
                else
                {
                    searchString = "DateOfBirth='" + loginInputs[2] + "'";
                }
            }
        }

        if (cb_studentID.Checked == true)
        {
            switch (rbl_studentID.SelectedValue)
            {
                case "StuIDRadioStuNum":
                    if (loginInputs[3].Trim().Length > 0)
                    {
                        if (searchString.Length > 0)
                        {
                            searchString = searchString + " AND StudentID = " + loginInputs[3].Trim();
                        }
                        else
                        {
                            searchString = "StudentID = " + loginInputs[3].Trim();
                        }
                    }
                    break;
                case "StuIDRadioIDNum":
                    if (loginInputs[4].Trim().Length > 0)
                    {
                        if (searchString.Length > 0)
                        {
                            searchString = searchString + " AND scro.MarssAlternateID = '" + loginInputs[4].Trim() + "'";
                        }
                        else
                        {
                            searchString = "scro.MarssAlternateID = '" + loginInputs[4].Trim() + "'";
                        }
                    }
                    break;
                case "StuIDRadioSSN":
                    if (loginInputs[5].Trim().Length > 0)
                    {
                        if (searchString.Length > 0)
                        {
                            searchString = searchString + " AND SocialSecurityNumber = '" + loginInputs[5].Trim() + "'";
                        }
                        else
                        {
                            searchString = "SocialSecurityNumber = '" + loginInputs[5].Trim() + "'";
                        }
                    }
                    break;
                case "StuIDRadioStateNum":
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                    {
                        if (loginInputs[6].Trim().Length > 0)
                        {
                            if (searchString.Length > 0)
                            {
                                searchString = searchString + " AND scro.MarssAlternateID='" + loginInputs[6] + "'";
                            }
                            else
                            {
                                searchString = "scro.MarssAlternateID='" + loginInputs[6] + "'";
                            }
                        }
                    }
                    else
                    {
                        if (loginInputs[6].Trim().Length > 0)
                        {
                            if (searchString.Length > 0)
                            {
                                searchString = searchString + " AND GeneralStateID='" + loginInputs[6] + "'";
                            }
                            else
                            {
                                searchString = "GeneralStateID ='" + loginInputs[6] + "'";
                            }
                        }
                    }
                    break;
            }
        }

        if (searchString.Length > 0)
        {
            searchString = searchString + " AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }
        else
        {
            searchString = searchString + " DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        return searchString;
    }

    /// <summary>
    /// Keeps only permitted characters from the trimmed input, with whichString choosing the set.
    /// Codes 1, 2, 3 and 5 turn each disallowed character into a space so the length is kept, while
    /// code 4 drops every non-digit: " 12-34A " gives "1234" with k_numeric and "12 34A" with
    /// k_alphanumeric. A code outside 1 to 5 falls back to the XML set but matches no inner case,
    /// so the trimmed input comes back unchanged.
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str, int whichString)
    {
        //Create set of permitted characters
        string permittedChars_XML = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";
        string permittedChars_alphaDashApostrophe = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";
        string permittedChars_alphaNumeric = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";
        string permittedChars_numeric = "0123456789";
        string permittedChars_alphanumeric_period_hyphen_forwardSlash = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.-/ ";
        string permittedChars = "";
        switch (whichString)
        {
            case k_xml_permitted:
                permittedChars = permittedChars_XML;
                break;
            case k_alpha_dash_apostrophe:
                permittedChars = permittedChars_alphaDashApostrophe;
                break;
            case k_alphanumeric:
                permittedChars = permittedChars_alphaNumeric;
                break;
            case k_numeric:
                permittedChars = permittedChars_numeric;
                break;
            case k_alphanumeric_period_hyphen_forwardSlash:
                permittedChars = permittedChars_alphanumeric_period_hyphen_forwardSlash;
                break;
            default:
                permittedChars = permittedChars_XML;
                break;
        }

        //cleanup and place input into an array
        TempStr_str = TempStr_str.Trim();
        char[] TempStr_charray = TempStr_str.ToCharArray();
        string tempStr_prime = "";

        //go through the array; delete any bad characters
        for (int j = 0; j < TempStr_charray.Length; j++)
        {
            bool charMatch = permittedChars.Contains(TempStr_charray[j].ToString());

            switch (whichString)
            {
                //1 == case k_xml_permitted
                //2 == case k_alpha_dash_apostrophe
                //3 == case k_alphanumeric
                //5 == case k_alphanumeric_period_hyphen_forwardSlash
                case 1:
                case 2:
                case 3:
                case 5:
                    if (!charMatch)
                        TempStr_charray[j] = ' ';



                    break;
                //4 == case k_numeric
                case 4:
                    if (charMatch)
                        tempStr_prime = tempStr_prime + TempStr_charray[j].ToString();
                    break;
            }

        }
        //4 == case k_numeric
        if (whichString == 4)
            TempStr_charray = tempStr_prime.ToCharArray();


        //debris is gone, reassemble the remaining array elements into a string
        string TempStr_Massaged = "";
        for (int i = 0; i < TempStr_charray.Length; i++)
        {
            TempStr_Massaged = TempStr_Massaged + TempStr_charray[i].ToString();
        }

        return TempStr_Massaged;
    }

    /// <summary>
    /// Builds a DataTable.Select filter for one import row from the checked match options, joining
    /// the parts with AND. Names match on a prefix of up to seven characters, and with
    /// SearchLegalName the same prefix may match the legal name instead. Apostrophes are doubled so
    /// a name containing one stays inside its quoted literal. ID values are reduced to digits
    /// before use.
    /// </summary>
    protected string BuildSearchStringForSubselect(string[] loginInputs, bool SearchLegalName = false)
    {
        string searchString = "";
        string TempFirstName = "";
        string TempLastName = "";

        // Set before the first-name block and set again before the last-name block, because a
        // short first name lowers it and would otherwise shorten the last-name prefix too.
        int SubSectionLength = 7;
        if (cb_first_name.Checked == true)
        {
            TempFirstName = loginInputs[0];
            TempFirstName = Common_thread_safe.StripForeignChars(TempFirstName);

            if (TempFirstName.Length > 0)
            {
                // "CHRISTOPHER" is compared as SUBSTRING(FirstName,1,7) = 'CHRISTO', while "AMY"
                // uses length 3, so a stored "AMYLEE" also matches.
                if (TempFirstName.Length < 7 && TempFirstName.Length > 0)
                    SubSectionLength = TempFirstName.Length;

                if (TempFirstName.Length != 0)
                {
                    if (searchString.Length > 0)
                    {
                        searchString = searchString + " AND (SUBSTRING(FirstName,1," + SubSectionLength + ") = '"
                            + TempFirstName.Substring(0, SubSectionLength).Replace("'", "''") + "'";
                        if (SearchLegalName)
                        {
                            searchString = searchString + " OR SUBSTRING(LegalFirstName,1," + SubSectionLength + ") = '"
                            + TempFirstName.Substring(0, SubSectionLength).Replace("'", "''") + "'";
                        }
                    }
                    else
                    {
                        searchString = "(SUBSTRING(FirstName,1," + SubSectionLength + ") = '"
                            + TempFirstName.Substring(0, SubSectionLength).Replace("'", "''") + "'";
                        if (SearchLegalName)
                        {
                            searchString = searchString + " OR SUBSTRING(LegalFirstName,1," + SubSectionLength + ") = '"
                            + TempFirstName.Substring(0, SubSectionLength).Replace("'", "''") + "'";
                        }
                    }
                    // The parentheses group the FirstName and LegalFirstName alternatives so the
                    // OR does not combine with the AND parts that follow.
                    searchString += ")";
                }
            }
        }
        if (cb_last_name.Checked == true)
        { //capture last name
            SubSectionLength = 7;

            TempLastName = loginInputs[1];
            TempLastName = Common_thread_safe.StripForeignChars(TempLastName);

            if (TempLastName.Length > 0)
            {
                if (TempLastName.Length < 7 && TempLastName.Length > 0)
                    SubSectionLength = TempLastName.Length;


                if (searchString.Length > 0)
                {
                    searchString = searchString + " AND (SUBSTRING(LastName,1," + SubSectionLength + ") = '"
                        + TempLastName.Substring(0, SubSectionLength).Replace("'", "''") + "'";
                    if (SearchLegalName)
                    {
                        searchString = searchString + " OR SUBSTRING(LegalLastName,1," + SubSectionLength + ") = '"
                        + TempLastName.Substring(0, SubSectionLength).Replace("'", "''") + "'";
                    }
                }
                else
                {
                    searchString = "(SUBSTRING(LastName,1," + SubSectionLength + ") = '"
                        + TempLastName.Substring(0, SubSectionLength).Replace("'", "''") + "'";
                    if (SearchLegalName)
                    {
                        searchString = searchString + " OR SUBSTRING(LegalLastName,1," + SubSectionLength + ") = '"
                        + TempLastName.Substring(0, SubSectionLength).Replace("'", "''") + "'";
                    }
                }
                searchString += ")";
            }
        }
        // The birth date is matched as text against the MM/DD/YYYY column from the student query.
        // A seven-character value is read as a month missing its leading zero, so 1052010 becomes
        // 01/05/2010.
        if (cb_birth_date.Checked == true && loginInputs[2].Trim().Length > 0)//capture date of birth
        {
            string tempbirthdate = loginInputs[2].ToString();
            if (tempbirthdate.Length == 7)
                tempbirthdate = "0" + tempbirthdate.Substring(0, 1) + "/" + tempbirthdate.Substring(1, 2) + "/" + tempbirthdate.Substring(3, tempbirthdate.Length - 3);
            else
                tempbirthdate = tempbirthdate.Substring(0, 1) + "/" + tempbirthdate.Substring(1, 2) + "/" + tempbirthdate.Substring(3, tempbirthdate.Length - 3);

            if (searchString.Length > 0)
            {
                searchString = searchString + " AND DateOfBirth='" + tempbirthdate.Replace("'", "''") + "'";
            }
            else
            {
                searchString = "DateOfBirth='" + tempbirthdate.Replace("'", "''") + "'";
            }
        }

        if (cb_studentID.Checked == true)
        {
            // Only the StuIDRadioStuNum and StuIDRadioStateNum choices add a condition here; any
            // other selected value adds none.
            switch (rbl_studentID.SelectedValue)
            {
                // The local student code, cut down to digits, is compared unquoted with StudentID,
                // so the filter treats it as a number; if no digits remain, no ID condition is
                // added.
                case "StuIDRadioStuNum":
                    string localstudentcode_str = loginInputs[3].Trim();
                    localstudentcode_str = MassageStringForPermittedCharactersOnly(localstudentcode_str, k_numeric); //ONLY NUMBERS --'
                    if (localstudentcode_str.Length > 0)
                    {
                        if (searchString.Length > 0)
                        {
                            searchString = searchString + " AND StudentID = " + localstudentcode_str;
                        }
                        else
                        {
                            searchString = "StudentID = " + localstudentcode_str;
                        }
                    }
                    break;

                // The student code, cut down to digits, is compared with the right-hand end of the
                // stored ID: MarssAlternateID in MN buildings, taken as 13 characters long, and
                // GeneralStateID elsewhere, taken as 10. A full 10-digit code outside MN gives
                // start 1 and length 10, the whole value.
                case "StuIDRadioStateNum":
                    string GSID_str = loginInputs[4].Trim();
                    GSID_str = MassageStringForPermittedCharactersOnly(GSID_str, k_numeric); //ONLY NUMBERS --'
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
                    {
                        if (GSID_str.Length > 0)
                        {
                            int sub = GSID_str.Length;
                            int subRightStart = 13 - sub + 1; // example: 1234567  index is a 7 = 13 - 7 + 1

                            if (searchString.Length > 0)
                            {
                                searchString = searchString + " AND SUBSTRING(MarssAlternateID," + subRightStart + "," + sub + ") = '" + GSID_str + "'";
                            }
                            else
                            {
                                searchString = "SUBSTRING(MarssAlternateID," + subRightStart + "," + sub + ") = '" + GSID_str + "'";
                            }
                        }
                    }
                    else
                    {
                        if (GSID_str.Length > 0)
                        {
                            int sub = GSID_str.Length;
                            int subRightStart = 10 - sub + 1; // example: 1234567  index is a 7 = 10 - 7 + 1

                            if (searchString.Length > 0)
                            {
                                searchString = searchString + " AND SUBSTRING(GeneralStateID," + subRightStart + "," + sub + ") = '" + GSID_str + "'";
                            }
                            else
                            {
                                searchString = "SUBSTRING(GeneralStateID," + subRightStart + "," + sub + ") = '" + GSID_str + "'";
                            }
                        }
                    }

                    break;
            }
        }

        if (searchString == "")
            searchString = " 1=2 "; //don't select anything if there are no criteria :)

        return searchString;
    }

    /// <summary>
    /// Picking an ID type also switches on ID matching, so the chosen type is used even if the user
    /// never ticks the box.
    /// </summary>
    protected void rbl_studentID_selectedIndexChanged(object sender, EventArgs e)
    {
        cb_studentID.Checked = true;
    }

    /// <summary>
    /// Switches back to the upload panel without clearing the result lists.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
    }
}
