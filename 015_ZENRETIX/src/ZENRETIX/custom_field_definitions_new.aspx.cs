/*
 * Drives a grid page for defining custom fields, keeping each field in a master table
 * (CustomFields_TableDescriptions) and in a per-year listing table (CustomFields_TableListing)
 * that holds the current-year flag, sort order and skip target. On the first load outside a
 * district, Page_Load runs three steps in order: it renumbers sort orders, creates this year's
 * listing rows for year-independent fields that lack them, then binds the grid. Grid commands
 * route through rg_CustomFields_ItemCommand to the insert, update and delete handlers, and
 * rg_CustomFields_RowDrop handles drag reordering. Every write path ends by renumbering through
 * SaveSortOrder(LoadCurentSortOrder()) and rebinding through LoadCustomFields. Updates detect
 * conflicting edits by comparing the master row's formatted UpdateDate with the one shown in the
 * edit form.
 */
using TelmeLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Net.Mail;
using ListItem = System.Web.UI.WebControls.ListItem;
using Ionic.Zip;
using System.Transactions;
using Telerik.Web.UI;
using GalmeNia;
using MySqlX.XDevAPI.Relational;
using System.Drawing;
using Table = MySqlX.XDevAPI.Relational.Table;
using System.Data.Common;
using MySql.Data.MySqlClient;
using RalvoBex.RalvoBex_ODS_Standard_v33.Artifacts.Text.Section;
using SolviVex;

namespace ZENRETIX
{
    public partial class custom_field_definitions_new : System.Web.UI.Page
    {
        /// <summary>
        /// Custom field number of the row last chosen for Edit or Delete, kept in ViewState so it
        /// survives postbacks; reads as "0" before anything has been stored.
        /// </summary>
        public string pCustomFieldNum
        {
            get
            {
                if (ViewState["pCustomFieldNum"] == null)
                {
                    return "0";
                }
               
                return ((string) ViewState["pCustomFieldNum"]);
            }
            set
            {
                ViewState["pCustomFieldNum"] = value;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Redirects when a user ID other than -1 lacks privilege 18; a user ID of -1 skips
            // this check entirely.
            if ((CurrentUserSettings.GetCurrentUserSettings().UserID != -1) && (!CurrentUserSettings.GetCurrentUserPriv(18)))
            {
                Response.Redirect("~/NotAuth.aspx");
            }

            // All setup runs on the first request only; later postbacks rely on grid commands to
            // rebind.
            if (!Page.IsPostBack)
            {
                // Inside a district, only the panels are swapped; the grid is not renumbered,
                // synced or bound in that case.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    pnl_notindistrict.Visible = false;
                    pnl_indistrict.Visible = true;
                }
                else
                {
                    pnl_notindistrict.Visible = true;
                    pnl_indistrict.Visible = false;

                    // The order matters: sort orders are renumbered first, missing yearly rows are
                    // added next (carrying last year's sort order or 0), and only then is the grid
                    // bound.
                    FixSortOrder();
                    SyncMasterYearlyRecords();
                    LoadCustomFields(false);
                    // Writes "1000" into the hidden field, which the client side reads as the
                    // maximum field length.
                    hdn_max_field_length.Value = Convert.ToInt16(1000).ToString();
                }
            }
        }
     
        /// <summary>
        /// Creates this year's listing rows for year-independent fields (Permanence = 2) that have
        /// no row in this year's listing table yet, copying last year's flags and sort order when
        /// such a row exists.
        /// </summary>
        protected void SyncMasterYearlyRecords()
        {

            //////////////////////////////
            //Test/Prepare for building sync
            /////////////////////////////
            string tableNameMasterNum = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            string tableNameCurrent = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            string tableNameLast = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("CustomFields_TableListing");
            string query = "";

            // When last year's listing table exists, it is LEFT JOINed so that a field absent last
            // year still comes back, with IFNULL turning its missing flags into 0.
            if (SqlGenericFunctions.TableExists(tableNameLast)) {

                // Example: field 7 with IsCurrentYear 1 and SortOrder 4 last year, and no row this
                // year, yields WasOnLastYear 1 and SortOrderLastYear 4.
                query = "SELECT cftd.CustomFieldNum, IFNULL(cftl.IsCurrentYear,0) AS WasOnLastYear, IFNULL(cftl.IsStudentSubmission,0) AS IsStudentSubmissionLastYear, IFNULL(cftl.IsRequiredDuringRegistration,0) AS IsRequiredDuringRegistrationLastYear, IFNULL(cftl.SortOrder,0) AS SortOrderLastYear FROM " + tableNameMasterNum + " cftd LEFT JOIN " + tableNameLast + " cftl ON cftl.CustomFieldNum=cftd.CustomFieldNum WHERE cftd.Permanence = 2 AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + tableNameCurrent + ");";

            }//End of IF

            else
            {
                // Without a table for last year, every missing field gets zeros for all flags and
                // for its sort order.
                query = "SELECT cftd.CustomFieldNum, 0 AS WasOnLastYear, 0 AS IsStudentSubmissionLastYear, 0 AS IsRequiredDuringRegistrationLastYear, 0 AS SortOrderLastYear FROM " + tableNameMasterNum + " cftd WHERE cftd.Permanence = 2 AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + tableNameCurrent + ");";

            }//End of ELSE

            //////////////////////////////
            //Go ahead and run sync
            /////////////////////////////
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

