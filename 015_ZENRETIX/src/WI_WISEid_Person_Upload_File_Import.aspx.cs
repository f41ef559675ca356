/*
 * Imports an uploaded comma-separated WISEid person file and copies each file WISEid into the
 * contact table's StateId for students found in the current year's student table. A student is
 * found by name, gender, local ID and birth date. Page_Load checks the edit-students privilege and
 * resets the view to the upload controls. btn_import_OnClick parses, looks up and updates in one
 * pass, sorting each row into an outcome list. It then binds every non-empty list to its repeater
 * and switches to the summary placeholder. The cancel button only switches the view back.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DalmeVia;
using GalmeNia;
using TelmeLio;
using NorleTro;

public partial class WI_WISEid_Person_Upload_File_Import : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect with only a URL ends the response, so a user without the edit-students
        // privilege never reaches the visibility reset or any click handler.
        if (!CurrentUserSettings.GetCurrentUserPriv(EnumPrivNum.CanEditStudents))
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); 
        
        // This runs on every load, postbacks included. Click handlers run after Load in the page
        // lifecycle, so the import handler can still switch to the summary after this reset.
        ph_summary.Visible = false;
        ph_controls.Visible = true;
    }

    /// <summary>
    /// Only toggles the placeholders back. Page_Load has already applied this same state on the
    /// postback, so these lines restate it.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {

        ph_controls.Visible = true;
        ph_summary.Visible = false;

    }

    /// <summary>
    /// Does nothing when no file was posted, so the page stays on the upload controls. Otherwise
    /// every path ends by showing the summary, even when the header check stops all row processing.
    /// </summary>
    protected void btn_import_OnClick(object sender, EventArgs e)
        {
        
        // The year-specific students table name and the StateID column expression with its join
        // (filled through the ref argument) are spliced into both lookup queries below.
        String clsStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        // The only table this handler updates. Rows are chosen by StuRefNum, not by the students
        // table.
        String clsStuContactTable = "StuContactRefOther";

        String stu_join = "";
        String StateID = Utilities.getStateIDColumn("WI", ref stu_join);
        
        if (FileUpload1.HasFile)
        {
  
            // The whole upload is read into memory with one Read call of ContentLength bytes.
            Int32 fileLen = FileUpload1.PostedFile.ContentLength;

            // Create Byte Array
            Byte[] FileContent = new Byte[fileLen];

            // Read the file.
            FileUpload1.FileContent.Read(FileContent, 0, fileLen);

            // Create a new instance of the ASCIIEncoding class from the .Net Framework. 
            System.Text.ASCIIEncoding Encoding = new System.Text.ASCIIEncoding();

            // Split incoming file on carriage return or line feed.  Some files
            // come in one long string with no apparent line feeds so we need to
            // do this split so we can get each individual student from file.
            String[] lines = Encoding.GetString(FileContent).Split(new String[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

            // Counts data lines by leaving out the header. Blank lines were removed by the split,
            // so a CRLF file of one header and 10 students gives "10". The code expects at least a
            // header line, because lines[0] is read below.
            String records = (lines.Length - 1).ToString();

            // Holds one row per parsed data line, with the values taken from the file.
            DataTable dt_results_file = new DataTable();

            // make errors table
            DataTable dt_err = new DataTable();
            // dt_err has a single ERROR column. It collects the wrong-file message and the summary
            // lines. Each outcome table below is cloned from it before any rows are added, so they
            // share that schema but start empty.
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ERROR";
            dt_err.Columns.Add(dc);

            // make stu not found errors
            DataTable dt_stu_not_found_errors = dt_err.Clone();

            // make no state id in record errors
            DataTable dt_stu_no_state_id_in_record = dt_err.Clone();

            // make existing state ids errors
            DataTable dt_stu_existing_stateids = dt_err.Clone();

            // make multiple matches errors
            DataTable dt_stu_multiple_matches = dt_err.Clone();

            // make students updated
            DataTable dt_stu_updated = dt_err.Clone();

            // Builds the schema of the per-line results table, with one string column per person
            // field read from the file.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "WISEid";
            dt_results_file.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Local_ID";
            dt_results_file.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Local_ID_Key_Type";
            dt_results_file.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "First_Name";
            dt_results_file.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Middle_Name";
            dt_results_file.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Last_Name";
            dt_results_file.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Suffix";
            dt_results_file.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Birth_Date";
            dt_results_file.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Gender";
            dt_results_file.Columns.Add(dc);
            
            // Each index stays -1 when its header is missing. The checks below treat -1 as "column
            // not present".
            string columnname = "";
            int numcols = 0;

            int wiseid_index = -1;
            int local_id_index = -1;
            int local_id_keytype_index = -1;
            int firstname_index = -1;
            int middlename_index = -1;
            int lastname_index = -1;
            int birthdate_index = -1;
            int gender_index = -1;
            int transactionid_index = -1;

            String[] headers;
            char[] delimiter = { ',' };
            // Splits the header on plain commas only. If the second character of the first header
            // is a double quote, all headers and all data values are treated as quote-wrapped. The
            // first header must be at least two characters long for this test.
            headers = lines[0].Split(delimiter);
            numcols = headers.Length;
            Boolean quoted_col_headers = false;
            if (headers[0].Substring(1, 1) == "\"" )
            {  quoted_col_headers = true;}

            for (int i = 0; i < numcols; i++)
                {
                if (quoted_col_headers)
                    {
                    // In quoted mode, drops the first and last character and then trims, so
                    // "\"Last Name\"" becomes Last Name. Unquoted headers are used as they stand,
                    // untrimmed.
                    columnname = headers[i].Substring(1, headers[i].Length - 2).Trim().ToString();  /* cut first and last double quotes*/
                    }
                else
                    {columnname = headers[i].ToString();  }

                // Matching is exact and case-sensitive, and both the spaced and unspaced spellings
                // are accepted. If a header name repeats, the later column's index wins.
                switch (columnname)
                {
                    case "WISEid":
                        wiseid_index = i;
                        break;
                    case "Local Person ID":
                        local_id_index = i;
                        break;
                    case "LocalPersonID":
                        local_id_index = i;
                        break;
                    case "Local Person ID Key Type":
                        local_id_keytype_index = i;
                        break; 
                    case "LocalPersonIDKeyType":
                        local_id_keytype_index = i;
                        break;
                    case "FirstName":
                        firstname_index = i;
                        break;
                    case "First Name":
                        firstname_index = i;
                        break;
                    case "MiddleName":
                        middlename_index = i;
                        break;
                    case "Middle Name":
                        middlename_index = i;
                        break; 
                    case "LastName":
                        lastname_index = i;
                        break; 
                    case "Last Name":
                        lastname_index = i;
                        break; 
                    case "Birthdate":
                        birthdate_index = i;
                        break;
                    case "Gender ID":
                        gender_index = i;
                        break;
                    case "Gender":
                        gender_index = i;
                        break;
                    case "TransactionId":
                        transactionid_index = i;
                        break; 
                    default: break;
                }  
            }


            // Rejects the file when a TransactionId column is present. The message row goes into
            // dt_err, so it is listed ahead of the summary lines added later.
            if (transactionid_index != -1) // do not allow WISE upload files and also WISE check files
            {DataRow dr_error = dt_err.NewRow();
                dr_error["ERROR"] = "You are attemtping to import a result or \"Download\" file.  Make sure to select the option  'Student Download by Local Person ID'  (LID) when downloading your file from the WISEid application.";
                dt_err.Rows.Add(dr_error);}
            else
                if (firstname_index != -1
                    && middlename_index != -1
                    && lastname_index != -1
                    && wiseid_index != -1
                    && local_id_index != -1
                    && local_id_keytype_index != -1
                    && birthdate_index != -1
                    && gender_index != -1
                   )
            {
                // These values are declared outside the loop, so every field is overwritten for
                // each line. Suffix keeps its empty value.
                string WISEID = "", localid = "", localid_keytype = "", firstname = "", middlename = "", lastname = "", suffix = "", dob = "", gender = "";
                //PARSE THROUGH FILE TO UPDATE

                for (int i = 1; i < lines.Length; i++)
                {
                    /*ensure that each student is parse using the comma delimeter*/
                    String[] eachStudent = lines[i].Split(delimiter);

                    // Values are read by the header positions. A line with fewer comma-separated
                    // fields than the largest needed index throws.
                    if (eachStudent.Length > 0)
                        {          
                        // Quoted mode strips the first and last character of each value, e.g.
                        // "\"Smith\"" becomes Smith. This needs every value to be at least two
                        // characters long.
                        if (quoted_col_headers)
                            {
                            // cut out first and last "
                            WISEID = eachStudent[wiseid_index].Substring(1, eachStudent[wiseid_index].Length -2).Trim().ToString();
                            localid = eachStudent[local_id_index].Substring(1, eachStudent[local_id_index].Length - 2).Trim().ToString();
                            localid_keytype = eachStudent[local_id_keytype_index].Substring(1, eachStudent[local_id_keytype_index].Length - 2).Trim().ToString();                     
                            firstname = eachStudent[firstname_index].Substring(1, eachStudent[firstname_index].Length - 2).Trim().ToString();
                            middlename = eachStudent[middlename_index].Substring(1, eachStudent[middlename_index].Length - 2).Trim().ToString();
                            lastname = eachStudent[lastname_index].Substring(1, eachStudent[lastname_index].Length - 2).Trim().ToString();
                            dob = eachStudent[birthdate_index].Substring(1, eachStudent[birthdate_index].Length - 2).Trim().ToString();
                            gender = eachStudent[gender_index].Substring(1, eachStudent[gender_index].Length - 2).Trim().ToString();                        
                            }
                        else // do not cut out  "
                            {
                            WISEID = eachStudent[wiseid_index].Trim().ToString();
                            localid = eachStudent[local_id_index].Trim().ToString();
                            localid_keytype = eachStudent[local_id_keytype_index].Trim().ToString();
                            firstname = eachStudent[firstname_index].Trim().ToString();
                            middlename = eachStudent[middlename_index].Trim().ToString();
                            lastname = eachStudent[lastname_index].Trim().ToString();
                            dob = eachStudent[birthdate_index].Trim().ToString();
                            gender = eachStudent[gender_index].Trim().ToString();
                            }

                        // Records the raw parsed values before any name cleaning.
                        DataRow dr_results_file = dt_results_file.NewRow();
                        dr_results_file["WISEid"] = WISEID;
                        dr_results_file["Local_ID"] = localid;
                        dr_results_file["Local_ID_Key_Type"] = localid_keytype;

                        dr_results_file["First_Name"] = firstname;
                        dr_results_file["Middle_Name"] = middlename;
                        dr_results_file["Last_Name"] = lastname;
                        dr_results_file["Suffix"] = suffix;
                        dr_results_file["Birth_Date"] = dob;
                        dr_results_file["Gender"] = gender;

                        dt_results_file.Rows.Add(dr_results_file);

                        /* update student */
                        if ((WISEID != "") && (localid_keytype == "Student"))
                        {
                            // The names are cleaned before they are used in the queries and in the
                            // outcome messages. The results row above keeps the uncleaned names.
                            firstname = Common_thread_safe.StringCleaner(firstname);
                            middlename = Common_thread_safe.StringCleaner(middlename);
                            lastname = Common_thread_safe.StringCleaner(lastname);

                            // A new connection is created for each eligible line and passed only
                            // to the ref-number lookup.
                            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                            Int16 sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                            // Builds a four-digit school-year segment from the session year. For
                            // example, 2023 gives 23 and 24, so "2324"; 2099 gives "9900".
                            string year_seg = String.Format("{0:00}{1:00}", sy % 100, (sy + 1) % 100);
                            string state = Lic_Specs.CurrentBuildingSpecs().lic_State;
                            // Looks up the reference number by local ID, year segment and licensed
                            // state. This is the key used by either UPDATE below.
                            String stu_refnum = Student.GetStuRefNumFromStudentNum(conn, localid, year_seg, state);

                            // Both queries run for every eligible line. The first matches the
                            // regular name columns and the second the legal name columns. Each
                            // also requires the same gender, StudentID equal to the local ID, and
                            // the birth date reformatted for MySQL.
                            DataTable dt_student = DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName, s.FirstName, s.Gender, DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS 'Birth Date', "+StateID+" AS StateId " +
                                                            " FROM " + clsStudentsTable + " s" + stu_join +
                                                            " WHERE s.LastName='"+MySqlHelper.EscapeString(lastname)+"' AND s.FirstName='"+MySqlHelper.EscapeString(firstname)+"' AND s.Gender='"+MySqlHelper.EscapeString(gender)+
                                                            "' AND s.StudentID='"+MySqlHelper.EscapeString(localid)+"' AND s.DateOfBirth='"+MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(dob))+"'"+";");
                            DataTable dt_student_ln_fn_alt = DataAccess.RunSqlQuerywithDataTable("SELECT s.LegalLastName, s.LegalFirstName, s.Gender , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS 'Birth Date' , " + StateID + " AS StateId " +
                                                                                                 " FROM " + clsStudentsTable +
                                                                                                 " s "+stu_join+
                                                                                                 " WHERE s.LegalLastName='" + MySqlHelper.EscapeString(lastname) + "' AND s.LegalFirstName='"+MySqlHelper.EscapeString(firstname)+"' AND s.Gender='"+MySqlHelper.EscapeString(gender)+"'" +
                                                                                                 " AND s.StudentID='" + MySqlHelper.EscapeString(localid) + "' AND s.DateOfBirth='"+MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(dob))+"'"+";");

                            // Precedence: more than one regular-name match is reported as multiple
                            // matches without checking the legal-name result. Exactly one regular
                            // match wins next, then exactly one legal match. Any other case,
                            // including several legal matches, counts as not found.
                            if (dt_student.Rows.Count > 1) // More than 1 match
                            {
                                DataRow dr_errors = dt_stu_multiple_matches.NewRow();
                                dr_errors["ERROR"] = lastname + "," + firstname + " DOB: " + dob + " Gender : "+gender;
                                dt_stu_multiple_matches.Rows.Add(dr_errors);
                            }
                            else if (dt_student.Rows.Count == 1)  // 1 match
                            {
                                // Because WISEID is non-empty here, this amounts to "stored
                                // StateId differs from the file's WISEid". An empty stored value
                                // also counts as different and is updated.
                                if(dt_student.Rows[0]["StateId"].ToString() == "" || dt_student.Rows[0]["StateId"].ToString() != WISEID)
                                {
                                    /* update  */
                                    DataAccess.RunNonQueryTransaction("UPDATE " + clsStuContactTable + " SET StateId='" + MySqlHelper.EscapeString(WISEID) + "' WHERE StuRefNum=" + stu_refnum + ";");
                                    // The updated list reuses the ERROR column for a plain
                                    // identifying line, not an error.
                                    DataRow dr_update = dt_stu_updated.NewRow();
                                    dr_update["ERROR"] = lastname + "," + firstname + " DOB: " + dob + " Gender : " + gender;
                                    dt_stu_updated.Rows.Add(dr_update);
                                }
                                else // student already has this WISEid
                                {
                                    // A stored StateId that already equals the file's WISEid is
                                    // listed as existing, and nothing is written.
                                    DataRow dr_stu_usi = dt_stu_existing_stateids.NewRow();
                                    dr_stu_usi["ERROR"] = "Last:" + lastname + "  First:" + firstname + "  Middle:" + middlename + "  Birth Date:" + dob + "  Gender:" + gender;
                                    dt_stu_existing_stateids.Rows.Add(dr_stu_usi);


                                }
                            }
                            else if (dt_student_ln_fn_alt.Rows.Count == 1)  // 1 match
                            {
                                // Same update-or-existing rule as the regular-name match, applied
                                // to the single legal-name match.
                                if (dt_student_ln_fn_alt.Rows[0]["StateId"].ToString() == "" || dt_student_ln_fn_alt.Rows[0]["StateId"].ToString() != WISEID)
                                {
                                    /* update  */
                                    DataAccess.RunNonQueryTransaction("UPDATE " + clsStuContactTable + " SET StateId='" + MySqlHelper.EscapeString(WISEID) + "' WHERE StuRefNum=" + stu_refnum + ";");
                                    DataRow dr_update = dt_stu_updated.NewRow();
                                    dr_update["ERROR"] = lastname + "," + firstname + " DOB: " + dob + " Gender : " + gender;
                                    dt_stu_updated.Rows.Add(dr_update);
                                }
                                else // student already has this WISEid
                                {
                                    DataRow dr_stu_usi = dt_stu_existing_stateids.NewRow();
                                    dr_stu_usi["ERROR"] = "Last:" + lastname + "  First:" + firstname + "  Middle:" + middlename + "  Birth Date:" + dob + "  Gender:" + gender;
                                    dt_stu_existing_stateids.Rows.Add(dr_stu_usi);


                                }

                            }
                            else // write error record for student no match
                            {
                                // Reached when the regular-name query returned zero rows and the
                                // legal-name query did not return exactly one.
                                DataRow dr_errors = dt_stu_not_found_errors.NewRow();
                                dr_errors["ERROR"] = "Last:" + lastname + "  First:" + firstname + "  Middle:" + middlename + "  Birth Date:" + dob + "  Gender:" + gender;
                                dt_stu_not_found_errors.Rows.Add(dr_errors);
                            }
                        }
                        else /* no information to update student , dont go to database */
                        {
                            // Covers any line with an empty WISEid or with a key type other than
                            // "Student". The database is not queried for these lines.
                            DataRow dr_errors = dt_stu_no_state_id_in_record.NewRow();
                            dr_errors["ERROR"] = "Last:" + lastname + "  First:" + firstname + "  Middle:" + middlename + "  Birth Date:" + dob + "  Gender:" + gender;
                            dt_stu_no_state_id_in_record.Rows.Add(dr_errors);
                        }
                     }
                                

                }
            }

            

            // Each outcome list follows the same pattern: its label and repeater are shown only
            // when the list has rows. The rows are then sorted ascending by the message text
            // through a DataView and bound.
            lbl_No_State_ID_in_import_record.Visible = dt_stu_no_state_id_in_record.Rows.Count > 0;
            rpt_No_State_ID_in_import_record.Visible = dt_stu_no_state_id_in_record.Rows.Count > 0;

            if (dt_stu_no_state_id_in_record.Rows.Count > 0)
            {
                DataView dv = dt_stu_no_state_id_in_record.AsDataView();
                dv.Sort = "ERROR Asc";
                // ToTable returns a new table in the view's sort order, and that table replaces
                // the unsorted one as the repeater's source.
                dt_stu_no_state_id_in_record = dv.ToTable();
                
                rpt_No_State_ID_in_import_record.DataSource = dt_stu_no_state_id_in_record;
                rpt_No_State_ID_in_import_record.DataBind();
            }

            lbl_stu_not_found_errors.Visible = dt_stu_not_found_errors.Rows.Count > 0;
            rpt_stu_not_found_errors.Visible = dt_stu_not_found_errors.Rows.Count > 0;

            if (dt_stu_not_found_errors.Rows.Count > 0)
            {
                DataView dv = dt_stu_not_found_errors.AsDataView();
                dv.Sort = "ERROR Asc";
                dt_stu_not_found_errors = dv.ToTable();
                
                rpt_stu_not_found_errors.DataSource = dt_stu_not_found_errors;
                rpt_stu_not_found_errors.DataBind();
            }

            lbl_Existing_StateID_errors.Visible = dt_stu_existing_stateids.Rows.Count > 0;
            rpt_Existing_StateID_errors.Visible = dt_stu_existing_stateids.Rows.Count > 0;

            if (dt_stu_existing_stateids.Rows.Count > 0)
            {
                DataView dv = dt_stu_existing_stateids.AsDataView();
                dv.Sort = "ERROR Asc";
                dt_stu_existing_stateids = dv.ToTable();

                rpt_Existing_StateID_errors.DataSource = dt_stu_existing_stateids;
                rpt_Existing_StateID_errors.DataBind();
            }


            lbl_updated.Visible = dt_stu_updated.Rows.Count > 0;
            rpt_updated.Visible = dt_stu_updated.Rows.Count > 0;

            if (dt_stu_updated.Rows.Count > 0)
            {
                DataView dv = dt_stu_updated.AsDataView();
                dv.Sort = "ERROR Asc";
                dt_stu_updated = dv.ToTable();

                rpt_updated.DataSource = dt_stu_updated;
                rpt_updated.DataBind();
            }


            lbl_more_than_one_match.Visible = dt_stu_multiple_matches.Rows.Count > 0;
            rpt_more_than_one_match.Visible = dt_stu_multiple_matches.Rows.Count > 0;

            if (dt_stu_multiple_matches.Rows.Count > 0)
            {
                DataView dv = dt_stu_multiple_matches.AsDataView();
                dv.Sort = "ERROR Asc";
                dt_stu_multiple_matches = dv.ToTable();

                rpt_more_than_one_match.DataSource = dt_stu_multiple_matches;
                rpt_more_than_one_match.DataBind();

            }

            // Switches to the summary, reversing the state Page_Load set earlier in this same
            // request.
            ph_summary.Visible = true;
            ph_controls.Visible = false;

            /* add summary data */

            DataRow dr = dt_err.NewRow();
            // Summary lines are appended after any wrong-file message already in dt_err.
            dr["ERROR"] = "File used for import: " + FileUpload1.FileName;
            dt_err.Rows.Add(dr);

            DataRow dr_rec = dt_err.NewRow();
            dr_rec["ERROR"] = "Number of records in file: " + records;
            dt_err.Rows.Add(dr_rec);

            // Counts for not-found and existing-WISEid students appear only when they are
            // non-zero. Multiple matches and lines without a WISEid are shown only through their
            // own repeaters.
            if (dt_stu_not_found_errors.Rows.Count > 0)
                {
                DataRow dr_stunf_cnt = dt_err.NewRow();
                dr_stunf_cnt["ERROR"] = "Records with no student match: " + dt_stu_not_found_errors.Rows.Count.ToString();
                dt_err.Rows.Add(dr_stunf_cnt);
                }

            if (dt_stu_existing_stateids.Rows.Count > 0)
                {
                DataRow dr_stunf_cnt = dt_err.NewRow();
                dr_stunf_cnt["ERROR"] = "Students with Existing WISEids: " + dt_stu_existing_stateids.Rows.Count.ToString();
                dt_err.Rows.Add(dr_stunf_cnt);
                }

            DataRow dr_del = dt_err.NewRow();
            // Always added, even when no line was processed, so "0" can appear.
            dr_del["ERROR"] = "Students with new WISEids: " + dt_stu_updated.Rows.Count.ToString();
            dt_err.Rows.Add(dr_del);

            rpt_summary.DataSource = dt_err;
            rpt_summary.DataBind();

            // Explicitly refreshes the update panel so the visibility changes and newly bound
            // repeaters are sent in the response.
            update_panel_data.Update();

        }
     
    }
}
