using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class fee_balance_sheet : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The export button sits inside an update panel, so it is registered for a full postback;
        // a partial AJAX postback could not carry the CSV file download back to the browser.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_Export);
        if (!Page.IsPostBack)
        {
            // this next line is required for page security to work
            CurrentUserSettings.GetCurrentUserPriv(14);

            // if we're not logged into the district then set us to "No Access"
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // Only the visibility of the placeholders changes here, and the rest of first-load
                // setup still runs below.
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                lbl_no_access.Text = "Log into the district to access the Fee Balance Sheet.";
            }

            // this line sets what happens when you click one of the radio buttons
            rbl_include.Attributes.Add("onclick", "return IncludeChanges();");

            // user cannot print at first, and we cannot see the data
            ph_header.Visible = false;

            // this first type of sheet is first, so click it
            rbl_select.SelectedValue = "SF";
            // "B" is the default include mode, and ManageInclude fills both limit boxes with
            // -10.00 to match it.
            rbl_include.SelectedValue = "B";
            ManageInclude();

            // Both panels are refreshed so the default selections and the hidden header show up on
            // first load.
            update_panel_search.Update();
            update_panel_data.Update();
        }
    }

    // ************************************************************
    // ********** this section handles searches ********************

    // this checks what you have selected & then uses the proper search function
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Only "SF" and "O" run a report; any other value leaves the data panel as it was.
        string selected = rbl_select.SelectedValue;
        switch (selected)
        {
            case "SF":
                RunBalanceSheet();
                break;
            case "O":
                RunBalanceSheetOrganization();
                break;
        }
    }

    // this either lets you choose 2 balances or uses no min balance/all accounts
    protected void ManageInclude()
    {
        string inc = rbl_include.SelectedValue;
        switch (inc)
        {
            // include "balance_limit" users
            case "B":
                lbl_balance.Enabled = true;
                txt_balance.Enabled = true;
                txt_balance.Text = "-10.00";
                lbl_balance_reduced.Enabled = true;
                txt_balance_reduced.Enabled = true;
                txt_balance_reduced.Text = "-10.00";
                break;
                
            // include "all accounts"/"only nonzero" users
            case "A":
            case "NZ":
                lbl_balance.Enabled = false;
                txt_balance.Enabled = false;
                // The grey background is set here but never reset in case "B", so once a box has
                // been disabled it stays grey after it is enabled again.
                txt_balance.BackColor = System.Drawing.Color.LightGray;
                txt_balance.Text = "";
                lbl_balance_reduced.Enabled = false;
                txt_balance_reduced.Enabled = false;
                txt_balance_reduced.BackColor = System.Drawing.Color.LightGray;
                txt_balance_reduced.Text = "";
                break;
        }
    }

    // this function is used to reset the search to default values
    protected void ResetSearch()
    {
        // These values match the defaults that Page_Load sets through ManageInclude.
        rbl_select.SelectedValue = "SF";
        rbl_include.SelectedValue = "B";
        lbl_balance.Enabled = true;
        txt_balance.Enabled = true;
        txt_balance.Text = "-10.00";
        lbl_balance_reduced.Enabled = true;
        txt_balance_reduced.Enabled = true;
        txt_balance_reduced.Text = "-10.00";
    }

    // this function displays the Organization-based balance sheet
    protected void RunBalanceSheetOrganization()
    {
        // determine table names
        string t_sud = SqlTableDefinitions.GetAYearTablename("Students");
        // Per-year tables are resolved by name; the contact, link and phone tables are shared
        // across years.
        string t_lun = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string t_bal = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");
        string t_f_bal = SqlTableDefinitions.GetAYearTablename("FamilyFeeBalance_View");
        string TABLE_contacts = "Contacts";
        string TABLE_link = "StuContactRef";
        string TABLE_phones = "ContactsPhones";

        // determine the logic to restrict display of records
        string inc = rbl_include.SelectedValue;
        switch (inc)
        {
            case "B":
                // read in the balance limits
                double lim = Convert.ToDouble(txt_balance.Text);
                double lim_reduced = Convert.ToDouble(txt_balance_reduced.Text);
                // This only builds the caption; RemoveAccountsMinimumBalances parses the same
                // boxes again for the filtering.
                lbl_selected_type.Text = String.Format("${0:f2}", lim) + " - Minimum Balance/";
                lbl_selected_type.Text += String.Format("${0:f2}", lim_reduced) + " - Minimum Balance (reduced)";
                break;

            case "A":
                lbl_selected_type.Text = "All Accounts";
                break;

            case "NZ":
                lbl_selected_type.Text = "Accounts with a nonzero balance";
                break;
        }
        
        // create new table to store the results
        System.Data.DataTable dt_new = new System.Data.DataTable();
        // dt_new is the display table, with one header row per contact and one row per student.
        // The column names must match the repeater bindings, the sort string and
        // CreateExportDataTable.
        System.Data.DataColumn dc_new = new System.Data.DataColumn();

        // integer
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Int64");
        dc_new.ColumnName = "FamRefNum";
        dt_new.Columns.Add(dc_new);

        // string, ID
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "ID";
        dt_new.Columns.Add(dc_new);

        // string, Name
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "Name";
        dt_new.Columns.Add(dc_new);

        // decimal
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Double");
        dc_new.ColumnName = "Balance";
        dt_new.Columns.Add(dc_new);

        // Grade
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "Grade";
        dt_new.Columns.Add(dc_new);

        // IsMember
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Boolean");
        dc_new.ColumnName = "IsMember";
        dt_new.Columns.Add(dc_new);

        // IsChild
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Boolean");
        dc_new.ColumnName = "IsChild";
        dt_new.Columns.Add(dc_new);

        // ContactFirstName
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "ContactFirstName";
        dt_new.Columns.Add(dc_new);

        // ContactLastName
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "ContactLastName";
        dt_new.Columns.Add(dc_new);

        // StudentFirstName
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "StudentFirstName";
        dt_new.Columns.Add(dc_new);

        // StudentLastName
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "StudentLastName";
        dt_new.Columns.Add(dc_new);

        // Lunch Status
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "LunchStatus";
        dt_new.Columns.Add(dc_new);
        
        // Calculated Limit Balance
        dc_new = new System.Data.DataColumn();
        // The display rows never set this column, so it stays DBNull here; it only carries values
        // in dt_fee during the minimum-balance pass.
        dc_new.DataType = System.Type.GetType("System.Double");
        dc_new.ColumnName = "CalculatedBalance";
        dt_new.Columns.Add(dc_new);

        // Phone
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "Phone";
        dt_new.Columns.Add(dc_new);

        // get all students
        System.Data.DataTable dt_fee = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
            ", c.LastName AS ContactLastName , c.FirstName AS ContactFirstName , p.number AS Phone " +
            ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance " +
            ", s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName " +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus " +
            ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance " +
            ", s.Grade , 0.0 AS CalculatedBalance " +
            "FROM " +
            TABLE_contacts + " c " +
            "LEFT JOIN " +
                TABLE_phones + " p " +
                "ON p.FamRefNum = c.FamRefNum " +
                "AND p.id = (SELECT ID FROM " + TABLE_phones + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1) " +
            // connect students to contacts
            "JOIN " +
                TABLE_link + " scr " +
                "ON c.FamRefNum = scr.FamRefNum " +
                "AND scr.RecordType = 9 " +
            "JOIN " + t_sud + " s ON scr.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + t_f_bal + " clb ON clb.FamRefNum = c.FamRefNum " +
            "LEFT JOIN " + t_lun + " sl ON sl.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + t_bal + " slb ON slb.StuRefNum = s.StuRefNum " +
            "ORDER BY FamRefNum;");

        // modify the balances if the "minimum balance(s)" option was selected
        // this function will remove any account whose balance is within its minimum amount
        switch (inc)
        {
            case "B":
                // The filters expect dt_fee ordered by FamRefNum so that all rows of one contact
                // are next to each other.
                dt_fee = RemoveAccountsMinimumBalances(dt_fee);
                break;
            case "NZ":
                dt_fee = RemoveZeroAccounts(dt_fee);
                break;
        }
        
        // build proper formatted accounts
        for (int i = 0; i < dt_fee.Rows.Count; i++)
        {
            // Both rows are created on every pass, but row1 is only added for the first row of a
            // new contact.
            System.Data.DataRow row1 = dt_new.NewRow();
            System.Data.DataRow row2 = dt_new.NewRow();

            // see if this is a "new contact"
            Int64 prev_fam_id = 0;
            // prev_fam_id starts at 0, so the first row with a nonzero FamRefNum always counts as
            // a new contact.
            if (i == 0)
            { prev_fam_id = 0; }
            else
            { prev_fam_id = Convert.ToInt64(dt_fee.Rows[i - 1]["FamRefNum"]); }

            Int64 fam_id = Convert.ToInt64(dt_fee.Rows[i]["FamRefNum"]);
            int grade = Convert.ToInt32(dt_fee.Rows[i]["Grade"]);

            // insert the FamRefNum
            row2["FamRefNum"] = dt_fee.Rows[i]["FamRefNum"].ToString();

            // there is no contact balance for column
            // the account forms the last name part
            if (fam_id == 0)
            {
                // Grade 98 marks an adult; the query also gives adults the lunch status 'A'.
                if (grade != 98) { row2["ID"] = dt_fee.Rows[i]["StudentID"].ToString(); }
                else { row2["ID"] = "Adult"; }

                // A leading "*" marks a student whose IsMember flag is false.
                if (Convert.ToBoolean(dt_fee.Rows[i]["IsMember"])) { row2["Name"] = dt_fee.Rows[i]["StudentName"]; }
                else { row2["Name"] = "*" + dt_fee.Rows[i]["StudentName"]; }
                // Rows with no contact copy the student's own name into the contact name columns,
                // so the sort places them among the contacts by student name.
                row2["ContactFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                row2["ContactLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                row2["StudentFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                row2["StudentLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                row2["Balance"] = Convert.ToDouble(dt_fee.Rows[i]["StudentBalance"]);
                row2["Grade"] = grade;
                row2["IsMember"] = Convert.ToBoolean(dt_fee.Rows[i]["IsMember"]);
                row2["IsChild"] = false;
                row2["LunchStatus"] = dt_fee.Rows[i]["LunchStatus"].ToString();
                row2["Phone"] = dt_fee.Rows[i]["Phone"].ToString();
                
                dt_new.Rows.Add(row2);
            }
            else if (fam_id != prev_fam_id)
            {
                // The header row's Balance is the contact balance. Its student rows below also
                // carry their own StudentBalance, so the SUM total includes both.
                row1["ID"] = "Organization";
                row1["Name"] = dt_fee.Rows[i]["ContactName"];
                row1["ContactFirstName"] = dt_fee.Rows[i]["ContactFirstName"].ToString();
                row1["ContactLastName"] = dt_fee.Rows[i]["ContactLastName"].ToString();
                row1["StudentFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                row1["StudentLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                row1["Balance"] = Convert.ToDouble(dt_fee.Rows[i]["ContactBalance"]);
                // A text value goes into the string Grade column so that header rows can be told
                // apart from numeric grades.
                row1["Grade"] = "Family";
                row1["IsMember"] = true;
                row1["IsChild"] = false;
                row1["Phone"] = dt_fee.Rows[i]["Phone"].ToString();
                // The header row takes the student name columns from the contact's first row.
                // Because the header has IsChild false, the sort still places it ahead of its
                // children.
                dt_new.Rows.Add(row1);

                // 99 indicates "not a member of the FamRefNum"
                // so don't use them if they aren't a member
                if (grade != 99)
                {
                    if (grade != 98) { row2["ID"] = dt_fee.Rows[i]["StudentID"].ToString(); }
                    else { row2["ID"] = "Adult"; }

                    if (Convert.ToBoolean(dt_fee.Rows[i]["IsMember"])) { row2["Name"] = dt_fee.Rows[i]["StudentName"]; }
                    else { row2["Name"] = "*" + dt_fee.Rows[i]["StudentName"]; }
                    row2["ContactFirstName"] = dt_fee.Rows[i]["ContactFirstName"].ToString();
                    row2["ContactLastName"] = dt_fee.Rows[i]["ContactLastName"].ToString();
                    row2["StudentFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                    row2["StudentLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                    row2["Balance"] = Convert.ToDouble(dt_fee.Rows[i]["StudentBalance"]);
                    row2["Grade"] = grade;
                    row2["IsMember"] = Convert.ToBoolean(dt_fee.Rows[i]["IsMember"]);
                    row2["IsChild"] = true;
                    row2["LunchStatus"] = dt_fee.Rows[i]["LunchStatus"].ToString();
                    row2["Phone"] = dt_fee.Rows[i]["Phone"].ToString();
                    dt_new.Rows.Add(row2);
                }
            }
            else
            {
                if (grade != 98) { row2["ID"] = dt_fee.Rows[i]["StudentID"].ToString(); }
                else { row2["ID"] = "Adult"; }

                if (Convert.ToBoolean(dt_fee.Rows[i]["IsMember"])) { row2["Name"] = dt_fee.Rows[i]["StudentName"]; }
                else { row2["Name"] = "*" + dt_fee.Rows[i]["StudentName"]; }
                row2["ContactFirstName"] = dt_fee.Rows[i]["ContactFirstName"].ToString();
                row2["ContactLastName"] = dt_fee.Rows[i]["ContactLastName"].ToString();
                row2["StudentFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                row2["StudentLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                row2["Balance"] = Convert.ToDouble(dt_fee.Rows[i]["StudentBalance"]);
                row2["Grade"] = grade;
                row2["IsMember"] = Convert.ToBoolean(dt_fee.Rows[i]["IsMember"]);
                row2["IsChild"] = true;
                row2["LunchStatus"] = dt_fee.Rows[i]["LunchStatus"].ToString();
                row2["Phone"] = dt_fee.Rows[i]["Phone"].ToString();

                dt_new.Rows.Add(row2);
            }
        }

        // order the accounts by last name, then first name, then child/not child
        System.Data.DataView dv_fee = new System.Data.DataView(dt_new);
        // When the report is empty, the total is hidden and print and export are disabled. Nothing
        // in this method enables export again when rows are found.
        if (dt_new.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            ph_total.Visible = true;
            // Compute returns DBNull when no rows exist, which is why the sum is only taken inside
            // this branch.
            double total = Convert.ToDouble(dt_new.Compute("SUM(Balance)", ""));
            lbl_total_amount.Text = String.Format("$ {0:f2}", total);
        }
        else
        {
            btn_print.Enabled = false;
            btn_Export.Enabled = false;
            ph_total.Visible = false;
        }
        // IsChild false sorts before true, so within the same contact name the contact's header
        // row comes before its students.
        dv_fee.Sort = "ContactLastName, ContactFirstName, IsChild, StudentLastName, StudentFirstName";
        rpt_contacts.DataSource = dv_fee;
        rpt_contacts.DataBind();

        // creates an exportable table of the same data
        CreateExportDataTable(dv_fee.ToTable());

        ph_header.Visible = true;
        update_panel_data.Update();
    }

    // this function displays the Simple Balance Sheet (not Organization-based)
    protected void RunBalanceSheet()
    {
        // determine table names
        string t_sud = SqlTableDefinitions.GetAYearTablename("Students");
        string t_lun = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string t_bal = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");
        string t_f_bal = SqlTableDefinitions.GetAYearTablename("FamilyFeeBalance_View");
        string TABLE_contacts = "Contacts";
        string TABLE_link = "StuContactRef";
        string TABLE_phones = "ContactsPhones";

        // determine the logic to restrict display of records
        string inc = rbl_include.SelectedValue;
        // This RecordType selects the contact links for this report; the organization report uses
        // 9 instead.
        int sturefnum = 8;
        switch (inc)
        {
            case "B":
                // read in the balance limits
                double lim = Convert.ToDouble(txt_balance.Text);
                double lim_reduced = Convert.ToDouble(txt_balance_reduced.Text);
                lbl_selected_type.Text = String.Format("${0:f2}", lim) + " - Minimum Balance/";
                lbl_selected_type.Text += String.Format("${0:f2}", lim_reduced) + " - Minimum Balance (reduced)";
                break;

            case "A":
                lbl_selected_type.Text = "All Accounts";
                break;

            case "NZ":
                lbl_selected_type.Text = "Accounts with a nonzero balance";
                break;
        }
        
        // create new table to store the results
        System.Data.DataTable dt_new = new System.Data.DataTable();
        System.Data.DataColumn dc_new = new System.Data.DataColumn();

        // integer
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Int64");
        dc_new.ColumnName = "FamRefNum";
        dt_new.Columns.Add(dc_new);

        // string, ID/Contact
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "ID";
        dt_new.Columns.Add(dc_new);

        // string, Name/Contact Name
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "Name";
        dt_new.Columns.Add(dc_new);

        // decimal, Limit Balance
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Double");
        dc_new.ColumnName = "Balance";
        dt_new.Columns.Add(dc_new);

        // Grade
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "Grade";
        dt_new.Columns.Add(dc_new);

        // IsMember
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Boolean");
        dc_new.ColumnName = "IsMember";
        dt_new.Columns.Add(dc_new);

        // IsChild
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Boolean");
        dc_new.ColumnName = "IsChild";
        dt_new.Columns.Add(dc_new);

        // ContactFirstName
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "ContactFirstName";
        dt_new.Columns.Add(dc_new);

        // ContactLastName
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "ContactLastName";
        dt_new.Columns.Add(dc_new);

        // StudentFirstName
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "StudentFirstName";
        dt_new.Columns.Add(dc_new);

        // StudentLastName
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "StudentLastName";
        dt_new.Columns.Add(dc_new);

        // Lunch Status
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "LunchStatus";
        dt_new.Columns.Add(dc_new);

        // Calculated Limit Balance
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.Double");
        dc_new.ColumnName = "CalculatedBalance";
        dt_new.Columns.Add(dc_new);

        // Phone
        dc_new = new System.Data.DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "Phone";
        dt_new.Columns.Add(dc_new);

        // get all lunch students
        System.Data.DataTable dt_fee = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
            ", c.LastName AS ContactLastName , c.FirstName AS ContactFirstName , p.number AS Phone " +
            ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance " +
            ", s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName " +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus " +
            ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance " +
            ", s.Grade , 0.0 AS CalculatedBalance " +
            "FROM " +
            TABLE_contacts + " c " +
            "LEFT JOIN " +
                TABLE_phones + " p " +
                "ON p.FamRefNum = c.FamRefNum " +
                "AND p.id = (SELECT ID FROM " + TABLE_phones + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1) " +
            // connect students to contacts
            "JOIN " + TABLE_link + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = " + sturefnum.ToString() + " " +
            "JOIN " + t_sud + " s ON scr.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + t_f_bal + " clb ON clb.FamRefNum = c.FamRefNum " +
            "LEFT JOIN " + t_lun + " sl ON sl.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + t_bal + " slb ON slb.StuRefNum = s.StuRefNum " +
            // additional union for non-family students
            "UNION " +
            "SELECT " +
            "0 AS FamRefNum , '' AS ContactName " +
            ", '' AS ContactLastName , '' AS ContactFirstName , '' AS Phone " +
            ", 0.00 AS ContactBalance " +
            ", s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName " +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus " +
            ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance " +
            ", s.Grade , 0.0 AS CalculatedBalance " +
            "FROM " + t_sud + " s " +
            "LEFT JOIN " + t_lun + " sl ON sl.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + t_bal + " slb ON slb.StuRefNum = s.StuRefNum " +
            "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + TABLE_link + " WHERE RecordType = " + sturefnum.ToString() + ") " +
            // additional union for other contacts with no students
            "UNION " +
            "SELECT " +
            "c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
            ", c.LastName AS ContactLastName , c.FirstName AS ContactFirstName , p.number AS Phone " +
            ", CAST(clb.Balance AS DECIMAL(10,2)) AS ContactBalance " +
            ", 0 AS IsMember , 0 AS StudentID , 0 AS StuRefNum , '' AS StudentLastName , '' AS StudentFirstName " +
            ", '' AS StudentName , '' AS LunchStatus , 0.00 AS StudentBalance , 99 AS Grade , 0.00 AS CalculatedBalance " +
            "FROM " +
            TABLE_contacts + " c " +
            "LEFT JOIN " +
                TABLE_phones + " p " +
                "ON c.FamRefNum = p.FamRefNum " +
                "AND p.ID = (SELECT ID FROM " + TABLE_phones + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1) " +
            // restrict results to contacts
            "JOIN " + t_f_bal + " clb ON clb.FamRefNum = c.FamRefNum " +
            "WHERE c.FamRefNum NOT IN " +
            "(SELECT x2.FamRefNum FROM " + t_sud + " x1 JOIN " + 
                TABLE_link + " x2 ON x1.StuRefNum = x2.StuRefNum AND x2.RecordType = " + sturefnum.ToString() + " " +
                "WHERE c.FamRefNum = x2.FamRefNum" +
            ") " +
            "ORDER BY FamRefNum;");

        // modify the balances if the "minimum balance(s)" option was selected
        // this function will remove any account whose balance is within its minimum amount
        switch (inc)
        {
            case "B":
                dt_fee = RemoveAccountsMinimumBalances(dt_fee);
                break;
            case "NZ":
                dt_fee = RemoveZeroAccounts(dt_fee);
                break;
        }
        
        // build proper formatted accounts
        for (int i = 0; i < dt_fee.Rows.Count; i++)
        {
            System.Data.DataRow row1 = dt_new.NewRow();
            System.Data.DataRow row2 = dt_new.NewRow();

            // see if this is a "new contact"
            Int64 prev_fam_id = 0;
            if (i == 0)
            { prev_fam_id = 0; }
            else
            { prev_fam_id = Convert.ToInt64(dt_fee.Rows[i - 1]["FamRefNum"]); }

            Int64 fam_id = Convert.ToInt64(dt_fee.Rows[i]["FamRefNum"]);
            int grade = Convert.ToInt32(dt_fee.Rows[i]["Grade"]);

            // insert the FamRefNum
            row2["FamRefNum"] = dt_fee.Rows[i]["FamRefNum"].ToString();

            // there is no contact balance for column
            // the account forms the last name part
            if (fam_id == 0)
            {
                if (grade != 98) { row2["ID"] = dt_fee.Rows[i]["StudentID"].ToString(); }
                else { row2["ID"] = "Adult"; }

                if (Convert.ToBoolean(dt_fee.Rows[i]["IsMember"])) { row2["Name"] = dt_fee.Rows[i]["StudentName"]; }
                else { row2["Name"] = "*" + dt_fee.Rows[i]["StudentName"]; }
                row2["ContactFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                row2["ContactLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                row2["StudentFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                row2["StudentLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                row2["Balance"] = Convert.ToDouble(dt_fee.Rows[i]["StudentBalance"]);
                row2["Grade"] = grade;
                row2["IsMember"] = Convert.ToBoolean(dt_fee.Rows[i]["IsMember"]);
                row2["IsChild"] = false;
                row2["LunchStatus"] = dt_fee.Rows[i]["LunchStatus"].ToString();
                row2["Phone"] = dt_fee.Rows[i]["Phone"].ToString();

                dt_new.Rows.Add(row2);
            }
            else if (fam_id != prev_fam_id)
            {
                // The header row carries the whole contact balance for the family.
                row1["ID"] = "Family";
                row1["Name"] = dt_fee.Rows[i]["ContactName"];
                row1["ContactFirstName"] = dt_fee.Rows[i]["ContactFirstName"].ToString();
                row1["ContactLastName"] = dt_fee.Rows[i]["ContactLastName"].ToString();
                row1["StudentFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                row1["StudentLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                row1["Balance"] = Convert.ToDouble(dt_fee.Rows[i]["ContactBalance"]);
                row1["Grade"] = "Family";
                row1["IsMember"] = true;
                row1["IsChild"] = false;
                row1["Phone"] = dt_fee.Rows[i]["Phone"].ToString();

                dt_new.Rows.Add(row1);

                // 99 indicates "not a member of the FamRefNum"
                // so don't use them if they aren't a member
                if (grade != 99)
                {
                    if (grade != 98) { row2["ID"] = dt_fee.Rows[i]["StudentID"].ToString(); }
                    else { row2["ID"] = "Adult"; }

                    if (Convert.ToBoolean(dt_fee.Rows[i]["IsMember"])) { row2["Name"] = dt_fee.Rows[i]["StudentName"]; }
                    else { row2["Name"] = "*" + dt_fee.Rows[i]["StudentName"]; }
                    row2["ContactFirstName"] = dt_fee.Rows[i]["ContactFirstName"].ToString();
                    row2["ContactLastName"] = dt_fee.Rows[i]["ContactLastName"].ToString();
                    row2["StudentFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                    row2["StudentLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                    // Child rows are given a balance of 0 so that SUM(Balance) counts the family
                    // balance only once, on the header row.
                    row2["Balance"] = 0;
                    row2["Grade"] = grade;
                    row2["IsMember"] = Convert.ToBoolean(dt_fee.Rows[i]["IsMember"]);
                    row2["IsChild"] = true;
                    row2["LunchStatus"] = dt_fee.Rows[i]["LunchStatus"].ToString();
                    row2["Phone"] = dt_fee.Rows[i]["Phone"].ToString();

                    dt_new.Rows.Add(row2);
                }
            }
            else
            {
                if (grade != 98) { row2["ID"] = dt_fee.Rows[i]["StudentID"].ToString(); }
                else { row2["ID"] = "Adult"; }

                if (Convert.ToBoolean(dt_fee.Rows[i]["IsMember"])) { row2["Name"] = dt_fee.Rows[i]["StudentName"]; }
                else { row2["Name"] = "*" + dt_fee.Rows[i]["StudentName"]; }
                row2["ContactFirstName"] = dt_fee.Rows[i]["ContactFirstName"].ToString();
                row2["ContactLastName"] = dt_fee.Rows[i]["ContactLastName"].ToString();
                row2["StudentFirstName"] = dt_fee.Rows[i]["StudentFirstName"].ToString();
                row2["StudentLastName"] = dt_fee.Rows[i]["StudentLastName"].ToString();
                row2["Balance"] = 0;
                row2["Grade"] = grade;
                row2["IsMember"] = Convert.ToBoolean(dt_fee.Rows[i]["IsMember"]);
                row2["IsChild"] = true;
                row2["LunchStatus"] = dt_fee.Rows[i]["LunchStatus"].ToString();
                row2["Phone"] = dt_fee.Rows[i]["Phone"].ToString();

                dt_new.Rows.Add(row2);
            }
        }

        // order the accounts by last name, then first name, then child/not child
        System.Data.DataView dv_fee = new System.Data.DataView(dt_new);
        if (dt_new.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            ph_total.Visible = true;
            double total = Convert.ToDouble(dt_new.Compute("SUM(Balance)", ""));
            lbl_total_amount.Text = String.Format("$ {0:f2}", total);
        }
        else
        {
            btn_print.Enabled = false;
            btn_Export.Enabled = false;
            ph_total.Visible = false;
        }
        dv_fee.Sort = "ContactLastName, ContactFirstName, IsChild, StudentLastName, StudentFirstName";
        rpt_contacts.DataSource = dv_fee;
        rpt_contacts.DataBind();
        
        // creates an exportable table of the same data
        CreateExportDataTable(dv_fee.ToTable());

        ph_header.Visible = true;
        update_panel_data.Update();
    }

    // this function removes balances over a certain amount
    protected System.Data.DataTable RemoveAccountsMinimumBalances(System.Data.DataTable dt_temp)
    {
        // determine table names
        string t_tra = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

        // lowest is the smallest of 0, lim and lim_reduced. For example, lim -10.00 and
        // lim_reduced -5.00 give -10.00, while lim 5.00 and lim_reduced 3.00 give 0.00.
        double lim = Convert.ToDouble(txt_balance.Text);
        double lim_reduced = Convert.ToDouble(txt_balance_reduced.Text);
        double lowest = 0.00;
        if (lim < lowest) { lowest = lim; }
        if (lim_reduced < lowest) { lowest = lim_reduced; }
        double lowestbalance = lowest;
        
        // this is a list of students that are eligible for minimum balances
        // i.e. students with more than 0 transactions from being entered to present
        System.Data.DataTable dt_limtrans = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT AutoSequenceId , StuRefNum , TransactionDate , Amount FROM " + t_tra + " " +
            "WHERE IsBeenDeleted = 0 " +
            "AND TransactionType NOT IN (0,21,22,23,1);"
        );

        // here's how limits are allocated:
        //
        // 1. students without transactions have a limit of lowest
        // 2. students with transactions and reduced lunch status have a limit of lim_reduced
        // 3. students with transactions and free lunch status have a limit of lowest
        // 4. all other students with transactions (paid, adults) have a limit of lim
        
        // for each student, assign their balance column to their limit
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            // get this student's lunch status so we can compare to their transactions list
            Int64 stu_refnum = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);
            // Students from the grade-99 contact branch have StuRefNum 0 and an empty lunch
            // status, so they only match transactions recorded under StuRefNum 0.
            string stu_status = dt_temp.Rows[i]["LunchStatus"].ToString();

            // check to see if this student has any transactions besides first entry
            double limit = 0.00;
            bool has_trans = false;
            string s_filter = "StuRefNum = " + stu_refnum.ToString();
            System.Data.DataRow[] foundRows;
            // Any transaction row that is not deleted and whose type is outside the excluded list
            // counts; the amounts and dates are not used here.
            foundRows = dt_limtrans.Select(s_filter);
            if (foundRows.Length != 0) { has_trans = true; }

            if (!has_trans)
            {
                limit = lowest;
            }
            else
            {
                // Unknown lunch statuses fall through to the default and get the paid limit lim.
                switch (stu_status)
                {
                    // reduced
                    case "R":
                        limit = lim_reduced;
                        break;

                    // free
                    case "F":
                        limit = lowest;
                        break;

                    // paying
                    case "P":
                    case "A":
                    default:
                        limit = lim;
                        break;
                }
            }

            // CalculatedBalance in dt_temp is reused to hold each row's limit for the second pass.
            dt_temp.Rows[i]["CalculatedBalance"] = limit;
        }

        // go through each row
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            // Rows already deleted as part of a family block in an earlier pass are skipped here.
            // Reading their fields would throw a DeletedRowInaccessibleException.
            if (dt_temp.Rows[i].RowState != System.Data.DataRowState.Deleted)
            {
                // see if this is a contact
                Int64 famrefnum = Convert.ToInt64(dt_temp.Rows[i]["FamRefNum"]);
                double balance = 0.00;

                if (famrefnum == 0)
                {
                    // get this student's proper ID and limit
                    double stu_balance = Convert.ToDouble(dt_temp.Rows[i]["StudentBalance"]);
                    double stu_limit = Convert.ToDouble(dt_temp.Rows[i]["CalculatedBalance"]);

                    // round the balance to 2 places, away from zero
                    //
                    // the double decimal places prevent problems relating to "floating point accuracy" issues
                    balance = Math.Round(stu_balance - stu_limit, 2, MidpointRounding.AwayFromZero);
                    if (balance >= 0)
                    {
                        // this row should be removed as they're within the limit
                        dt_temp.Rows[i].Delete();
                    }
                }
                else
                {
                    // get the contact's proper balance
                    double fam_balance = Convert.ToDouble(dt_temp.Rows[i]["ContactBalance"]);

                    // find a list of all the students with the same contact as this contact
                    // next few lines are a special function to get a sub-set of the rows
                    string s_filter = "FamRefNum = " + famrefnum.ToString();
                    System.Data.DataRow[] foundRows;
                    // Select returns only current rows by default, so rows of this family that
                    // have already been deleted are not counted.
                    foundRows = dt_temp.Select(s_filter);

                    // count how many students belong to this family
                    int rcount = foundRows.Length;

                    double stu_balance = 0.00;
                    double stu_limit = 0.00;
                    double calc_stubalance = 0.00;

                    // go through these students in the family and see if we're still negative
                    foreach (System.Data.DataRow r in foundRows)
                    {
                        stu_balance = Convert.ToDouble(r["StudentBalance"]);
                        stu_limit = Convert.ToDouble(r["CalculatedBalance"]);
                        
                        // calc is positive if student is within their limit
                        balance = stu_balance - stu_limit;

                        // if the balance is negative, add the balance
                        // students within their limit add nothing
                        if (balance < 0.00) { calc_stubalance += (balance); }
                    }

                    // add the balance for the contact over to the limits for the students,
                    // & we can see if we're still negative
                    // round the end result to the nearest cent away
                    // the double decimal places prevent problems relating to "floating point accuracy" issues
                    if (Math.Round(calc_stubalance + fam_balance, 2, MidpointRounding.AwayFromZero) >= lowestbalance)
                    {
                        // delete all these foundRows
                        // i is the current position on the foundRows list, so just go up to <rcount>
                        // to fit all the rows: for example this row + 2 more would be <= i + rcount - 1, or < i + rcount
                        for (int ri = i; ri < i + rcount; ri++)
                        {
                            dt_temp.Rows[ri].Delete();
                        }
                    }
                }
            }
        }

        // AcceptChanges drops the rows marked as deleted, so callers only ever see the kept rows.
        dt_temp.AcceptChanges();
        return dt_temp;
    }

    // this function removes accounts with a 0 balance
    protected System.Data.DataTable RemoveZeroAccounts(System.Data.DataTable dt_temp)
    {
        // go through each row
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            // see if this is a contact
            Int64 famrefnum = Convert.ToInt64(dt_temp.Rows[i]["FamRefNum"]);
            if (famrefnum == 0)
            {
                // The exact comparison with 0 is reliable here because the query casts balances to
                // DECIMAL(10,2).
                if (Convert.ToDouble(dt_temp.Rows[i]["StudentBalance"]) == 0)
                {
                    // this row should be removed as they're within the limit
                    dt_temp.Rows[i].Delete();
                }
            }
            else
            {
                // find a list of all the students with the same contact as this contact
                // next few lines are a special function to get a sub-set of the rows
                string s_filter = "FamRefNum = " + famrefnum.ToString();
                System.Data.DataRow[] foundRows;
                foundRows = dt_temp.Select(s_filter);

                // foundRows[0] is the family's first current row, and every row of that family
                // carries the same ContactBalance.
                double fam_balance = Convert.ToDouble(foundRows[0]["ContactBalance"]);

                // if the student is within the limit and there is no debt
                // to others, delete them
                double stu_balance = 0.00;
                // stu_balance is always 0 here, so only the contact balance decides the outcome.
                // Each family row is then deleted on its own pass through the loop.
                double totalbalance = stu_balance + fam_balance;
                if (totalbalance == 0)
                {
                    // this row should be removed as they're within the limit
                    dt_temp.Rows[i].Delete();
                }
            }
        }

        dt_temp.AcceptChanges();
        return dt_temp;
    }
    
    // this "adds" characters need to the contact rows to make them look prettier on the report
    protected void rpt_contacts_ItemDataBound(object sender,
                System.Web.UI.WebControls.RepeaterItemEventArgs e)
    {
        System.Web.UI.WebControls.Repeater repeater = (System.Web.UI.WebControls.Repeater)sender;

        // prepad entries with leading spaces
        if ((e.Item.ItemType == ListItemType.Item) ||
            (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label id_label = (Label)e.Item.FindControl("lbl_id");
            Label name_label = (Label)e.Item.FindControl("lbl_name");
            string name_label_text = name_label.Text;

            // Child rows are indented with HTML non-breaking spaces; the label renders this text
            // as markup.
            if (Convert.ToBoolean(((System.Data.DataRowView)e.Item.DataItem)["IsChild"]))
            {
                string temp = name_label.Text;
                name_label.Text = "&nbsp;&nbsp;&nbsp;" + temp;
            }
        }

        // show a "no data" message in the footer when there are no rows
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // lbl_no_data_a must exist in the footer template, or this cast and assignment
                // throw.
                Label lbl_temp = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_temp.Visible = true;
            }
        }
    }

    // we need to create a table for the "export function"
    private void CreateExportDataTable(System.Data.DataTable dt_Fee)
    {
        // name, 0 starting row, comma delimited, 6 columns - setup names here too
        Session["ExportFileName"] = "Fee_Balance_Sheet.csv";
        // These session keys and the ExportFileDataTable key below are read by ExportFile_To_Text,
        // so their names must not change.
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";

        // create table to send them off                               
        System.Data.DataTable dt_export = new System.Data.DataTable();
        System.Data.DataColumn dc_temp = new System.Data.DataColumn();

        // Grade
        dc_temp = new System.Data.DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Grade";
        dt_export.Columns.Add(dc_temp);

        // ID
        dc_temp = new System.Data.DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "ID";
        dt_export.Columns.Add(dc_temp);

        // string, Balance
        dc_temp = new System.Data.DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Balance";
        dt_export.Columns.Add(dc_temp);

        // Active
        dc_temp = new System.Data.DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Active";
        dt_export.Columns.Add(dc_temp);

        // Name
        dc_temp = new System.Data.DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Name";
        dt_export.Columns.Add(dc_temp);

        // Phone
        dc_temp = new System.Data.DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Phone";
        dt_export.Columns.Add(dc_temp);

        // insert data
        for (int i = 0; i < dt_Fee.Rows.Count; i++)
        {
            System.Data.DataRow dr_temp = dt_export.NewRow();

            // Header rows hold "Family" in Grade and pass through unchanged; only the numeric
            // grade 98 is written as "Adult".
            if (dt_Fee.Rows[i]["Grade"].ToString().Equals("98"))
            { dr_temp["Grade"] = "Adult"; }
            else { dr_temp["Grade"] = dt_Fee.Rows[i]["Grade"].ToString(); }
            dr_temp["ID"] = dt_Fee.Rows[i]["ID"].ToString();
            // Balance is exported with the default ToString format and not the two-decimal format
            // used on screen.
            dr_temp["Balance"] = dt_Fee.Rows[i]["Balance"].ToString();
            if (Convert.ToBoolean(dt_Fee.Rows[i]["IsMember"]))
            { dr_temp["Active"] = "Y"; }
            else { dr_temp["Active"] = "N"; }
            dr_temp["Name"] = dt_Fee.Rows[i]["Name"].ToString();
            dr_temp["Phone"] = dt_Fee.Rows[i]["Phone"].ToString();
            
            dt_export.Rows.Add(dr_temp);
        }

        // create session that is used by the download file
        Session["ExportFileDataTable"] = dt_export;
    }

    // this function exports a copy of the report to CSV
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        // this could be dangerous, if data was changed since user clicked 'Search'
        RunBalanceSheet();
        // The report is rebuilt first so that the session export table reflects the current form
        // values before the file is written.
        PrireTia.Common.ExportFile_To_Text();
    }
}