            //Insert the yearly records found by the sync above if there are any
            if (dt.Rows.Count > 0)
            {
                // All inserts are concatenated into one batch so they run as a single transaction.
                String query2 = "";

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var CustomFieldNum = Convert.ToInt32(dt.Rows[i]["CustomFieldNum"]);
                    var WasOnLastYear = Convert.ToBoolean(dt.Rows[i]["WasOnLastYear"]);
                    var IsStudentSubmission = Convert.ToBoolean(dt.Rows[i]["IsStudentSubmissionLastYear"]);
                    var IsRequiredDuringRegistration = Convert.ToBoolean(dt.Rows[i]["IsRequiredDuringRegistrationLastYear"]);
                    var SortOrder = Convert.ToInt32(dt.Rows[i]["SortOrderLastYear"]);

                    // The bool values concatenate as True or False, which MySQL reads as 1 or 0;
                    // UpdateDate is stamped with the server's Now().
                    query2 += "INSERT INTO " + tableNameCurrent + " (CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, UpdateDate) VALUES(" + CustomFieldNum + ", " + WasOnLastYear + ", " + IsStudentSubmission + ", " + IsRequiredDuringRegistration + ", " + SortOrder + ", Now());";

                }//End of FOR

                DataAccess.RunNonQueryTransaction(query2);
            }//End of IF
        }//End of Sub
        /// <summary>
        /// Binds the grid from the master table joined to this year's listing; only fields with a
        /// listing row appear, ordered by SortOrder, then current-year first, then name. With
        /// add_row true, a blank row for a new field is appended.
        /// </summary>
        protected void LoadCustomFields(Boolean add_row)
        {
            string tableNameMasterNum = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            string tableNameCurrent = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

            // The CASE expressions turn codes into the labels shown in the grid: DataType 1, 2, 3
            // and 10 become Text, Numeric, Date and Yes/No, and Permanence 1 and 2 become
            // Year-specific and Year-independent.
            string query = "SELECT m.CustomFieldNum , m.Year , m.ColumnName , m.AdditionalInformation , m.DataType , (CASE WHEN m.DataType = 1 THEN 'Text' WHEN m.DataType = 2 THEN 'Numeric' WHEN m.DataType = 3 THEN 'Date'  WHEN m.DataType = 10 THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , m.Length , m.Permanence , (CASE WHEN m.Permanence = 1 THEN 'Year-specific' WHEN m.Permanence = 2 THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , y.IsCurrentYear , y.SortOrder , y.SkipToQuestion , DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly FROM " + tableNameMasterNum + " m JOIN " + tableNameCurrent + " y ON m.CustomFieldNum = y.CustomFieldNum ORDER BY y.SortOrder, y.IsCurrentYear DESC, m.ColumnName;";

            var dt = DataAccess.RunSqlQuerywithDataTable(query);
            // IsLinked is computed here in memory and is not stored in either table.
            dt.Columns.Add("IsLinked",System.Type.GetType("System.String"));

            // Gathers every sort position that falls inside some field's skip range, starting at
            // that field's own position.
            List<int> linkedValues = new List<int>();
            foreach (DataRow dr in dt.Rows)
            {
                int SortOrder = Convert.ToInt32(dr["SortOrder"].ToString());
                int SkipToQuestion = Convert.ToInt32(dr["SkipToQuestion"].ToString());
                if (SkipToQuestion > 0)
                {
                    if (SortOrder < SkipToQuestion)
                    {
                        // Example: a field at SortOrder 3 with SkipToQuestion 6 adds 3, 4 and 5,
                        // so it and the two fields after it are marked linked while the target at
                        // 6 is not; a skip target at or before the field adds nothing.
                        for (int j = SortOrder; j < SkipToQuestion; j++)
                        { 
                            linkedValues.Add(j);
                        }
                    }

                }
            }

            // Needs a second pass because a field can be linked by any other field, including one
            // that comes later in the table.
            foreach(DataRow dr in dt.Rows)
            {
                int SortOrder = Convert.ToInt32(dr["SortOrder"].ToString());

                if (linkedValues.Contains(SortOrder))
                {
                    dr["IsLinked"] = "True";
                }
                else
                {
                    dr["IsLinked"] = "False";
                }
            }

            // The placeholder row for insert uses CustomFieldNum 0, Text type (1), length 10 and
            // Year-specific permanence (1).
            if (add_row == true)
            {
                //add the new row
                DataRow dr = dt.NewRow();
                dr["CustomFieldNum"] = 0;
                dr["Year"] = Convert.ToInt32(Session["schoolSpecsYear"]);
                dr["IsCurrentYear"] = 0;
                dr["ColumnName"] = "";
                dr["AdditionalInformation"] = "";
                dr["Length"] = "10";
                dr["DataType"] = "1";
                dr["Permanence"] = "1";
                // Counted before the Add below, so with 4 existing rows the new row gets sort
                // order "5".
                dr["SortOrder"] = Convert.ToString(dt.Rows.Count + 1);
                dr["IsLinked"] = "False";
                dt.Rows.Add(dr);

                // Binds the table with the blank row in it, clears any row already in edit mode
                // and hides the Edit and Delete columns while the new field is pending.
                rg_CustomFields.DataSource = dt;
                rg_CustomFields.DataBind();

                //update the GridView to an In Edit Mode for the last (new) row
                rg_CustomFields.EditIndexes.Clear();
                rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_CustomFields.MasterTableView.Rebind();

            }//End of IF
            else
            {
                // The usual path: bind without a blank row and leave the command column visibility
                // to the caller.
                rg_CustomFields.DataSource = dt;
                rg_CustomFields.DataBind();

                var dropCustomFieldNum = Convert.ToInt32(hdn_concurrency_custom_fields.Value);
            }

            // Forces the UpdatePanel to refresh in a partial postback so the rebound grid is sent
            // to the browser.
            update_panel_custom_fields.Update();

        }//End of Sub

        /// <summary>
        /// Copies last year's year-specific fields into this year, giving each a new number in the
        /// master table and a current-year listing row, then alerts whether anything was imported
        /// and rebinds the grid.
        /// </summary>
        protected void btn_import_Click(object sender, EventArgs e)
        {

            string tableNameMaster = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            string tableNameCurrent = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            int thisYear = Convert.ToInt32(Session["schoolSpecsYear"]);
            int lastYear = thisYear - 1;

            // Picks last year's Permanence 1 fields that have no listing row this year and whose
            // ColumnName is not already used by a master row for this year, so repeating the
            // import adds no duplicates.
            string query = "SELECT CustomFieldNum , Year , ColumnName , AdditionalInformation , DataType , Length , Permanence FROM " + tableNameMaster + " WHERE Year = " + lastYear + " AND Permanence = 1 AND CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + tableNameCurrent + ") AND ColumnName NOT IN (SELECT ColumnName FROM " + tableNameMaster + " WHERE Year = " + thisYear + ");";

            var dt = DataAccess.RunSqlQuerywithDataTable(query);

            int dt_count = dt.Rows.Count;

            if (dt_count > 0)
            {

                // Each field commits in its own transaction; an earlier row stays imported even if
                // a later one fails.
                for (int i = 0; i < dt_count; i++)
                {
                    string column_name = Common_thread_safe.StringCleaner(dt.Rows[i]["ColumnName"].ToString());
                    var info = Common_thread_safe.StringCleaner(dt.Rows[i]["AdditionalInformation"].ToString());
                    var dataType = Convert.ToInt32(dt.Rows[i]["DataType"]);
                    var length = dt.Rows[i]["Length"].ToString();
                    // An empty Length is written as SQL NULL rather than an empty value.
                    if (length == "")
                    {
                        length = "NULL";
                    }
                    var permanence = Convert.ToInt32(dt.Rows[i]["Permanence"]);
                    var isCurrentYear = true;
                    // Imported rows get sort order 0, which puts them ahead of others in the
                    // grid's SortOrder ordering until a later renumbering.
                    var sort = 0;

                    // MAX is queried again on every pass, so each insert sees the number just
                    // used; if the maximum is 12, the next two imports get 13 and 14.
                    string query2 = "SELECT MAX(CustomFieldNum) AS MaxCustomFieldNum FROM " + tableNameMaster + ";";
                    int nextCustomFieldNum = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable(query2).Rows[0]["MaxCustomFieldNum"]) + 1;

                    string queryA = "INSERT INTO " + tableNameMaster + "(CustomFieldNum, Year, ColumnName, AdditionalInformation, DataType, Length, Permanence, UpdateDate) " +
                                " VALUES (" + nextCustomFieldNum + ", " + thisYear + ", @ColumnName, @AdditionalInformation, " + dataType + ", " + length + ", " + permanence + ", Now());";

                    string queryB = "INSERT INTO " + tableNameCurrent + "(CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, SkipToQuestion, UpdateDate) " +
                                " VALUES (" + nextCustomFieldNum + ", " + isCurrentYear + ", 0, 0, " + sort + ", 0, Now());";

                    // The name and the additional information are passed as parameters; the
                    // numeric values are built into the text, and both inserts share a single
                    // transaction.
                    RunNonQueryTransactionWithParameters(queryA + queryB, new MySqlParameter("@ColumnName", column_name), new MySqlParameter("@AdditionalInformation", info));

                }//End of FOR
                // Registered as a client script block so the browser shows the alert after the
                // postback.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportScript", "<script language='javascript'>alert('Custom Fields imported.');</script>", false);
            }//End of IF
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportScript", "<script language='javascript'>alert('No Custom Fields to be imported.');</script>", false);

            }//End of ELSE

            //////////////////
            //Reload custom fields
            //////////////////
            LoadCustomFields(false);

        }//End of Sub

        /// <summary>
        /// Builds a standalone table with the editable grid columns and one row, whose values fill
        /// the columns by position in the order they were added.
        /// </summary>
        protected DataTable CreateOneRowDataTable()
        {
            DataTable dt = new DataTable();

            dt.Clear();
            dt.Columns.Add("IsCurrentYear", typeof(bool));
            dt.Columns.Add("ColumnName", typeof(string));
            dt.Columns.Add("AdditionalInformation", typeof(string));
            dt.Columns.Add("Length", typeof(string));
            dt.Columns.Add("DataType", typeof(string));
            dt.Columns.Add("Permanence", typeof(string));
            dt.Columns.Add("SortOrder", typeof(string));

            dt.Rows.Add(true, "", "10", 1, 1, "1");


            return dt;
        }//End of function
        /// <summary>
        /// Deletes a field from the master and listing tables unless student data references it,
        /// then renumbers the remaining sort orders and rebinds.
        /// </summary>
        protected void gv_custom_fields_RowDeleting(String custom_field_number)
        {
            string tableNameMaster = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            string tableNameCurrent = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            string tableNameDataTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

            // Any row in the student data table for this field blocks the delete.
            string testQuery = "SELECT * FROM " + tableNameDataTable + " WHERE CustomFieldNum = " + custom_field_number + ";";

            DataTable testResults = DataAccess.RunSqlQuerywithDataTable(testQuery);

            // When student data exists, nothing is deleted and the user is told to uncheck the
            // current-year box instead.
            if (testResults.Rows.Count > 0)// Has Students using this custom field
            {

                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteCustomField", "<script language='javascript'>alert('You cannot delete this field because there is student data attached.  If you do not want to use this field this year, uncheck the current year checkbox.'); </script>", false);
            }// End of IF
            else
            {
                //delete row from table custom_fields_definitions && custom_fields_current
                string queryA = "DELETE FROM " + tableNameMaster + " WHERE CustomFieldNum = " + custom_field_number + ";";
                string queryB = "DELETE FROM " + tableNameCurrent + " WHERE CustomFieldNum = " + custom_field_number + ";";

                
                // Both deletes run in one transaction, so the field leaves both tables together or
                // not at all.
                var success = DataAccess.RunNonQueryTransaction((queryA) + (queryB));

                // Closes the gap left by the deleted field; for example, positions 1, 2, 4 become
                // 1, 2, 3.
                SaveSortOrder(LoadCurentSortOrder());

                //Load the custom fields
                LoadCustomFields(false);

            }//End of ELSE

        }//End of Sub
        /// <summary>
        /// Saves the row in edit mode: an existing row is updated after checks for attached data
        /// and for concurrent edits, while the insert row gets a new field number; both cases then
        /// renumber sort orders and rebind.
        /// </summary>
        protected void gv_custom_fields_RowUpdating(GridCommandEventArgs Event, GridItem itemRow)
        {

            var rowIndex = itemRow.RowIndex;
            // -1 means no conflict; the failure branches below overwrite it with the offending
            // row's index.
            hdn_concurrency_custom_fields.Value = "-1";

            //Processing
            var custom_field_number = ((HiddenField)itemRow.FindControl("hdn_custom_field_number")).Value;
            int parsedCustomFieldNumber;
            // A hidden value that is not a number is blanked; the insert row reaches the INSERT
            // branch through its item index, not through this value.
            if (!int.TryParse(custom_field_number, out parsedCustomFieldNumber))
            {
                custom_field_number = "";
            }
            var year = Convert.ToInt32(((TextBox)itemRow.FindControl("txt_year")).Text);
            var isCurrentYear = ((CheckBox)itemRow.FindControl("cb_current_year")).Checked;
            var thisYear = Convert.ToInt32(Session["schoolSpecsYear"]);
            
            string column_name = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_column_name")).Text);
            
            string info = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_additional_information")).Text);
            
            string length = ((TextBox)itemRow.FindControl("txt_length")).Text;
            var dataType = Convert.ToInt32(((DropDownList)itemRow.FindControl("ddl_data_type")).SelectedValue);
            // An empty length becomes "10" for Text (type 1) and NULL for every other type.
            if (length == "")
            {
                if (dataType != 1)
                {
                    length = "NULL";
                }//End of IF
                else
                {
                    length = "10";
                }//End of Else
            }
            int parsedLength;
            // Any length that does not parse as an integer is stored as NULL; for example, "abc"
            // becomes NULL and "25" stays 25.
            if (length != "NULL" && !int.TryParse(length, out parsedLength))
            {
                length = "NULL";
            }
            var permanence = Convert.ToInt32(((RadioButtonList)itemRow.FindControl("rbl_permanence")).SelectedValue);
            // Year-specific fields store the session's school year; every other permanence stores
            // year 0.
            if (permanence == 1)
            {
                year = thisYear;
            }
            else
            {
                year = 0;
            }
            // These conversions throw if the sort order text or the selected skip value is not an
            // integer.
            var sort = Convert.ToInt32(((TextBox)itemRow.FindControl("txt_sort_order")).Text);
            var skip = Convert.ToInt32(((DropDownList)itemRow.FindControl("ddl_skip_to_Question")).SelectedValue);
            var update_date_master = ((TextBox)itemRow.FindControl("txt_update_date_master")).Text;

            // A non-negative ItemIndex means an existing data row is being edited; the insert row
            // takes the INSERT branch further down.
            string tableNameMaster = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            string tableNameCurrent = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

            //check to see if we are UPDATING or INSERTING
            if (itemRow.ItemIndex >= 0)
            {//UPDATE

                //check to see if the permanence value or data type has changed
                var originalPermanence = Convert.ToInt32(((HiddenField)itemRow.FindControl("hdn_orig_permanence")).Value);
                var originalDataType = Convert.ToInt32(((HiddenField)itemRow.FindControl("hdn_orig_data_type")).Value);

                // Student data is checked only when the permanence or the data type changed; other
                // edits skip this query.
                if ((originalPermanence != permanence) || (originalDataType != dataType))
                {
                    //check to see if there is any student data attached to this field
                    string tableNameDataTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
                    // The WHERE on s.CustomFieldNum drops the rows without a match from the LEFT
                    // JOIN, so only fields that have student data return rows.
                    string testQuery = "SELECT m.CustomFieldNum , s.sturefNum , s.DataField , m.DataType , Date_Format(s.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tableNameMaster + " m JOIN " + tableNameCurrent + " y ON m.CustomFieldNum = y.CustomFieldNum LEFT JOIN " + tableNameDataTable + " s ON s.CustomFieldNum = m.CustomFieldNum Where s.CustomFieldNum = " + custom_field_number + " ORDER BY y.SortOrder;";

                    DataTable testResults = DataAccess.RunSqlQuerywithDataTable(testQuery);

                    // When the field has data, the change is refused: a startup script calls
                    // AlertChangingpermanence once after the partial load, the row is colored red,
                    // the grid is rebound with Edit and Delete visible again, and nothing is
                    // saved.
                    if (testResults.Rows.Count > 0)// Has Data
                    {
                        string script = @"function f(){AlertChangingpermanence(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);

                        hdn_concurrency_custom_fields.Value = rowIndex.ToString();

                        ((WebControl)itemRow).BackColor = Color.Red;
                        
                        LoadCustomFields(false);
                        rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                        rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                        rg_CustomFields.MasterTableView.Rebind();
                        rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Auto;

                        return;
                    }//End of IF - There is data attached to this column


                }//End of IF - Permanence or Data Types where changed

                //Execute the UPDATE statment
                string query = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tableNameMaster + " WHERE CustomFieldNum = " + custom_field_number + ";";
                // Optimistic concurrency: the master row's UpdateDate is formatted exactly as the
                // grid formats it, so the two texts match only if nobody saved the row after it
                // was loaded into the form.
                var DBCopy = DataAccess.RunSqlQuerywithDataTable(query).Rows[0]["UpdateDate"].ToString();

                if (update_date_master == DBCopy)
                {
                    string queryA = "UPDATE " + tableNameMaster + " SET Year = " + year + " , ColumnName = @ColumnName , AdditionalInformation = @AdditionalInformation , DataType = " + dataType + " , Length = " + length + " , Permanence = " + permanence + " , UpdateDate = Now() WHERE CustomFieldNum = " + custom_field_number + ";";
                    string queryB = "UPDATE " + tableNameCurrent + " SET IsCurrentYear = " + isCurrentYear + " , SortOrder = " + sort + " , SkipToQuestion = " + skip + " , UpdateDate = Now() WHERE CustomFieldNum = " + custom_field_number + ";";

                    // The master and listing updates share one transaction and one set of
                    // parameters for the name and additional information.
                    RunNonQueryTransactionWithParameters(queryA + queryB, new MySqlParameter("@ColumnName", column_name), new MySqlParameter("@AdditionalInformation", info));
                }
                else
                {
                    // On a mismatch nothing is written; the row index is stored in the hidden
                    // field and the grid is rebound so the user sees the current values.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    hdn_concurrency_custom_fields.Value = rowIndex.ToString();

                    ((WebControl)itemRow).BackColor = Color.Red;
                    LoadCustomFields(false);
                    rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_CustomFields.MasterTableView.Rebind();
                    rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Auto;

                    return;
                }
            }//End of IF
            else
            {//INSERT

                //clean input variables
                column_name = Common_thread_safe.StringCleaner(column_name);

                //find the highest custom field number in the master and yearly tables
                string firstQuery = "SELECT MAX(CustomFieldNum) AS MaxCustomFieldNum FROM " + tableNameMaster + ";";
                // MAX returns NULL on an empty table, which ToString turns into an empty string.
                string firstResult = DataAccess.RunSqlQuerywithDataTable(firstQuery).Rows[0]["MaxCustomFieldNum"].ToString();

                string secondQuery = "SELECT MAX(CustomFieldNum) AS MaxCustomFieldNum FROM " + tableNameCurrent + ";";
                string secondResult = DataAccess.RunSqlQuerywithDataTable(secondQuery).Rows[0]["MaxCustomFieldNum"].ToString();

                // The new number is one more than the larger maximum of the two tables, and 1 when
                // the master table is empty; for example, maxima of 12 and 15 give 16.
                var calcCustomFieldNum = 1;


                if (firstResult != "")
                {
                    if (!string.IsNullOrEmpty(secondResult))
                    {
                        if (Convert.ToInt32(firstResult) >= Convert.ToInt32(secondResult))
                        {
                            calcCustomFieldNum = Convert.ToInt32(firstResult) + 1;
                        }// End of IF
                        else
                        {
                            calcCustomFieldNum = Convert.ToInt32(secondResult) + 1;
                        }// End of ELSE
                    }//End of IF
                    else
                    {
                        calcCustomFieldNum = Convert.ToInt32(firstResult) + 1;
                    }//End of ELSE
                }//End of IF
                

                // The master row and the listing row are inserted with the same number in one
                // transaction.
                string queryA = "INSERT INTO " + tableNameMaster + " (CustomFieldNum, Year, ColumnName, AdditionalInformation, DataType, Length, Permanence, UpdateDate) " +
                                "VALUES (" + calcCustomFieldNum + ", " + year + ", @ColumnName,  @AdditionalInformation, " + dataType + ", " + length +
                                   ", " + permanence + ", NOW());";

                string queryB = "INSERT INTO " + tableNameCurrent + " (CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, UpdateDate) " +
                               "VALUES (" + calcCustomFieldNum + ", " + isCurrentYear + ", 0, 0, " + sort + ", NOW());";

                RunNonQueryTransactionWithParameters(queryA + queryB, new MySqlParameter("@ColumnName", column_name), new MySqlParameter("@AdditionalInformation", info));
            }//End of ELSE

            // Renumbers after a save so that a typed sort order, such as a duplicate 3, ends up as
            // a gapless 1..n sequence.
            SaveSortOrder(LoadCurentSortOrder());

            LoadCustomFields(false);
            //turn visibility of the Edit and Delete buttons back on
            rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_CustomFields.MasterTableView.Rebind();
            rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Auto;
        }//End of Sub
        /// <summary>
        /// Returns the code and name pairs from static_CustomFieldDefaults.
        /// </summary>
        protected DataTable LoadDefaultCustomFields()
        {
            string tableNameMaster = "static_CustomFieldDefaults";

            string query = "SELECT CustomFieldCode, CustomFieldName FROM " + tableNameMaster + ";";
           

            return DataAccess.RunSqlQuerywithDataTable(query);
        }//End of Function

        /// <summary>
        /// Runs the batch on a new connection inside one transaction; it returns false after a
        /// rollback on MySqlException, while any other exception reaches the caller.
        /// </summary>
        private static bool RunNonQueryTransactionWithParameters(string query, params MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(DataAccess.ConnectionString()))
            {
                connection.Open();
                using (MySqlTransaction transaction = connection.BeginTransaction())
                using (MySqlCommand command = new MySqlCommand(query, connection, transaction))
                {
                    try
                    {
                        // The same parameters apply to every statement in the batch, so a combined
                        // INSERT or UPDATE pair can reuse @ColumnName.
                        command.Parameters.AddRange(parameters);
                        command.ExecuteNonQuery();
                        transaction.Commit();
                        return true;
                    }
                    catch (MySqlException)
                    {
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }//End of Function

        /// <summary>
        /// Runs the Text-to-Yes/No conversion for the building number of the current building.
        /// </summary>
        public static void DoConvertDataField()
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            CovertText_To_Y_N_DataType(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number), myConnection);
        }

        /// <summary>
        /// Retypes master rows of Text type (1) with length 1 as type 10, which the grid labels
        /// Yes/No.
        /// </summary>
        public static void CovertText_To_Y_N_DataType(int buildingNum, MySqlConnection myConnection)
        {
            string tableNameMaster = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_TableDescriptions", buildingNum);

            string cmdConvertTxtMaster = "UPDATE " + tableNameMaster + " SET DataType=10 WHERE DataType =1 AND Length=1";

            DataAccess_thread_safe.RunNonQueryTransaction(cmdConvertTxtMaster, myConnection);

        }//End of function

        /// <summary>
        /// Routes grid commands by name; each branch rebinds and sets which command columns and
        /// buttons are visible. Several branches can run for one request if more than one name
        /// matched.
        /// </summary>
        protected void rg_CustomFields_ItemCommand(object sender, GridCommandEventArgs e)
        {

         
            // Appends the blank insert row and hides the add, Edit and Delete controls until the
            // row is saved or canceled.
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                LoadCustomFields(true);
                rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_CustomFields.MasterTableView.Rebind();
            }
            // Rebinds first, so the item index refers to fresh data, then puts that item into edit
            // mode with the command columns hidden.
            if (e.CommandName.ToString().Equals("Edit"))
            {
                LoadCustomFields(false);

                rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
               
                rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
               

                rg_CustomFields.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
              
                
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_CustomFields.MasterTableView.Rebind();

                // Read after the rebind, from the data keys of the same item index.
                pCustomFieldNum = rg_CustomFields.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CustomFieldNum"].ToString();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                pCustomFieldNum = rg_CustomFields.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CustomFieldNum"].ToString();
                // This call already rebinds on a successful delete; the rebind here also restores
                // the command columns when the delete was refused.
                gv_custom_fields_RowDeleting(pCustomFieldNum);
                LoadCustomFields(false);
                rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_CustomFields.MasterTableView.Rebind();

            }
            // The save handler rebinds on its own and sets the column visibility; only the add
            // button is restored here, even after a refused or conflicting save.
            if (e.CommandName.ToString().Equals("Update"))
            {
               

                gv_custom_fields_RowUpdating(e, e.Item);
                rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

            }
            // Discards the edit by rebinding from the database and showing every command control
            // again.
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                LoadCustomFields(false);
                rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Auto;
                rg_CustomFields.MasterTableView.Rebind();
            }
        }

        /// <summary>
        /// Sets the command icons for every data row and prepares the edit form of the row being
        /// edited or inserted.
        /// </summary>
        protected void rg_CustomFields_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem item = (GridDataItem)e.Item;
                ((ImageButton)item["EditCommandColumn"].Controls[0]).ImageUrl = "~/images/material_ui/RGEdit.png";
                ((ImageButton)item["DeleteCommandColumn"].Controls[0]).ImageUrl = "~/images/material_ui/RGDelete.png";
            }

            // An empty hidden field number is treated as the insert row; any other value means an
            // existing field is being edited.
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem item = (GridEditableItem)e.Item;

                if (((HiddenField)item.FindControl("hdn_custom_field_number")).Value == "")// is a insert command
                {
                    var textBox = ((TextBox)item.FindControl("txt_column_name")).ClientID;
                    ((CheckBox)item.FindControl("cb_current_year")).Checked = true;
                    var input = (TextBox)item.FindControl("txt_length");
                    input.Text = "10";
                    string lengthClientID = input.ClientID;
                    DropDownList DataTypeHolder = (DropDownList)item.FindControl("ddl_data_type");
                    string DataTypeHolderClientID = DataTypeHolder.ClientID;
                    HtmlGenericControl phSkiptoQuestionID = (HtmlGenericControl)item.FindControl("ph_Skip_Question");
                    string phSkiptoQuestionIDClientID = phSkiptoQuestionID.ClientID;
                    // DataTypeChange gets the client IDs of the type list, the length box and the
                    // skip placeholder so it can toggle them on the client when the type changes.
                    DataTypeHolder.Attributes.Add("onchange", "return DataTypeChange('" + DataTypeHolderClientID + "' , '" + lengthClientID + "', '" + phSkiptoQuestionIDClientID + "');");
                    phSkiptoQuestionID.Style.Add("display", "none");
                    // The new row's default sort order is the item count plus one; for example, 7
                    // rows in the grid give 8.
                    var rowIndex = rg_CustomFields.MasterTableView.Items.Count;
                    var hold_sort_order = (TextBox)item.FindControl("txt_sort_order");
                    hold_sort_order.Text = (rowIndex + 1).ToString();
                    string SortOrderClientID = hold_sort_order.ClientID.ToString();
                    hold_sort_order.Attributes.Add("onblur", "return ValidateSort('" + SortOrderClientID + "');");


                    var dropdownSkipTo = (DropDownList)item.FindControl("ddl_skip_to_Question");
                    // The skip list offers only current-year fields with a larger sort order; the
                    // "--" item with value 0 means no skip.
                    DataTable dt = LoadSkipQuestions(hold_sort_order.Text);
                    dropdownSkipTo.DataSource = dt;
                    dropdownSkipTo.DataTextField = "ColumnName";
                    dropdownSkipTo.DataValueField = "SortOrder";
                    dropdownSkipTo.DataBind();
                    dropdownSkipTo.Items.Insert(0, new ListItem("--", "0"));

                    var hold_year = (TextBox)item.FindControl("txt_year");
                    int thisYear = Convert.ToInt32(Session["schoolSpecsYear"]);
                    hold_year.Text = thisYear.ToString();

                }//End of IF
                else
                {//Existing row .. looks like we are actually editing (not inserting)

                    // The edit template keeps the raw values in hidden text boxes, and they are
                    // copied into the checkbox, radio list and dropdowns here.
                    CheckBox holdYearCell = (CheckBox)item.FindControl("cb_current_year");
                    TextBox intFlag = (TextBox)item.FindControl("txt_current_year");
                    holdYearCell.Checked = Convert.ToBoolean(intFlag.Text);

                    RadioButtonList permantanceList = (RadioButtonList)item.FindControl("rbl_permanence");
                    TextBox perm = (TextBox)item.FindControl("txt_permanence");
                    permantanceList.SelectedValue = perm.Text;
                    TextBox textBox = (TextBox)item.FindControl("txt_column_name");
                    string textBoxClientID = textBox.ClientID.ToString();
                    // Attaches client-side validation when the name, length and sort order fields
                    // lose focus.
                    textBox.Attributes.Add("onblur", "return ValidateText('" + textBoxClientID + "');");
                    textBox.Focus();
                    TextBox input = (TextBox)item.FindControl("txt_length");
                    string lengthClientID = input.ClientID.ToString();
                    input.Attributes.Add("onblur", "return ValidateLength('" + lengthClientID + "');");

                    var hold_sort_order = (TextBox)item.FindControl("txt_sort_order");
                    string SortOrderClientID = hold_sort_order.ClientID.ToString();
                    hold_sort_order.Attributes.Add("onblur", "return ValidateSort('" + SortOrderClientID + "');");

                    DropDownList dataTypeDropdown = (DropDownList)item.FindControl("ddl_data_type");
                    string dataType = ((TextBox)item.FindControl("txt_data_type")).Text;
                    // An empty data type falls back to Text ("1").
                    if (dataType == "")
                    {
                        dataType = "1";
                    }
                    dataTypeDropdown.SelectedValue = dataType;

                    // The length box is disabled for Numeric, Date and Yes/No, since only Text
                    // uses a length.
                    if (dataType == "2" || dataType == "3" || dataType =="10")
                    {
                        input.Enabled = false;
                    }
                    string dataTypeDropClientID = dataTypeDropdown.ClientID.ToString();
                    HtmlGenericControl phSkiptoQuestionID = (HtmlGenericControl)item.FindControl("ph_Skip_Question");
                    string phSkiptoQuestionIDClientID = phSkiptoQuestionID.ClientID;
                    dataTypeDropdown.Attributes.Add("onchange", "return DataTypeChange('" + dataTypeDropClientID + "' , '" + lengthClientID + "', '" + phSkiptoQuestionIDClientID + "');");
                    //turn off visibilty of the skipTo Element
                    if (dataType == "10")
                    {
                        // The skip placeholder is meant to be visible only for Yes/No fields;
                        // every other type hides it.
                        phSkiptoQuestionID.Style.Add("style", "display: inline-block");
                    }//end of if
                    else
                    {
                        phSkiptoQuestionID.Style.Add("display", "none");
                    }//end of else

                    // Filled from fields after this one's sort order, then the stored skip target
                    // is selected from it.
                    DropDownList skipTo = (DropDownList)item.FindControl("ddl_skip_to_Question");
                    DataTable dt = LoadSkipQuestions(currentSortID: hold_sort_order.Text);
                    skipTo.DataSource = dt;
                    skipTo.DataTextField = "ColumnName";
                    skipTo.DataValueField = "SortOrder";
                    skipTo.DataBind();
                    skipTo.Items.Insert(0, new ListItem("--", "0"));

                    TextBox skipToHold = (TextBox)item.FindControl("txt_Skip_To_Question");
                    skipTo.SelectedValue = skipToHold.Text;
                }//End of ELSE

            }
        }

        /// <summary>
        /// Moves a dragged field to the drop position, clears the skip targets it affects,
        /// renumbers all sort orders, rebinds and selects the moved row.
        /// </summary>
        protected void rg_CustomFields_RowDrop(object sender, GridDragDropEventArgs e)
        {
            // Acts only when the drop lands on a data item (no HTML element) and the drag came
            // from this same grid.
            if (String.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null && e.DraggedItems[0].OwnerGridID == rg_CustomFields.ClientID)//dragged from / dropped in this grid
            {
                // Positions are taken from LoadCurentSortOrder's list, which orders current-year
                // fields first.
                IList<SortOrderList> ordersList = LoadCurentSortOrder();
                SortOrderList destItemOrder = GetOrder(ordersList, Convert.ToInt32(e.DestDataItem.GetDataKeyValue("CustomFieldNum").ToString()));
                int destItemIndex = ordersList.IndexOf(destItemOrder);
               
                // Corrects the index for the shift caused by removing the dragged item. Example:
                // dragging list item 1 above item 4 gives index 3; after removal the target sits
                // at 3, so inserting there lands just above it. Dropping item 5 below item 2 gives
                // index 3, just after the target.
                if (e.DropPosition == GridItemDropPosition.Above && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)//some adjusting while performing drag-n/drop operation
                {
                    destItemIndex--;
                }
                if (e.DropPosition == GridItemDropPosition.Below && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)//some adjusting while performing drag-n-drop operation
                {
                    destItemIndex++;

                }

                List<SortOrderList> dragOrderedItemsList = new List<SortOrderList>();
                int previusSortOrder = 0;
                // Only the first dragged item is moved, so a multi-row drag moves a single field.
                int skiptoQuestion = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("SkipToQuestion").ToString());

                //Hold on to the previusSortOrder value of the item we are moving.
                int draggedItemCheck = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("CustomFieldNum").ToString());
                // The dragged item's old sort order is kept to bound the range of skip targets
                // cleared below.
                SortOrderList dragItemsCheck = GetOrder(ordersList, draggedItemCheck);
                if (dragItemsCheck != null)
                {
                    dragOrderedItemsList.Add(dragItemsCheck);
                    previusSortOrder = dragItemsCheck.SortOrder;
                }
                //Hold on to the element's sort order to reset SkipToQuestion values

                foreach (SortOrderList itemToMove in dragOrderedItemsList)//reorder items in list
                {
                    // Removes the item and reinserts it at the adjusted index; if the dragged
                    // field is not found, the list is left unchanged.
                    ordersList.Remove(itemToMove);
                    ordersList.Insert(destItemIndex, itemToMove);
                }

                if (skiptoQuestion > 0)
                {
                    //Clear out all the SkiptoQuestions before our saving function
                    string tableNameCurrentCheckBox = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
                    string Queryresult = "";
                    // Clears SkipToQuestion on every row whose sort order lies from the field's
                    // old position through its skip target; for example, old position 3 with skip
                    // 6 clears rows 3 through 6.
                    for (int i = previusSortOrder; i <= skiptoQuestion; i++)
                    {
                        Queryresult += "UPDATE " + tableNameCurrentCheckBox + " SET SkipToQuestion = 0 , UpdateDate = Now() WHERE SortOrder = " + i + ";";
                    }
                    DataAccess.RunNonQueryTransaction(Queryresult);
                }

                // Writes positions 1..n in the new list order.
                SaveSortOrder(ordersList);
                LoadCustomFields(false);

                // Converts the list index to an index on the current grid page; for example, index
                // 12 with page size 10 on page 1 selects item 2.
                var relativeOrderIndex = destItemIndex - (rg_CustomFields.PageSize * rg_CustomFields.CurrentPageIndex);
                e.DestinationTableView.Items[relativeOrderIndex].Selected = true;

                // Warns that skip targets have been cleared and must be set again.
                if (skiptoQuestion > 0)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoStudentScheduleScript", "<script language='javascript'>alert('The item you just moved skipped questions, after moving this item you will need to re-establish what questions are skipped.'); </script>", false);

                }//End of IF


            }// end if
        }

        /// <summary>
        /// Returns (CustomFieldNum, SortOrder) pairs for this year, current-year fields first, then
        /// by sort order and name; the list is empty when there are no rows.
        /// </summary>
        public static IList<SortOrderList> LoadCurentSortOrder()
        {
            string tableNameMaster = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            string tableNameCurrent = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

            // This ordering differs from LoadCustomFields, so renumbering moves fields whose
            // current-year box is unchecked after all checked ones. Example: A (current, 2), B
            // (not current, 1), C (current, 5) become A = 1, C = 2, B = 3.
            string query = "SELECT m.CustomFieldNum , m.Year , m.ColumnName , m.DataType , (CASE WHEN m.DataType = 1 THEN 'Text' WHEN m.DataType = 2 THEN 'Numeric' WHEN m.DataType = 3 THEN 'Date'  WHEN m.DataType = 10 THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , m.Length , m.Permanence , (CASE WHEN m.Permanence = 1 THEN 'Year-specific' WHEN m.Permanence = 2 THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , y.IsCurrentYear , y.SortOrder , y.SkipToQuestion , DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly FROM " + tableNameMaster + " m JOIN " + tableNameCurrent + " y ON m.CustomFieldNum = y.CustomFieldNum ORDER BY y.IsCurrentYear DESC,y.SortOrder, m.ColumnName;";

            var dt = DataAccess.RunSqlQuerywithDataTable(query);

            List<SortOrderList> _orderList = new List<SortOrderList>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    SortOrderList _customFieldNumList = new SortOrderList();
                    _customFieldNumList.CustomFieldNum = Convert.ToInt32(dr["CustomFieldNum"]);
                    _customFieldNumList.SortOrder = Convert.ToInt32(dr["SortOrder"]);
                    _orderList.Add(_customFieldNumList);
                }
            }
            return _orderList;
        }
        /// <summary>
        /// Linear search that returns the first entry with the given field number, or null when
        /// none matches.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int CustomFieldNum)
        {
            foreach (SortOrderList order in ordersToSearchIn)
            {
                if (order.CustomFieldNum == CustomFieldNum)
                {
                    return order;
                }
            }
            return null;
        }
        /// <summary>
        /// Pairs a field number with its sort position for reordering and renumbering.
        /// </summary>
        public class SortOrderList
        {
            public int CustomFieldNum;
            public int SortOrder;
        }
        /// <summary>
        /// Renumbers the stored sort orders to 1..n in LoadCurentSortOrder's order.
        /// </summary>
        protected static void FixSortOrder()
        {
            SaveSortOrder(LoadCurentSortOrder());
        }

        /// <summary>
        /// Assigns sort orders by list position, ignoring the SortOrder values already in the
        /// items; for example, [7, 3, 9] sets field 7 to 1, field 3 to 2 and field 9 to 3.
        /// </summary>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList)
        {
            string tableNameCurrent = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

            int sortOrder = 1;
            string query = "";
            foreach (SortOrderList item in newSortOrderList)
            {
                query += "UPDATE " + tableNameCurrent + " SET SortOrder = " + sortOrder + " , UpdateDate = Now() WHERE CustomFieldNum = " + item.CustomFieldNum + ";";
                sortOrder += 1;
            }
            // An empty list sends no query at all; otherwise all updates run as one transaction.
            if (query.Length > 0)
            {
                DataAccess.RunNonQueryTransaction(query);
            }
        }
        /// <summary>
        /// Returns current-year fields that sort after the given position; for example, 4 returns
        /// the fields at 5 and later.
        /// </summary>
        public static DataTable LoadSkipQuestions(string currentSortID)
        {
            string tableNameMaster = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            string tableNameCurrent = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

            // currentSortID is inserted into the SQL as text and compared as a number, so it has
            // to be numeric text.
            string query = "SELECT m.CustomFieldNum , m.Year , m.ColumnName , m.AdditionalInformation , m.DataType , (CASE WHEN m.DataType = 1 THEN 'Text' WHEN m.DataType = 2 THEN 'Numeric' WHEN m.DataType = 3 THEN 'Date'  WHEN m.DataType = 10 THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , m.Length , m.Permanence , (CASE WHEN m.Permanence = 1 THEN 'Year-specific' WHEN m.Permanence = 2 THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , y.IsCurrentYear , y.SortOrder , y.SkipToQuestion , DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly FROM " + tableNameMaster + " m JOIN " + tableNameCurrent + " y ON m.CustomFieldNum = y.CustomFieldNum WhERE SortOrder >" + currentSortID + " and y.IsCurrentYear=1 ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";
            return DataAccess.RunSqlQuerywithDataTable(query);
        }

    }//End of Class
}//End of Namespace
