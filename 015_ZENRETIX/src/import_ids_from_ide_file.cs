/*
 * Imports student state IDs from an uploaded tab-separated file and reports the outcome of each
 * record in a grid. On each load the page first checks that the user is logged into a district and
 * holds privilege 7. When a file has been posted, it loads the current building's students into
 * memory. It then matches each "ID" record to a student by local student ID. Where the stored
 * state ID is blank or differs, it writes the file's state ID back to the students table. Each
 * record produces one summary row, and the rows are sorted by name and bound to the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

public class import_ids_from_ide_file : System.Web.UI.Page
{
    /// <summary>
    /// Shown only when the user is logged into a district; Page_Load hides it otherwise and shows
    /// pnl_notindistrict instead.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.UpdatePanel update_panel_data;
    protected progress Progress1;
    protected System.Web.UI.WebControls.Label lbl_files_to_merge;
    protected System.Web.UI.WebControls.FileUpload FileUpload1;
    protected System.Web.UI.WebControls.Button btn_import;
    protected System.Web.UI.WebControls.Button btn_summary_print;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.Label lbl_summary_header;
    /// <summary>
    /// Receives the sorted per-record summary table built in Page_Load, with columns LastName
    /// through Result.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_main;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The district check comes first, so a user outside a district sees only the message panel
        // and never reaches the privilege check or the import.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
            return;
        }
        else
        {
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;
        }

        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            Response.Redirect("~/NotAuth.aspx");
        }

        // The students table name is resolved through SqlTableDefinitions, while the contact table
        // name is fixed. Both names are concatenated into the SQL below.
        string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tblContacts = "StuContactRefOther";

        if (FileUpload1.HasFile)
        {
            // The whole posted file is read into one buffer sized by ContentLength before any
            // parsing starts.
            int file_length = FileUpload1.PostedFile.ContentLength;
            Byte[] imageData = new Byte[file_length];
            FileUpload1.FileContent.Read(imageData, 0, file_length);

            // ASCII decoding replaces any byte above 127 with '?', so non-ASCII characters in
            // names do not survive.
            var asciiChars = new System.Text.ASCIIEncoding().GetString(imageData);
            // Splitting on both '\r' and '\n' and dropping empty entries handles CRLF and LF files
            // alike and removes blank lines.
            var lines = asciiChars.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            System.Data.DataTable dt;
            System.Data.DataTable dt_individual;
            System.Data.DataRow dr;

            string lname, fname, gender, bdate, stateid;

            // dt collects one summary row per "ID" record; dt_individual is replaced below by the
            // query result.
            dt = new System.Data.DataTable();
            dt_individual = new System.Data.DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LastName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "FirstName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LegalLastName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LegalFirstName";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Gender";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "BirthDate";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "LocalStudentID";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StateID";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Result";
            dt.Columns.Add(dc);

            // Search names prefer the legal name and fall back to the preferred name, and the
            // preferred names are returned separately. The join to the contact table returns a row
            // for each matching contact row, so one student can appear more than once. Only
            // students whose DbBuildingNumber equals the current building's license number are
            // loaded.
            string sql = "SELECT s.StuRefNum, " +
                        " IFNULL(s.LegalLastName, s.LastName) AS LastName, " +
                        " IFNULL(s.LegalFirstName, s.FirstName) AS FirstName, " +
                        " s.LegalLastName, " +
                        " s.LegalFirstName, " +
                        " s.LastName AS PreferredLastName, " +
                        " s.FirstName AS PreferredFirstName, " +
                        " s.Gender, " +
                        " DATE_FORMAT(s.DateofBirth, '%m/%d/%Y') AS BirthDate, " +
                        " s.StudentID, " +
                        " s.GeneralStateID " +
                        "FROM " + tblStudents + " s " +
                        "JOIN " + tblContacts + " scro ON s.StuRefNum = scro.StuRefNum " +
                        "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ";";

            dt_individual = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            // Apostrophes are removed from the four name columns of the in-memory rows only; the
            // database keeps the original values. The cleaned legal names are the ones copied into
            // the summary on a match.
            foreach (System.Data.DataRow row in dt_individual.Rows)
            {
                string searchFirst = row["FirstName"].ToString();
                string searchLast = row["LastName"].ToString();
                string legalFirst = row["LegalFirstName"].ToString();
                string legalLast = row["LegalLastName"].ToString();

                row["FirstName"] = searchFirst.Replace("'", "");
                row["LastName"] = searchLast.Replace("'", "");
                row["LegalFirstName"] = legalFirst.Replace("'", "");
                row["LegalLastName"] = legalLast.Replace("'", "");
                
            }


            for (int i = 0; i < lines.Length; i++)
            {
                string[] values = lines[i].Split('\t');
                if (values.Length > 0) //skip blanks
                {
                    // Only records whose first field is "ID" and that have at least 14 fields are
                    // handled. Field 3 is the last name, 4 the first name, 7 the gender, 8 the
                    // birth date, 10 the local ID and 13 the state ID.
                    if (values[0] == "ID" && values.Length > 13) //we found a student ID
                    {
                        lname = values[3].ToString();
                        fname = values[4].ToString();
                        gender = values[7].ToString();
                        bdate = values[8].ToString();
                        string otherid = values[10].ToString();
                        stateid = values[13].ToString();

                        dr = dt.NewRow();
                        dr["Gender"] = gender;
                        dr["BirthDate"] = bdate;
                        dr["StateID"] = stateid;

                        // A record with an empty state ID is reported but never looked up or
                        // written.
                        if (stateid != "")
                        {
                            lname.Replace("'", "");
                            fname.Replace("'", "");

                            // Builds a DataTable.Select filter on StudentID. Doubling an
                            // apostrophe keeps the literal valid, so 12'3 becomes StudentID =
                            // '12''3'.
                            string findMyKid = " StudentID = '" + otherid.Replace("'", "''") + "'";

                            System.Data.DataRow[] founr = dt_individual.Select(findMyKid);
                            // Matching is by local ID alone, and a student with more than one row
                            // matches several times. Only an exact single match can update the
                            // database.
                            if(founr.Length > 1)
                            {
                                dr["Result"] = "More than one student matched criteria";
                                dr["LocalStudentID"] = otherid;
                            }
                            else if(founr.Length == 1)
                            {
                                string matchLegalLastName = founr[0]["LegalLastName"].ToString();
                                string matchLegalFirstName = founr[0]["LegalFirstName"].ToString();
                                string matchLastName = founr[0]["PreferredLastName"].ToString();
                                string matchFirstName = founr[0]["PreferredFirstName"].ToString();
                                string matchStuRefNum = founr[0]["StuRefNum"].ToString();
                                dr["LastName"] = matchLastName;
                                dr["FirstName"] = matchFirstName;
                                dr["LegalLastName"] = matchLegalLastName;
                                dr["LegalFirstName"] = matchLegalFirstName;
                                // A NULL GeneralStateID becomes "" through ToString, so it takes
                                // this branch. The file's state ID is then stored, escaped for
                                // MySQL.
                                if (founr[0]["GeneralStateID"].ToString() == "")
                                {
                                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tblStudents + " SET GeneralStateID='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stateid) + "' WHERE StuRefNum = " + matchStuRefNum + ";");
                                    dr["Result"] = "Acquired new State ID";
                                }
                                else if(founr[0]["GeneralStateID"].ToString() != stateid)
                                {
                                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tblStudents + " SET GeneralStateID='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stateid) + "' WHERE StuRefNum = " + matchStuRefNum + ";");
                                    dr["Result"] = "Updated State ID from " + founr[0]["GeneralStateID"].ToString() + " to " + stateid;
                                }
                                else
                                {
                                    // An identical stored ID causes no database write.
                                    dr["Result"] = "Had existing/matching State ID";
                                }
                            }
                            else
                            {
                                // Unmatched records show the names from the file and the local ID
                                // so they can be traced back.
                                dr["Result"] = "No student matched criteria";
                                dr["LocalStudentID"] = otherid;
                                dr["LastName"] = lname;
                                dr["FirstName"] = fname;
                                dr["LegalLastName"] = "";
                                dr["LegalFirstName"] = "";
                            }
                        }
                        else
                        {
                            // This row carries only gender, birth date and the empty state ID; its
                            // name columns stay unset.
                            dr["Result"] = "No State ID in import record.";
                        }
                        dt.Rows.Add(dr);
                    }
                }
            }


            // DataView.ToTable returns a new sorted copy, which replaces dt before binding.
            dt = new System.Data.DataView(dt)
            {
                Sort = "LastName, FirstName"
            }.ToTable();

            gv_main.DataSource = dt;
            gv_main.DataBind();


        } //fileupload has file

    }//page load
}//page
