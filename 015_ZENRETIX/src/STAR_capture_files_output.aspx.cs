/*
 * Builds a fixed-width text export of staff records and sends it to the browser as a file
 * download. The user picks one of three layouts, "LA", "LB" or "NA", on the page that posts here.
 * Page_Load checks the user's privilege and requires that cross-page post, then calls export_file.
 * export_file queries the tables for the session's year and building and copies each source row
 * into a DataTable of string columns, whose column order fixes the record layout. Each field is
 * padded, cut or set to a fixed value to reach its width. The rows are then joined into lines,
 * written to a temp file and streamed back with a record-count header.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using ZENRETIXSharedCode;

public partial class STAR_capture_files_output : System.Web.UI.Page {

    /// <summary>
    /// Runs on every request, including postbacks, so the export is rebuilt and streamed each time
    /// the page loads. The privilege and previous-page checks run only on the first load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        if (!Page.IsPostBack) {
            // Looks up the current user's privilege for area 7. Any effect on the request depends
            // on GetCurrentUserPriv, whose code is not here.
            CurrentUserSettings.GetCurrentUserPriv(7);

            // A null PreviousPage means the request did not come as a cross-page post from the
            // selection page, so there is no radio button list to read. Response.Redirect(string)
            // ends the response, so export_file is not reached on that path.
            if (Page.PreviousPage == null) {
                HttpContext.Current.Response.Redirect("~/STAR_capture_files.aspx");
            }
        }

        // Called outside the IsPostBack check, so a postback also runs the export. Every path
        // through export_file ends with Response.End, so nothing after this call or in the page
        // markup is rendered.
        export_file();
    } // PAGE_LOAD

    /// <summary>
    /// Builds one of three fixed-width layouts from the previous page's selection and streams it as
    /// an attachment. Only one of the "LA", "LB" and "NA" blocks runs. Each block opens the
    /// temp-file writer, sets the download name and defines the dtBlank schema, and the shared tail
    /// below depends on all of that.
    /// </summary>
    protected void export_file() {
        string fileprefix = "";

        // Reaches into the posting page's master page to find the selection control. The cast
        // expects "rbl_select" inside "contentplaceholder_main" to be a RadioButtonList.
        RadioButtonList RadioButtonListSelect = (RadioButtonList)Page.PreviousPage
            .Master.FindControl("contentplaceholder_main")
            .FindControl("rbl_select");

        // Compared with "LA", "LB" and "NA" exactly, so matching is case-sensitive.
        String select = RadioButtonListSelect.SelectedValue;

        // Three building identifiers are zero-padded to fixed widths for use in file names and
        // record prefixes. For example, a lic_Number of "7" gives "007", a lic_DistNum of "12"
        // gives "0012" and a lic_DistType of "3" gives "03". PadLeft only adds characters, so
        // longer values keep their full length.
        String distNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        String lea = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string leaType = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');

        // OUTFile is the download name shown to the user. TempFile is the server-side path that
        // holds the text until it is streamed. objWriter is opened inside whichever branch matches
        // the selection and is used by the shared output code at the end.
        string OUTFile = "";
        string TempFile = "";
        System.IO.StreamWriter objWriter = null;

        //CREATE TABLE
        DataTable dtBlank = new DataTable();
        DataColumn myDataColumn = new DataColumn();

        //////// START LA SETUP
        if (select == "LA") {
            // For LA, the building's lea and leaType go into the prefix itself, so every LA record
            // line starts with them. With the sample values above, the prefix is "LA001203".
            fileprefix = "LA" + lea + leaType;
            // With the sample values, the download name is "LA001203007.txt".
            OUTFile = fileprefix + distNum + ".txt";

            // GetTempFileName creates an empty, uniquely named file. FileMode.Create then opens it
            // and truncates it for writing.
            TempFile = System.IO.Path.GetTempFileName();
            objWriter = new System.IO.StreamWriter(new System.IO.FileStream(TempFile, System.IO.FileMode.Create));

            //create table
            string tablenameStaffLicensed = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Licensed");
            // Reads licensed staff for the current year and building, sorted by last name and then
            // first name. Rows whose InacTerminateNum is 99 are left out. Dates are formatted in
            // SQL as yyyymmdd or yyyymm text, and a null date becomes an empty string. IFNULL on
            // the middle name stops the MySQL CONCAT from becoming null when only the middle name
            // is missing.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(

                "SELECT AutoSequenceID, " +
                "StaffLastName, " +
                "StaffFirstName, " +
                "StaffMiddleName, " +
                "FileFolderNum, " +
                "SSN, " +
                "Gender, " +
                "(CASE WHEN Birthdate IS NOT NULL THEN CAST(DATE_FORMAT(Birthdate, '%Y%m%d') AS CHAR) ELSE '' END) AS Birthdate, " +
                "(CASE WHEN HireOrReturnFromLeaveDate IS NOT NULL THEN CAST(DATE_FORMAT(HireOrReturnFromLeaveDate, '%Y%m') AS CHAR) ELSE '' END) AS HireOrReturnFromLeaveDate, " +
                "(CASE WHEN TerminationOrLeaveEffectiveDate IS NOT NULL THEN CAST(DATE_FORMAT(TerminationOrLeaveEffectiveDate, '%Y%m') AS CHAR) ELSE '' END) AS TerminationOrLeaveEffectiveDate, " +
                "EthnicityNum, " +
                "NewLicStaffNum, " +
                "InacTerminateNum, " +
                "BaseSalaryNum, " +
                "HighEducLvlNum, " +
                "WeeksWorkedNum, " +
                "YrsSuperNum, " +
                "YrsPrincNum, " +
                "YrsClassTeacherNum, " +
                "YrsOtherNum, " +
                "OutOfDistAssg, " +
                "FullOrPartTime, " +
                "ZENRETIXTeacher, " +
                "ZENRETIXTeacherNum, " +
                "EthnicityHispanic, " +
                "EthnicityIndian, " +
                "EthnicityAsian, " +
                "EthnicityBlack, " +
                "EthnicityPacificIslander, " +
                "EthnicityWhite, " +
                "UpdateDate, " +
                "CONCAT(StaffLastName, ',', StaffFirstName, ' ', IFNULL(StaffMiddleName, '')) AS FullNameLF " +
                "FROM " + tablenameStaffLicensed + " WHERE InacTerminateNum != 99  " +
                "ORDER BY StaffLastName, StaffFirstName;"

            );

            //table schema
            myDataColumn = new DataColumn();
            // The order in which columns are added here is the order fields appear in each output
            // line. There are no delimiters, so inserting, removing or reordering a column shifts
            // the position of every field after it.
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FILE_FOLDER_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "SSN";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FULL_NAME";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "GENDER";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "BIRTH_DATE";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ETHNICITY_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "NEW_LIC_STAFF_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "INAC_TERMINATE_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "BASE_SALARY_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "HIGH_EDUC_LV1_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "WEEKS_WORKED_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "YRS_SUPER_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "YRS_PRINC_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "YRS_CLASS_TEACHER_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "YRS_OTHER_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "OUT_OF_DIST_ASSG";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FULL_OR_PART_TIME";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "DIST_USE_CDE";
            // This default only applies to a row where the column is never set. The loop below
            // always assigns the same ten-space value explicitly.
            myDataColumn.DefaultValue = "          ";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "HISP";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "INDIAN";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ASIAN";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "BLACK";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "PI";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "WHITE";
            dtBlank.Columns.Add(myDataColumn);

            // The school year comes from session state. Convert.ToInt16 turns a missing (null)
            // session value into 0, and 0 leaves out the date columns below.
            Int16 sYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // From 2023 on, the LA record gains two six-character date fields between the WHITE
            // flag and the filler. The values are filled only under the same condition in the
            // loop, which keeps the schema and the row contents in step.
            if (sYear >= 2023) {
                myDataColumn = new DataColumn();
                myDataColumn.DataType = System.Type.GetType("System.String");
                myDataColumn.ColumnName = "HIRE_DATE";
                dtBlank.Columns.Add(myDataColumn);

                myDataColumn = new DataColumn();
                myDataColumn.DataType = System.Type.GetType("System.String");
                myDataColumn.ColumnName = "TERMINATION_DATE";
                dtBlank.Columns.Add(myDataColumn);
            }

            // FILLER is always the last column, so the trailing spaces end every record.
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FILLER";
            myDataColumn.DefaultValue = " ";
            dtBlank.Columns.Add(myDataColumn);

            // Each source row produces exactly one output row, in the query's sort order.
            for (int myCntr1 = 0; myCntr1 < dt.Rows.Count; myCntr1++) {
                DataRow newRow = dtBlank.NewRow();

                //file_folder_num
                string fileFolderNum = dt.Rows[myCntr1]["FileFolderNum"].ToString().Trim();
                // The file folder number is trimmed, cut to its first seven characters, then
                // zero-padded on the left to seven. For example, "12" gives "0000012", "123456789"
                // gives "1234567" and an empty value gives "0000000".
                if (fileFolderNum.Length > 7) {
                    fileFolderNum = fileFolderNum.Substring(0, 7);
                }

                if (fileFolderNum.Length < 1) {
                    fileFolderNum = fileFolderNum.PadLeft(7, '0');
                }

                // After this line the value is always exactly seven characters.
                fileFolderNum = fileFolderNum.PadLeft(7, '0');

                newRow["FILE_FOLDER_NUM"] = fileFolderNum;

                //ssn
                string ssn = dt.Rows[myCntr1]["SSN"].ToString();
                // Any SSN that is not exactly nine characters, including an empty value or one
                // with dashes, is replaced by nine zeros. Only a nine-character value is copied as
                // is.
                if (ssn.Length < 9 || ssn.Length > 9) {
                    newRow["SSN"] = "000000000";
                }
                else {
                    newRow["SSN"] = ssn;
                }

                //last, first (padRight)
                string fullName = dt.Rows[myCntr1]["FullNameLF"].ToString();
                // Pads the "Last,First Middle" name on the right to 48 characters. PadRight never
                // shortens a string, so a name longer than 48 keeps its full length here.
                newRow["FULL_NAME"] = fullName.PadRight(48, ' ');

                //gender
                string gender = dt.Rows[myCntr1]["Gender"].ToString();
                newRow["GENDER"] = gender;

                //birthdate (yyyymmdd)
                string birthdate = dt.Rows[myCntr1]["Birthdate"].ToString();
                // A null birthdate arrives as an empty string from the query and becomes eight
                // spaces. Any value is forced to exactly eight characters.
                if (birthdate.Length < 8) {
                    birthdate = birthdate.PadRight(8, ' ');
                }
                if (birthdate.Length > 8) {
                    birthdate = birthdate.Substring(0, 8);
                }

                newRow["BIRTH_DATE"] = birthdate;

                // This must use the same year test as the schema above. Otherwise these
                // assignments would name columns that do not exist.
                if (sYear >= 2023) {

                    //hire_date (yyyymm)
                    string hireDate = dt.Rows[myCntr1]["HireOrReturnFromLeaveDate"].ToString();
                    // A missing date becomes six spaces, and any value is forced to exactly six
                    // characters in yyyymm form, the same way for both dates.
                    if (hireDate.Length < 6) {
                        hireDate = hireDate.PadRight(6, ' ');
                    }
                    if (hireDate.Length > 6) {
                        hireDate = hireDate.Substring(0, 6);
                    }

                    newRow["HIRE_DATE"] = hireDate;

                    //termination_date (yyyymm)
                    string terminationDate = dt.Rows[myCntr1]["TerminationOrLeaveEffectiveDate"].ToString();
                    if (terminationDate.Length < 6) {
                        terminationDate = terminationDate.PadRight(6, ' ');
                    }
                    if (terminationDate.Length > 6) {
                        terminationDate = terminationDate.Substring(0, 6);
                    }

                    newRow["TERMINATION_DATE"] = terminationDate;
                }

                //ethnicity_num
                string ethnicityNum = dt.Rows[myCntr1]["EthnicityNum"].ToString();
                // An empty ethnicity number is written as "5". A non-empty value is copied without
                // any width check.
                if (ethnicityNum.Length < 1) {
                    ethnicityNum = "5";
                }

                newRow["ETHNICITY_NUM"] = ethnicityNum;

                //new_lic_staff_num(padLeft)
                string new_lic_staff_num = dt.Rows[myCntr1]["NewLicStaffNum"]
                .ToString().PadLeft(2, '0');

                // PadLeft(2) turns "3" into "03" and an empty value into "00". A value of three or
                // more characters is written as is, because PadLeft never truncates.
                newRow["NEW_LIC_STAFF_NUM"] = new_lic_staff_num;

                //inac_terminate_num (padLeft)
                string inac_terminate_num = dt.Rows[myCntr1]["InacTerminateNum"]
                .ToString().PadLeft(2, '0');

                newRow["INAC_TERMINATE_NUM"] = inac_terminate_num;

                //base_salary_num
                string baseSalaryNum = dt.Rows[myCntr1]["BaseSalaryNum"].ToString();

                // Produces exactly six digits: "45000" becomes "045000", and "1234567" is cut to
                // its first six characters, "123456".
                if (baseSalaryNum.Length < 6) {
                    baseSalaryNum = baseSalaryNum.PadLeft(6, '0');
                }

                if (baseSalaryNum.Length > 6) {
                    baseSalaryNum = baseSalaryNum.Substring(0, 6);
                }

                newRow["BASE_SALARY_NUM"] = baseSalaryNum;

                //high_educ_lv1_num (padLeft)
                string high_educ_lv1_num = dt.Rows[myCntr1]["HighEducLvlNum"]
                .ToString().PadLeft(2, '0');
                // The fields from here through YRS_OTHER_NUM follow the same pad-only rule: a
                // shorter value is zero-filled to 2 characters (3 for weeks worked), and a longer
                // one is not shortened.
                newRow["HIGH_EDUC_LV1_NUM"] = high_educ_lv1_num;

                //weeks_worked_num (padLeft)
                string weeks_worked_num = dt.Rows[myCntr1]["WeeksWorkedNum"]
                .ToString().PadLeft(3, '0');
                newRow["WEEKS_WORKED_NUM"] = weeks_worked_num;

                //yrs_super_num (padLeft)
                string yrs_super_num = dt.Rows[myCntr1]["YrsSuperNum"]
                .ToString().PadLeft(2, '0');
                newRow["YRS_SUPER_NUM"] = yrs_super_num;

                //yrs_princ_num (padLeft)
                string yrs_princ_num = dt.Rows[myCntr1]["YrsPrincNum"]
                .ToString().PadLeft(2, '0');
                newRow["YRS_PRINC_NUM"] = yrs_princ_num;

                //yrs_class_teacher_num (padLeft)
                string yrs_class_teacher_num = dt.Rows[myCntr1]["YrsClassTeacherNum"]
                .ToString().PadLeft(2, '0');
                newRow["YRS_CLASS_TEACHER_NUM"] = yrs_class_teacher_num;

                //yrs_other_num (padLeft)
                string yrs_other_num = dt.Rows[myCntr1]["YrsOtherNum"]
                .ToString().PadLeft(2, '0');
                newRow["YRS_OTHER_NUM"] = yrs_other_num;

                //out_of_dist_assg
                string out_of_dist_assg = dt.Rows[myCntr1]["OutOfDistAssg"].ToString();

                // Only an exact "Y" stays "Y". Every other value, including "y", empty and null,
                // is written as "N".
                if (out_of_dist_assg != "Y") {
                    out_of_dist_assg = "N";
                }

                newRow["OUT_OF_DIST_ASSG"] = out_of_dist_assg;

                //full_or_part_time
                string full_or_part_time = dt.Rows[myCntr1]["FullOrPartTime"].ToString();

                // Only an exact "P" counts as part-time. Every other value, including empty, is
                // written as "F".
                if (full_or_part_time != "P") {
                    full_or_part_time = "F";
                }

                newRow["FULL_OR_PART_TIME"] = full_or_part_time;

                //dist_use_cde (lots of spaces)
                string dist_use_cde = "          ";
                newRow["DIST_USE_CDE"] = dist_use_cde;

                //hisp
                if (dt.Rows[myCntr1]["EthnicityHispanic"].ToString() == "2") {
                    // Each ethnicity flag in this group is "Y" only when the source column's text
                    // is exactly "2". Null, empty and every other value give "N".
                    newRow["HISP"] = "Y";
                }
                else {
                    newRow["HISP"] = "N";
                }

                //indian
                if (dt.Rows[myCntr1]["EthnicityIndian"].ToString() == "2") {
                    newRow["INDIAN"] = "Y";
                }
                else {
                    newRow["INDIAN"] = "N";
                }

                //asian
                if (dt.Rows[myCntr1]["EthnicityAsian"].ToString() == "2") {
                    newRow["ASIAN"] = "Y";
                }
                else {
                    newRow["ASIAN"] = "N";
                }

                //black
                if (dt.Rows[myCntr1]["EthnicityBlack"].ToString() == "2") {
                    newRow["BLACK"] = "Y";
                }
                else {
                    newRow["BLACK"] = "N";
                }

                //pacific islander
                if (dt.Rows[myCntr1]["EthnicityPacificIslander"].ToString() == "2") {
                    newRow["PI"] = "Y";
                }
                else {
                    newRow["PI"] = "N";
                }

                //white
                if (dt.Rows[myCntr1]["EthnicityWhite"].ToString() == "2") {
                    newRow["WHITE"] = "Y";
                }
                else {
                    newRow["WHITE"] = "N";
                }

                //filler (spaces)
                string filler = "                 ";
                // This spacer keeps the record at its full fixed width after the last data field.
                newRow["FILLER"] = filler;

                // NewRow gives a detached row with the dtBlank schema. It is not part of the
                // output until it is added here.
                dtBlank.Rows.Add(newRow);
            } // for (int myCntr1 = 0; myCntr1 < dt.Rows.Count; myCntr1++)
        }
        //////// END LA SETUP

        /////// START LB SETUP
        if (select == "LB") {
            // Unlike LA, the LB record prefix is only "LB". The building identifiers appear in the
            // file name but not at the start of each line.
            fileprefix = "LB";
            // With the sample values, the name is "LB001203007.txt", the same shape as the LA
            // name.
            OUTFile = fileprefix  + lea + leaType + distNum + ".txt";

            TempFile = System.IO.Path.GetTempFileName();
            objWriter = new System.IO.StreamWriter(new System.IO.FileStream(TempFile, System.IO.FileMode.Create));

            string tablenameStaffLicensed = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Licensed");
            string tablenameStaffAssignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Assignments");

            // Produces one row per staff assignment, joined to its licensed staff row by
            // ParentStaffRecNum = AutoSequenceID. This join has no InacTerminateNum filter.
            // Sorting by parent record and then assignment record keeps each person's assignments
            // together. GradeLevel and SchoolNumber have no table alias, so they must be unique to
            // one of the two joined tables.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(

                    "SELECT a.RecordNum, " +
                    "a.ParentStaffRecNum, " +
                    "a.DistOfServNum, " +
                    "a.DistOfServType, " +
                    "GradeLevel, " +
                    "SchoolNumber, " +
                    "a.AssignCode, " +
                    "a.TeachingMode, " +
                    "a.PeriodsPerWeek, " +
                    "a.PeriodLength, " +
                    "a.NumberOfPupils, " +
                    "a.FromCourseNum, " +
                    "a.FromPeriodNum, " +
                    "a.FromSectionID, " +
                    "l.StaffLastName, " +
                    "l.StaffFirstName, " +
                    "l.FileFolderNum, " +
                    "l.SSN " +
                    " FROM " + tablenameStaffAssignments + " a " +
                    "JOIN " + tablenameStaffLicensed + " l " +
                    "ON a.ParentStaffRecNum = l.AutoSequenceID " +
                    "ORDER BY a.ParentStaffRecNum,a.RecordNum;"
            );

            //table schema
            myDataColumn = new DataColumn();
            // As with LA, the order of these column additions is the order of fields in each LB
            // record.
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "DIST_OF_SERVICE";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "DIST_OF_SERVICE_TYPE";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FILE_FOLDER_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "SCHOOL_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "SSN";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ASSIGN_CODE";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "GRADE_LEVEL";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "TEACHING_MODE";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "PERIODS_PER_WK";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "PERIOD_LENGTH";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            // ZERO_FILL has no default and is set to "00" for every row in the loop below.
            myDataColumn.ColumnName = "ZERO_FILL";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "NUM_PUPILS";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "DIST_USE_CDE";
            myDataColumn.DefaultValue = "          ";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FILLER";
            myDataColumn.DefaultValue = " ";
            dtBlank.Columns.Add(myDataColumn);



            // Each assignment row becomes one LB output record.
            for (int myCntr1 = 0; myCntr1 < dt.Rows.Count; myCntr1++) {
                DataRow newRow = dtBlank.NewRow();

                //dist_of_service
                string distOfService = dt.Rows[myCntr1]["DistOfServNum"].ToString();
                // The district of service is forced to exactly four characters: "45" becomes
                // "0045" and "123456" is cut to "1234". The service type right after it follows
                // the same rule at two characters.
                if (distOfService.Length < 4) {
                    distOfService = distOfService.PadLeft(4, '0');
                }
                if (distOfService.Length > 4) {
                    distOfService = distOfService.Substring(0, 4);
                }

                newRow["DIST_OF_SERVICE"] = distOfService;

                //dist_of_service_type
                string distOfServiceType = dt.Rows[myCntr1]["DistOfServType"].ToString();
                if (distOfServiceType.Length < 2) {
                    distOfServiceType = distOfServiceType.PadLeft(2, '0');
                }
                if (distOfServiceType.Length > 2) {
                    distOfServiceType = distOfServiceType.Substring(0, 2);
                }

                newRow["DIST_OF_SERVICE_TYPE"] = distOfServiceType;

                //file_folder_num
                string fileFolderNum = dt.Rows[myCntr1]["FileFolderNum"].ToString().Trim();
                // Uses the same seven-character file folder rule as the LA branch.
                if (fileFolderNum.Length > 7) {
                    fileFolderNum = fileFolderNum.Substring(0, 7);
                }
                if (fileFolderNum.Length < 1) {
                    fileFolderNum = fileFolderNum.PadLeft(7, '0');
                }

                fileFolderNum = fileFolderNum.PadLeft(7, '0');

                newRow["FILE_FOLDER_NUM"] = fileFolderNum;

                //school_num
                string school_num = dt.Rows[myCntr1]["SchoolNumber"].ToString();
                // The school number is forced to exactly three characters before the client check,
                // so a stored "20" has already become "020" when it is compared.
                if (school_num.Length < 3) {
                    school_num = school_num.PadLeft(3, '0');
                }
                if (school_num.Length > 3) {
                    school_num = school_num.Substring(0, 3);
                }
                // for one client, switch school number from 2 to 5
                if (Lic_Specs.GetClientNumAsLong() == 2847 && school_num == "020")
                {
                    // Only when the client number is 2847 is school "020" written as "050". Every
                    // other client and school number passes through unchanged.
                    school_num = "050";
                }
                newRow["SCHOOL_NUM"] = school_num;

                //ssn
                string ssn = dt.Rows[myCntr1]["SSN"].ToString();
                if (ssn.Length < 9 || ssn.Length > 9) {
                    newRow["SSN"] = "000000000";
                }
                else {
                    newRow["SSN"] = ssn;
                }

                //assign_code (pad left 6)
                string assign_code = dt.Rows[myCntr1]["AssignCode"].ToString();
                // Assignment code and grade level are zero-padded to six and two characters.
                // Longer values are not shortened.
                newRow["ASSIGN_CODE"] = assign_code
                    .PadLeft(6, '0');

                //grade_level (pad left 2)
                string grade_level = dt.Rows[myCntr1]["GradeLevel"].ToString();
                newRow["GRADE_LEVEL"] = grade_level
                    .PadLeft(2, '0');

                //teaching_mode
                string teaching_mode = dt.Rows[myCntr1]["TeachingMode"].ToString();
                // An empty teaching mode becomes one space so the field keeps its place. A longer
                // value is written as is.
                if (teaching_mode.Length < 1) {
                    teaching_mode = " ";
                }

                newRow["TEACHING_MODE"] = teaching_mode;

                //periods_per_wk
                string periods_per_wk = dt.Rows[myCntr1]["PeriodsPerWeek"].ToString();
                // Periods per week is forced to exactly two characters: "5" becomes "05" and "123"
                // becomes "12". Period length below follows the same rule at three characters.
                if (periods_per_wk.Length < 2) {
                    periods_per_wk = periods_per_wk.PadLeft(2, '0');
                }
                if (periods_per_wk.Length > 2) {
                    periods_per_wk = periods_per_wk.Substring(0, 2);
                }

                newRow["PERIODS_PER_WK"] = periods_per_wk;

                //period_length
                string period_length = dt.Rows[myCntr1]["PeriodLength"].ToString();
                if (period_length.Length < 3) {
                    period_length = period_length.PadLeft(3, '0');
                }
                if (period_length.Length > 3) {
                    period_length = period_length.Substring(0, 3);
                }
                newRow["PERIOD_LENGTH"] = period_length;

                //zero_fill
                newRow["ZERO_FILL"] = "00";

                //num_pupils
                string num_pupils = dt.Rows[myCntr1]["NumberOfPupils"].ToString()
                .PadLeft(3, '0');

                // Pad-only to three characters: "25" becomes "025", and a longer value is not
                // shortened.
                newRow["NUM_PUPILS"] = num_pupils;

                //dist_use_cde (10 spaces)
                string dist_use_cde = "          ";
                newRow["DIST_USE_CDE"] = dist_use_cde;

                //filler (spaces)
                string filler = "                                                                                     ";
                // A fixed run of spaces fills out the rest of the LB record.
                newRow["FILLER"] = filler;

                dtBlank.Rows.Add(newRow);
            } // for (int myCntr1 = 0; myCntr1 < dt.Rows.Count; myCntr1++)
        }
        //////// END LB SETUP

        /////// START NA SETUP
        if (select == "NA") {
            // NA uses the same naming as LB: the prefix is just "NA", and the building identifiers
            // appear only in the file name.
            fileprefix = "NA";
            OUTFile = fileprefix + lea + leaType + distNum + ".txt";

            TempFile = System.IO.Path.GetTempFileName();
            objWriter = new System.IO.StreamWriter(new System.IO.FileStream(TempFile, System.IO.FileMode.Create));

            string tablenameStaffNonlicensed = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Nonlicensed");

            // Reads nonlicensed staff for the current year and building, sorted by name. The
            // birthdate is preformatted the same way as in LA. FullNameLF here is only
            // "Last,First", with no middle name.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT AutoSequenceID, " +
                    "StaffLastName, " +
                    "StaffFirstName, " +
                    "StaffMiddleName, " +
                    "SSN, " +
                    "EthnicityNum, " +
                    "Gender, " +
                    "(CASE WHEN Birthdate IS NOT NULL THEN CAST(DATE_FORMAT(Birthdate, '%Y%m%d') AS CHAR) ELSE '' END) AS Birthdate, " +
                    "FullOrPartTime, " +
                    "NewNonLicStaffNum, " +
                    "EmployClassNum, " +
                    "HrsPerWkNum, " +
                    "DistOfContrNum, " +
                    "DistContrTypNum, " +
                    "SchlOfAssignNum, " +
                    "EthnicityHispanic, " +
                    "EthnicityIndian, " +
                    "EthnicityAsian, " +
                    "EthnicityBlack, " +
                    "EthnicityPacificIslander, " +
                    "EthnicityWhite, " +
                    "UpdateDate, " +
                    "CONCAT(StaffLastName, ',', StaffFirstName) AS FullNameLF " +
                    "FROM " + tablenameStaffNonlicensed + " ORDER BY StaffLastName, StaffFirstName;"
            );

             //table schema
            myDataColumn = new DataColumn();
            // The column order here defines the NA record layout, starting with the contract
            // district fields.
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "DIST_OF_CONTRACT";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "DIST_OF_CONTRACT_TYPE";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "SCHOOL_NUMBER_OF_ASSIGN";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "SSN";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FULL_NAME";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "GENDER";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "BIRTH_DATE";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ETHNICITY_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "NEW_NON_LIC_STAFF_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "EMPLOYEE_CLASS_NUM";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "HOURS_WRK";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ZERO_FILL";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FULL_OR_PART_TIME";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "DIST_USE_CDE";
            myDataColumn.DefaultValue = "          ";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "HISP";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "INDIAN";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ASIAN";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "BLACK";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "PI";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "WHITE";
            dtBlank.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "FILLER";
            myDataColumn.DefaultValue = " ";
            dtBlank.Columns.Add(myDataColumn);


            // Each nonlicensed staff row becomes one NA output record.
            for (int myCntr1 = 0; myCntr1 < dt.Rows.Count; myCntr1++) {
                DataRow newRow = dtBlank.NewRow();

                //dist_of_contract
                string distOfContract = dt.Rows[myCntr1]["DistOfContrNum"].ToString();
                // The contract district and its type are forced to exactly four and two
                // characters, using the same rule as the LB service district.
                if (distOfContract.Length < 4) {
                    distOfContract = distOfContract.PadLeft(4, '0');
                }
                if (distOfContract.Length > 4) {
                    distOfContract = distOfContract.Substring(0, 4);
                }

                newRow["DIST_OF_CONTRACT"] = distOfContract;

                //dist_of_contract_type
                string distContrType = dt.Rows[myCntr1]["DistContrTypNum"].ToString();
                if (distContrType.Length < 2) {
                    distContrType = distContrType.PadLeft(2, '0');
                }
                if (distContrType.Length > 2) {
                    distContrType = distContrType.Substring(0, 2);
                }

                newRow["DIST_OF_CONTRACT_TYPE"] = distContrType;

                //school_number_of_assign
                string school_number_of_ass = dt.Rows[myCntr1]["SchlOfAssignNum"].ToString();
                // The school of assignment is cut to three characters, then zero-padded when it is
                // assigned. For example, "5" becomes "005" and "1234" becomes "123".
                if (school_number_of_ass.Length > 3) {
                    school_number_of_ass = school_number_of_ass.Substring(0, 3);
                }
                if (school_number_of_ass.Length < 1) {
                    school_number_of_ass = school_number_of_ass.PadLeft(3, '0');
                }

                newRow["SCHOOL_NUMBER_OF_ASSIGN"] = school_number_of_ass
                    .PadLeft(3, '0');

                //ssn
                string ssn = dt.Rows[myCntr1]["SSN"].ToString();
                if (ssn.Length < 9 || ssn.Length > 9) {
                    newRow["SSN"] = "000000000";
                }
                else {
                    newRow["SSN"] = ssn;
                }

                //last, first (padRight)
                string fullName = dt.Rows[myCntr1]["FullNameLF"].ToString();
                // Unlike LA, NA both pads and cuts the name, so FULL_NAME is always exactly 48
                // characters.
                newRow["FULL_NAME"] = fullName.PadRight(48, ' ').Substring(0, 48);

                //gender
                string gender = dt.Rows[myCntr1]["Gender"].ToString();
                newRow["GENDER"] = gender;

                //birthdate (yyyymmdd)
                string birthdate = dt.Rows[myCntr1]["Birthdate"].ToString();
                if (birthdate.Length < 8) {
                    birthdate = birthdate.PadRight(8, ' ');
                }
                if (birthdate.Length > 8) {
                    birthdate = birthdate.Substring(0, 8);
                }

                newRow["BIRTH_DATE"] = birthdate;

                //ethnicity_num
                string ethnicityNum = dt.Rows[myCntr1]["EthnicityNum"].ToString();
                if (ethnicityNum.Length < 1) {
                    ethnicityNum = "5";
                }

                newRow["ETHNICITY_NUM"] = ethnicityNum;

                //new_non_lic_staff_num(padLeft)
                string new_non_lic_staff_num = dt.Rows[myCntr1]["NewNonLicStaffNum"]
                .ToString().PadLeft(2, '0');

                newRow["NEW_NON_LIC_STAFF_NUM"] = new_non_lic_staff_num;

                //employee_class_num
                string employee_class_num = dt.Rows[myCntr1]["EmployClassNum"]
                .ToString().PadLeft(6, '0');

                newRow["EMPLOYEE_CLASS_NUM"] = employee_class_num;

                //hours_wrk
                string hours_wrk = dt.Rows[myCntr1]["HrsPerWkNum"].ToString();
                // Hours per week is forced to exactly two characters: "8" becomes "08" and "100"
                // becomes "10". The second PadLeft on assignment then has no further effect.
                if (hours_wrk.Length < 2) {
                    hours_wrk = hours_wrk.PadLeft(2, '0');
                }
                if (hours_wrk.Length > 2) {
                    hours_wrk = hours_wrk.Substring(0, 2);
                }
                newRow["HOURS_WRK"] = hours_wrk.PadLeft(2, '0');

                //zero_fill
                string zero_fill = "00";
                newRow["ZERO_FILL"] = zero_fill;

                //full_or_part_time
                string full_or_part_time = dt.Rows[myCntr1]["FullOrPartTime"].ToString();

                // Uses the same rule as LA: only an exact "P" is part-time, and anything else
                // becomes "F".
                if (full_or_part_time != "P") {
                    full_or_part_time = "F";
                }

                newRow["FULL_OR_PART_TIME"] = full_or_part_time;

                //dist_use_cde (lots of spaces)
                string dist_use_cde = "          ";
                newRow["DIST_USE_CDE"] = dist_use_cde;

                //hisp
                if (dt.Rows[myCntr1]["EthnicityHispanic"].ToString() == "2") {
                    newRow["HISP"] = "Y";
                }
                else {
                    newRow["HISP"] = "N";
                }

                //indian
                if (dt.Rows[myCntr1]["EthnicityIndian"].ToString() == "2") {
                    newRow["INDIAN"] = "Y";
                }
                else {
                    newRow["INDIAN"] = "N";
                }

                //asian
                if (dt.Rows[myCntr1]["EthnicityAsian"].ToString() == "2") {
                    newRow["ASIAN"] = "Y";
                }
                else {
                    newRow["ASIAN"] = "N";
                }

                //black
                if (dt.Rows[myCntr1]["EthnicityBlack"].ToString() == "2") {
                    newRow["BLACK"] = "Y";
                }
                else {
                    newRow["BLACK"] = "N";
                }

                //pacific islander
                if (dt.Rows[myCntr1]["EthnicityPacificIslander"].ToString() == "2") {
                    newRow["PI"] = "Y";
                }
                else {
                    newRow["PI"] = "N";
                }

                //white
                if (dt.Rows[myCntr1]["EthnicityWhite"].ToString() == "2") {
                    newRow["WHITE"] = "Y";
                }
                else {
                    newRow["WHITE"] = "N";
                }

                //filler (spaces)
                string filler = "                                 ";
                newRow["FILLER"] = filler;

                dtBlank.Rows.Add(newRow);
            } // for (int myCntr1 = 0; myCntr1 < dt.Rows.Count; myCntr1++)
        }
        //////// END NA SETUP

        StringBuilder rowbuff = new StringBuilder();

        // When no source rows were read, rowCount is 0 and the download is an empty file with a
        // count of 0.
        int rowCount = dtBlank.Rows.Count;
        int colCount = dtBlank.Columns.Count;
        int outputRecords = 0;

        // Builds every record in memory before anything is written, so the temp file gets the
        // whole text in one Write call.
        for (Int32 row = 0; row < rowCount; row++)
        {
            if (fileprefix.Length > 0)
            {
                // The prefix set by the chosen branch starts each line: "LA" plus lea and leaType
                // for LA, and just "LB" or "NA" for the others.
                rowbuff.Append(fileprefix);
            }

            // Field values are appended back to back in column order with no separators, so the
            // record width is the sum of the field widths.
            for (Int32 col = 0; col < colCount; col++)
            {
                // A DataRow indexer returns DBNull rather than null for an unset value, and
                // Convert.ToString turns DBNull into an empty string.
                if (dtBlank.Rows[row][col] != null)
                {
                    rowbuff.Append(Convert.ToString(dtBlank.Rows[row][col]));
                }
            }
            // Every line, including the last, ends with CRLF.
            rowbuff.Append("\r\n");
            // This ends up equal to rowCount and is reported to the client in the "count" header.
            outputRecords++;
        }

        // Close flushes the writer and releases the file, so the file can be read for the response
        // and deleted afterward.
        objWriter.Write(rowbuff.ToString());
        objWriter.Close();

        // FileInfo points at the same temp path, giving the full name for WriteFile and the handle
        // used for deletion.
        System.IO.FileInfo TheFile = new System.IO.FileInfo(TempFile);

        // Clear drops any output already buffered for the page, so only the file content and the
        // headers below are sent.
        Response.Clear();
        // This need to be around here or file will not download correctly
        Response.AppendHeader("content-disposition", "attachment;filename=" + OUTFile);

        // The generic binary content type, along with the attachment disposition, makes the
        // browser save the text rather than show it.
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(TheFile.FullName);
        // The record count goes out as a custom "count" header. It must be added before Flush,
        // because headers cannot be added once the response has begun sending.
        Response.AddHeader("count", outputRecords.ToString());

        // Flush sends the headers and the file content before the temp file is deleted below.
        Response.Flush();

        //Clean up
        TheFile.Delete();
        // Response.End stops page processing here, so no page markup is added after the file
        // content.
        Response.End();
    } // EXPORT_FILE


}
