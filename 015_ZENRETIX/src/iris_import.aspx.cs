/*
 * Imports student immunization records from two fixed-width text uploads, a demographic file and
 * an immunization file, into the Immunizations table, then shows a summary and a set of reports.
 * getFile reads both uploads and calls updateFrom_IRIS_File. That method keeps demographic rows
 * only for students already in the Students table, and merges immunization rows that share a
 * student, a date and a vaccine family. MakeOrUpdateRecords_IRIS_new then maps each row to a
 * zenretix type through static_vaccine_codes_IRIS. It skips rows that match an existing record by
 * type, family or combination group in the same month, and writes the rest as multi-row INSERT
 * statements. Every report is a one-column DataTable made by createOutputDT.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data;
using TelmeLio;
using GalmeNia;

public partial class immunization_iris_import : System.Web.UI.Page
{
    /// <summary>
    /// These group codes are used in three ways below. They are the GroupCode values passed to the
    /// combination-vaccine check and the Type values compared in IsSpecialMmrvUpdateNeeded.
    /// k_icg_Pneu (10) is also the default priority for a vaccine group that has no row in
    /// static_vaccine_codes_IRIS.
    /// </summary>
    private const int k_icg_DTP              = 1;
    private const int k_icg_DTPTd            = 2;
    private const int k_icg_Tdap             = 3;
    private const int k_icg_Polio            = 4;
    private const int k_icg_MMR              = 5;
    private const int k_icg_HepB             = 6;
    private const int k_icg_Hib              = 7;
    private const int k_icg_Var              = 8;
    private const int k_icg_Men              = 9;
    private const int k_icg_Pneu             = 10;
    private const int k_icg_H1N1             = 11;


    /// <summary>
    /// These select the whichString mode of MassageStringForPermittedCharactersOnly. Each one picks
    /// a permitted-character set and a filtering rule. Any other value falls back to the
    /// k_xml_permitted set.
    /// </summary>
    private const int k_xml_permitted       = 1;
    private const int k_alpha_dash_apostrophe = 2;
    private const int k_alphanumeric        = 3;
    private const int k_numeric             = 4;
    private const int k_custom              = 5;




    /// <summary>
    /// The privilege check and the panel setup run on the first request only. Postbacks from the
    /// import and cancel buttons skip them, so the panel state set by those click handlers is kept.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (!CurrentUserSettings.GetCurrentUserPriv((int)PRIVILEGES.EDIT_IMMUNIZATION_PRIV))
            {
                // Response.Redirect with a single argument ends the current response, so LoadInfo
                // is not reached for a user without the edit-immunization privilege.
                Response.Redirect("~/NotAuth.aspx");
            }

            LoadInfo();
        }
    }

    /// <summary>
    /// Every report on this page uses this single string column named ERROR, including lists that
    /// are not errors, such as created records and the scratch list in GetImmunizationType. Because
    /// of this, any repeater can bind any of these tables in the same way.
    /// </summary>
    protected System.Data.DataTable createOutputDT() //this just creates the table structure for the output tables
    {
        System.Data.DataTable dt_temp = new System.Data.DataTable();
        DataColumn myCol = new DataColumn();

        myCol.DataType = System.Type.GetType("System.String");
        myCol.ColumnName = "ERROR";
        dt_temp.Columns.Add(myCol);

        return dt_temp;
    }

    /// <summary>
    /// Resets the page to its import view with the summary hidden. The upload buttons appear only
    /// when the current building's license state is "IA". Any other state sees only the
    /// other-directions text and has no button to start an import.
    /// </summary>
    protected void LoadInfo()
    {
        ph_summary.Visible = false;
        ph_import.Visible = true;

        ph_iowa_directions.Visible = false;
        ph_other_directions.Visible = false;
        ph_import_buttons.Visible = false;
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            ph_iowa_directions.Visible = true;
            ph_import_buttons.Visible = true;
        }
        else
        {
            ph_other_directions.Visible = true;
        }
    }

    /// <summary>
    /// This is the click handler for the import. It needs both uploads, and checks the demographic
    /// file first. If either file is missing, the run ends with a single summary line and
    /// errors_found set to true. When both files are present, three header lines go into dt_Summary
    /// before updateFrom_IRIS_File appends its counts. On every path the summary view then replaces
    /// the import view.
    /// </summary>
    protected void getFile(object sender, EventArgs e)
    {
        // The seven report tables are created here and passed down. The deeper methods fill these
        // same instances and later bind them to the repeaters.
        System.Data.DataTable dt_Summary = createOutputDT();
        System.Data.DataTable dt_combo_vaccine_conflicts = createOutputDT();
        System.Data.DataTable dt_multiple_vaccine_code_matches = createOutputDT();
        System.Data.DataTable dt_created_records = createOutputDT();
        System.Data.DataTable dt_duplicate_records = createOutputDT();
        System.Data.DataTable dt_errors = createOutputDT();
        System.Data.DataTable dt_records_updated = createOutputDT();

        bool errors_found = false;
        if (FileUpload1.HasFile)
        {
            //save to byte []
            int fileLength = FileUpload1.PostedFile.ContentLength;
            // The whole upload is held in memory in an array sized by ContentLength and filled by
            // one Read call. The bytes are decoded as ASCII later, in updateFrom_IRIS_File.
            Byte[] fileContentArr_demo = new Byte[fileLength]; //stored as a byte array
            FileUpload1.FileContent.Read(fileContentArr_demo, 0, fileLength);

            // The table is new and still empty, so this Clear changes nothing. The header rows
            // added below are the first rows of the summary.
            dt_Summary.Clear();
            string stateCode = Lic_Specs.CurrentBuildingSpecs().lic_State;


            if (FileUpload2.HasFile)
            {
                //save to byte []
                int fileLength_immun = FileUpload2.PostedFile.ContentLength;
                Byte[] fileContentArr_immun = new Byte[fileLength_immun]; //stored as a byte array
                FileUpload2.FileContent.Read(fileContentArr_immun, 0, fileLength_immun);

                DataRow dr2 = dt_Summary.NewRow();
                // The header names the license state, followed by the two uploaded file names. The
                // counts added by the deeper methods follow these header lines.
                dr2["ERROR"] = "Import Immunizations from IRIS files: " + stateCode;
                dt_Summary.Rows.Add(dr2);


                DataRow dr1 = dt_Summary.NewRow();
                dr1["ERROR"] = "Demographic File used for import: " + FileUpload1.FileName;
                dt_Summary.Rows.Add(dr1);


                DataRow dr = dt_Summary.NewRow();
                dr["ERROR"] = "Immunizations File used for import: " + FileUpload2.FileName;
                dt_Summary.Rows.Add(dr);

                // The return value is true when a line of the wrong length was found in either
                // file. It is assigned here and is not read again in this handler.
                errors_found = updateFrom_IRIS_File(fileContentArr_demo, fileContentArr_immun, dt_Summary, dt_combo_vaccine_conflicts, dt_multiple_vaccine_code_matches, dt_created_records, dt_duplicate_records, dt_errors, dt_records_updated, errors_found);
            }
            else
            {
                DataRow dr = dt_Summary.NewRow();
                dr["ERROR"] = "Immunizations File for import was not specified.";
                dt_Summary.Rows.Add(dr);
                errors_found = true;
            }
        }
        else
        {
            DataRow dr = dt_Summary.NewRow();
            dr["ERROR"] = "Demographic File for import was not specified.";
            dt_Summary.Rows.Add(dr);
            errors_found = true;
        }


        // This part runs on every path, so a run with a missing file still reaches the summary
        // view and shows its one-line message.
        lbl_summary.Visible = true;
        rpt_summary.Visible = true;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();

        ph_summary.Visible = true;
        ph_import.Visible = false;
        pnl_summary.Visible = true;


    }


    /// <summary>
    /// Parses both files in two passes. The demographic pass builds dt_temp from rows whose student
    /// number is in the Students table. The immunization pass keeps rows only for students in
    /// dt_temp, and merges rows with the same student, date and vaccine family, keeping the group
    /// with the lowest priority number. A line of the wrong length in either file sets errors_found
    /// and blocks the database step. Parsing still goes on, so every bad line is listed. Only when
    /// both files pass are the rows sorted and handed to MakeOrUpdateRecords_IRIS_new.
    /// </summary>
    protected bool updateFrom_IRIS_File(byte[] fileContentArr_demo
        , byte[] fileContentArr_immun
        , System.Data.DataTable dt_Summary
        , System.Data.DataTable dt_combo_vaccine_conflicts
        , System.Data.DataTable dt_multiple_vaccine_code_matches
        , System.Data.DataTable dt_created_records
        , System.Data.DataTable dt_duplicate_records
        , System.Data.DataTable dt_errors     
        , System.Data.DataTable dt_records_updated       
        , bool errors_found)
    {

        // This is the year-specific Students table. Only its StuRefNum column decides whether a
        // file row belongs to a known student; the name columns are loaded but not compared.
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        Int32 records_skipped = 0;
        Int32 records_in_immuns_file_for_unknown_students = 0;
        System.Data.DataTable dt_unknown_students = createOutputDT();
        Int32 fileLength_demo;
        // Each demographic line must be exactly 191 characters: 32 for the id, 50 each for first,
        // middle and last name, 8 for the birthdate and 1 extra character (32 + 50 + 50 + 50 + 8 +
        // 1 = 191).
        Int32 RECORD_LENGTH_demo = 191;


        // Splitting on both CR and LF with RemoveEmptyEntries accepts CRLF, LF or CR line endings
        // and drops blank lines. Blank lines therefore do not count as records and do not fail the
        // length check.
        string demoIRISFile = new System.Text.ASCIIEncoding().GetString(fileContentArr_demo);
        string[] file_contents_demo = demoIRISFile.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        fileLength_demo = file_contents_demo.Length;

        DataRow dr = dt_Summary.NewRow();
        // This count is taken before any checks, so it includes lines later rejected for their
        // length or for an unknown student.
        dr["ERROR"] = "Records in demographic import file: " + fileLength_demo.ToString();
        dt_Summary.Rows.Add(dr);
        string firstName;
        string lastName;
        string middleName;
        string birthdate;
        string extraChar;
        System.Data.DataTable dt_temp = new System.Data.DataTable();
        System.Data.DataColumn myCol = new System.Data.DataColumn(); //used for creating table structure
        myCol.DataType = System.Type.GetType("System.String");
        myCol.ColumnName = "StuRefNum";
        dt_temp.Columns.Add(myCol);

        myCol = new System.Data.DataColumn();  //used for creating table structure
        myCol.DataType = System.Type.GetType("System.String");
        myCol.ColumnName = "FirstName";
        dt_temp.Columns.Add(myCol);

        myCol = new System.Data.DataColumn();  //used for creating table structure
        myCol.DataType = System.Type.GetType("System.String");
        myCol.ColumnName = "MiddleName";
        dt_temp.Columns.Add(myCol);

        myCol = new System.Data.DataColumn();  //used for creating table structure
        myCol.DataType = System.Type.GetType("System.String");
        myCol.ColumnName = "LastName";
        dt_temp.Columns.Add(myCol);

        myCol = new System.Data.DataColumn(); //used for creating table structure
        myCol.DataType = System.Type.GetType("System.String");
        myCol.ColumnName = "BirthDate";
        dt_temp.Columns.Add(myCol);

        myCol = new System.Data.DataColumn();  //used for creating table structure
        myCol.DataType = System.Type.GetType("System.String");
        myCol.ColumnName = "ExtraCharacter";
        dt_temp.Columns.Add(myCol);

        DataRow my_input_row;

        bool parse_demo_file = true;
        // The student list is loaded once, so each file row is checked in memory rather than with
        // its own query.
        System.Data.DataTable dt_zenretix_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName, FirstName, MiddleName FROM " + stuTable + ";");

        for (int offsetD = 0; offsetD < file_contents_demo.Length; offsetD++)
        {
            bool skip_parsing_this_student_row = false;

            if (file_contents_demo.Length != 0)
            {
                // A line of any other length is logged in dt_errors with its zero-based index, and
                // parse_demo_file is cleared. The loop keeps going so that later bad lines are
                // logged as well.
                if (file_contents_demo[offsetD].Length == RECORD_LENGTH_demo)
                {
                    string StuRefNum = file_contents_demo[offsetD].Substring(0, 32).Trim();  //this is really the webview_id from IRIS, but we use it for identifying the student since it should be 1:1 with Bldg Assigned ID #
                    firstName = file_contents_demo[offsetD].Substring(32, 50).Trim();
                    firstName = Common_thread_safe.StripForeignChars(firstName);
                    middleName = file_contents_demo[offsetD].Substring(82, 50).Trim();
                    middleName = Common_thread_safe.StripForeignChars(middleName);
                    lastName = file_contents_demo[offsetD].Substring(132, 50).Trim();
                    lastName = Common_thread_safe.StripForeignChars(lastName);
                    birthdate = file_contents_demo[offsetD].Substring(182, 8).Trim();
                    extraChar = file_contents_demo[offsetD].Substring(190, 1).Trim();

                    // Convert.ToInt64 throws a FormatException on an id field that is not numeric,
                    // which ends the whole import. The conversion also removes leading zeros, so
                    // an id of "00042" is looked up as "42".
                    long studentID = (Convert.ToInt64(StuRefNum));


                    // Select compares the StuRefNum column as text with the converted id. A
                    // student counts as known only when a Students row holds exactly that text.
                    if (dt_zenretix_students.Select("StuRefNum='" + studentID.ToString() + "'").Length < 1)
                    {
                        DataRow dr5 = dt_unknown_students.NewRow();
                        dr5["ERROR"] = "Name: " + lastName + ", " + firstName + " - Error - " + "Student not found in Database.";
                        dt_unknown_students.Rows.Add(dr5);

                        // records_skipped becomes the "Unknown Students" count in the summary and
                        // is passed down to decide whether the unknown-students report is shown.
                        records_skipped++;
                        skip_parsing_this_student_row = true;
                    }

                    if (!skip_parsing_this_student_row)
                    {
                        // An id of 0 or below belongs to no known student row, and it is dropped
                        // here without a message.
                        if (studentID > 0)
                        {
                            my_input_row = dt_temp.NewRow();
                            my_input_row["StuRefNum"] = studentID;
                            my_input_row["FirstName"] = firstName;
                            my_input_row["MiddleName"] = middleName;
                            my_input_row["LastName"] = lastName;
                            my_input_row["BirthDate"] = birthdate;
                            my_input_row["ExtraCharacter"] = extraChar;
                            dt_temp.Rows.Add(my_input_row);
                        }
                    }
                }
                else
                {
                    DataRow dr2 = dt_errors.NewRow();
                    dr2["ERROR"] = "Demo Data File Error in Row:" + offsetD.ToString() + " - length is not " + RECORD_LENGTH_demo.ToString();
                    dt_errors.Rows.Add(dr2);
                    errors_found = true;

                    parse_demo_file = false;
                }
            }
        }

        // The immunization file is parsed only when every demographic line had the right length.
        // Otherwise only the logged errors remain and nothing is written to the database.
        if (parse_demo_file) //only do immun file if demographic file parsed correctly.
        {
            string static_vaccine_codes_IRIS_table_name = "static_vaccine_codes_IRIS";
            // This gives a priority for each vaccine group. When two rows for the same student and
            // date fall in the same family, these priorities decide which group the merged row
            // keeps.
            System.Data.DataTable dt_temp_vaccine_codes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Priority, VaccineGroup FROM " + static_vaccine_codes_IRIS_table_name + ";");
            // Each message starts with "Name: last, first", so sorting on the ERROR text orders
            // the unknown-students report by last name.
            dt_unknown_students.DefaultView.Sort = "ERROR";
            System.Data.DataTable dt_unknown_students_sorted = dt_unknown_students.DefaultView.ToTable();


            // Each immunization line must be exactly 86 characters: 32 for the id, 5 CPT, 16
            // vaccine group, 3 CVX, 22 trade name and 8 date (32 + 5 + 16 + 3 + 22 + 8 = 86).
            int RECORD_LENGTH_immun = 86;


            //parse out unique immunization records into another table for the update

            string[] file_contents_immun = new System.Text.ASCIIEncoding().GetString(fileContentArr_immun).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string CptCode, CvxCode, TradeName, VaccineGroup, VaccinationDate;
            // Holds one row per kept immunization. VaccinationDate keeps the raw date from the
            // file. VaccinationDate_alt holds the YYYY-MM-DD form, which is used for duplicate
            // matching and sorting.
            System.Data.DataTable dt_temp_iris = new System.Data.DataTable();
            DataRow my_iris_input_row;
            DataColumn my_col;
            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "StuRefNum";
            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "LastName";
            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "FirstName";
            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "TradeName";
            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "CvxCode";
            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "CptCode";
            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "VaccineGroup";

            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "VaccinationDate";
            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "VaccinationDate_alt";
            dt_temp_iris.Columns.Add(my_col);

            my_col = new DataColumn();  //used for creating table structure
            // Priority is the only numeric column, so it can later be compared numerically with
            // priority_old.
            my_col.DataType = System.Type.GetType("System.Int16");
            my_col.ColumnName = "Priority";
            dt_temp_iris.Columns.Add(my_col);

            for (int offsetI = 0; offsetI < file_contents_immun.Length; offsetI++)
            {
                if (file_contents_immun.Length != 0)
                {
                    if (file_contents_immun[offsetI].Length == RECORD_LENGTH_immun)
                    {
                        // The id occupies the same first 32 characters as in the demographic file.
                        // That shared field links each immunization line to its student row in
                        // dt_temp.
                        string StuRefNum = file_contents_immun[offsetI].Substring(0, 32).Trim();  //this is really the webview_id from IRIS, but we use it for identifying the student since it should be 1:1 with Bldg Assigned ID #
                        CptCode = file_contents_immun[offsetI].Substring(32, 5).Trim();
                        VaccineGroup = file_contents_immun[offsetI].Substring(37, 16).Trim();
                        CvxCode = file_contents_immun[offsetI].Substring(53, 3).Trim();
                        TradeName = file_contents_immun[offsetI].Substring(56, 22).Trim();
                        VaccinationDate = file_contents_immun[offsetI].Substring(78, 8).Trim();
                        string VaccinationDate_alt = "";

                        // The file date is MMDDYYYY. For example, "03152010" gives year 2010,
                        // month 3 and day 15, so VaccinationDate_alt is "2010-03-15". A date of
                        // any other length leaves VaccinationDate_alt empty, and all such rows for
                        // a student share that empty date in the duplicate check.
                        if (VaccinationDate.Length == 8)
                        {
                            //reconstruct date
                            int theYear = Convert.ToInt32(VaccinationDate.Substring(4, 4));
                            int theMonth = Convert.ToInt32(VaccinationDate.Substring(0, 2));
                            int theDay = Convert.ToInt32(VaccinationDate.Substring(2, 2));

                            VaccinationDate_alt = theYear.ToString().PadLeft(4, '0') + "-" + theMonth.ToString().PadLeft(2, '0') + "-" + theDay.ToString().PadLeft(2, '0');
                        }
                        
                        // The converted number is used in every filter, so ids that differ only in
                        // leading zeros match the same student.
                        long studentID = Convert.ToInt64(StuRefNum);
                        //Subselection check for triming the import
                        string subselect_forParsedStudent = "StuRefNum = '" + studentID.ToString() + "'";
                        System.Data.DataRow[] rowsWithThisStudent = dt_temp.Select(subselect_forParsedStudent);
                        // The student must match exactly one dt_temp row. If the id is not among
                        // the kept demographic rows, or appears on two demographic lines, the line
                        // is counted in records_in_immuns_file_for_unknown_students and not
                        // imported.
                        if (rowsWithThisStudent.Length == 1)                        //make sure this student exists before trying to add the immunization
                        {
                            string LastName = rowsWithThisStudent[0]["LastName"].ToString();
                            string FirstName = rowsWithThisStudent[0]["FirstName"].ToString();

                            //create a unique Immunization import table
                            int priority_int = GetPriorityFromVaccineGroup(dt_temp_vaccine_codes, VaccineGroup);
                            // priority_int was looked up just above. A group with no row in the
                            // static table gets the default of 10.
                            if (studentID > 0)
                            {
                                string subselect_for_temp_family_duplicates;
                                // Duplicate rows are matched on the student and the reformatted
                                // date. The vaccine family test is added inside
                                // ImmunHasFamilyDuplicateAlreadyParsed.
                                string subselect_duplicateCheck = "StuRefNum = '" + studentID.ToString() + "' AND VaccinationDate_alt = '" + VaccinationDate_alt + "'";
                                // If a row is already kept for the same student, date and vaccine
                                // family, this line is folded into that row instead of being
                                // added. A group outside the helper's list never matches, so each
                                // such line becomes its own row.
                                if (ImmunHasFamilyDuplicateAlreadyParsed(ref dt_temp_iris, subselect_duplicateCheck.Trim(), CptCode.Trim(), CvxCode.Trim(), TradeName.Trim(), VaccineGroup.Trim(), out subselect_for_temp_family_duplicates))
                                {
                                    System.Data.DataRow[] already_exists_for_same_family_check = dt_temp_iris.Select(subselect_for_temp_family_duplicates);
                                    // This value applies only if no earlier row is found. The
                                    // helper has just found a row with the same filter, so the
                                    // stored Priority of that row normally replaces it.
                                    Int16 priority_old = k_icg_Pneu; //default
                                    if (already_exists_for_same_family_check.Length > 0)
                                    {
                                        priority_old = Convert.ToInt16(already_exists_for_same_family_check[0]["Priority"]);
                                    }
                                    // The lower number wins. For example, if the kept row has
                                    // priority 5 and this line has 3, the kept row takes this
                                    // line's group and priority 3. A line with priority 7 would be
                                    // dropped. Only VaccineGroup and Priority change; the kept row
                                    // keeps its CPT code, CVX code, trade name and date.
                                    if (priority_int < priority_old)
                                    {
                                        // The row found by the family filter is located by its
                                        // position so that its fields can be overwritten in place
                                        // in dt_temp_iris.
                                        int removal_index = dt_temp_iris.Rows.IndexOf(already_exists_for_same_family_check[0]);
                                        dt_temp_iris.Rows[removal_index]["VaccineGroup"] = VaccineGroup;
                                        dt_temp_iris.Rows[removal_index]["Priority"] = priority_int;
                                    }
                                }
                                else
                                {
                                    my_iris_input_row = dt_temp_iris.NewRow();
                                    my_iris_input_row["StuRefNum"] = studentID;
                                    my_iris_input_row["LastName"] = LastName;
                                    my_iris_input_row["FirstName"] = FirstName;
                                    my_iris_input_row["TradeName"] = TradeName;
                                    my_iris_input_row["CptCode"] = CptCode;
                                    my_iris_input_row["CvxCode"] = CvxCode;
                                    my_iris_input_row["VaccineGroup"] = VaccineGroup;
                                    my_iris_input_row["VaccinationDate"] = VaccinationDate;
                                    my_iris_input_row["VaccinationDate_alt"] = VaccinationDate_alt;
                                    my_iris_input_row["Priority"] = priority_int;
                                    dt_temp_iris.Rows.Add(my_iris_input_row);
                                }


                            }


                        }
                        else
                        {
                            // This is counted for the summary only. No message is kept for the
                            // individual line.
                            records_in_immuns_file_for_unknown_students++;
                        }

                    }
                    else
                    {

                        DataRow dr2 = dt_errors.NewRow();
                        dr2["ERROR"] = "Immunization Data File Error in Row:" + offsetI.ToString() + " - length is not " + RECORD_LENGTH_immun.ToString();
                        dt_errors.Rows.Add(dr2);
                        errors_found = true;

                        // The same flag now also blocks the database step when an immunization
                        // line has the wrong length.
                        parse_demo_file = false;
                    }
                }
            }
            // This is true only when both files had every line at the right length.
            if (parse_demo_file)
            {

                System.Data.DataView defaultView_iris = dt_temp_iris.DefaultView;
                // This sets the order in which MakeOrUpdateRecords_IRIS_new processes the rows,
                // and so the order in which they join the INSERT batches. Rows are ordered by
                // name, then date, and within a date by CPT code from highest to lowest. CptCode
                // is a string column, so that last order is textual.
                defaultView_iris.Sort = "LastName,FirstName,VaccinationDate_alt,CptCode DESC";
                System.Data.DataTable sorted_iris = defaultView_iris.ToTable();


                DataRow dr5 = dt_Summary.NewRow();
                // This counts demographic lines whose student was not found. It does not count
                // immunization lines.
                dr5["ERROR"] = "Unknown Students: " + records_skipped.ToString();
                dt_Summary.Rows.Add(dr5);

                DataRow dr3 = dt_Summary.NewRow();
                // This counts the rows left after merging, which can be fewer than the lines in
                // the file.
                dr3["ERROR"] = "Unique records in immunizations import file: " + sorted_iris.Rows.Count.ToString();
                dt_Summary.Rows.Add(dr3);
                // records_in_immuns_file_for_unknown_students is passed down so that the final
                // summary can show it after the created and duplicate counts.
                MakeOrUpdateRecords_IRIS_new(sorted_iris, 
                    dt_Summary, 
                    dt_created_records, 
                    dt_combo_vaccine_conflicts, 
                    dt_multiple_vaccine_code_matches, 
                    dt_duplicate_records, 
                    dt_unknown_students_sorted, 
                    dt_errors, 
                    dt_records_updated, 
                    records_skipped, 
                    records_in_immuns_file_for_unknown_students);
            }
        }
        // errors_found is received by value, so the caller sees any change only through this
        // return value.
        return errors_found;
    }

    /// <summary>
    /// Checks whether dt_immun already holds a row for the same student and date (given in
    /// in_subselect_family) in the same vaccine family. The full filter that was used is returned
    /// in subselect_family so the caller can fetch that row. The "DTP/aP" and "Td/Tdap" cases share
    /// one family filter, and each other listed group is its own family. A group that is not listed
    /// returns false with an empty filter, so the caller adds such lines as new rows.
    /// </summary>
    protected bool ImmunHasFamilyDuplicateAlreadyParsed(ref DataTable dt_immun, string in_subselect_family, string cpt_code, string cvx_code, string trade_name, string vaccine_group, out string subselect_family)
    {
        bool hasDuplicateFamily = false;
        subselect_family = "";
        switch (vaccine_group)
        {
            case "DTP/aP":
            case "Td/Tdap": //this seems to be the only duplicate that has some importance to the other group. 
                subselect_family = in_subselect_family + " AND (VaccineGroup = 'DTP/aP' OR VaccineGroup = 'Tdap/Td')";
                if (dt_immun.Select(subselect_family).Length > 0)
                {
                    hasDuplicateFamily = true;

                }
                break;
            case "Ig-RSV":
            case "Rabies":
            case "TBTest":
            case "Ig-HBIg":
            case "Measles":
            case "Meningo":
            case "Rubella":
            case "Tetanus":
            case "Typhoid":
            case "BCG":
            case "Hib":
            case "HPV":
            case "MMR":
            case "Diphtheria":
            case "HepA":
            case "HepB":
            case "Ig":
            case "Influenza-seasnl":
            case "Influenza-H1N1":
            case "Mumps":
            case "Polio":
            case "PneumoConjugate":
            case "PneumoPoly 23":
            case "Rotavirus":
            case "Varicella":
            case "Yellow Fever":
                // The group text is inserted between quotes as it is. None of the listed names
                // contains an apostrophe, so the filter stays well formed. Example: "StuRefNum =
                // '42' AND VaccinationDate_alt = '2010-03-15' AND VaccineGroup = 'HepB'".
                subselect_family = in_subselect_family + " AND VaccineGroup = '" + vaccine_group + "'";
                if (dt_immun.Select(subselect_family).Length > 0)
                {
                    hasDuplicateFamily = true;

                }
                break;
            default:
                break;
        }

        return hasDuplicateFamily;
    }

    /// <summary>
    /// This returns the lowest ZENRETIX_Code among the distinct codes that match the filter. It
    /// returns the only code when there is exactly one, and an empty string when nothing matches.
    /// Convert.ToInt16 throws if a code is not a number.
    /// </summary>
    protected string GetImmunizationType(ref DataTable dt_vaccine_codes_iris, string subselect_irisCodes)
    {
        string immun_type_str = "";
        // The caller supplies the filter text as it is. The method does no quoting of its own.
        System.Data.DataRow[] rows_with_codesIris = dt_vaccine_codes_iris.Select(subselect_irisCodes);

        //there may be multiple 'CVX' mapping types in the IRIS file, so import the lowest type
        if (rows_with_codesIris.Length > 0)
        {
            // The ERROR column of createOutputDT is reused here as a list of distinct codes. The
            // inner loop skips any code already in the list, so the count checked below is the
            // number of different codes.
            System.Data.DataTable dt_stu_Immuns = createOutputDT();
            for (int i = 0; i < rows_with_codesIris.Length; i++)
            {
                string zenretix_immun_code = rows_with_codesIris[i]["ZENRETIX_Code"].ToString();
                bool found_match = false;
                for (int j = 0; j < dt_stu_Immuns.Rows.Count; j++)
                {
                    if (dt_stu_Immuns.Rows[j]["ERROR"].ToString() == zenretix_immun_code)
                    {
                        found_match = true;
                        break;
                    }
                }
                if (!found_match)
                {
                    DataRow row_stu_Immun = dt_stu_Immuns.NewRow();
                    row_stu_Immun["ERROR"] = zenretix_immun_code;
                    dt_stu_Immuns.Rows.Add(row_stu_Immun);
                }
            }
            if (dt_stu_Immuns.Rows.Count > 1)
            {
                string all_relevant_type = "";
                // 1000 is only a starting maximum, and the smallest code in the list is kept. For
                // example, the codes 12, 7 and 12 give the list 12, 7, and the result is "7".
                Int32 type_to_import = 1000;
                for (int i = 0; i < dt_stu_Immuns.Rows.Count; i++)
                {
                    Int16 type_int = Convert.ToInt16(dt_stu_Immuns.Rows[i]["ERROR"]);
                    all_relevant_type = all_relevant_type + type_int.ToString();
                    if (i != dt_stu_Immuns.Rows.Count - 1)
                    {
                        all_relevant_type = all_relevant_type + ", ";
                    }
                    if (type_int < type_to_import)
                    {
                        type_to_import = type_int;
                    }
                }
                immun_type_str = type_to_import.ToString();
            }
            else
            {
                // With one distinct code the text is returned as it is, without the numeric
                // conversion used for several codes.
                immun_type_str = rows_with_codesIris[0]["ZENRETIX_Code"].ToString();
            }
        }
        return immun_type_str;
    }

    /// <summary>
    /// Returns the Priority of the first static row for the group, or 10 (k_icg_Pneu) when the
    /// group has no row. Apostrophes in the group name are doubled first, so a name that contains
    /// one still forms a valid filter.
    /// </summary>
    protected int GetPriorityFromVaccineGroup(DataTable dt_temp, string vaccine_group)
    {
        Int32 priority_int = k_icg_Pneu; //default
        System.Data.DataRow[] rows_with_vaccine_group = dt_temp.Select("VaccineGroup = '" + EscapeFilterLiteral(vaccine_group) + "'");
        if (rows_with_vaccine_group.Length > 0)
        {
            priority_int = Convert.ToInt16(rows_with_vaccine_group[0]["Priority"]);
        }
        return priority_int;
    }

    /// <summary>
    /// Doubles each single quote, which is how a DataTable filter expression escapes a quote inside
    /// a quoted literal. For example, O'Brien becomes O''Brien.
    /// </summary>
    private static string EscapeFilterLiteral(string value)
    {
        return value.Replace("'", "''");
    }

    /// <summary>
    /// Handles a row whose chosen type is k_icg_Men (9). The method looks for exactly one existing
    /// record of type k_icg_Var (8) for the student in the same year and month, and no record of
    /// type k_icg_Pneu (10) in that month. If both hold, it changes the stored type 8 record on
    /// this exact date to type 9 in the database and returns true, so the caller reports an update
    /// instead of inserting. Any other type returns false without touching the database. dt is
    /// loaded once before the import loop, so it does not reflect changes made during the run.
    /// </summary>
    protected bool IsSpecialMmrvUpdateNeeded(DataTable dt, string stuRefNum, string immun_type, string year, string month, string date, string immunization_table)
    {
        bool special_update_needed = false;
        if (immun_type == k_icg_Men.ToString())
        {
            //check for a Var record for the student in the specified month.
            string search_year_month_var = " StuRefNum = '" + stuRefNum + "' AND Type = '" + k_icg_Var.ToString() + "' AND ImmunYear = '" + year + "' AND ImmunMonth = '" + month + "'";
            System.Data.DataRow[] dt_hasExactly_1Var = dt.Select(search_year_month_var);

            string search_year_month_mmr = " StuRefNum = '" + stuRefNum + "' AND Type = '" + k_icg_Pneu.ToString() + "' AND ImmunYear = '" + year + "' AND ImmunMonth = '" + month + "'";
            System.Data.DataRow[] dt_hasNoMMR = dt.Select(search_year_month_mmr);

            if (dt_hasExactly_1Var.Length == 1 && dt_hasNoMMR.Length == 0)
            {
                //reclassify the Var immunization on that date
                string query = " UPDATE " + immunization_table + " SET Type = " + k_icg_Men + "  WHERE StuRefNum = " + stuRefNum + " AND Date = '" + date
                    + "' AND IsValid = 1 " + " AND Exemption = 0 " + " AND Type = " + k_icg_Var + ";";
                TelmeLio.DataAccess.RunNonQueryTransaction(query);
                special_update_needed = true;
            }
        }
        return special_update_needed;
    }
    /// <summary>
    /// Returns false when the student already has a record, in the period given by
    /// partial_search_string, whose type belongs to any of the listed groups. immun_groups_string
    /// is a comma list such as "1,4". The membership table turns it into a list of ImmunizationCode
    /// values, which becomes an IN filter on the existing records. When no membership rows match,
    /// the method returns true and treats the record as unique.
    /// </summary>
    protected bool CheckForDuplicate_IISComboVaccine(string immun_groups_string, string partial_search_string, System.Data.DataTable dt_interesting_immuns, System.Data.DataTable dt_immun_group_membership)
    {
        string immuns_to_search = "";
        string search_query = "GroupCode in (" + immun_groups_string + ")";
        System.Data.DataRow[] rows_with_immun_groups = dt_immun_group_membership.Select(search_query);
        if (rows_with_immun_groups.Length > 0)
        {
            for (int i = 0; i < rows_with_immun_groups.Length; i++)
            {
                string immun_type_int = rows_with_immun_groups[i]["ImmunizationCode"].ToString();
                // A code is added only when its text does not already appear in the list that has
                // been built so far.
                if (!immuns_to_search.Contains(immun_type_int))
                {
                    immuns_to_search = immuns_to_search + rows_with_immun_groups[i]["ImmunizationCode"].ToString() + ",";
                }
            }
            if (immuns_to_search != "")
            {
                // Drops the trailing comma, so "3,7," becomes "3,7" before it is used in the IN
                // clause.
                immuns_to_search = immuns_to_search.Substring(0, (immuns_to_search.Length - 1));
            }
        }
        if (immuns_to_search != "")
        {
            string search_for_tdap = partial_search_string + " AND Type in (" + immuns_to_search + ") ";
            // Any existing record in the period with one of the listed types is enough to block
            // the insert.
            DataRow[] dr3 = dt_interesting_immuns.Select(search_for_tdap);
            if (dr3.Length != 0)
            {
                //return uniqueness = false.
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// Returns the Abbreviation only when exactly one static row has this code. Zero or several
    /// matches give an empty string, which then shows as a blank type in the report lines.
    /// </summary>
    protected string GetImmunDescriptionFromCode(System.Data.DataTable dt_immunization_codes, string immun_code)
    {
        string immundescription = "";
        string subselect = "ImmunizationCode = '" + immun_code + "'";
        System.Data.DataRow[] immun_descr = dt_immunization_codes.Select(subselect);
        if (immun_descr.Length == 1)
        {
            immundescription = immun_descr[0]["Abbreviation"].ToString();
        }
        return immundescription;
    }

    /// <summary>
    /// Returns the family code when one static row matches, the text "Multiple" when several rows
    /// match, and an empty string when none does. The caller uses the result in its
    /// family-duplicate filter.
    /// </summary>
    protected string GetImmunizationFamilyFromType(System.Data.DataTable immun_codes, string new_immun_type)
    {
        string immunization_family = "";
        string search_query = "ImmunizationCode = '" + new_immun_type + "'";
        System.Data.DataRow[] immun_family = immun_codes.Select(search_query);
        if (immun_family.Length == 1)
        {
            immunization_family = immun_family[0]["ImmunizationFamilyCode"].ToString();
        }
        else if (immun_family.Length > 1)
        {
            immunization_family = "Multiple";
        }
        return immunization_family;

    }

    /// <summary>
    /// Returns from the summary to the import view. Nothing is undone, because the records were
    /// already written during the import.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
        pnl_summary.Visible = false;

    }



    /// <summary>
    /// Trims the input and then filters it according to whichString. The xml, alpha-dash-apostrophe
    /// and alphanumeric modes replace any character outside their set with a space. The numeric
    /// mode keeps only digits, and an unknown mode filters nothing. The result then has the double
    /// quote, ampersand, apostrophe, less-than and greater-than signs replaced by XML entities. For
    /// example, with k_alpha_dash_apostrophe, "O'Brien &amp; Co" becomes "O'Brien   Co" and then
    /// "O&amp;apos;Brien   Co".
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str, int whichString)
    {

        string xml_permitted_chars_string = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";
        string alpha_dash_apostrophe_chars_string = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";
        string alphanumeric_chars_string = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";
        string numeric_chars_string = "0123456789";
        string custom_chars_string = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'-_;:,<.>/ ";
        string chars_string = "";
        switch (whichString)
        {
            case k_xml_permitted:
                chars_string = xml_permitted_chars_string;
                break;
            case k_alpha_dash_apostrophe:
                chars_string = alpha_dash_apostrophe_chars_string;
                break;
            case k_alphanumeric:
                chars_string = alphanumeric_chars_string;
                break;
            case k_numeric:
                chars_string = numeric_chars_string;
                break;
            case k_custom:
                chars_string = custom_chars_string;
                break;
            default:
                chars_string = xml_permitted_chars_string;
                break;
        }


        TempStr_str = TempStr_str.Trim();
        char[] TempCharArray = TempStr_str.ToCharArray();

        string temp_int = "";

        for (int i = 0; i < TempCharArray.Length; i++)
        {
            // Each character is tested against the chosen set as a one-character substring.
            bool isPermittedCharacter = chars_string.Contains(TempCharArray[i].ToString());

            switch (whichString)
            {
                case k_xml_permitted:
                case k_alpha_dash_apostrophe:
                case k_alphanumeric:
                    if (!isPermittedCharacter)
                    {
                        // Replacing the character with a space keeps the string at its original
                        // length, so the positions of the characters that are kept stay the same.
                        TempCharArray[i] = ' ';
                    }
                    break;
                case k_numeric: //concat if number
                    if (isPermittedCharacter)
                    {
                        // The numeric mode builds a new string from the digits only. For example,
                        // "(515) 555-1234" gives "5155551234".
                        temp_int = temp_int + TempCharArray[i].ToString();
                    }
                    break;
                default:
                    break;
            }
        }
        if (whichString == k_numeric)
        {
            TempCharArray = temp_int.ToCharArray();
        }

        string ReplacedTempStr_str = "";
        if (whichString != k_custom)
        {
            // After filtering in the xml, alpha and numeric modes, every character is ASCII, so
            // byte j matches character j. The bytes are only compared, and the original character
            // is what gets appended.
            byte[] ASCIIvalues = System.Text.Encoding.ASCII.GetBytes(TempCharArray);

            //convert any single quotes, double quotes and ampersands,<, > to &quot; &apos; &amp; &lt; &gt; - otherwise XML archive will break and other stuff could br messed up.
            for (int j = 0; j < TempCharArray.Length; j++)
            {

                if (ASCIIvalues[j] == 34)       //if a double-quote.
                {

                    ReplacedTempStr_str = ReplacedTempStr_str + "&quot;";
                }
                else if (ASCIIvalues[j] == 38)       //if an ampersand
                {
                    ReplacedTempStr_str = ReplacedTempStr_str + "&amp;";
                }
                else if (ASCIIvalues[j] == 39)       //if an single-quote
                {
                    ReplacedTempStr_str = ReplacedTempStr_str + "&apos;";
                }
                else if (ASCIIvalues[j] == 60)       //if a less-than sign
                {
                    ReplacedTempStr_str = ReplacedTempStr_str + "&lt;";
                }
                else if (ASCIIvalues[j] == 62)       //if a greater-than 
                {

                    ReplacedTempStr_str = ReplacedTempStr_str + "&gt;";
                }
                else
                {
                    ReplacedTempStr_str = ReplacedTempStr_str + TempCharArray[j].ToString();
                }
            }
        }

        return ReplacedTempStr_str;
    }


    /// <summary>
    /// Writes the merged rows to the database and builds all the reports. For each row it looks up
    /// the zenretix type through static_vaccine_codes_IRIS. It then tests, in this order, for the
    /// same type in the same month, the type 9 update, the same family in the same month, and a
    /// combination-group conflict. Rows that pass every test are queued into INSERT statements of
    /// 100 rows each, which run only after the loop. Finally it adds the counts to dt_Summary and
    /// shows each report whose count is above zero.
    /// </summary>
    protected void MakeOrUpdateRecords_IRIS_new(System.Data.DataTable ImmunRecords, 
        System.Data.DataTable dt_Summary, 
        System.Data.DataTable dt_created_records, 
        System.Data.DataTable dt_combo_vaccine_conflicts, 
        System.Data.DataTable dt_multiple_vaccine_code_matches, 
        System.Data.DataTable dt_duplicate_records, 
        System.Data.DataTable dt_unknown_students, 
        System.Data.DataTable dt_errors,
        System.Data.DataTable dt_records_updated,
        Int32 unknown_students_found,
        Int32 unknown_student_immun_recs)
    {
        string immunizations_table_name = "Immunizations";
        string important_immunization_codes_static_table_name = "static_immunizations";
        string immunization_group_membership_table_name = "static_immunizationgroupmembership";
        //loaded once so that each entry in the import file does not need its own query.
        System.Data.DataTable dt_important_immuns = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + important_immunization_codes_static_table_name);
        System.Data.DataTable dt_immunization_groups_membership = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + immunization_group_membership_table_name);
        
        // The report tables and repeaters are emptied first, so a second import on the same page
        // shows only the results of this run.
        dt_created_records.Clear();
        
        dt_multiple_vaccine_code_matches.Clear();

        dt_duplicate_records.Clear();

        dt_errors.Clear();

        dt_records_updated.Clear();

        //clear reports
        rpt_created_records.DataSource = null;
        rpt_created_records.DataBind();
        
        rpt_combo_vaccine_conflicts.DataSource = null;
        rpt_combo_vaccine_conflicts.DataBind();

        rpt_multiple_vaccine_code_matches.DataSource = null;
        rpt_multiple_vaccine_code_matches.DataBind();

        rpt_duplicate_records.DataSource = null;
        rpt_duplicate_records.DataBind();

        rpt_unknown_students.DataSource = null;
        rpt_unknown_students.DataBind();

        rpt_unknown_vaccinations.DataSource = null;
        rpt_unknown_vaccinations.DataBind();

        rpt_unknown_iris_vaccinations_defs_in_zenretix.DataSource = null;
        rpt_unknown_iris_vaccinations_defs_in_zenretix.DataBind();

        rpt_errors.DataSource = null;
        rpt_errors.DataBind();

        rpt_records_updated.DataSource = null;
        rpt_records_updated.DataBind();

        Int32 records_skipped = 0;
        Int32 records_created = 0;
        Int32 records_not_created__because_error = 0;
        Int32 records_not_created__because_dupe = 0;
        Int32 un_imported_vaccinations_offset = 0;
        Int32 records_not_created__because_immunizationConflict = 0;
        Int32 records_updated = 0;

        System.Data.DataTable dt_unknown_vaccinations = createOutputDT();
        System.Data.DataTable dt_unknown_immunization_in_zenretix = createOutputDT();


        // With no rows, nothing is queried or inserted, and the summary still shows a created
        // count of 0.
        if (ImmunRecords.Rows.Count > 0)
        {
            //create list of students in this file so we can select out just their existing records
            string StuRefNum = "";
            string batch_immunizations_query = "";
            
            System.Data.DataTable dt_existing_students = new System.Data.DataTable(); //used for creating table structure
            DataColumn my_col = new DataColumn();//used for creating table structure
            my_col.DataType = System.Type.GetType("System.String");
            my_col.ColumnName = "StuRefNum";
            dt_existing_students.Columns.Add(my_col);
            
            // Builds a list of distinct student numbers, because the file can hold many rows for
            // the same student.
            for (int i = 0; i < ImmunRecords.Rows.Count; i++)
            {
                StuRefNum = ImmunRecords.Rows[i]["StuRefNum"].ToString();
                bool found_match = false;
                for (int j = 0; j < dt_existing_students.Rows.Count; j++)
                {
                    if (StuRefNum == dt_existing_students.Rows[j]["StuRefNum"].ToString())
                    {
                        found_match = true;
                        break;
                    }
                }
                if (!found_match)
                {
                    DataRow student_dr = dt_existing_students.NewRow();
                    student_dr["StuRefNum"] = StuRefNum;
                    dt_existing_students.Rows.Add(student_dr);
                }

            }


            for (int j = 0; j < dt_existing_students.Rows.Count; j++)
            {
                StuRefNum = dt_existing_students.Rows[j]["StuRefNum"].ToString();
                batch_immunizations_query = batch_immunizations_query + StuRefNum + ", ";
            }
            // Removes the trailing ", ". The list cannot be empty here because ImmunRecords has at
            // least one row. The numbers were produced by Convert.ToInt64 and only values above 0
            // were kept, so they contain digits only. For example, students 42 and 57 give "42,
            // 57" for the IN clause.
            batch_immunizations_query = batch_immunizations_query.Substring(0, (batch_immunizations_query.Length - 2));

            //get all the existing immunizations for the students in the import
            System.Data.DataTable dt_existing_immunizations = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT imm.StuRefNum" + //need the family code to parse forward
                                    ",  imm.Type" +
                                    ",  Date_Format(imm.Date, '%Y%m%d') AS ImmunDate" +
                                    ",  Date_Format(imm.Date, '%Y') AS ImmunYear" +
                                    ",  Date_Format(imm.Date, '%m') AS ImmunMonth" +
                                    ",  imm.DateType" +
                                    ",  ic.ImmunizationFamilyCode" +
                                    "  FROM " + immunizations_table_name + " imm" +
                                    "  LEFT JOIN " + important_immunization_codes_static_table_name + " ic" +
                                    "  ON imm.Type = ic.ImmunizationCode" +
                                    "  WHERE imm.StuRefNum in (" + batch_immunizations_query + ")" +
                                    "  AND imm.IsValid = 1" +
                                    "  AND imm.Exemption = 0" +
                                    ";");
            //start with nothing as the default;
            string build_query = "";
            // dt_existing_immunizations holds the valid, non-exemption records of the students in
            // this file. Each record's date is split into ImmunYear (four digits) and ImmunMonth
            // (two digits, such as "03") for the month-level duplicate filters below.
            // insert_immunizations_query collects the finished 100-row INSERT statements, each
            // ending in ';'.
            string insert_immunizations_query = "";
            int pushes_in_single_nonquery = 0;
            // This is the number of rows per INSERT statement. build_query collects rows until the
            // 100th, and then the finished statement is moved into insert_immunizations_query.
            int builder_buffer_size = 100;
            String static_vaccine_codes_IRIS_table_name = "static_vaccine_codes_IRIS";
            // This table maps IRIS codes and names to ZENRETIX_Code and ZENRETIX_DoseCode. It is
            // loaded once for the whole loop.
            System.Data.DataTable dt_temp_vaccine_codes_iris = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT VaccineGroup,TradeName,CVX_Code,CPT_Code,ZENRETIX_Code,ZENRETIX_DoseCode FROM " + static_vaccine_codes_IRIS_table_name);
            // Has the same columns as dt_existing_immunizations but covers all students. Only
            // IsSpecialMmrvUpdateNeeded reads it, and always filtered to a single student.
            System.Data.DataTable dt_comparison_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT imm.StuRefNum" + //need the family code to parse forward
                                    ",  imm.Type" +
                                    ",  Date_Format(imm.Date, '%Y%m%d') AS ImmunDate" +
                                    ",  Date_Format(imm.Date, '%Y') AS ImmunYear" +
                                    ",  Date_Format(imm.Date, '%m') AS ImmunMonth" +
                                    ",  imm.DateType" +
                                    ",  ic.ImmunizationFamilyCode" +
                                    "  FROM " + immunizations_table_name + " imm" +
                                    "  LEFT JOIN " + important_immunization_codes_static_table_name + " ic" +
                                    "  ON imm.Type = ic.ImmunizationCode" +
                                    "  WHERE imm.IsValid = 1" +
                                    "  AND imm.Exemption = 0" +
                                    ";");

            // A scratch list of the distinct zenretix codes for the current row. It is cleared at
            // the start of each row that has a mapping.
            System.Data.DataTable dt_multiCvxVaccine_results = createOutputDT();


            for (int i = 0; i < ImmunRecords.Rows.Count; i++)
            {

                string fld_StuRefNum = ImmunRecords.Rows[i]["StuRefNum"].ToString();
                string fld_LastName = ImmunRecords.Rows[i]["LastName"].ToString();
                string fld_FirstName = ImmunRecords.Rows[i]["FirstName"].ToString();
                string fld_VaccinationDate = ImmunRecords.Rows[i]["VaccinationDate"].ToString();

                string fld_VaccineGroup = ImmunRecords.Rows[i]["VaccineGroup"].ToString();
                string fld_CptCode = ImmunRecords.Rows[i]["CptCode"].ToString();
                string fld_CvxCode = ImmunRecords.Rows[i]["CvxCode"].ToString();
                string fld_TradeName = ImmunRecords.Rows[i]["TradeName"].ToString();
                string fld_AdministeredAt = "";
                string fld_AdministeredBy = "";

                string fld_VaccinationDate_mysql;

                Int32 vaccinationYear = 0;
                Int32 vaccinationMonth = 0;
                Int32 vaccinationDay = 0;

                // Uses the same MMDDYYYY decoding as during parsing. A date of any other length
                // gives "0-00-00".
                if (fld_VaccinationDate.Length == 8)
                {
                    //reconstruct date
                    vaccinationYear = Convert.ToInt32(fld_VaccinationDate.Substring(4, 4));
                    vaccinationMonth = Convert.ToInt32(fld_VaccinationDate.Substring(0, 2));
                    vaccinationDay = Convert.ToInt32(fld_VaccinationDate.Substring(2, 2));
                }
                fld_VaccinationDate_mysql = vaccinationYear.ToString() + "-" + vaccinationMonth.ToString().PadLeft(2, '0') +
                                                "-" + vaccinationDay.ToString().PadLeft(2, '0');

                string immun_type_str = "";
                Int16 dose_code = 0;
                string immun_type_description;

                //Subselection check for triming the import
                string subselect_searchForKnownCvxOrTradeName = "";
                // The filter is built from whichever of the four IRIS fields are not empty, joined
                // with AND, and each value has its apostrophes doubled. If all four fields are
                // empty, the filter is empty and Select returns every mapping row.
                if (fld_CptCode.Length > 0)
                {
                    subselect_searchForKnownCvxOrTradeName = subselect_searchForKnownCvxOrTradeName + "CPT_Code = '" + EscapeFilterLiteral(fld_CptCode) + "'";
                }
                if (fld_CvxCode.Length > 0)
                {
                    if (subselect_searchForKnownCvxOrTradeName.Length > 0)
                    {
                        subselect_searchForKnownCvxOrTradeName = subselect_searchForKnownCvxOrTradeName + "AND CVX_Code = '" + EscapeFilterLiteral(fld_CvxCode) + "'";
                    }
                    else
                    {
                        subselect_searchForKnownCvxOrTradeName = subselect_searchForKnownCvxOrTradeName + "CVX_Code = '" + EscapeFilterLiteral(fld_CvxCode) + "'";
                    }
                }
                if (fld_VaccineGroup.Length > 0)
                {
                    if (subselect_searchForKnownCvxOrTradeName.Length > 0)
                    {
                        subselect_searchForKnownCvxOrTradeName = subselect_searchForKnownCvxOrTradeName + "AND VaccineGroup = '" + EscapeFilterLiteral(fld_VaccineGroup) + "'";
                    }
                    else
                    {
                        subselect_searchForKnownCvxOrTradeName = subselect_searchForKnownCvxOrTradeName + "VaccineGroup = '" + EscapeFilterLiteral(fld_VaccineGroup) + "'";
                    }
                }
                if (fld_TradeName.Length > 0)
                {
                    if (subselect_searchForKnownCvxOrTradeName.Length > 0)
                    {
                        subselect_searchForKnownCvxOrTradeName = subselect_searchForKnownCvxOrTradeName + " AND TradeName = '" + EscapeFilterLiteral(fld_TradeName) + "'";
                    }
                    else
                    {
                        subselect_searchForKnownCvxOrTradeName = subselect_searchForKnownCvxOrTradeName + "TradeName = '" + EscapeFilterLiteral(fld_TradeName) + "'";
                    }
                }

                System.Data.DataRow[] search_results_KnownCvxOrTradeName = dt_temp_vaccine_codes_iris.Select(subselect_searchForKnownCvxOrTradeName);
                // A row counts as known when at least one mapping row matches every field that is
                // not empty.
                bool vaccineHasKnownCVX_MatchInZENRETIX = search_results_KnownCvxOrTradeName.Length > 0 ? true : false;
                

                if (vaccineHasKnownCVX_MatchInZENRETIX)
                {
                    //there may be multiple 'CVX' mapping types in the IRIS file, so import the lowest type
                    dt_multiCvxVaccine_results.Clear();
                    // Resets the scratch list so that its row count reflects only the codes of
                    // this row.
                    dt_multiCvxVaccine_results.AcceptChanges();
                    for (int sel = 0; sel < search_results_KnownCvxOrTradeName.Length; sel++)
                    {
                        string zenretix_immun_code = search_results_KnownCvxOrTradeName[sel]["ZENRETIX_Code"].ToString();
                        bool found_match = false;
                        for (int j = 0; j < dt_multiCvxVaccine_results.Rows.Count; j++)
                        {
                            if (dt_multiCvxVaccine_results.Rows[j]["ERROR"].ToString() == zenretix_immun_code)
                            {
                                found_match = true;
                                break;
                            }
                        }
                        if (!found_match)
                        {
                            DataRow multi_cvx_dr = dt_multiCvxVaccine_results.NewRow();
                            multi_cvx_dr["ERROR"] = zenretix_immun_code;
                            dt_multiCvxVaccine_results.Rows.Add(multi_cvx_dr);
                        }
                    }
                    // One IRIS row can map to several different zenretix codes. The lowest code is
                    // kept and imported, and the row is also listed in the multiple-matches
                    // report. The value 1000 is only a starting maximum, so every real code must
                    // be below 1000 to be chosen.
                    if (dt_multiCvxVaccine_results.Rows.Count > 1)
                    {
                        string all_relevant_types = "";
                        Int32 type_to_import = 1000;
                        for (int j = 0; j < dt_multiCvxVaccine_results.Rows.Count; j++)
                        {
                            // Convert.ToInt16 throws if a mapped ZENRETIX_Code is not numeric,
                            // which ends the import.
                            Int32 type_int = Convert.ToInt16(dt_multiCvxVaccine_results.Rows[j]["ERROR"]);
                            all_relevant_types = all_relevant_types + type_int.ToString();
                            if (j != dt_multiCvxVaccine_results.Rows.Count - 1)
                            {
                                all_relevant_types = all_relevant_types + ", ";
                            }
                            if (type_int < type_to_import)
                            {
                                type_to_import = type_int;
                            }
                        }
                        immun_type_str = type_to_import.ToString();

                        DataRow multi_results_dr = dt_multiple_vaccine_code_matches.NewRow();
                        multi_results_dr["ERROR"] = fld_LastName.Trim() + ", " + fld_FirstName.Trim() + "  Date:" + fld_VaccinationDate_mysql + "  CPT:" + fld_CptCode + "  CVX:" + fld_CvxCode
                            + "  VaccineGroup:" + fld_VaccineGroup + "  TradeName:" + fld_TradeName + "  zenretix Immun Codes:" + all_relevant_types;
                        dt_multiple_vaccine_code_matches.Rows.Add(multi_results_dr);
                        records_not_created__because_error++;
                    }
                    else
                    {
                        // With a single distinct code, the code text from the first matching row
                        // is used as it is.
                        immun_type_str = search_results_KnownCvxOrTradeName[0]["ZENRETIX_Code"].ToString();
                    }

                    // An empty ZENRETIX_Code on the chosen mapping row means the vaccine is known
                    // to IRIS but has no zenretix code. Such rows go to their own report and are
                    // not inserted.
                    if (immun_type_str.Length > 0)
                    {
                        // The dose code is read from the first matching mapping row. An empty
                        // value leaves the dose at 0, and a value such as "2" stores a Dose of 2.
                        string dose_code_str = search_results_KnownCvxOrTradeName[0]["ZENRETIX_DoseCode"].ToString();
                        if (dose_code_str != "")
                        {
                            dose_code = Convert.ToInt16(dose_code_str);
                        }

                        string row_terminator;
                        // Rows 1 to 99 of a batch end with "), " and the 100th row ends with ");
                        // ", which closes the statement. For example, when
                        // pushes_in_single_nonquery is 99 the terminator is "); ", and the batch
                        // is moved out further below.
                        if (pushes_in_single_nonquery < builder_buffer_size - 1)
                        {
                            row_terminator = "), ";
                        }
                        else
                        {
                            row_terminator = "); ";
                        }

                        // This is the code of the zenretix type chosen for the row. All later
                        // lookups, duplicate tests and the inserted Type use it.
                        string immun_type_str_for_eder = immun_type_str;
                        // This is the abbreviation of the chosen type, empty unless exactly one
                        // static row has the code. The plain abbreviation is kept for the
                        // created-records report. immun_type_description gains the IRIS fields
                        // below and is used by the duplicate and conflict reports.
                        immun_type_description = GetImmunDescriptionFromCode(dt_important_immuns, immun_type_str_for_eder);
                        string immun_type_description_eder = immun_type_description;

                        if (fld_VaccineGroup.Length > 0)
                        {
                            immun_type_description = immun_type_description + "  VaccineGroup:" + fld_VaccineGroup;
                        }
                        if (fld_CptCode.Length > 0)
                        {
                            immun_type_description = immun_type_description + "  CPT_Code:" + fld_CptCode;
                        }
                        if (fld_CvxCode.Length > 0)
                        {
                            immun_type_description = immun_type_description + "  CVX_Code:" + fld_CvxCode;
                        }
                        if (fld_TradeName.Length > 0)
                        {
                            immun_type_description = immun_type_description + "  TradeName:" + fld_TradeName;
                        }

                        // This second description is for the records-updated report. Whenever a
                        // group is present, it shows the fixed text "MMV" in place of the group
                        // from the file.
                        string immun_type_description2 = "";
                        if (fld_VaccineGroup.Length > 0)
                        {
                            immun_type_description2 = immun_type_description2 + "  VaccineGroup: MMV";
                        }
                        if (fld_CptCode.Length > 0)
                        {
                            immun_type_description2 = immun_type_description2 + "  CPT_Code:" + fld_CptCode;
                        }
                        if (fld_CvxCode.Length > 0)
                        {
                            immun_type_description2 = immun_type_description2 + "  CVX_Code:" + fld_CvxCode;
                        }
                        if (fld_TradeName.Length > 0)
                        {
                            immun_type_description2 = immun_type_description2 + "  TradeName:" + fld_TradeName;
                        }

                        //look up whether this vaccine exists already in the student record by year and month
                        string VaccinationMonth = vaccinationMonth.ToString().PadLeft(2, '0');
                        // Same-type test: an existing record of this type for the student in the
                        // same year and month counts as a duplicate, whatever the day. For
                        // example, a row dated 2010-03-15 duplicates a stored record of the same
                        // type dated 2010-03-02.
                        string search2 = " StuRefNum = '" + fld_StuRefNum + "' AND Type = '" + immun_type_str_for_eder + "' AND ImmunYear = '" + vaccinationYear.ToString() + "' AND ImmunMonth = '" + VaccinationMonth + "'";

                        // The inserts run only after the loop, so rows queued earlier in this run
                        // are not seen by this test or by the family and combination tests below.
                        bool is_new_record = dt_existing_immunizations.Select(search2).Length < 1;
                        if (is_new_record)
                        {
                            string type_family_code_Search_string = GetImmunizationFamilyFromType(dt_important_immuns, immun_type_str_for_eder);
                            // The type 9 update is tried before the family test. When it applies,
                            // the existing record is changed in place, and this row is reported as
                            // updated rather than inserted.
                            if (IsSpecialMmrvUpdateNeeded(dt_comparison_table, fld_StuRefNum, immun_type_str_for_eder, vaccinationYear.ToString(), VaccinationMonth, fld_VaccinationDate_mysql, immunizations_table_name))
                            {
                                is_new_record = false;
                                DataRow dr_updated = dt_records_updated.NewRow();
                                dr_updated["ERROR"] = fld_LastName.Trim() + ", " + fld_FirstName.Trim() + "  Date:" + fld_VaccinationDate_mysql + "  ZENRETIXType:" + immun_type_description2;
                                dt_records_updated.Rows.Add(dr_updated);
                                records_updated++;
                            }
                            else
                            {
                                //if not a 'type' dupe, see if it's a 'family' dupe
                                string subsearch = " StuRefNum = '" + fld_StuRefNum + "' AND ImmunizationFamilyCode = '" + type_family_code_Search_string + "' AND ImmunYear = '" + vaccinationYear.ToString() + "' AND ImmunMonth = '" + VaccinationMonth + "'";

                                // A family duplicate needs exactly one existing record for the
                                // student in that month with the same family code. Zero or several
                                // such records leave the row marked as new.
                                if (dt_existing_immunizations.Select(subsearch).Length == 1)
                                {
                                    is_new_record = false;
                                    DataRow dr_dupe2 = dt_duplicate_records.NewRow();
                                    dr_dupe2["ERROR"] = fld_LastName.Trim() + ", " + fld_FirstName.Trim() + "  Date:" + fld_VaccinationDate_mysql + "  ZENRETIXType:" + immun_type_description;
                                    dt_duplicate_records.Rows.Add(dr_dupe2);
                                    records_not_created__because_dupe++;
                                }
                            }
                        }
                        else
                        {
                            is_new_record = false;
                            // A same-type match goes straight to the duplicates report, without
                            // the type 9 or family tests.
                            DataRow dr_dupe = dt_duplicate_records.NewRow();
                            dr_dupe["ERROR"] = fld_LastName.Trim() + ", " + fld_FirstName.Trim() + "  Date:" + fld_VaccinationDate_mysql + "  ZENRETIXType:" + immun_type_description;
                            dt_duplicate_records.Rows.Add(dr_dupe);
                            records_not_created__because_dupe++;
                        }

                        // The combination check runs only for rows that passed the duplicate
                        // tests. The DTP, DTPTd, Pol, MMR, HepB, Hib and Var flags on the static
                        // immunization row give the groups this type belongs to. For example, with
                        // the DTP and Pol flags set the list is "1,4". Any existing record in the
                        // month whose type is in those groups blocks the insert.
                        if (is_new_record)
                        {
                            //detect conflicts with combination vaccines already on record
                            string search3 = "ImmunizationCode = " + immun_type_str_for_eder;
                            DataRow[] dr_forComplexVaccinationConflictCheck = dt_important_immuns.Select(search3);
                            if (dr_forComplexVaccinationConflictCheck.Length > 0)
                            {
                                string immun_groups_searchString = " StuRefNum = " + fld_StuRefNum + " AND ImmunYear = '" + vaccinationYear.ToString() + "' AND ImmunMonth = " + vaccinationMonth.ToString() + " ";

                                //find out which immunization group codes they belong in
                                string temp_immuns_groups = "";
                                for (int k = 0; k < dr_forComplexVaccinationConflictCheck.Length; k++)
                                {
                                    // Each set flag adds its group code, unless the text of that
                                    // code already appears in the list.
                                    if (dr_forComplexVaccinationConflictCheck[k]["DTP"].ToString() == "1")
                                    {
                                        if (!temp_immuns_groups.Contains(k_icg_DTP.ToString()))
                                        {
                                            temp_immuns_groups = temp_immuns_groups + k_icg_DTP.ToString() + ",";
                                        }
                                    }
                                    if (dr_forComplexVaccinationConflictCheck[k]["DTPTd"].ToString() == "1")
                                    {
                                        if (!temp_immuns_groups.Contains(k_icg_DTPTd.ToString()))
                                        {
                                            temp_immuns_groups = temp_immuns_groups + k_icg_DTPTd.ToString() + ",";
                                        }
                                    }
                                    if (dr_forComplexVaccinationConflictCheck[k]["Pol"].ToString() == "1")
                                    {
                                        if (!temp_immuns_groups.Contains(k_icg_Polio.ToString()))
                                        {
                                            temp_immuns_groups = temp_immuns_groups + k_icg_Polio.ToString() + ",";
                                        }
                                    }
                                    if (dr_forComplexVaccinationConflictCheck[k]["MMR"].ToString() == "1")
                                    {
                                        if (!temp_immuns_groups.Contains(k_icg_MMR.ToString()))
                                        {
                                            temp_immuns_groups = temp_immuns_groups + k_icg_MMR.ToString() + ",";
                                        }
                                    }
                                    if (dr_forComplexVaccinationConflictCheck[k]["HepB"].ToString() == "1")
                                    {
                                        if (!temp_immuns_groups.Contains(k_icg_HepB.ToString()))
                                        {
                                            temp_immuns_groups = temp_immuns_groups + k_icg_HepB.ToString() + ",";
                                        }
                                    }
                                    if (dr_forComplexVaccinationConflictCheck[k]["Hib"].ToString() == "1")
                                    {
                                        if (!temp_immuns_groups.Contains(k_icg_Hib.ToString()))
                                        {
                                            temp_immuns_groups = temp_immuns_groups + k_icg_Hib.ToString() + ",";
                                        }
                                    }
                                    if (dr_forComplexVaccinationConflictCheck[k]["Var"].ToString() == "1")
                                    {
                                        if (!temp_immuns_groups.Contains(k_icg_Var.ToString()))
                                        {
                                            temp_immuns_groups = temp_immuns_groups + k_icg_Var.ToString() + ",";
                                        }
                                    }
                                }

                                if (temp_immuns_groups != "")
                                {
                                    // Drops the trailing comma before the list is used in the IN
                                    // filter.
                                    temp_immuns_groups = temp_immuns_groups.Substring(0, (temp_immuns_groups.Length - 1));
                                    is_new_record = CheckForDuplicate_IISComboVaccine(temp_immuns_groups, immun_groups_searchString, dt_existing_immunizations, dt_immunization_groups_membership);
                                    if (!is_new_record)
                                    {
                                        // A conflict is counted once per row and listed in the
                                        // combination-conflicts report with the full description.
                                        DataRow combo_conflict_dr = dt_combo_vaccine_conflicts.NewRow();
                                        combo_conflict_dr["ERROR"] = fld_LastName.Trim() + ", " + fld_FirstName.Trim() + "  Date:" + fld_VaccinationDate_mysql + "  ZENRETIXType:" + immun_type_description;
                                        dt_combo_vaccine_conflicts.Rows.Add(combo_conflict_dr);
                                        records_not_created__because_immunizationConflict++;
                                    }
                                }
                            }
                        }

                        // Only rows that passed every test reach the batch.
                        if (is_new_record)
                        {
                            //insert record
                            lbl_created_records.Text = "Immunization Records Created. ";

                            // The created report lists the row when it is queued, which is before
                            // its statement runs.
                            DataRow droptable_imm_dr = dt_created_records.NewRow();
                            droptable_imm_dr["ERROR"] = fld_LastName + ", " + fld_FirstName + "  Date:" + fld_VaccinationDate_mysql
                                + "  Type:" + immun_type_description_eder;
                            dt_created_records.Rows.Add(droptable_imm_dr);

                            // The values of each row are: student, date, type, DateType 0,
                            // IsAdministeredAtSchool false, IsValid true, dose, Exemption 0, then
                            // Source, Comment and NOW() as UpdateDate. They follow the column
                            // order of the INSERT below, for example " (42,'2010-03-15','7',0,
                            // false,true,2,0,null,null, NOW()), ".
                            build_query = build_query + " (" + fld_StuRefNum + ",'" + fld_VaccinationDate_mysql + "','" + immun_type_str_for_eder + "',0, false,true,"
                                 + dose_code.ToString() + ",0,";


                            // fld_AdministeredAt and fld_AdministeredBy are set to empty strings
                            // for every row, so Source and Comment are always written as null.
                            if (fld_AdministeredAt.Trim().Length > 0)
                            {
                                build_query = build_query + "'" + fld_AdministeredAt + "',";
                            }
                            else
                            {
                                build_query = build_query + "null,";
                            }
                            if (fld_AdministeredBy.Trim().Length > 0)
                            {
                                build_query = build_query + "'" + fld_AdministeredBy + "',";
                            }
                            else
                            {
                                build_query = build_query + "null,";
                            }

                            build_query = build_query + " NOW()" + row_terminator;

                            //once the buffer is full, move the rows into a finished insert statement
                            if (pushes_in_single_nonquery == builder_buffer_size - 1)
                            {
                                insert_immunizations_query = insert_immunizations_query + " INSERT INTO " + immunizations_table_name +
                                 " (StuRefNum,  Date,  Type,  DateType,  IsAdministeredAtSchool,  IsValid,  Dose,  Exemption,  Source,  Comment,  UpdateDate)" +
                                 "  VALUES " + build_query;
                                // records_created counts all 100 rows of a full statement when the
                                // statement is built, before it runs. The leftover batch is
                                // counted only after its insert succeeds. For example, 250 new
                                // rows give two full statements, with 200 counted here, plus 50
                                // leftover rows, for a total of 250.
                                records_created = records_created + builder_buffer_size;
                                // Resetting the counter and build_query starts the next batch, so
                                // the next row gets the "), " terminator again.
                                pushes_in_single_nonquery = 0;
                                build_query = "";
                            }
                            else
                            {
                                pushes_in_single_nonquery++;
                            }
                        }
                    }
                    else
                    {
                        //vaccine known to IRIS but without an immunization code in zenretix
                        immun_type_description = "";
                        // The mapping matched but gave no code, so the row is listed with its IRIS
                        // fields and is not inserted. These rows are counted through the report
                        // table's row count, not through un_imported_vaccinations_offset.
                        if (fld_VaccineGroup.Length > 0)
                        {
                            immun_type_description = immun_type_description + "  VaccineGroup:" + fld_VaccineGroup;
                        }
                        if (fld_CptCode.Length > 0)
                        {
                            immun_type_description = immun_type_description + "  CPT_Code:" + fld_CptCode;
                        }
                        if (fld_CvxCode.Length > 0)
                        {
                            immun_type_description = immun_type_description + "  CVX_Code:" + fld_CvxCode;
                        }
                        if (fld_TradeName.Length > 0)
                        {
                            immun_type_description = immun_type_description + "  TradeName:" + fld_TradeName;
                        }
                        DataRow dr_add_unknown_import = dt_unknown_immunization_in_zenretix.NewRow();
                        dr_add_unknown_import["ERROR"] = fld_LastName + ", " + fld_FirstName + "  Date:" + fld_VaccinationDate_mysql + " " + immun_type_description;
                        dt_unknown_immunization_in_zenretix.Rows.Add(dr_add_unknown_import);
                    }
                }
                else
                {
                    //unknown vaccination
                    immun_type_description = "";
                    // No mapping row matched. The row is reported with its name, date and IRIS
                    // fields, and is counted in un_imported_vaccinations_offset.
                    if (fld_VaccineGroup.Length > 0)
                    {
                        immun_type_description = immun_type_description + "  VaccineGroup:" + fld_VaccineGroup;
                    }
                    if (fld_CptCode.Length > 0)
                    {
                        immun_type_description = immun_type_description + "  CPT_Code:" + fld_CptCode;
                    }
                    if (fld_CvxCode.Length > 0)
                    {
                        immun_type_description = immun_type_description + "  CVX_Code:" + fld_CvxCode;
                    }
                    if (fld_TradeName.Length > 0)
                    {
                        immun_type_description = immun_type_description + "  TradeName:" + fld_TradeName;
                    }
                    bool already_listed = false;
                    for (int j = 0; j < dt_unknown_vaccinations.Rows.Count; j++)
                    {
                        if (dt_unknown_vaccinations.Rows[j]["ERROR"].ToString() == immun_type_description)
                        {
                            already_listed = true;
                            break;
                        }
                    }
                    if (!already_listed)
                    {
                        DataRow rowUnknownVaccination = dt_unknown_vaccinations.NewRow();
                        rowUnknownVaccination["ERROR"] = fld_LastName + ", " + fld_FirstName + "  Date:" + fld_VaccinationDate_mysql + immun_type_description;
                        dt_unknown_vaccinations.Rows.Add(rowUnknownVaccination);
                        un_imported_vaccinations_offset++;
                    }
                }

            }


            //run the finished insert statements in chunks
            if (insert_immunizations_query.Length > 0)
            {
                string statements_to_run = "";
                // Each full statement ends in ';', so splitting on ';' gives the statements plus a
                // last piece that holds only the trailing space, and the loop leaves that piece
                // out. The statements are joined again and run up to 1000 at a time in each
                // RunNonQueryTransaction call.
                string[] insert_statements = insert_immunizations_query.Split(new char[] { ';' });
                int statement_count = 0;
                for (int k = 0; k < insert_statements.Length - 1; k++)
                {
                    statements_to_run = statements_to_run + insert_statements[k] + ";";
                    statement_count++;
                    // For example, 2500 full statements run in three calls of 1000, 1000 and 500
                    // statements.
                    if (statement_count >= 1000 && statements_to_run != "")
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(statements_to_run);
                        statements_to_run = "";
                        statement_count = 0;
                    }
                }
                if (statement_count > 0 && statements_to_run != "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(statements_to_run);
                }
            }

            //insert the rows left in the buffer
            if (pushes_in_single_nonquery > 0)
            {
                // The rows still in build_query form one last statement. Its text ends with "), ".
                // Trim removes the space and the Substring drops the comma before ';' is added, so
                // "...NOW()), " becomes "...NOW());".
                insert_immunizations_query = " INSERT INTO " + immunizations_table_name +
                " (StuRefNum,  Date,  Type,  DateType,  IsAdministeredAtSchool,  IsValid,  Dose,  Exemption,  Source,  Comment,  UpdateDate)" +
                "  VALUES " + build_query;

                //remove the last comma and add a semicolon.
                insert_immunizations_query = insert_immunizations_query.Trim();
                int immunizations_query_len = insert_immunizations_query.Length;
                insert_immunizations_query = insert_immunizations_query.Substring(0, (immunizations_query_len - 1)) + ";";
                // If this statement fails, records_created is not increased, so the summary leaves
                // these rows out.
                try
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction(insert_immunizations_query);
                    records_created = records_created + pushes_in_single_nonquery;
                }
                catch (Exception x)
                {

                }


            }

        }

        // This part runs even when ImmunRecords was empty, so the summary always gets a created
        // count.
        DataRow dr = dt_Summary.NewRow();
        dr["ERROR"] = "Immunization Records Created: " + records_created.ToString();
        dt_Summary.Rows.Add(dr);

        System.Data.DataView defaultView = dt_unknown_vaccinations.DefaultView;
        defaultView.Sort = "ERROR";
        // Sorting on the message text orders the unknown-vaccinations report by last name, since
        // each line starts with the name.
        System.Data.DataTable dt_unknown_vaccinations_sorted = defaultView.ToTable();

        // Each of the following summary lines is added only when its count is above zero.
        if (un_imported_vaccinations_offset > 0)
        {
            DataRow qk2 = dt_Summary.NewRow();
            qk2["ERROR"] = "Records with unknown vaccinations in IRIS file (not imported): " + un_imported_vaccinations_offset.ToString();
            dt_Summary.Rows.Add(qk2);
        }

        if (dt_unknown_immunization_in_zenretix.Rows.Count > 0)
        {
            DataRow qk2 = dt_Summary.NewRow();
            qk2["ERROR"] = "Records with vaccine known to IRIS but undefined in zenretix (not imported): " + dt_unknown_immunization_in_zenretix.Rows.Count.ToString();
            dt_Summary.Rows.Add(qk2);
        }

        if (records_not_created__because_immunizationConflict > 0)
        {
            DataRow qk2 = dt_Summary.NewRow();
            qk2["ERROR"] = "Combination vaccine conflicts: " + records_not_created__because_immunizationConflict.ToString();
            dt_Summary.Rows.Add(qk2);
        }

        // This counter only counts rows that matched several distinct codes. Those rows were still
        // processed with the lowest code.
        if (records_not_created__because_error > 0)
        {
            DataRow qk2 = dt_Summary.NewRow();
            qk2["ERROR"] = "IRIS records with multiple IRIS vaccine code matches (at most one imported): " + records_not_created__because_error.ToString();
            dt_Summary.Rows.Add(qk2);
        }

        if (records_not_created__because_dupe > 0)
        {
            DataRow dr2 = dt_Summary.NewRow();
            dr2["ERROR"] = "IRIS Immunization Records that already existed in zenretix database (not imported): " + records_not_created__because_dupe.ToString();
            dt_Summary.Rows.Add(dr2);
        }
        if (unknown_student_immun_recs > 0)
        {
            DataRow dr2 = dt_Summary.NewRow();
            dr2["ERROR"] = "Immunization Records for Unknown Students (not imported): " + unknown_student_immun_recs.ToString();
            dt_Summary.Rows.Add(dr2);
        }
        if (records_updated > 0)
        {
            DataRow dr3 = dt_Summary.NewRow();
            dr3["ERROR"] = "Immunization Records Updated: " + records_updated.ToString();
            dt_Summary.Rows.Add(dr3);
        }
        //print dt_Summary to screen
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();


        //combo conflicts report
        dt_combo_vaccine_conflicts = new System.Data.DataView(dt_combo_vaccine_conflicts) { Sort = "ERROR" }.ToTable();
        // Each report is sorted by its text and shown only when its counter is above zero. The
        // sorted copy replaces the local reference, and only that copy is bound.
        lbl_combo_vaccine_conflicts.Visible = records_not_created__because_immunizationConflict > 0 ? true : false;
        rpt_combo_vaccine_conflicts.Visible = records_not_created__because_immunizationConflict > 0 ? true : false;
        if (records_not_created__because_immunizationConflict > 0)
        {
            

            rpt_combo_vaccine_conflicts.DataSource = dt_combo_vaccine_conflicts;
            rpt_combo_vaccine_conflicts.DataBind();
        }



        //multiple immun code matches report
        dt_multiple_vaccine_code_matches = new System.Data.DataView(dt_multiple_vaccine_code_matches) { Sort = "ERROR" }.ToTable();
        lbl_multiple_vaccine_code_matches.Visible = records_not_created__because_error > 0 ? true : false;
        rpt_multiple_vaccine_code_matches.Visible = records_not_created__because_error > 0 ? true : false;
        if (records_not_created__because_error > 0)
        {

            rpt_multiple_vaccine_code_matches.DataSource = dt_multiple_vaccine_code_matches;
            rpt_multiple_vaccine_code_matches.DataBind();
        }



        //created records report
        dt_created_records = new System.Data.DataView(dt_created_records) { Sort = "ERROR" }.ToTable();
        // Whether the created report is shown depends on records_created, which counts only the
        // statements counted above.
        lbl_created_records.Visible = records_created > 0 ? true : false;
        rpt_created_records.Visible = records_created > 0 ? true : false;
        if (records_created > 0)
        {
            rpt_created_records.DataSource = dt_created_records;
            rpt_created_records.DataBind();
        }



        //duplicate records report
        dt_duplicate_records = new System.Data.DataView(dt_duplicate_records) { Sort = "ERROR" }.ToTable();
        lbl_duplicate_records.Visible = records_not_created__because_dupe > 0 ? true : false;
        rpt_duplicate_records.Visible = records_not_created__because_dupe > 0 ? true : false;
        if (records_not_created__because_dupe > 0)
        {

            rpt_duplicate_records.DataSource = dt_duplicate_records;
            rpt_duplicate_records.DataBind();

        }



        //unknown students report
        lbl_unknown_students.Visible = unknown_students_found > 0 ? true : false;
        // unknown_students_found is the demographic-file count passed in from
        // updateFrom_IRIS_File. dt_unknown_students was already sorted there.
        rpt_unknown_students.Visible = unknown_students_found > 0 ? true : false;
        if (unknown_students_found > 0)
        {
            rpt_unknown_students.DataSource = dt_unknown_students;
            rpt_unknown_students.DataBind();

        }



        //unknown vaccinations report
        lbl_unknown_vaccinations.Visible = un_imported_vaccinations_offset > 0 ? true : false;
        rpt_unknown_vaccinations.Visible = un_imported_vaccinations_offset > 0 ? true : false;
        if (un_imported_vaccinations_offset > 0)
        {


            rpt_unknown_vaccinations.DataSource = dt_unknown_vaccinations_sorted;
            rpt_unknown_vaccinations.DataBind();

        }



        //vaccinations known to IRIS but undefined report
        lbl_unknown_iris_vaccinations_defs_in_zenretix.Visible = dt_unknown_immunization_in_zenretix.Rows.Count > 0 ? true : false;
        // This report has no separate counter, so its visibility is decided by the row count of
        // its table.
        rpt_unknown_iris_vaccinations_defs_in_zenretix.Visible = dt_unknown_immunization_in_zenretix.Rows.Count > 0 ? true : false;
        if (dt_unknown_immunization_in_zenretix.Rows.Count > 0)
        {
            rpt_unknown_iris_vaccinations_defs_in_zenretix.DataSource = dt_unknown_immunization_in_zenretix;
            rpt_unknown_iris_vaccinations_defs_in_zenretix.DataBind();

        }


        //import errors report
        lbl_errors.Visible = records_skipped > 0 ? true : false;
        rpt_errors.Visible = records_skipped > 0 ? true : false;
        if (records_skipped > 0)
        {

            rpt_errors.DataSource = dt_errors;
            rpt_errors.DataBind();

        }


        //records updated report
        lbl_records_updated.Visible = records_updated > 0 ? true : false;
        rpt_records_updated.Visible = records_updated > 0 ? true : false;
        if (records_updated > 0)
        {

            rpt_records_updated.DataSource = dt_records_updated;
            rpt_records_updated.DataBind();

        }

        // Asks the summary UpdatePanel to re-render, so the rebound repeaters reach the browser in
        // a partial-page update.
        update_panel_summary.Update();


    }
}
