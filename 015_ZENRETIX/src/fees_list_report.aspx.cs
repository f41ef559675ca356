/*
 * Builds a fee-transaction report page. On first load it fills a fee-type filter list and sets
 * both date boxes to today; on search it runs two MySQL queries, one for the distinct fee types in
 * the date range and one for the matching transactions. The results are linked in a DataSet by
 * TransactionType and bound to nested repeaters, one outer item per fee type with its transactions
 * inside. The outer handler resets RunningPaymentTotal and the inner handler adds to it and prints
 * a subtotal, so the two handlers share that state. The same DataSet is flattened into a session
 * table that the export button hands to a CSV export routine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Globalization;

    /// <summary>
    /// Shows a summary of fee transactions.
    /// The summary can be filtered by fee type and/or date
    /// </summary>
    public partial class fees_list_report : System.Web.UI.Page
    {
        /// <summary>
        /// Month/day/year built from separate parts with no zero padding, so single-digit months
        /// and days stay one digit; it is evaluated once per page instance and only used to prefill
        /// the date boxes.
        /// </summary>
        private string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        /// <summary>
        /// Subtotal for the fee type currently being bound. It is set to zero by
        /// rpt_fees_ItemDataBound before each inner repeater binds, and increased by
        /// rpt_transactions_ItemDataBound, whose footer prints it. Its value only means something
        /// during that binding sequence.
        /// </summary>
        public decimal RunningPaymentTotal { get; private set; }

        /// <summary>
        /// Runs on every request, but the setup inside the IsPostBack check happens only on the
        /// first load, so later postbacks keep the filter and dates the user entered.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Makes the export button cause a full postback even when it sits inside an
            // UpdatePanel. A partial (async) postback cannot deliver a file download to the
            // browser.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_Export);
            
            // Dropdown items and default dates are set only here, so view state carries them
            // across postbacks.
            if (!Page.IsPostBack)
            {
                int intPrivLevel = CurrentUserSettings.GetCurrentUserPriv(14);

                // user can open this page if they are logged into the district
                if (!Lic_Specs.LoggedIntoDistrict())
                {
                    // Hides the report controls and shows the message instead; the fee list and
                    // dates below are still loaded.
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                    lbl_no_access.Text = "Log into the district to access the Fee List Report.";
                }
                                
                // Must run before a search can happen, because SearchFeeTrans reads
                // ddl_fees.SelectedValue.
                LoadFees();

                // Both boxes default to the same day, so an immediate search covers a single day.
                txt_date_from.Text = todays_date;
                txt_date_to.Text = todays_date;

                //trigger validation for date fields to make sure they are not empty
                string txtFromClientID1 = txt_date_from.ClientID.ToString();
                // Attaches a client-side check to the search button that returns false, cancelling
                // the postback, when the named date field fails the check.
                this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + txtFromClientID1 + "');");

                // Same client-side check, this time for the "to" date field, attached to the same
                // onclick attribute of the search button.
                string txtToClientID2 = txt_date_to.ClientID.ToString();
                this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + txtToClientID2 + "');");
                                
                // Refreshes the data panel so the prefilled values appear on the page.
                update_panel_data.Update();
            }
        }

        /// <summary>
        /// Load all the fee types in the Fees drop down list used for filtering.
        /// </summary>
        protected void LoadFees()
        {
            // The data source must have FeeName and FeeID columns, which become the text and value
            // of each item.
            DataTable dtbl_fees = GardeNix.Fees.LoadFeePrices();
                        
            ddl_fees.DataTextField = "FeeName";
            ddl_fees.DataValueField = "FeeID";
            ddl_fees.DataSource = dtbl_fees;
            // DataBind replaces the list items with the fee rows, so the extra items are inserted
            // afterward.
            ddl_fees.DataBind();

            // add "All" to the top of the list to get all fees
            ddl_fees.Items.Insert(0, new ListItem("All", "0"));
            
            // the transfer fee and misc fee are not included in the billing service so they are included here just in case
            ddl_fees.Items.Insert(1, new ListItem("MISC FEE", "500"));
            // Resulting order is All (0), MISC FEE (500), TRANSFER FEE (499), then the bound fees.
            // The values 499 and 500 match the CASE labels in SearchFeeTrans, and the value 0
            // selects the ">= 499" filter there.
            ddl_fees.Items.Insert(2, new ListItem("TRANSFER FEE", "499"));

        }

        /// <summary>
        /// Requery the transactions based on the Fees drop down list and the Date Range fields.
        /// Then update the report data.
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            // Search and export share SearchFeeTrans, so the screen and the export use the same
            // filters.
            SearchFeeTrans();
        }

        /// <summary>
        /// Query the transaction tables based on the Fees drop down list and the Date Range fields.
        /// Then update the report data.
        /// </summary>
        protected void SearchFeeTrans()
        {
            #region Build the main queries

            // These five names come from GetAYearTablename; the other three table names are fixed.
            string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string StudentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string StudentFeeTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
            string ContactFeeTransactionsTable = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
            string FeesTable = SqlTableDefinitions.GetAYearTablename("Fees");
            string ContactsTable = "Contacts";
            string StuContactRefTable = "StuContactRef";
            string KindergartenGroupsTable = "static_kindergartengroups";
           
            // 0 means "All" and is turned into "TransactionType >= 499" below. Any other value,
            // such as 500 for MISC FEE, becomes an exact "= 500" match.
            int intFeeType = Convert.ToInt32(this.ddl_fees.SelectedValue);

            string strDateFrom = this.txt_date_from.Text;
            string strDateTo = this.txt_date_to.Text;
            // The raw box text is passed through the reformatting helper before being placed in
            // the BETWEEN clauses.
            strDateFrom = GalmeNia.Common_thread_safe.ReformatDateForMySQL(strDateFrom);
            strDateTo = GalmeNia.Common_thread_safe.ReformatDateForMySQL(strDateTo);

            // escape the dates before they go into the queries
            strDateFrom = MySql.Data.MySqlClient.MySqlHelper.EscapeString(strDateFrom ?? "");
            // A null from the reformatting helper becomes an empty string, and EscapeString
            // escapes quote characters, since the dates are concatenated into the SQL text.
            strDateTo = MySql.Data.MySqlClient.MySqlHelper.EscapeString(strDateTo ?? "");

            // all used contacts with a RecordType of 1 that are marked IsIncludeInMailings
            string query006 = ""
                + @"SELECT 
                    scr2.StuRefNum
                    , scr2.FamilyNumber
                    , scr2.IsIncludeInMailings
                    , scr2.RecordType
                    , scr2.IsUsed
                    , c.* "
                + @"FROM " + StudentsTable + " s2 "
                + @"JOIN " + StuContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum "
                + @"JOIN " + ContactsTable + " c ON scr2.FamRefNum = c.FamRefNum "
                + @"WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";
           
            // Parent query: the distinct (TransactionType, FeeName) pairs found in student and
            // contact fee transactions. Types 499 and 500 are labeled directly, and other types
            // use the name from the Fees table through a LEFT JOIN, so a type missing from Fees
            // gets a NULL name.
            string query007 = ""
               + @"SELECT DISTINCT 
                    sft.TransactionType
                    , (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
               + @"FROM " + StudentFeeTransactionsTable + " sft  "
               + @"JOIN " + StudentsTable + " s ON sft.StuRefNum = s.StuRefNum "
               + @"LEFT JOIN " + FeesTable + " f ON sft.TransactionType = f.FeeID "
               + @"WHERE sft.IsBeenDeleted = 0 "
               + @"AND DATE(sft.TransactionDate) BETWEEN ";
           // Every WHERE block in both queries uses this same date range and type filter, so each
           // transaction type in the child query also appears in this parent list.
           if (intFeeType == 0)
           {
               query007 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
               query007 += @"AND sft.TransactionType >= 499 ";
            }
           else
           {
               query007 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
               query007 += @"AND sft.TransactionType = " + intFeeType + " ";
            }

            // union statement
            query007 += ""
                + @"UNION
                    SELECT DISTINCT 
                    cft.TransactionType
                    , (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + @"FROM " + ContactFeeTransactionsTable + " cft "
                + @"LEFT JOIN " + FeesTable + " f ON cft.TransactionType = f.FeeID "
                + @"WHERE cft.IsBeenDeleted = 0 "
                + @"AND DATE(cft.TransactionDate) BETWEEN ";
            if (intFeeType == 0)
            {
                query007 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
                query007 += @"AND cft.TransactionType >= 499 ";
            }
            else
            {
                query007 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
                query007 += @"AND cft.TransactionType = " + intFeeType + " ";
            }

            // end of last union statement
            query007 += @"ORDER BY FeeName;";

            // Child query made of three UNION branches. The first covers student fees for students
            // linked to a contact with RecordType 8 or 9, giving one row per such contact. The
            // second covers student fees for students with no such link, with FamRefNum set to 0
            // and the contact name blank. The third covers contact fee transactions, where the
            // student is optional. Amounts are stored in hundredths, so 1250 becomes 12.50.
            // GradeName is the kindergarten group text for grade 0, "Adult" for grade 98, and
            // otherwise the grade number as text.
            string query008 = ""
                + @"SELECT DISTINCT 
                    sft.AutoSequenceID
                    , sft.TransactionType
                    , sft.Amount/100 AS Amount
                    , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate
                    , c.FamRefNum
                    , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactFullName
                    , sft.StuRefNum
                    , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName
                    , s.Grade
                    , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName "
                + @"FROM " + StudentFeeTransactionsTable + " sft "
                + @"JOIN " + StudentsTable + " s ON sft.StuRefNum = s.StuRefNum "
                + @"JOIN " + KindergartenGroupsTable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                + @"JOIN " + StuContactRefTable + " scr ON scr.StuRefNum = s.StuRefNum "
                // contacts with a RecordType of 8 or 9
                + @"AND scr.RecordType IN (8,9) "
                + @"JOIN " + ContactsTable + " c ON scr.FamRefNum = c.FamRefNum "
                + @"WHERE sft.IsBeenDeleted = 0 "
                + @"AND DATE(sft.TransactionDate) BETWEEN ";

            // only look at TRN/MISC/Student fee types
            if (intFeeType == 0)
            {
                query008 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
                query008 += @"AND sft.TransactionType >= 499 ";
            }
            else
            {
                query008 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
                query008 += @"AND sft.TransactionType = " + intFeeType + " ";
            }

            // union statement
            // join to show marked payments for students not in StuContactRef so no contact
            query008 += ""
                + @"UNION
                    SELECT DISTINCT 
                    sft.AutoSequenceID
                    , sft.TransactionType
                    , sft.Amount/100 AS Amount
                    , DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS TransactionDate
                    , 0 AS FamRefNum
                    , '' AS ContactFullName
                    , sft.StuRefNum
                    , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName
                    , s.Grade
                    , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName "
                + @"FROM " + StudentFeeTransactionsTable + " sft "
                + @"JOIN " + StudentsTable + " s ON sft.StuRefNum = s.StuRefNum "
                + @"JOIN " + KindergartenGroupsTable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                // student contact lookup does a left join to query006 using StuRefNum
                // students with a contact of RecordType 8 or 9 are left out here
                + @"LEFT JOIN
                    (" + query006 + @") c ON s.StuRefNum = c.StuRefNum "
                + @"WHERE 
                    s.StuRefNum NOT IN (
                        SELECT scr1.StuRefNum 
                        FROM " + StuContactRefTable + @" scr1 
                        WHERE scr1.RecordType IN (8,9)) "
                + @"AND sft.IsBeenDeleted = 0 "
                + @"AND DATE(sft.TransactionDate) BETWEEN ";
                    
            // only look at TRN/MISC/Student fee types
            if (intFeeType == 0)
            {
                query008 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
                query008 += @"AND sft.TransactionType >= 499 ";
            }
            else
            {
                query008 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
                query008 += @"AND sft.TransactionType = " + intFeeType + " ";
            }

            // union statement
            // contact only fee transactions
            query008 += ""
                + @"UNION
                    SELECT DISTINCT
                    cft.AutoSequenceID
                    , cft.TransactionType
                    , cft.Amount/100 AS Amount
                    , DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS TransactionDate
                    , c.FamRefNum
                    , CONCAT(c.LastName, ', ', c.FirstName) AS ContactFullName
                    , IFNULL(cft.StuRefNum, 0) AS StuRefNum
                    , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName
                    , s.Grade
                    , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription WHEN s.Grade = 98 THEN 'Adult' ELSE s.Grade END) AS CHAR) AS GradeName "
                + @"FROM " + ContactFeeTransactionsTable + " cft "
                + @"JOIN " + ContactsTable + " c ON cft.FamRefNum = c.FamRefNum "
                    // adult transfer student fee
                + @"LEFT JOIN " + StudentsTable + " s ON cft.StuRefNum = s.StuRefNum "
                + @"LEFT JOIN " + KindergartenGroupsTable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
                // only look at TRN/MISC fee types
                + @"WHERE cft.IsBeenDeleted = 0 "
                + @"AND DATE(cft.TransactionDate) BETWEEN ";
            if (intFeeType == 0)
            {
                query008 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
                query008 += @"AND cft.TransactionType >= 499 ";
            }
            else
            {
                query008 += "'" + strDateFrom + "' AND '" + strDateTo + "' ";
                query008 += @"AND cft.TransactionType = " + intFeeType + " ";
            }

            // end of last union statement
            query008 += @"ORDER BY ContactFullName, Grade DESC, DATE(TransactionDate) DESC;";

            #endregion

            // Result tables 0 and 1 are renamed and linked below, and both the repeaters and
            // CreateExportDataTable depend on that order.
            DataTable dtbl_fee_types = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query007);
            DataTable dtbl_fee_trans = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query008);

            DataSet ds = new DataSet();
            ds.Tables.Add(dtbl_fee_types);
            ds.Tables[0].TableName = "Fees";

            ds.Tables.Add(dtbl_fee_trans);
            ds.Tables[1].TableName = "Transactions";

            // Links each fee type row to its transactions by TransactionType. CreateChildView in
            // rpt_fees_ItemDataBound looks the relation up by this name, "TransactionType". By
            // default the relation also adds constraints that need each parent type to be unique
            // and each child type to exist in the parent.
            DataRelation rel = new DataRelation("TransactionType", ds.Tables[0].Columns["TransactionType"], ds.Tables[1].Columns["TransactionType"]);

            ds.Relations.Add(rel);

            // Binding raises rpt_fees_ItemDataBound for the header, for each fee type and for the
            // footer, in that order.
            this.rpt_fees.DataSource = ds.Tables[0].DefaultView;
            this.rpt_fees.DataBind();
         
            // Builds the export table from the same DataSet, so an export matches the last search.
            CreateExportDataTable(ds);
           
            // The print button is enabled only after a search has filled the report.
            btn_print.Enabled = true;
                        
            // Refreshes the data panel so the new report appears after the partial postback.
            update_panel_data.Update();
        }

        /// <summary>
        /// Format the repeater and the data for a nicer display.
        /// Set the dates to match the values for the Date Range fields.
        /// </summary>
        protected void rpt_fees_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Uses the repeater that raised the event; its Items collection is read in the footer
            // check below.
            Repeater rpt_fees = (Repeater)sender;

            // set Date Range based on the date fields
            if (e.Item.ItemType == ListItemType.Header)
            {
                // The header labels show the date box text as typed, not the reformatted query
                // values.
                Label lbl_from = (Label)e.Item.FindControl("lbl_date_from");
                Label lbl_to = (Label)e.Item.FindControl("lbl_date_to");

                string strDateFrom = this.txt_date_from.Text;
                string strDateTo = this.txt_date_to.Text;

                lbl_from.Text = strDateFrom;
                lbl_to.Text = strDateTo;
            }

            // For each fee type, the inner repeater is bound here, which runs
            // rpt_transactions_ItemDataBound for all its rows and then its footer before the next
            // fee type starts. Because of that order, the reset below gives each fee type its own
            // subtotal.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // reset the subtotal
                RunningPaymentTotal = 0.00M;

                // link trans to type
                DataView dv = ((DataRowView)e.Item.DataItem).CreateChildView("TransactionType");
                // The nested repeater gets only the child rows for this fee type, taken from the
                // "TransactionType" relation.
                Repeater rpt_trans = (Repeater)e.Item.FindControl("rpt_transactions");
                rpt_trans.DataSource = dv;
                rpt_trans.DataBind();
            }

            // Items collects each bound item, so when the footer is reached the count is zero only
            // if the search found no fee types, and the no-data label is then shown.
            if (rpt_fees.Items.Count < 1)
                if (e.Item.ItemType == ListItemType.Footer)
                {
                    Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                    lbl_no_data_a.Visible = true;
                }
        }

        /// <summary>
        /// Format the repeater and the data for a nicer display.
        /// </summary>
        protected void rpt_transactions_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Starts each row at zero, so a row with an empty Amount adds nothing.
            decimal decPaymentAmount = 0.00M;
                                                        
            // Headers and separators skip the running-total step.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // calculate the running total 
                string strAmount = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "Amount"));

                // A DBNull Amount converts to an empty string and is skipped rather than parsed.
                if (strAmount.Length > 0)
                    decPaymentAmount = Decimal.Parse(strAmount, NumberStyles.Currency);

                // For example, rows of 12.50 and 7.25 leave a total of 19.75, which the footer
                // shows as "$19.75".
                RunningPaymentTotal += decPaymentAmount;
            }

            // The footer is bound after all rows, so the total here is complete for this fee type.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_Subtotal = (Label)e.Item.FindControl("lbl_Subtotal");
                // F2 always shows two decimals, and the dollar sign is added here rather than by
                // culture formatting.
                lbl_Subtotal.Text = "$" + RunningPaymentTotal.ToString("F2");
            }
        }

        /// <summary>
        /// Create the data table for exports to Excel/CSV.
        /// </summary>
        private void CreateExportDataTable(DataSet ds)
        {
            // file attributes
            Session["ExportFileName"] = "Fee_List_Report.csv";
            // The export file settings and the table are passed to the export routine through the
            // session under these keys.
            Session["ExportFileDelimiter"] = @",";
            Session["ExportFileHeaderRowCount"] = @"0";

            // Every export column is a string, so amounts and dates are written exactly as the
            // queries formatted them.
            DataTable dtbl_export = new DataTable();
            DataColumn dcolDefView;

            dcolDefView = new DataColumn();
            dcolDefView.DataType = System.Type.GetType("System.String");
            dcolDefView.ColumnName = "FeeName";
            dtbl_export.Columns.Add(dcolDefView);

            dcolDefView = new DataColumn();
            dcolDefView.DataType = System.Type.GetType("System.String");
            dcolDefView.ColumnName = "Contact";
            dtbl_export.Columns.Add(dcolDefView);

            dcolDefView = new DataColumn();
            dcolDefView.DataType = System.Type.GetType("System.String");
            dcolDefView.ColumnName = "Student";
            dtbl_export.Columns.Add(dcolDefView);

            dcolDefView = new DataColumn();
            dcolDefView.DataType = System.Type.GetType("System.String");
            dcolDefView.ColumnName = "Grade";
            dtbl_export.Columns.Add(dcolDefView);

            dcolDefView = new DataColumn();
            dcolDefView.DataType = System.Type.GetType("System.String");
            dcolDefView.ColumnName = "Date";
            dtbl_export.Columns.Add(dcolDefView);

            dcolDefView = new DataColumn();
            dcolDefView.DataType = System.Type.GetType("System.String");
            dcolDefView.ColumnName = "Amount";
            dtbl_export.Columns.Add(dcolDefView);

            // Table 0 holds the fee types and table 1 the transactions, in the order
            // SearchFeeTrans added them.
            DataTable dtbl_feetrans = ds.Tables[0];
            DataTable dtbl_trans = ds.Tables[1];
                                  
            // Produces one export row per transaction, in the order the transaction query returned
            // them.
            for (int i = 0; i < dtbl_trans.Rows.Count; i++)
            {
                DataRow drow_export = dtbl_export.NewRow();

                // get the fee type from the fees table
                int intFeeType = Convert.ToInt32(dtbl_trans.Rows[i]["TransactionType"]);
                // Looks up the fee name by TransactionType in the fee-types table; the first match
                // is used.
                DataRow[] drows_feetype = dtbl_feetrans.Select("TransactionType = " + intFeeType);
                                
                // If no matching fee type is found, the export shows "N/A" instead of failing.
                if (drows_feetype.Length > 0)
                    drow_export["FeeName"] = drows_feetype[0]["FeeName"].ToString();
                else
                    drow_export["FeeName"] = "N/A";

                drow_export["Contact"] = dtbl_trans.Rows[i]["ContactFullName"].ToString();
                drow_export["Student"] = dtbl_trans.Rows[i]["StudentFullName"].ToString();
                drow_export["Grade"] = dtbl_trans.Rows[i]["GradeName"].ToString();
                drow_export["Date"] = dtbl_trans.Rows[i]["TransactionDate"].ToString();
                drow_export["Amount"] = dtbl_trans.Rows[i]["Amount"].ToString();
                               
                dtbl_export.Rows.Add(drow_export);
            }

            // sort by fee, contact and student
            DataView dv = new DataView(dtbl_export);
            // Re-sorts by fee, then contact, then student, replacing the query order. ToTable
            // copies the sorted rows into a new table.
            dv.Sort = "FeeName, Contact, Student";
            dtbl_export = dv.ToTable();

            // This table is the data that ExportFile_To_Text reads from the session.
            Session["ExportFileDataTable"] = dtbl_export;
        }

        /// <summary>
        /// Requery the transactions based on the Fees drop down list and the Date Range fields.
        /// Then export the records.
        /// </summary>
        protected void btn_Export_Click(object sender, EventArgs e)
        {
            // Searches again first so the session export table matches the current filters, even
            // if the user changed them without pressing Search.
            SearchFeeTrans();
            // Reads the file name, delimiter, header count and table that CreateExportDataTable
            // stored in the session.
            PrireTia.Common.ExportFile_To_Text();
        }

    }
