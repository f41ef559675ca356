/*
 * Picks a random verification sample of approved free or reduced lunch accounts, about three
 * percent, filling it first with error-prone applications, and can later list the accounts already
 * picked. btn_search_Click either builds a preview or reads past picks, depending on the
 * drop-down. The preview keeps its chosen rows in session through dt_3_percent_apps and its counts
 * in hidden fields. rpt_main_ItemDataBound reads those hidden fields while the preview repeater
 * binds. btn_select_Click then marks the stored rows' detail records, so it depends on a preview
 * having run first in the same session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using TelmeLio;
using System.Data.Odbc;
using MySql.Data.MySqlClient;
using System.Text.RegularExpressions;


public partial class lunch_error_prone_3_percent : System.Web.UI.Page {

    /// <summary>
    /// Session-backed store for the rows chosen by the last preview. It holds null until a preview
    /// has run in this session, and btn_select_Click reads it back on a later request.
    /// </summary>
    public DataTable dt_3_percent_apps {

        // Returns null when the session key is absent and otherwise casts the stored object back
        // to a DataTable.
        get { return (Session["dt_3_percent_apps"] == null) ? null : (DataTable)Session["dt_3_percent_apps"]; }
        set { Session["dt_3_percent_apps"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e) {

        // Runs on every request, postbacks included, once for each of the two values passed.
        CurrentUserSettings.GetCurrentUserPriv(9);
        CurrentUserSettings.GetCurrentUserPriv(12);
    }

    /// <summary>
    /// Index 0 of the drop-down builds a new random sample from current data. Any other index only
    /// reads back accounts whose detail rows were already flagged as selected.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e) {

        // Students, lunch and transaction tables are resolved through GetAYearTablename, while the
        // contact tables use fixed names.
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string student_lunch_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string contacts_tablename = "Contacts";
        string stucontactref_tablename = "StuContactRef";
        string transactions_header_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string transactions_detail_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        string building_num = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Strips every non-digit, so "B-012" becomes "012" and a null licence number becomes "".
        // The result is compared with "000" and written unquoted into the SQL below as a number,
        // so "012" matches building 12.
        building_num = Regex.Replace(building_num ?? "", "[^0-9]", "");

        // dt gets one row per approved account, and dt2 gets one row per error-prone account, with
        // identical columns. Because the columns match, rows from either table can later be
        // imported into a clone of dt2.
        DataTable dt = new DataTable();
        DataColumn dc = new DataColumn();

        //randomnumber
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int64");
        dc.ColumnName = "RandomNumber";
        dt.Columns.Add(dc);

        //accounttype
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "AccountType";
        dt.Columns.Add(dc);

        //accountname
        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "AccountName";
        dt.Columns.Add(dc);

        //detailid
        dc = new DataColumn();
        // An Int16 column holds DetailID values only up to 32767.
        dc.DataType = Type.GetType("System.Int16");
        dc.ColumnName = "DetailID";
        dt.Columns.Add(dc);

        //*****************
        //A second datatable to store error prone accounts
        DataTable dt2 = new DataTable();
        DataColumn dc2 = new DataColumn();


        //randomnumber
        dc2 = new DataColumn();
        dc2.DataType = Type.GetType("System.Int64");
        dc2.ColumnName = "RandomNumber";
        dt2.Columns.Add(dc2);


        //accounttype
        dc2 = new DataColumn();
        dc2.DataType = Type.GetType("System.String");
        dc2.ColumnName = "AccountType";
        dt2.Columns.Add(dc2);

        //accountname
        dc2 = new DataColumn();
        dc2.DataType = Type.GetType("System.String");
        dc2.ColumnName = "AccountName";
        dt2.Columns.Add(dc2);

        //detailid
        dc2 = new DataColumn();
        dc2.DataType = Type.GetType("System.Int16");
        dc2.ColumnName = "DetailID";
        dt2.Columns.Add(dc2);




        // Preview branch. It ends by binding rpt_main and enabling btn_select.
        if (ddl_search_type.SelectedIndex == 0) {

            string select_sql = "";

            //filter based on building - building 000 is not filtered
            if (building_num == "000") {

                // The first part gives family accounts through RecordType 7 links. The second
                // gives family accounts through RecordType 1 links for students with no RecordType
                // 7 link. The third gives 'Student' accounts, with FamRefNum 0, for students with
                // neither link. Every part requires a member, lunch status F or R and a grade
                // other than 98. Sorting by FamRefNum keeps a family's students next to each
                // other, which the account grouping loops below rely on.
                select_sql = "SELECT scr.FamRefNum , 0 AS DetailID , 'Family' AS AccountType , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , " +
                "s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scr.RecordType " +
                "FROM " + contacts_tablename + " c " +
                "JOIN " + stucontactref_tablename + " scr ON c.FamRefNum = scr.FamRefNum " +
                "AND scr.RecordType = 7 " +
                "JOIN " + students_tablename + " s ON scr.StuRefNum = s.StuRefNum " +
                "JOIN " + student_lunch_tablename + " sl ON sl.StuRefNum = s.StuRefNum " +
                "WHERE s.IsMember = 1 " +
                "AND sl.LunchStatus IN ('F', 'R') " +
                "AND s.Grade <> 98 " +
                "UNION " +
                "SELECT scr.FamRefNum , 0 AS DetailID , 'Family' AS AccountType , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , " +
                "s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scr.RecordType " +
                "FROM " + contacts_tablename + " c " +
                "JOIN " + stucontactref_tablename + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 " +
                "JOIN " + students_tablename + " s ON scr.StuRefNum = s.StuRefNum " +
                "JOIN " + student_lunch_tablename + " sl ON sl.StuRefNum = s.StuRefNum " +
                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontactref_tablename + " WHERE RecordType IN (7)) " +
                "AND s.IsMember = 1 " +
                "AND sl.LunchStatus IN ('F', 'R') " +
                "AND s.Grade <> 98 " +
                "UNION " +
                "SELECT 0 AS FamRefNum , 0 AS DetailID , 'Student' AS AccountType , '' AS ContactName , s.StuRefNum , " +
                "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , 0 AS RecordType " +
                "FROM " + students_tablename + " s " +
                "JOIN " + student_lunch_tablename + " sl ON sl.StuRefNum = s.StuRefNum " +
                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontactref_tablename + " WHERE RecordType IN (1, 7)) " +
                "AND s.IsMember = 1 " +
                "AND sl.LunchStatus IN ('F', 'R') " +
                "AND s.Grade <> 98 " +
                "ORDER BY FamRefNum, StuRefNum;";
            } else {
                // Same three-part UNION as the all-buildings query, with the building filter added
                // to each part.
                select_sql = "SELECT scr.FamRefNum , 0 AS DetailID , 'Family' AS AccountType , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , " +
                "s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scr.RecordType " +
                "FROM " + contacts_tablename + " c " +
                "JOIN " + stucontactref_tablename + " scr ON c.FamRefNum = scr.FamRefNum " +
                "AND scr.RecordType = 7 " +
                "JOIN " + students_tablename + " s ON scr.StuRefNum = s.StuRefNum " +
                "JOIN " + student_lunch_tablename + " sl ON sl.StuRefNum = s.StuRefNum " +
                "WHERE s.IsMember = 1 " +
                "AND sl.LunchStatus IN ('F', 'R') " +
                "AND s.DbBuildingNumber = " + building_num + " " +
                "AND s.Grade <> 98 " +
                "UNION " +
                "SELECT scr.FamRefNum , 0 AS DetailID , 'Family' AS AccountType , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , " +
                "s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scr.RecordType " +
                "FROM " + contacts_tablename + " c " +
                "JOIN " + stucontactref_tablename + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 " +
                "JOIN " + students_tablename + " s ON scr.StuRefNum = s.StuRefNum " +
                "JOIN " + student_lunch_tablename + " sl ON sl.StuRefNum = s.StuRefNum " +
                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontactref_tablename + " WHERE RecordType IN (7)) " +
                "AND s.IsMember = 1 " +
                "AND sl.LunchStatus IN ('F', 'R') " +
                "AND s.DbBuildingNumber = " + building_num + " " +
                "AND s.Grade <> 98 " +
                "UNION " +
                "SELECT 0 AS FamRefNum , 0 AS DetailID , 'Student' AS AccountType , '' AS ContactName , s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                "0 AS RecordType " +
                "FROM " + students_tablename + " s " +
                "JOIN " + student_lunch_tablename + " sl ON sl.StuRefNum = s.StuRefNum " +
                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + stucontactref_tablename + " WHERE RecordType IN (1, 7)) " +
                "AND s.IsMember = 1 " +
                "AND sl.LunchStatus IN ('F', 'R') " +
                "AND s.DbBuildingNumber = " + building_num + " " +
                "AND s.Grade <> 98 " +
                "ORDER BY FamRefNum, StuRefNum;";

            }
            // Candidate rows, one per student and linking family. After the removals below, this
            // table feeds both the approved list and the error-prone list.
            DataTable available_apps = TelmeLio.DataAccess.RunSqlQuerywithDataTable(select_sql);

            //temp table of accounts with transactions of type 10 (no longer Free/Reduced) that should not be selected at all for preview and print
            DataTable dt_student_applications_deleted = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum " +
                "FROM " + transactions_header_tablename + " t " +
                "LEFT JOIN " + transactions_detail_tablename + " d ON d.DetailID = t.DetailID " +
                "WHERE t.TransactionType = 10 " +
                "AND t.IsBeenDeleted = 0;");
            // For every student with an undeleted type 10 transaction, all of that student's
            // candidate rows are removed. The Select check skips the full scan when the student is
            // not present.
            for (int i = 0; i < dt_student_applications_deleted.Rows.Count; i++) {

                long StuRefNum = Convert.ToInt64(dt_student_applications_deleted.Rows[i]["StuRefNum"]);
                if (available_apps.Select("StuRefNum = " + StuRefNum.ToString() + "").Length > 0) {

                    foreach (DataRow dr_avail_app in available_apps.Rows) {

                        long StuRefNum2 = Convert.ToInt64(dr_avail_app["StuRefNum"]);

                        if (StuRefNum == StuRefNum2) {

                            dr_avail_app.Delete();

                        }

                    }

                    // Commits the deletions so the removed rows leave the collection before later
                    // loops index into it.
                    available_apps.AcceptChanges();
                }
            }

            //Datatable of applications with their error prone flag
            DataTable dt_3_percent_applications = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.StuRefNum,  IFNULL(d.DetailID, 0) AS DetailID,  s.LastName,  s.FirstName,  IFNULL(d.ErrorProne, 0) AS ErrorProne FROM " +
            transactions_header_tablename + " t " +
            "LEFT JOIN " + transactions_detail_tablename + " d ON d.DetailID = t.DetailID " +
            "LEFT JOIN " + students_tablename + " s ON s.sturefnum = t.sturefnum " +
            "WHERE t.TransactionType in (4,5) " +
            "AND t.IsBeenDeleted = 0 " +
            "ORDER BY s.lastname,s.firstname, d.DetailID;");

            //create clone or original table to be the template for the new datatable
            DataTable dt_selected_apps = available_apps.Clone();

            // Keeps only candidates whose student has an undeleted type 4 or 5 transaction. The
            // DetailID comes from the first match in that query's order (last name, first name,
            // d.DetailID), where a missing detail row reads as 0.
            for (int i = 0; i < available_apps.Rows.Count; i++) {

                long StuRefNum = Convert.ToInt64(available_apps.Rows[i]["StuRefNum"]);


                if (dt_3_percent_applications.Select("StuRefNum = " + StuRefNum.ToString() + "").Length > 0) {

                    DataRow dr_avail_app = dt_selected_apps.NewRow();
                    dr_avail_app["FamRefNum"] = available_apps.Rows[i]["FamRefNum"];
                    dr_avail_app["AccountType"] = available_apps.Rows[i]["AccountType"];
                    dr_avail_app["ContactName"] = available_apps.Rows[i]["ContactName"];
                    dr_avail_app["StuRefNum"] = available_apps.Rows[i]["StuRefNum"];
                    dr_avail_app["StudentName"] = available_apps.Rows[i]["StudentName"];
                    dr_avail_app["RecordType"] = available_apps.Rows[i]["RecordType"];
                    dr_avail_app["DetailID"] = dt_3_percent_applications.Select("StuRefNum = " + StuRefNum.ToString() + "")[0]["DetailID"];
                    dt_selected_apps.Rows.Add(dr_avail_app);
                }
            }

            // Undeleted type 4 or 5 transactions from the contact-level header table, looked up by
            // StuRefNum in the RecordType 1 checks.
            string transactions_header_tablename_contact = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
            DataTable dt_contact_applications_deleted = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + transactions_header_tablename_contact + " WHERE IsBeenDeleted = 0 AND TransactionType IN (4,5);");



            // A RecordType 1 row is deleted when its student has no contact-level transaction and
            // appears more than once with RecordType 1. The Select count includes the current row,
            // so "> 1" means another RecordType 1 row exists for that student. For example,
            // student 42 linked to families 100 and 200 gives a count of 2.
            for (int i = 0; i < dt_selected_apps.Rows.Count; i++) {

                long StuRefNum = Convert.ToInt64(dt_selected_apps.Rows[i]["StuRefNum"]);

                if (Convert.ToInt32(dt_selected_apps.Rows[i]["RecordType"]) == 1) {

                    DataRow[] foundRows;
                    foundRows = dt_contact_applications_deleted.Select("StuRefNum = " + StuRefNum.ToString() + "");


                    DataRow[] foundRows2;
                    foundRows2 = dt_selected_apps.Select("RecordType = 1 AND StuRefNum = " + StuRefNum.ToString() + "");

                    if (foundRows.Length == 0 && foundRows2.Length > 1) {

                        dt_selected_apps.Rows[i].Delete();

                    }
                }


            }
            // Commits the deletions before the rows are walked by index in the grouping loop.
            dt_selected_apps.AcceptChanges();



            ////Select 3 Percent error prone students
            // Random number generator
            Random random = new Random();

            //Select candidate available approved applications and assign a random row number
            for (int i = 0; i < dt_selected_apps.Rows.Count; i++) {
                // Despite its name, StuRefNum here holds the row's FamRefNum, and StuRefNum2 holds
                // the previous row's. A row is added when the family changes or is 0, so
                // FamRefNums 0, 0, 100, 100, 200 give four accounts. A family's account takes the
                // DetailID of its first listed student.
                long StuRefNum = Convert.ToInt64(dt_selected_apps.Rows[i]["FamRefNum"]);
                long StuRefNum2 = 0;
                if (i > 0) {

                    StuRefNum2 = Convert.ToInt64(dt_selected_apps.Rows[i - 1]["FamRefNum"]);

                }
                if (StuRefNum != StuRefNum2 || StuRefNum == 0) {
                    DataRow dr_avail_app = dt.NewRow();
                    // Random.Next(10000) returns 0 to 9999 and serves only as a sort key, so ties
                    // are possible.
                    dr_avail_app["RandomNumber"] = random.Next(10000);
                    dr_avail_app["AccountType"] = dt_selected_apps.Rows[i]["AccountType"].ToString();
                    dr_avail_app["DetailID"] = dt_selected_apps.Rows[i]["DetailID"];

                    // Student accounts (FamRefNum 0) have an empty ContactName, so the student's
                    // name is used instead.
                    if (StuRefNum == 0) {
                        dr_avail_app["AccountName"] = dt_selected_apps.Rows[i]["StudentName"].ToString();
                    } else {
                        dr_avail_app["AccountName"] = dt_selected_apps.Rows[i]["ContactName"].ToString();
                    }

                    dt.Rows.Add(dr_avail_app);
                }
            }


            //Select the accounts of error prone applications

            //select available error prone apps  create clone or original table to be the template for the new datatable
            DataTable dt_available_error_prone_apps = available_apps.Clone();

            // Same filter as the approved list, but only transactions flagged ErrorProne = 1
            // count. DetailID is taken from the first error-prone match.
            for (int i = 0; i < available_apps.Rows.Count; i++) {

                long StuRefNum = Convert.ToInt64(available_apps.Rows[i]["StuRefNum"]);

                if (dt_3_percent_applications.Select("ErrorProne = 1 AND StuRefNum = " + StuRefNum.ToString() + "").Length > 0) {

                    DataRow dr_avail_app = dt_available_error_prone_apps.NewRow();
                    dr_avail_app["FamRefNum"] = available_apps.Rows[i]["FamRefNum"];
                    dr_avail_app["AccountType"] = available_apps.Rows[i]["AccountType"];
                    dr_avail_app["ContactName"] = available_apps.Rows[i]["ContactName"];
                    dr_avail_app["StuRefNum"] = available_apps.Rows[i]["StuRefNum"];
                    dr_avail_app["StudentName"] = available_apps.Rows[i]["StudentName"];
                    dr_avail_app["RecordType"] = available_apps.Rows[i]["RecordType"];
                    dr_avail_app["DetailID"] = dt_3_percent_applications.Select("ErrorProne = 1 AND StuRefNum = " + StuRefNum.ToString() + "")[0]["DetailID"];
                    dt_available_error_prone_apps.Rows.Add(dr_avail_app);
                }
            }

            // Same RecordType 1 duplicate removal as the approved list, applied to the error-prone
            // candidates.
            for (int i = 0; i < dt_available_error_prone_apps.Rows.Count; i++) {

                long StuRefNum = Convert.ToInt64(dt_available_error_prone_apps.Rows[i]["StuRefNum"]);

                if (Convert.ToInt32(dt_available_error_prone_apps.Rows[i]["RecordType"]) == 1) {// contact student for account

                    DataRow[] foundRows;
                    foundRows = dt_contact_applications_deleted.Select("StuRefNum = " + StuRefNum.ToString() + "");


                    DataRow[] foundRows2;
                    foundRows2 = dt_available_error_prone_apps.Select("RecordType = 1 AND StuRefNum = " + StuRefNum.ToString() + "");

                    if (foundRows.Length == 0 && foundRows2.Length > 1) {

                        dt_available_error_prone_apps.Rows[i].Delete();

                    }
                }


            }
            // Commits deletions before the error-prone grouping loop indexes the rows.
            dt_available_error_prone_apps.AcceptChanges();

            //Select Accounts

            //Select Error prone accounts and assign a random row number
            random = new Random();
            // Groups error-prone rows into accounts by FamRefNum in the same way as dt, so every
            // dt2 account also appears in dt.
            for (int i = 0; i < dt_available_error_prone_apps.Rows.Count; i++) {
                long StuRefNum = Convert.ToInt64(dt_available_error_prone_apps.Rows[i]["FamRefNum"]);
                long StuRefNum2 = 0;
                if (i > 0) {

                    StuRefNum2 = Convert.ToInt64(dt_available_error_prone_apps.Rows[i - 1]["FamRefNum"]);

                }
                if (StuRefNum != StuRefNum2 || StuRefNum == 0) {
                    DataRow dr_avail_app = dt2.NewRow();
                    dr_avail_app["RandomNumber"] = random.Next(10000);
                    dr_avail_app["AccountType"] = dt_available_error_prone_apps.Rows[i]["AccountType"].ToString();
                    dr_avail_app["DetailID"] = dt_available_error_prone_apps.Rows[i]["DetailID"];

                    if (StuRefNum == 0) {
                        dr_avail_app["AccountName"] = dt_available_error_prone_apps.Rows[i]["StudentName"].ToString();
                    } else {
                        dr_avail_app["AccountName"] = dt_available_error_prone_apps.Rows[i]["ContactName"].ToString();
                    }

                    dt2.Rows.Add(dr_avail_app);
                }
            }

            int available_apps_count = dt.Rows.Count;
            int error_prone_count = dt2.Rows.Count;
            // Three percent, rounded up. For example, 101 accounts give 3.03, so 4; 100 give 3; 1
            // gives 1; and 0 gives 0.
            int three_percent_count = Convert.ToInt32(Math.Ceiling(available_apps_count * 0.03));
            // rpt_main_ItemDataBound converts these hidden values to integers during DataBind.
            // They must be filled before binding, because an empty value cannot be converted.
            hdn_available_applications_count.Value = available_apps_count.ToString();
            hdn_available_error_prone_count.Value = error_prone_count.ToString();
            hdn_three_percent_count.Value = three_percent_count.ToString();


            //Sort datatables by Random number
            DataTable table_sorted = new DataView(dt) {
                Sort = "RandomNumber"
            }.ToTable();

            // Sorting on the random key gives a random order, and ToTable copies the rows into new
            // tables.
            DataTable table_sorted2 = new DataView(dt2) {
                Sort = "RandomNumber"
            }.ToTable() ;

            //new datatable to bind to repeater
            DataTable dt_selected = table_sorted2.Clone();

            //Add error prone apps first
            int count = 0;

            // Takes the smaller of the target count and the number of error-prone accounts. For
            // example, a target of 4 with 1 error-prone account gives 1.
            if (three_percent_count <= table_sorted2.Rows.Count) {
                count =  three_percent_count;
            } else {
                count =  table_sorted2.Rows.Count;
            }

            //add error prone apps first
            for (int i = 0; i < count; i++) {
               // Error-prone accounts go in first, in random order.
               dt_selected.ImportRow(table_sorted2.Rows[i]);
            }

            //if there are remaining apps add those
            if (count < three_percent_count) {

                // The shortfall is filled from approved accounts in random order, skipping any
                // whose AccountName appears in dt2. Names, not ids, decide the match, so two
                // accounts with identical names are treated as one. For example, a target of 4
                // with 1 error-prone account gives remaining 3. If too few unmatched names exist,
                // the list ends shorter than the target.
                int remaining = three_percent_count - count;
                int newly_added = 0;
                //Add aproved apps to fill out the list if there were not enough apps with error prone apps
                for (int i = 0; i < table_sorted.Rows.Count; i++) {

                    string account_name = table_sorted.Rows[i]["AccountName"].ToString();

                    bool found = false;

                    for (int j = 0; j < dt2.Rows.Count; j++) {

                        if (dt2.Rows[j]["AccountName"].ToString() == account_name) {
                            found = true;
                            break;

                        }

                    }

                    if (!found) {

                        //found = false so add to list
                        dt_selected.ImportRow(table_sorted.Rows[i]);
                        newly_added++;
                        if (newly_added == remaining) {
                            break;

                        }


                    }
                }
            }


            // Kept in session so btn_select_Click can mark these rows' DetailIDs on the next
            // postback.
            dt_3_percent_apps = dt_selected;

            // DataBind raises rpt_main_ItemDataBound, which reads the hidden counts set above.
            rpt_main.DataSource = dt_selected;
            rpt_main.DataBind();

            // A bound DataTable is shown through its DefaultView, so setting its Sort orders the
            // detail lists by account name.
            if (cb_include_details_lists.Checked) {

                if (error_prone_count > 0) {
                    dt2.DefaultView.Sort = "AccountName";
                    rpt_error_prone_applications.Visible = true;
                    rpt_error_prone_applications.DataSource = dt2;
                    rpt_error_prone_applications.DataBind();
                }
                if (available_apps_count > 0) {
                    dt.DefaultView.Sort = "AccountName";
                    rpt_approved_applications.Visible = true;
                    rpt_approved_applications.DataSource = dt;
                    rpt_approved_applications.DataBind();
                }

            } else {
                rpt_error_prone_applications.Visible = false;
                rpt_approved_applications.Visible = false;
            }

            // Marks that a preview exists and enables btn_select, which writes the previewed rows.
            hdn_did_preview.Value = "true";
            btn_select.Enabled = true;
            update_panel_data.Update();

        } else {

            // Lists students whose detail row has WasSelectedRandom = 1. The first part names the
            // RecordType 7 contact, and the second part names contacts of any other record type.
            // GROUP BY collapses each part to one row per student, but the UNION can still return
            // a student once from each part.
            DataTable dt_selected = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.StuRefNum, scr.FamRefNum, CONCAT(c.LastName, ', ', c.FirstName) AS AccountName, d.SelectedDate FROM " + transactions_header_tablename + " t " +
            "LEFT JOIN " + transactions_detail_tablename + " d ON d.DetailID = t.DetailID " +
            "JOIN " + stucontactref_tablename + " scr ON t.StuRefNum=scr.StuRefNum " +
            "JOIN " + contacts_tablename + " c ON scr.FamRefNum=c.FamRefNum " +
            "WHERE t.IsBeenDeleted=0 AND WasSelectedRandom=1 AND scr.RecordType=7 " +
            "GROUP BY StuRefNum " +
            "UNION SELECT t.StuRefNum, scr.FamRefNum, CONCAT(c.LastName, ', ', c.FirstName) AS AccountName, d.SelectedDate FROM " + transactions_header_tablename + " t " +
            "LEFT JOIN " + transactions_detail_tablename + " d ON d.DetailID = t.DetailID " +
             "JOIN " + stucontactref_tablename + " scr ON t.StuRefNum=scr.StuRefNum " +
            "JOIN " + contacts_tablename + " c ON scr.FamRefNum=c.FamRefNum " +
            "WHERE t.IsBeenDeleted=0 AND WasSelectedRandom=1 AND (scr.RecordType NOT IN (7)) " +
            "GROUP BY StuRefNum;");

            rpt_selected_main.DataSource = dt_selected;
            rpt_selected_main.DataBind();

            update_panel_selected.Update();
        }

        // Printing is enabled after either branch.
        btn_print.Enabled = true;
        update_panel_search.Update();
    }

    /// <summary>
    /// Builds the header text from the hidden counts. The first label is the same in both cases.
    /// The second label says whether enough error-prone accounts existed to fill the target, or
    /// whether approved accounts were added to make up the count.
    /// </summary>
    protected void rpt_main_ItemDataBound(object sender, RepeaterItemEventArgs e) {

        Repeater rpt_main = (Repeater)sender;
        int available_apps_count = Convert.ToInt32(hdn_available_applications_count.Value);
        int error_prone_count = Convert.ToInt32(hdn_available_error_prone_count.Value);
        int three_percent_count = Convert.ToInt32(hdn_three_percent_count.Value);

        if (e.Item.ItemType == ListItemType.Header) {


            Label lbl_header = (Label)e.Item.FindControl("lbl_header");
            Label lbl_header2 = (Label)e.Item.FindControl("lbl_header2");
            if (three_percent_count <= error_prone_count) {
                lbl_header.Text = "Error prone 3% (" + three_percent_count.ToString() + ") of " + available_apps_count.ToString() + " accounts with Approved Applications for Free or Reduced Meals.";
                lbl_header2.Text = "There were a total of " + error_prone_count.ToString() + " error prone applications in the data at the time this report was run.";
                    
            }else {
                lbl_header.Text = "Error prone 3% (" + three_percent_count.ToString() + ") of " + available_apps_count.ToString() + " accounts with Approved Applications for Free or Reduced Meals.";
                lbl_header2.Text = "There were only " + error_prone_count.ToString() + " Free/Reduced applications that were error prone, so some applications listed in the Verification List are not actually error prone.";

            }


        }

        // When the footer binds, every data item has already been added, so a count below 1 means
        // the preview returned no rows.
        if (rpt_main.Items.Count < 1) {
            if (e.Item.ItemType == ListItemType.Footer) {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;

            }
        }




    }

    /// <summary>
    /// Shows the empty-data label in the footer when no previously selected accounts were bound.
    /// </summary>
    protected void rpt_selected_main_ItemDataBound(object sender, RepeaterItemEventArgs e) {

        if (e.Item.ItemType == ListItemType.Footer) {
            if (((Repeater)sender).Items.Count < 1) {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data2");
                lbl_no_data.Visible = true;

            }
        }



    }

    /// <summary>
    /// Index 0 shows the preview panel with its select button and details checkbox, and any other
    /// index shows the already-selected panel in their place.
    /// </summary>
    protected void ddl_search_type_change(object sender, EventArgs e) {


        if (ddl_search_type.SelectedIndex == 0) {


            pnl_data.Visible = true;
            pnl_selected.Visible = false;
            btn_select.Visible = true;
            cb_include_details_lists.Visible = true;
            pnl_data.Visible = true;
            pnl_selected.Visible = false;

        } else {
            pnl_data.Visible = false;
            pnl_selected.Visible = true;
            btn_select.Visible = false;
            cb_include_details_lists.Visible = false;
            pnl_data.Visible = false;
            pnl_selected.Visible = true;
        }

        update_panel2.Update();

    }

    /// <summary>
    /// For each row of the last preview held in session, WasSelectedRandom and SelectedDate are set
    /// on its detail record. These are the columns the already-selected listing reads.
    /// </summary>
    protected void btn_select_Click(object sender, EventArgs e) {

        string transactions_detail_tablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");

        DataTable selected_apps = dt_3_percent_apps;

        int num_selected_apps = selected_apps.Rows.Count;

        for (int i = 0; i < num_selected_apps; i++) {

            long DetailID = 0;
            // TryParse leaves DetailID at 0 when the value is empty or not a number. Such rows,
            // like rows whose DetailID is 0, are skipped.
            long.TryParse(selected_apps.Rows[i]["DetailID"].ToString(), out DetailID);

            if (DetailID > 0) {

                // Each selected detail row is updated in its own call.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + transactions_detail_tablename + " SET WasSelectedRandom = 1, SelectedDate = NOW() WHERE DetailID=" + DetailID.ToString() + ";");
            }
        }

        // The alert is shown once after the loop, however many rows were updated.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveNewPW", "<script language='javascript'>alert('Applications Saved'); </script>", false);
        // Clears the preview flag after saving.
        hdn_did_preview.Value = "false";

        update_panel_search.Update();

    }



}
