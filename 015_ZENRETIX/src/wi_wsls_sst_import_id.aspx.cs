/*
 * Imports an uploaded file of state IDs and writes each record's ID onto the matching student in
 * the current building, then reports every outcome in grids. Page_Load checks the district login
 * and privilege, reads the upload as ASCII text, splits it into lines and comma fields, and
 * handles only records whose first field is "03". Each record is matched on last name, first name,
 * gender and birth date. A single match with a blank GeneralStateID is updated, and every other
 * outcome is collected in its own one-column table. Those tables are bound to grids at the end,
 * and btn_Show_OnClick reveals the error placeholder and print button that Page_Load hides on
 * every request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using GalmeNia;

public partial class WI_WSLS_SST_import_ID : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, including the postback that carries the upload, so import processing
    /// happens here and not in a button handler.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // When LoggedIntoDistrict returns true, the in-district panel is shown and the method
        // returns at once, so the privilege check and the import below run only on the branch
        // where it returns false.
        if (!Lic_Specs.LoggedIntoDistrict())
        {

            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
        }
        else
        {
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;
            return;
        }
        // Privilege 7 is required; Response.Redirect with one argument ends the current response,
        // so nothing below runs for an unauthorised user.
        if (!CurrentUserSettings.GetCurrentUserPriv(7)) { Page.Response.Redirect("~/NotAuth.aspx"); }
        // Both are hidden on every load, including postbacks; btn_Show_OnClick runs after
        // Page_Load in the page life cycle, so its reveal is the last setting on a click request.
        ph_errors.Visible = false;
        btn_print.Visible = false;

        gv_updated.DataBind(); 
        if (!Page.IsPostBack)
        {

            // Binding only on the first request keeps these grids as they are on postbacks until
            // an import rebinds them to new data.
            gv_No_State_ID_in_import_record.DataBind();
            gv_Existing_StateID_errors.DataBind();  
            gv_stu_not_found_errors.DataBind(); 
            

        }

        // Resolves the physical students table name once, because both the SELECT and the UPDATE
        // below build their SQL around it.
        string ayeartable = SqlTableDefinitions.GetAYearTablename("Students");



        
        if (FileUpload1.HasFile)
        {
            int length = FileUpload1.PostedFile.ContentLength;
            //CREATE A BYTE ARRAY TO STORE THE BYTES

            byte[] imgbyte = new byte[length];

            // Loads the whole posted file into the buffer sized from ContentLength before any
            // parsing starts.
            FileUpload1.FileContent.Read(imgbyte, 0, length);
            string importtext;
            string[] filelines;

            //read the bytes into a string.
            importtext = System.Text.Encoding.ASCII.GetString(imgbyte);

            // Splitting on both characters with RemoveEmptyEntries handles CRLF and LF files alike
            // and drops blank lines, so each entry is one non-empty line.
            filelines = importtext.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            // The first line is a date stamp and the last two are totals, so three lines are
            // subtracted; for example, a file with 13 non-empty lines reports 10 records.
            lbl_record_cnt.Text = "Records in import file: " + (filelines.Length - 3);

            lbl_record_cnt.Visible = true; 

            //first array item is date stamp - last 2 array items are the total row counts.
            //loop through all file lines
            string UID1, UID2, State_ID, First_Name, M_Name, Last_Name, Suffix, Birth_Date, Gender, RACE,ENROLL_DATE,EXIT_DATE,NORELEASE_IND;

            DataTable dt_Import = new DataTable();
            DataTable dt;
            DataRow dr_new; 

            
            // The ERROR column is the schema template for all result tables; Clone below copies
            // the schema without rows, so each table gets its own column.
            DataColumn dc_error = new DataColumn();
            dc_error.DataType = System.Type.GetType("System.String");
            dc_error.ColumnName = "ERROR";


            DataTable dt_errors_no_match = new DataTable();
            dt_errors_no_match.Columns.Add(dc_error);

            DataTable dt_errors_already_has_id = dt_errors_no_match.Clone();
            DataTable dt_errors_no_id = dt_errors_no_match.Clone(); 
            DataTable dt_more_than_one_match = dt_errors_no_match.Clone();
            // Despite its single ERROR column, this table collects the students whose state ID was
            // written, and it feeds gv_updated.
            DataTable gv = dt_errors_no_match.Clone();






            // Every import column is a string, and each one takes the trimmed value of the field
            // at the matching position in a "03" line.
            DataColumn dc_UID1 = new DataColumn();
            dc_UID1.DataType = System.Type.GetType("System.String");
            dc_UID1.ColumnName = "UID1";
            dt_Import.Columns.Add(dc_UID1);

            DataColumn dc_UID2 = new DataColumn();
            dc_UID2.DataType = System.Type.GetType("System.String");
            dc_UID2.ColumnName = "UID2";
            dt_Import.Columns.Add(dc_UID2);

            DataColumn dc_State_ID = new DataColumn();
            dc_State_ID.DataType = System.Type.GetType("System.String");
            dc_State_ID.ColumnName = "State_ID";
            dt_Import.Columns.Add(dc_State_ID);

            DataColumn dc_First_Name = new DataColumn();
            dc_First_Name.DataType = System.Type.GetType("System.String");
            dc_First_Name.ColumnName = "First_Name";
            dt_Import.Columns.Add(dc_First_Name);

            DataColumn dc_M_Name = new DataColumn();
            dc_M_Name.DataType = System.Type.GetType("System.String");
            dc_M_Name.ColumnName = "M_Name";
            dt_Import.Columns.Add(dc_M_Name);

            DataColumn dc_Last_Name = new DataColumn();
            dc_Last_Name.DataType = System.Type.GetType("System.String");
            dc_Last_Name.ColumnName = "Last_Name";
            dt_Import.Columns.Add(dc_Last_Name);

            DataColumn dc_Suffix = new DataColumn();
            dc_Suffix.DataType = System.Type.GetType("System.String");
            dc_Suffix.ColumnName = "Suffix";
            dt_Import.Columns.Add(dc_Suffix);

            DataColumn dc_Birth_Date = new DataColumn();
            dc_Birth_Date.DataType = System.Type.GetType("System.String");
            dc_Birth_Date.ColumnName = "Birth_Date";
            dt_Import.Columns.Add(dc_Birth_Date);

            DataColumn dc_Gender = new DataColumn();
            dc_Gender.DataType = System.Type.GetType("System.String");
            dc_Gender.ColumnName = "Gender";
            dt_Import.Columns.Add(dc_Gender);

            DataColumn dc_RACE = new DataColumn();
            dc_RACE.DataType = System.Type.GetType("System.String");
            dc_RACE.ColumnName = "RACE";
            dt_Import.Columns.Add(dc_RACE);

            DataColumn dc_ENROLL_DATE = new DataColumn();
            dc_ENROLL_DATE.DataType = System.Type.GetType("System.String");
            dc_ENROLL_DATE.ColumnName = "ENROLL_DATE";
            dt_Import.Columns.Add(dc_ENROLL_DATE);

            DataColumn dc_EXIT_DATE = new DataColumn();
            dc_EXIT_DATE.DataType = System.Type.GetType("System.String");
            dc_EXIT_DATE.ColumnName = "EXIT_DATE";
            dt_Import.Columns.Add(dc_EXIT_DATE);

            DataColumn dc_NORELEASE_IND = new DataColumn();
            dc_NORELEASE_IND.DataType = System.Type.GetType("System.String");
            dc_NORELEASE_IND.ColumnName = "NORELEASE_IND";
            dt_Import.Columns.Add(dc_NORELEASE_IND);

            DataColumn dc_Result = new DataColumn();
            dc_Result.DataType = System.Type.GetType("System.String");
            dc_Result.ColumnName = "Result";
            dt_Import.Columns.Add(dc_Result);


            // Fields are split on every comma regardless of quotes, so a value that contains a
            // comma shifts all later fields by one position.
            char[] splitchars = new char[] { ',' };




            for (int loopc = 0; loopc < filelines.Length; loopc++)
            {
                string[] currentline = filelines[loopc].Split(splitchars);



                if (currentline.Length > 0)
                {
                    // Substring(1, Length - 2) removes the first and last characters, the quote
                    // marks around each field; a field shorter than two characters throws here.
                    if (currentline[0].Substring(1, currentline[0].Length - 2).Trim() == "03")
                    {
                        // A "03" line must have at least 14 fields (indexes 0 to 13); a shorter
                        // line throws IndexOutOfRangeException and stops the whole import.
                        UID1 = currentline[1].Substring(1, currentline[1].Length - 2).Trim().ToString();
                        UID2 = currentline[2].Substring(1, currentline[2].Length - 2).Trim().ToString();
                        State_ID = currentline[3].Substring(1, currentline[3].Length - 2).Trim().ToString();
                        First_Name = currentline[4].Substring(1, currentline[4].Length - 2).Trim().ToString();
                        M_Name = currentline[5].Substring(1, currentline[5].Length - 2).Trim().ToString();
                        Last_Name = currentline[6].Substring(1, currentline[6].Length - 2).Trim().ToString();
                        Suffix = currentline[7].Substring(1, currentline[7].Length - 2).Trim().ToString();
                        Birth_Date = currentline[8].Substring(1, currentline[8].Length - 2).Trim().ToString();
                        Gender = currentline[9].Substring(1, currentline[9].Length - 2).Trim().ToString();
                        RACE = currentline[10].Substring(1, currentline[10].Length - 2).Trim().ToString();
                        ENROLL_DATE = currentline[11].Substring(1, currentline[11].Length - 2).Trim().ToString();
                        EXIT_DATE = currentline[12].Substring(1, currentline[12].Length - 2).Trim().ToString();
                        NORELEASE_IND = currentline[13].Substring(1, currentline[13].Length - 2).Trim().ToString();


                        dr_new = dt_Import.NewRow();
                        dr_new["UID1"] = UID1;
                        dr_new["UID2"] = UID2;
                        dr_new["State_ID"] = State_ID;
                        dr_new["First_Name"] = First_Name;
                        dr_new["M_Name"] = M_Name;
                        dr_new["Last_Name"] = Last_Name;
                        dr_new["Suffix"] = Suffix;
                        dr_new["Birth_Date"] = Birth_Date;
                        dr_new["Gender"] = Gender;
                        dr_new["RACE"] = RACE;
                        dr_new["ENROLL_DATE"] = ENROLL_DATE;
                        dr_new["EXIT_DATE"] = EXIT_DATE;
                        dr_new["NORELEASE_IND"] = NORELEASE_IND;
                        

                        // An empty state ID skips the database lookup entirely, and the record is
                        // listed under "No State ID in import record."
                        if (State_ID != "")
                        {
                            
                                // Matches within the current building on last name, first name,
                                // gender and birth date reformatted for MySQL; the row count picks
                                // the branch: more than one is ambiguous, one may be updated, and
                                // zero is no match.
                                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.LastName,s.FirstName,s.Gender,DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS 'Birth Date',s.GeneralStateID FROM " + ayeartable + " s WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.LastName='" + MySqlHelper.EscapeString(Last_Name) + "' AND s.FirstName='" + MySqlHelper.EscapeString(First_Name) + "' AND s.Gender='" + MySqlHelper.EscapeString(Gender) + "' AND s.DateOfBirth='" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(Birth_Date)) + "';");

                                if (dt.Rows.Count > 1)
                                {
                                    DataRow dr_no_match = dt_more_than_one_match.NewRow();
                                    dr_no_match["ERROR"] = First_Name + "," + Last_Name + " DOB: " + Birth_Date + " Gender : " + Gender;
                                    dt_more_than_one_match.Rows.Add(dr_no_match);
                                    dr_new["Result"] = "More than one student matched criteria";
                                }
                                else if (dt.Rows.Count == 1)
                                {
                                    // An existing ID is never overwritten; only a blank
                                    // GeneralStateID leads to the UPDATE.
                                    if (dt.Rows[0]["GeneralStateID"].ToString() == "")
                                    {
                                        // The UPDATE's WHERE clause repeats the SELECT's building,
                                        // name, gender and birth-date criteria, so it targets the
                                        // row that was just found to be the only match.
                                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + ayeartable + " SET GeneralStateID='" + MySqlHelper.EscapeString(State_ID) + "' WHERE DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND LastName='" + MySqlHelper.EscapeString(Last_Name) + "' AND FirstName='" + MySqlHelper.EscapeString(First_Name) + "' AND Gender='" + MySqlHelper.EscapeString(Gender) + "' AND DateOfBirth='" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(Birth_Date)) + "';");
                                        DataRow dr_gv = gv.NewRow();
                                        dr_gv["ERROR"] = First_Name + "," + Last_Name + " DOB: " + Birth_Date + " Gender : " + Gender;
                                        gv.Rows.Add(dr_gv);
                                        dr_new["Result"] = "Updated State ID";
                                        
                                    }
                                    else
                                    {
                                        DataRow dr_already_has_ID = dt_errors_already_has_id.NewRow();
                                        dr_already_has_ID["ERROR"] = First_Name + "," + Last_Name + " DOB: " + Birth_Date + " Gender : " + Gender;
                                        dt_errors_already_has_id.Rows.Add(dr_already_has_ID);
                                        dr_new["Result"] = "Had existing State ID";
                                    }

                                }
                                else
                                {
                                    DataRow dr_no_match = dt_errors_no_match.NewRow();
                                    dr_no_match["ERROR"] = First_Name + "," + Last_Name + " DOB: " + Birth_Date + " Gender : " + Gender;
                                    dt_errors_no_match.Rows.Add(dr_no_match);
                                    // The building number is added to the message so the user can
                                    // see which building was searched.
                                    dr_new["Result"] = "No student matched criteria in BLDG " + Lic_Specs.CurrentBuildingSpecs().lic_Number;
                                }
                            
                        }
                        else
                        {
                            DataRow dr_no_match = dt_errors_no_id.NewRow();
                            dr_no_match["ERROR"] = First_Name + "," + Last_Name + " DOB: " + Birth_Date + " Gender : " + Gender;
                            dt_errors_no_id.Rows.Add(dr_no_match);
                            dr_new["Result"] = "No State ID in import record.";
                        }


                        // Each "03" record is added to dt_Import with its Result text, whichever
                        // branch set that text.
                        dt_Import.Rows.Add(dr_new);


                    }






                }






            }



            // Each grid is bound to new data only when its table has rows; otherwise the grid
            // keeps whatever it already showed.
            if (dt_errors_no_id.Rows.Count > 0)
            {
                gv_No_State_ID_in_import_record.DataSource = dt_errors_no_id;
                gv_No_State_ID_in_import_record.DataBind();
                gv_No_State_ID_in_import_record.Visible = true;
            }

            if (dt_errors_no_match.Rows.Count > 0)
            {
                // The count covers only records that had a state ID but matched no student;
                // records without an ID are counted in dt_errors_no_id.
                lbl_record_no_match_cnt.Text = "Records with no student match: " + dt_errors_no_match.Rows.Count;
                gv_stu_not_found_errors.DataSource = dt_errors_no_match;
                gv_stu_not_found_errors.DataBind();
                gv_stu_not_found_errors.Visible = true;
            }

       

            if (dt_errors_already_has_id.Rows.Count > 0)
            {
                lbl_id_processed.Text = "Students with Existing IDs: " + dt_errors_already_has_id.Rows.Count;
                lbl_id_processed.Visible = true;

                gv_Existing_StateID_errors.DataSource = dt_errors_already_has_id;
                gv_Existing_StateID_errors.DataBind();
                gv_Existing_StateID_errors.Visible = true;
            }

            // gv holds only students whose ID was actually written, so this count is the number of
            // successful updates in this upload.
            if (gv.Rows.Count > 0)
            {
                lbl_new_id.Text = "new IDs: " + gv.Rows.Count;
                lbl_new_id.Visible = true;
                gv_updated.DataSource = gv;
                gv_updated.DataBind();
                gv_updated.Visible = true;
            }

            // Ambiguous matches are shown by name, birth date and gender so the user can resolve
            // them by hand; none of them was updated.
            if (dt_more_than_one_match.Rows.Count > 0)
            {
                gv_more_than_one_match.DataSource = dt_more_than_one_match;
                gv_more_than_one_match.DataBind();
                gv_more_than_one_match.Visible = true;
            }

        }
    }


    /// <summary>
    /// Shows the error placeholder and print button for this response only, because the next
    /// Page_Load hides them again.
    /// </summary>
    protected void btn_Show_OnClick(object sender, EventArgs e)
    {
        
        ph_errors.Visible = true;
        btn_print.Visible = true;
    }
    

}
