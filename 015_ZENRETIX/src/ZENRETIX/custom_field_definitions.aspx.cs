/*
 * Manages a school's custom data-collection fields in a RadGrid. Each field has one row in a
 * building-wide description table and one row in a per-year, per-building listing table, and the
 * two are joined on CustomFieldNum. On first load the page copies missing year-independent fields
 * into this year's listing and binds the joined rows. After that, grid commands drive insert,
 * edit, delete and cancel, and drag-and-drop reorders rows; delete, save and drop each end in
 * SaveSortOrder, which renumbers SortOrder from 1 and remaps SkipToQuestion. Saves of existing
 * rows compare the grid's formatted UpdateDate with the stored one before writing.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Linq;
using System.Collections.Generic;
using Telerik.Web.UI;

namespace ZENRETIX
{
    /// <summary>
    /// Custom fields for data collection that can be added by the user for purposes specific to a school.
    /// </summary>
    public partial class custom_field_definitions : System.Web.UI.Page
    {
        /// <summary>
        /// One listing row's position data. LoadCurentSortOrder fills a list of these, the drag
        /// handler reorders that list in memory, and SaveSortOrder writes the list order back as
        /// new SortOrder values.
        /// </summary>
        public class SortOrderList
        {
            /// <summary>
            /// Key shared by the description and listing tables; GetOrder finds entries by this
            /// value.
            /// </summary>
            public int CustomFieldNum;
            /// <summary>
            /// Position as stored before renumbering; SaveSortOrder reads it only to find which
            /// entry an earlier SkipToQuestion pointed at.
            /// </summary>
            public int SortOrder;
            /// <summary>
            /// SortOrder of the question this field jumps to, with 0 meaning no jump.
            /// </summary>
            public int SkipToQuestion;
        }
        /// <summary>
        /// Number of the field last chosen for edit or delete, kept in ViewState so it survives
        /// postbacks; it reads as "0" until first set.
        /// </summary>
        public string pCustomFieldNum
        {
            get
            {
                if (ViewState["pCustomFieldNum"] == null)
                {
                    return "0";
                }
                else
                {
                    return (string)ViewState["pCustomFieldNum"];
                }
            }
            set
            {
                ViewState["pCustomFieldNum"] = value;
            }
        }

        /// <summary>
        /// Handles the Load event of the Page control. When not logged into a district, syncs the yearly records and loads the custom fields
        /// into the grid.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Access needs either UserID -1 or privilege 18 from CurrentUserSettings; anyone else
            // is redirected to NotAuth.aspx before any data work.
            if ((CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18)) == true)
            {
                // Grid setup runs only on the first request. On postbacks the command handlers
                // rebind the grid themselves.
                if (!Page.IsPostBack)
                {
                    // Being logged into a district shows the in-district panel and returns early,
                    // so syncing and grid loading happen only at building level.
                    if (false == Lic_Specs.LoggedIntoDistrict())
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
                    //populate form with data for year from SetupsDB
                    SyncMasterYearlyRecords();
                    // Runs after the sync so that newly added year-independent fields already have
                    // listing rows and appear in the joined result.
                    LoadCustomFields(false);
                    // Writes 1000 into hdn_max_field_length on the page.
                    hdn_max_field_length.Value = 1000.ToString();
                }
            }
            else
            {
                Response.Redirect("~/NotAuth.aspx");
            }
        }

        /// <summary>
        /// When a new year happens, year-specific custom fields are replicated into the new year. This function adds year-independent custom fields
        /// that were introduced since the previous year. (This could happen as a result of a developer change.)
        /// </summary>
        protected void SyncMasterYearlyRecords()
        {
            // The description table name carries only the building, while the listing table names
            // carry year and building, so one description row can be listed in many years.
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            String Table_List_LastYear_Tablename = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("CustomFields_TableListing");

            String AddQuery="";
            // When last year's listing table exists, its flags and SortOrder are carried over
            // through a LEFT JOIN, with IFNULL turning fields absent last year into 0; otherwise
            // every carried value is the literal 0. Both branches select only year-independent
            // fields that have no row yet in this year's listing, so running the sync again
            // inserts nothing new.
            if (SqlGenericFunctions.TableExists(Table_List_LastYear_Tablename))
                AddQuery ="SELECT cftd.CustomFieldNum, IFNULL(cftl.IsCurrentYear,0) AS WasOnLastYear, IFNULL(cftl.IsStudentSubmission,0) AS IsStudentSubmissionLastYear, IFNULL(cftl.IsRequiredDuringRegistration,0) AS IsRequiredDuringRegistrationLastYear, IFNULL(cftl.SortOrder,0) AS SortOrderLastYear FROM " + Table_Desc_Tablename + " cftd LEFT JOIN " + Table_List_LastYear_Tablename + " cftl ON cftl.CustomFieldNum=cftd.CustomFieldNum WHERE cftd.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.PermanentAcrossYears).ToString() + " AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + Table_List_Tablename + ");";
            else
                AddQuery ="SELECT cftd.CustomFieldNum, 0 AS WasOnLastYear, 0 AS IsStudentSubmissionLastYear, 0 AS IsRequiredDuringRegistrationLastYear, 0 AS SortOrderLastYear FROM " + Table_Desc_Tablename + " cftd WHERE cftd.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.PermanentAcrossYears).ToString() + " AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + Table_List_Tablename + ");";

            DataTable New_Custom_Fields_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(AddQuery);
            // Nothing is executed when every year-independent field is already listed this year.
            if (New_Custom_Fields_datatable.Rows.Count > 0)
            {
                String RawQuery = "";

                for (int i = 0; i < New_Custom_Fields_datatable.Rows.Count; i++)
                {
                    int CustomFieldNum = Convert.ToInt32(New_Custom_Fields_datatable.Rows[i]["CustomFieldNum"]);
                    // Convert.ToBoolean turns the 0/1 values into bools whose ToString gives True
                    // or False, which MySQL reads as its TRUE and FALSE keywords in the INSERT
                    // text below.
                    Boolean WasOnLastYear = Convert.ToBoolean(New_Custom_Fields_datatable.Rows[i]["WasOnLastYear"]);
                    Boolean IsStudentSubmissionLastYear = Convert.ToBoolean(New_Custom_Fields_datatable.Rows[i]["IsStudentSubmissionLastYear"]);
                    Boolean IsRequiredDuringRegistrationLastYear = Convert.ToBoolean(New_Custom_Fields_datatable.Rows[i]["IsRequiredDuringRegistrationLastYear"]);
                    int SortOrderLastYear = Convert.ToInt32(New_Custom_Fields_datatable.Rows[i]["SortOrderLastYear"]);
                    // One INSERT per field is appended to a single string, and all of them are
                    // sent together in one RunNonQueryTransaction call after the loop. Example:
                    // new fields 7 and 9 produce two INSERT statements joined by their semicolons.
                    RawQuery += "INSERT INTO " + Table_List_Tablename + " (CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, UpdateDate) VALUES(" + CustomFieldNum.ToString() + ", " + WasOnLastYear.ToString() + ", " + IsStudentSubmissionLastYear.ToString() + ", " + IsRequiredDuringRegistrationLastYear.ToString() + ", " + SortOrderLastYear.ToString() + ", Now());";
                }
                TelmeLio.DataAccess.RunNonQueryTransaction(RawQuery);
            }
        }

        /// <summary>
        /// Loads this school year's custom field information.
        /// </summary>
        /// <param name="add_row">if set to <c>true</c> [add_row].</param>
        protected void LoadCustomFields(bool add_row)
        {
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            // The inner join on CustomFieldNum means only fields listed for this year appear. The
            // CASE expressions turn DataType and Permanence codes into display text, and
            // DATE_FORMAT produces the UpdateDate strings that gv_custom_fields_RowUpdating later
            // compares. Rows sort by SortOrder first, then put current-year rows ahead.
            String Query = "SELECT m.CustomFieldNum , m.Year , m.ColumnName , m.AdditionalInformation , m.DataType , (CASE WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.TextType).ToString() + " THEN 'Text' WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.NumericType).ToString() + " THEN 'Numeric' WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.DateType).ToString() + " THEN 'Date'  WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.BooleanYesNoType).ToString() + " THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , m.Length , m.Permanence , (CASE WHEN m.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.YearSpecific).ToString() + " THEN 'Year-specific' WHEN m.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.PermanentAcrossYears).ToString() + " THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , y.IsCurrentYear , y.SortOrder , y.SkipToQuestion , DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly FROM " + Table_Desc_Tablename + " m JOIN " + Table_List_Tablename + " y ON m.CustomFieldNum = y.CustomFieldNum ORDER BY y.SortOrder, y.IsCurrentYear DESC, m.ColumnName;";
            DataTable custom_fields_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Query);
            // Extra string column, not stored in the database, that marks rows lying inside some
            // field's skip range.
            custom_fields_datatable.Columns.Add("IsLinked", typeof(System.String));

            // Collects every SortOrder inside a skip range, from the skipping field itself up to
            // but not including its target.
            List<int> skipOrders = new List<int>();
            //set IsLinked to true in any rows that are linked to by some other row
            foreach (DataRow row in custom_fields_datatable.Rows)
            {
                int sortOrder = Convert.ToInt32(row["SortOrder"].ToString());
                int skipToQuestion = Convert.ToInt32(row["SkipToQuestion"].ToString());
                //is this a skipper?
                if (skipToQuestion > 0)
                {
                    //if we're not already at the skipto question, add all in between rows to the list of rows being skipped over
                    if (sortOrder < skipToQuestion)
                    {
                        for (int i = sortOrder; i < skipToQuestion; ++i)
                            skipOrders.Add(i);
                    }
                }
            }
            foreach (DataRow row in custom_fields_datatable.Rows)
            {
                int sortOrder = Convert.ToInt32(row["SortOrder"].ToString());
                // Repeated values in skipOrders from overlapping ranges do not matter, because
                // only membership is tested.
                if (skipOrders.Contains(sortOrder))
                    row["IsLinked"] = "True";
                else
                    row["IsLinked"] = "False";
            }


            // With add_row set, the grid gets a placeholder row for the new field with
            // CustomFieldNum 0 and SortOrder one past the current count. The edit and delete
            // columns are hidden so that only the new row can be acted on.
            if (add_row == true)
            {
                DataRow dr = custom_fields_datatable.NewRow();
                dr["CustomFieldNum"] = 0;
                dr["Year"] = Convert.ToInt32(Session["schoolSpecsYear"]);
                dr["IsCurrentYear"] = 0;
                dr["ColumnName"] = "";
                dr["AdditionalInformation"] = "";
                dr["Length"] = "10";
                dr["DataType"] = "1";
                dr["Permanence"] = "1";
                // Count is taken before the row is added: with 7 fields the placeholder gets
                // SortOrder "8".
                dr["SortOrder"] = (custom_fields_datatable.Rows.Count + 1).ToString();
                dr["IsLinked"] = "False";
                custom_fields_datatable.Rows.Add(dr);
                rg_CustomFields.DataSource = custom_fields_datatable;
                rg_CustomFields.DataBind();
                // Clears edit indexes so that no existing row stays in edit mode while the
                // placeholder is shown.
                this.rg_CustomFields.EditIndexes.Clear();
                this.rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                this.rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
                this.rg_CustomFields.MasterTableView.Rebind();
            }
            else
            {
                rg_CustomFields.DataSource = custom_fields_datatable;
                rg_CustomFields.DataBind();
                int indexPosition = Convert.ToInt32(hdn_concurrency_custom_fields.Value);
            }
            // Refreshes the update panel so the rebound grid reaches the browser during a partial
            // postback.
            update_panel_custom_fields.Update();
        }

        /// <summary>
        /// Handles the Click event of the btn_import control. Takes previous year custom fields and imports into current year
        /// if not already done so.
        /// </summary>
        protected void btn_import_Click(object sender, EventArgs e)
        {
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            String Table_List_LastYear = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("CustomFields_TableListing");
            int curr_year = Convert.ToInt32(Session["schoolSpecsYear"]);
            int prev_year = curr_year - 1;
            // Selects last year's year-specific fields that have no listing row this year and
            // whose ColumnName is not already used by a current-year description row, so a
            // repeated import does not duplicate fields. Last year's SortOrder and SkipToQuestion
            // come through a LEFT JOIN and become 0 when last year's listing has no row for the
            // field.
            String mysql_query = "SELECT cftd.CustomFieldNum , cftd.Year , cftd.ColumnName , cftd.AdditionalInformation , cftd.DataType , cftd.Length , cftd.Permanence , IFNULL(cftlly.SortOrder,0) AS SortOrder , IFNULL(cftlly.SkipToQuestion,0) AS SkipToQuestion FROM " + Table_Desc_Tablename + " cftd LEFT JOIN " + Table_List_LastYear + " cftlly ON  cftlly.CustomFieldNum = cftd.CustomFieldNum WHERE Year = " + prev_year.ToString() + " AND Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.YearSpecific).ToString() + " AND cftd.CustomFieldNum NOT IN (SELECT CustomFieldNum FROM " + Table_List_Tablename + ") AND cftd.ColumnName NOT IN (SELECT ColumnName FROM " + Table_Desc_Tablename + " WHERE Year = " + curr_year.ToString() + ");";
            DataTable ds = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mysql_query);
            int dsi = ds.Rows.Count;
            if (dsi > 0)
            {
                // Decides once, before the loop, whether imported fields keep last year's
                // positions. nextSortNum receives the current highest SortOrder either way.
                bool useLastYearSortNum = CheckIfCustomFieldsChangedFromLastYear(out int nextSortNum);
                for (int i = 0; i < dsi; i++)
                {
                    String ColumnName = GalmeNia.Common_thread_safe.StringCleaner(ds.Rows[i]["ColumnName"].ToString());
                    String ToolTipText = GalmeNia.Common_thread_safe.StringCleaner(ds.Rows[i]["AdditionalInformation"].ToString());
                    int DataType = Convert.ToInt32(ds.Rows[i]["DataType"]);
                    String Length = ds.Rows[i]["Length"].ToString();
                    // A DBNull Length reads as an empty string and is inserted as SQL NULL.
                    if (Length == "")
                        Length = "NULL";
                    int Permanence = Convert.ToInt32(ds.Rows[i]["Permanence"]);
                    bool IsCurrentYear = true;
                    int sortOrder;
                    int skipToOrder;
                    // Last year's numbers are kept only when every year-independent field sits
                    // where it sat last year. Otherwise imports are appended after the current
                    // highest position with no skip. Example: a highest SortOrder of 5 and three
                    // imports give 6, 7 and 8.
                    if (useLastYearSortNum)
                    {
                        sortOrder = Convert.ToInt32(ds.Rows[i]["SortOrder"]);
                        skipToOrder = Convert.ToInt32(ds.Rows[i]["SkipToQuestion"]);
                    }
                    else
                    {
                        sortOrder = nextSortNum + 1;
                        skipToOrder = 0;
                        nextSortNum++;
                    }

                    // The new number is the table's MAX plus one, queried again on each pass so
                    // that each import sees the row inserted by the previous pass. The table
                    // cannot be empty here, because the imported rows were just read from it.
                    int CustomFieldNum = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(CustomFieldNum) AS MaxCustomFieldNum FROM " + Table_Desc_Tablename + ";").Rows[0]["MaxCustomFieldNum"]) + 1;

                    // The field is copied as a new description row for the current year, so last
                    // year's row is left unchanged.
                    String query_string1 = "INSERT INTO " + Table_Desc_Tablename + "(CustomFieldNum, Year, ColumnName, AdditionalInformation, DataType, Length, Permanence, UpdateDate)  VALUES (" + CustomFieldNum.ToString() + ", " + curr_year.ToString() + ", '" + ColumnName + "', '" + ToolTipText + "', " + DataType.ToString() + ", " + Length + ", " + Permanence.ToString() + ", Now());";
                    // Imported fields start with IsStudentSubmission and
                    // IsRequiredDuringRegistration at 0, and IsCurrentYear is always True.
                    String query_string2 = "INSERT INTO " + Table_List_Tablename + "(CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, SkipToQuestion, UpdateDate)  VALUES (" + CustomFieldNum.ToString() + ", " + IsCurrentYear.ToString() + ", 0, 0, " + sortOrder.ToString() + ", " + skipToOrder.ToString() + ", Now());";
                    // Both inserts for one field go through one RunNonQueryTransaction call.
                    TelmeLio.DataAccess.RunNonQueryTransaction(query_string1 + query_string2);
                }
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "ImportScript", "<script language='javascript'>alert('Custom Fields imported.');</script>", false);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "ImportScript", "<script language='javascript'>alert('No Custom Fields to be imported.');</script>", false);
            }
            // The grid is rebound whether or not anything was imported.
            LoadCustomFields(false);
        }

        /// <summary>
        /// Returns true when each year-independent field has the same SortOrder text in this year's
        /// and last year's listing, and also when there are no such fields; the first mismatch
        /// returns false. A field missing from a listing reads as an empty string through the LEFT
        /// JOIN, so it matches only when missing from both. maxSortNum is assigned before any
        /// return.
        /// </summary>
        private bool CheckIfCustomFieldsChangedFromLastYear(out int maxSortNum)
        {
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_LastYear = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("CustomFields_TableListing");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            String mysql_query = " SELECT cftd.CustomFieldNum, cftl.SortOrder AS CurrentSortOrder, cftlly.SortOrder AS LastYearSortOrder " +
                                " FROM " + Table_Desc_Tablename + " cftd LEFT JOIN " + Table_List_Tablename + " cftl ON  cftl.CustomFieldNum = cftd.CustomFieldNum " +
                                " LEFT JOIN " + Table_List_LastYear + " cftlly ON cftlly.CustomFieldNum = cftd.CustomFieldNum WHERE cftd.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.PermanentAcrossYears).ToString() + ";";
            DataTable ds = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mysql_query);

            // IFNULL keeps MAX from returning NULL when this year's listing is empty, so
            // maxSortNum becomes 0 in that case.
            String maxOrderQuery = "SELECT IFNULL(MAX(y.SortOrder), 0) AS maxSortOrder FROM " + Table_Desc_Tablename + " m JOIN " + Table_List_Tablename + " y ON m.CustomFieldNum = y.CustomFieldNum;";
            DataTable maxOrderDataTable = (TelmeLio.DataAccess.RunSqlQuerywithDataTable(maxOrderQuery));

            maxSortNum = 0;
            // be sure to get a value on the last sort order number
            if (maxOrderDataTable.Rows.Count > 0)
            {
                maxSortNum = Convert.ToInt32(maxOrderDataTable.Rows[0]["maxSortOrder"].ToString());
            }

            if (ds.Rows.Count > 0)
            {
                // check to see if the custom fields sort order has changed from last year
                foreach (DataRow row in ds.Rows)
                {
                    if (row["CurrentSortOrder"].ToString() != row["LastYearSortOrder"].ToString())
                        return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Creates the one row data table.
        /// </summary>
        /// <returns></returns>
        protected DataTable CreateOneRowDataTable()
        {
            DataTable table = new DataTable();
            table.Clear();
            table.Columns.Add("IsCurrentYear", typeof(bool));
            table.Columns.Add("ColumnName", typeof(string));
            table.Columns.Add("AdditionalInformation", typeof(string));
            table.Columns.Add("Length", typeof(string));
            table.Columns.Add("DataType", typeof(string));
            table.Columns.Add("Permanence", typeof(string));
            table.Columns.Add("SortOrder", typeof(string));
            table.Rows.Add(new Object[] { true, "", "10", (int)CountyCommon.CustomFieldDataType.TextType, (int)CountyCommon.CustomFieldPermanenceType.YearSpecific, "1" });
            return table;
        }

        /// <summary>
        /// Deletes a custom field unless student data is attached to it.
        /// </summary>
        /// <param name="custom_field_number">The custom field number.</param>
        protected void gv_custom_fields_RowDeleting(string custom_field_number)
        {
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            String Student_Data_TableName = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
            // The student data table name carries only the building, so this check covers every
            // row for this field number in that table.
            String student_data_query = "SELECT * FROM " + Student_Data_TableName + " WHERE CustomFieldNum = " + custom_field_number + ";";
            DataTable student_data_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(student_data_query);
            if (student_data_datatable.Rows.Count > 0)
            {
                // On refusal nothing is deleted and this method does not rebind; the Delete
                // command branch rebinds afterwards.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "DeleteCustomField", "<script language='javascript'>alert('You cannot delete this field because there is student data attached.  If you do not want to use this field this year, uncheck the current year checkbox.'); </script>", false);
            }
            else
            {
                // Deletes the description row and this year's listing row in one call; listing
                // rows in other years' tables are not touched by these statements.
                String query_string1 = "DELETE FROM " + Table_Desc_Tablename + " WHERE CustomFieldNum = " + custom_field_number + ";";
                String query_string2 = "DELETE FROM " + Table_List_Tablename + " WHERE CustomFieldNum = " + custom_field_number + ";";
                TelmeLio.DataAccess.RunNonQueryTransaction(query_string1 + query_string2);
                // Renumbers the remaining fields so that positions stay consecutive. Example:
                // SortOrder 1, 2, 3, 4 with field 2 deleted become 1, 2, 3.
                IList<SortOrderList> revisedSortList = LoadCurentSortOrder();
                SaveSortOrder(revisedSortList);
                LoadCustomFields(false);
            }
        }

        /// <summary>
        /// Saves the edited or newly added custom field from the grid row.
        /// </summary>
        /// <param name="Event">The <see cref="Telerik.Web.UI.GridCommandEventArgs"/> instance containing the event data.</param>
        /// <param name="itemRow">The grid row being saved.</param>
        protected void gv_custom_fields_RowUpdating(GridCommandEventArgs Event, GridItem itemRow)
        {

            long ra_index = itemRow.RowIndex;
            // Reset to -1 at the start; a refused save then writes this row's index instead.
            hdn_concurrency_custom_fields.Value = "-1";
            // Keeps only the digit characters of the hidden field number before it is placed into
            // the SQL text below.
            String custom_field_number = new String(((HiddenField)itemRow.FindControl("hdn_custom_field_number")).Value.Where(Char.IsDigit).ToArray());
            int year = (Convert.ToInt32(((TextBox)itemRow.FindControl("txt_year")).Text));
            bool isCurrentYear = ((CheckBox)itemRow.FindControl("cb_current_year")).Checked;
            int schoolSpecsYear = Convert.ToInt32(Session["schoolSpecsYear"]);
            String columnName = GalmeNia.Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_column_name")).Text);
            String toolTipText = GalmeNia.Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_additional_information")).Text);
            // Length is also reduced to digits. An empty result becomes SQL NULL for non-text
            // types and 10 for text.
            String length = new String(((TextBox)itemRow.FindControl("txt_length")).Text.Where(Char.IsDigit).ToArray());
            int dataType = Convert.ToInt32(((DropDownList)itemRow.FindControl("ddl_data_type")).SelectedValue);
            if (length == "")
            {
                if (dataType != (int)CountyCommon.CustomFieldDataType.TextType)
                    length = "NULL";
                else
                    length = "10";
            }
            int permanence = Convert.ToInt32(((RadioButtonList)itemRow.FindControl("rbl_permanence")).SelectedValue);
            // Year-specific fields store the session school year, and any other permanence stores
            // 0, replacing whatever txt_year held.
            if (permanence == (int)CountyCommon.CustomFieldPermanenceType.YearSpecific)
                year = schoolSpecsYear;
            else
                year = 0;
            int sortOrder = Convert.ToInt32(((TextBox)itemRow.FindControl("txt_sort_order")).Text);
            int skipToQuestion = Convert.ToInt32(((DropDownList)itemRow.FindControl("ddl_skip_to_Question")).SelectedValue);
            String updateDate1 = ((TextBox)itemRow.FindControl("txt_update_date_master")).Text;
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

            //update is called from existing data in the gridview
            if (itemRow.ItemIndex >= 0)
            {
                // Changes to permanence or data type are checked against student data; when
                // neither changed, the check is skipped.
                int original_permanence = Convert.ToInt32(((HiddenField)itemRow.FindControl("hdn_orig_permanence")).Value);
                int original_data_type = Convert.ToInt32(((HiddenField)itemRow.FindControl("hdn_orig_data_type")).Value);
                if (original_permanence != permanence || original_data_type != dataType)
                {
                    String Student_Data_table = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
                    // Because the WHERE clause tests the student data column, only fields with at
                    // least one student data row return anything, so Rows.Count > 0 means data
                    // exists.
                    String student_data_check = "SELECT m.CustomFieldNum , s.sturefNum , s.DataField , m.DataType , Date_Format(s.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + Table_Desc_Tablename + " m JOIN " + Table_List_Tablename + " y ON m.CustomFieldNum = y.CustomFieldNum LEFT JOIN " + Student_Data_table + " s ON s.CustomFieldNum = m.CustomFieldNum Where s.CustomFieldNum = " + custom_field_number + " ORDER BY y.SortOrder;";
                    DataTable student_data_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(student_data_check);
                    if (student_data_datatable.Rows.Count > 0)
                    {
                        // The refusal runs AlertChangingpermanence on Sys.Application load, and
                        // the handler removes itself so that it runs once. The row is painted red,
                        // the grid reloads with the edit and delete columns shown, and the method
                        // returns before any write or renumbering.
                        String cstext = "function f(){AlertChangingpermanence(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", cstext, true);
                        hdn_concurrency_custom_fields.Value = ra_index.ToString();
                        itemRow.BackColor = System.Drawing.Color.Red;
                        LoadCustomFields(false);
                        rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                        rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                        rg_CustomFields.MasterTableView.Rebind();
                        rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
                        return;
                    }
                }
                // The UpdateDate string rendered into the grid is compared with the same
                // DATE_FORMAT of the stored value, so any write since the grid was bound changes
                // the text and blocks this save. Rows[0] expects the description row to still
                // exist.
                String mysql_query = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + Table_Desc_Tablename + " WHERE CustomFieldNum = " + custom_field_number + ";";
                DataTable custom_fields_bymaster_update_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mysql_query);
                String db_updatedate1 = custom_fields_bymaster_update_datatable.Rows[0]["UpdateDate"].ToString();
                if (updateDate1 == db_updatedate1)
                {
                    //this means the data has not been updated since the data was loaded into the gridview; safe to go ahead and write
                    String query_string1 = "UPDATE " + Table_Desc_Tablename + " SET Year = " + year.ToString() + " , ColumnName = '" + columnName + "' , AdditionalInformation = '" + toolTipText + "' , DataType = " + dataType.ToString() + " , Length = " + length + " , Permanence = " + permanence.ToString() + " , UpdateDate = Now() WHERE CustomFieldNum = " + custom_field_number + ";";
                    // SortOrder may now equal another row's value. The renumbering after both
                    // branches gives such ties consecutive numbers, ordered by ColumnName.
                    String query_string2 = "UPDATE " + Table_List_Tablename + " SET IsCurrentYear = " + isCurrentYear.ToString() + " , SortOrder = " + sortOrder.ToString() + " , SkipToQuestion = " + skipToQuestion.ToString() + " , UpdateDate = Now() WHERE CustomFieldNum = " + custom_field_number + ";";
                    TelmeLio.DataAccess.RunNonQueryTransaction(query_string1 + query_string2);
                }
                else
                {
                    // The concurrency refusal leaves the database untouched, marks the row red,
                    // records its index and returns before renumbering.
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    hdn_concurrency_custom_fields.Value = ra_index.ToString();
                    itemRow.BackColor = System.Drawing.Color.Red;
                    LoadCustomFields(false);
                    rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_CustomFields.MasterTableView.Rebind();
                    rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
                    return;
                }
            }
            //update is called from new row added; no date stamp so no need to verify if it's been changed
            else
            {
                columnName = GalmeNia.Common_thread_safe.StringCleaner(columnName);
                //figure current version of custom field number for master list here; MAX(CustomFieldNum) might not work if people erased a row in a previous year
                String custfldnummasterin = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(CustomFieldNum) AS MaxCustomFieldNum FROM " + Table_Desc_Tablename + ";").Rows[0]["MaxCustomFieldNum"].ToString();
                String custfldnumyearin = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(CustomFieldNum) AS MaxCustomFieldNum FROM " + Table_List_Tablename + ";").Rows[0]["MaxCustomFieldNum"].ToString();
                // The new number is one above the larger MAX of the two tables, or 1 when the
                // description table is empty. Example: description MAX 12 and listing MAX 15 give
                // 16; description MAX 12 with an empty listing gives 13.
                int newCustomFieldNum = 1;
                if (custfldnummasterin != "")
                {
                    if (!String.IsNullOrEmpty(custfldnumyearin))
                    {
                        if (Convert.ToInt32(custfldnummasterin) >= Convert.ToInt32(custfldnumyearin))
                            newCustomFieldNum = Convert.ToInt32(custfldnummasterin) + 1;
                        else
                            newCustomFieldNum = Convert.ToInt32(custfldnumyearin) + 1;
                    }
                    else {
                        newCustomFieldNum = Convert.ToInt32(custfldnummasterin) + 1;
                    }
                }
                String query_string1 = "INSERT INTO " + Table_Desc_Tablename + " (CustomFieldNum, Year, ColumnName, AdditionalInformation, DataType, Length, Permanence, UpdateDate) VALUES (" + newCustomFieldNum.ToString() + ", " + year.ToString() + ", '" + columnName + "',  '" + toolTipText + "', " + dataType.ToString() + ", " + length + ", " + permanence.ToString() + ", NOW());";
                // The new listing row takes the typed SortOrder and sets no SkipToQuestion value.
                String query_string2 = "INSERT INTO " + Table_List_Tablename + " (CustomFieldNum, IsCurrentYear, IsStudentSubmission, IsRequiredDuringRegistration, SortOrder, UpdateDate) VALUES (" + newCustomFieldNum.ToString() + ", " + isCurrentYear.ToString() + ", 0, 0, " + sortOrder.ToString() + ", NOW());";
                TelmeLio.DataAccess.RunNonQueryTransaction(query_string1 + query_string2);

            }
            // Renumbers this year's listing from 1 to n in the order LoadCurentSortOrder returns,
            // so gaps or duplicate SortOrder values left by the write become consecutive numbers.
            IList<SortOrderList> revisedSortList = LoadCurentSortOrder();
            SaveSortOrder(revisedSortList);
            LoadCustomFields(false);
            rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rg_CustomFields.MasterTableView.Rebind();
            rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
        }

        /// <summary>
        /// Loads the default custom fields.
        /// </summary>
        /// <returns></returns>
        protected DataTable LoadDefaultCustomFields()
        {
            // Reads code and name pairs from a shared table whose name carries no year or
            // building.
            String Table_Defaults_Tablename = "static_CustomFieldDefaults";
            String mysql_query = "SELECT CustomFieldCode, CustomFieldName FROM " + Table_Defaults_Tablename + ";";
            DataTable cf_defaults_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(mysql_query);
            return (cf_defaults_datatable);

        }

        /// <summary>
        /// Switches all custom fields from type 1 with length=1 to bool ( type 10 w/null length)
        /// This function meant to only be ran once, as it will run the process on all databases built
        /// </summary>
        public static void DoConvertDataField()
        {
            // Builds a connection from the shared connection string and runs the conversion for
            // the building number taken from the current building's lic_Number.
            MySqlConnection myMainConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            CovertText_To_Y_N_DataType(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number), myMainConn);
        }

        /// <summary>
        /// Changes datatype from 1 to 10 for any custom fields with type 1 and length=1.
        /// </summary>
        /// <param name="buildingNum">The building number.</param>
        /// <param name="myConnection">The my connection.</param>
        public static void CovertText_To_Y_N_DataType(int buildingNum, MySqlConnection myConnection)
        {
            // Resolves the description table for the building number passed in.
            String tableDefTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("CustomFields_TableDescriptions", buildingNum);
            // Any field with DataType 1 and Length 1 becomes BooleanYesNoType; fields with other
            // lengths keep their type.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + tableDefTableName + " SET DataType=" + ((int)CountyCommon.CustomFieldDataType.BooleanYesNoType).ToString() + " WHERE DataType =1 AND Length=1", myConnection);
        }

        /// <summary>
        /// Dispatches grid commands by name. Each branch rebinds and sets which command columns are
        /// visible, since Page_Load binds only on the first request.
        /// </summary>
        protected void rg_CustomFields_ItemCommand(object sender, GridCommandEventArgs e)
        {
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                // Insert mode is shown through the placeholder row from LoadCustomFields(true).
                // The add button stays hidden until Update or Cancel turns it back on.
                LoadCustomFields(true);
                rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                this.rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_CustomFields.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                LoadCustomFields(false);
                rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // Edit mode is set on the item at the clicked index after reloading, so that index
                // must still match the freshly bound data.
                rg_CustomFields.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_CustomFields.MasterTableView.Rebind();
                // The field number is read from DataKeyValues after the rebind and kept in
                // ViewState.
                pCustomFieldNum = rg_CustomFields.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CustomFieldNum"].ToString();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // The number comes from the grid's data keys before the delete runs.
                // gv_custom_fields_RowDeleting already rebinds on success, and this branch rebinds
                // again in both outcomes.
                pCustomFieldNum = rg_CustomFields.MasterTableView.DataKeyValues[e.Item.ItemIndex]["CustomFieldNum"].ToString();
                gv_custom_fields_RowDeleting(pCustomFieldNum);
                LoadCustomFields(false);
                rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_CustomFields.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // gv_custom_fields_RowUpdating rebinds by itself. The add button is shown again
                // even when that save was refused.
                gv_custom_fields_RowUpdating(e, e.Item);
                rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                LoadCustomFields(false);
                rg_CustomFields.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_CustomFields.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_CustomFields.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rg_CustomFields.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rg_CustomFields.MasterTableView.Rebind();
            }
        }


        protected void rg_CustomFields_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // The built-in edit and delete buttons of each data row get image URLs.
            if (e.Item is GridDataItem)
            {
                GridDataItem item = (GridDataItem)e.Item;
                //change edit and delete command buttons into images
                ImageButton lb = (ImageButton)item["EditCommandColumn"].Controls[0];
                ImageButton ld = (ImageButton)item["DeleteCommandColumn"].Controls[0];
                lb.ImageUrl = "~/images/material_ui/RGEdit.png";
                ld.ImageUrl = "~/images/material_ui/RGDelete.png";
            }

            // Edit-mode setup applies both to the placeholder insert row and to existing rows
            // opened with Edit.
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem editItem = (GridEditableItem)e.Item;

                // An empty hidden field number marks the placeholder row. It gets defaults:
                // current year checked, length 10, SortOrder one past the grid's item count, the
                // skip section hidden, and the session year.
                if (((HiddenField)editItem.FindControl("hdn_custom_field_number")).Value == "")
                {
                    TextBox txt_column_name = (TextBox)editItem.FindControl("txt_column_name");
                    String column_name_id = txt_column_name.ClientID;

                    ((CheckBox)editItem.FindControl("cb_current_year")).Checked = true;
                    TextBox txt_length = (TextBox)editItem.FindControl("txt_length");
                    txt_length.Text = "10";
                    String length_id = txt_length.ClientID;
                    DropDownList ddl_data_type = (DropDownList)editItem.FindControl("ddl_data_type");
                    String DataTypeID = ddl_data_type.ClientID;
                    HtmlGenericControl ph_Skip_Question = (HtmlGenericControl)editItem.FindControl("ph_Skip_Question");
                    String phSkippID = ph_Skip_Question.ClientID;
                    ddl_data_type.Attributes.Add("onchange", "return DataTypeChange('" + DataTypeID + "' , '" + length_id + "', '" + phSkippID + "');");
                    ph_Skip_Question.Style.Add("display", "none");

                    int RowCount = rg_CustomFields.MasterTableView.Items.Count;
                    TextBox SortOrderText = (TextBox)editItem.FindControl("txt_sort_order");
                    SortOrderText.Text = (RowCount + 1).ToString();
                    String txt_columnSort = SortOrderText.ClientID.ToString();
                    SortOrderText.Attributes.Add("onblur", "return ValidateSort('" + txt_columnSort + "');");
                    DropDownList ddlQuestions = (DropDownList)editItem.FindControl("ddl_skip_to_Question");
                    // Skip targets are current-year fields positioned after this row's SortOrder,
                    // with "--"/0 inserted first to mean no skip.
                    DataTable ds = LoadSkipQuestions(SortOrderText.Text);
                    ddlQuestions.DataSource = ds;
                    ddlQuestions.DataTextField = "ColumnName";
                    ddlQuestions.DataValueField = "SortOrder";
                    ddlQuestions.DataBind();
                    ddlQuestions.Items.Insert(0, new ListItem("--", "0"));
                    ((TextBox)editItem.FindControl("txt_year")).Text = (Convert.ToInt32(Session["schoolSpecsYear"])).ToString();
                }
                else
                {
                    // For an existing row, the bound values held in hidden text boxes set the
                    // checkbox and radio list. Onblur hooks pass each control's ClientID to the
                    // client validators.
                    CheckBox cb_current_year = (CheckBox)editItem.FindControl("cb_current_year");
                    TextBox txt_current_year = (TextBox)editItem.FindControl("txt_current_year");
                    cb_current_year.Checked = Convert.ToBoolean(txt_current_year.Text);
                    RadioButtonList rbl_permanence = (RadioButtonList)editItem.FindControl("rbl_permanence");
                    TextBox txt_permanence = (TextBox)editItem.FindControl("txt_permanence");
                    rbl_permanence.SelectedValue = txt_permanence.Text;
                    TextBox txt_column_name = (TextBox)editItem.FindControl("txt_column_name");
                    String txt_column_name_id = txt_column_name.ClientID.ToString();
                    txt_column_name.Attributes.Add("onblur", "return ValidateText('" + txt_column_name_id + "');");
                    txt_column_name.Focus();

                    TextBox txt_length = (TextBox)editItem.FindControl("txt_length");
                    String length_id = txt_length.ClientID.ToString();
                    txt_length.Attributes.Add("onblur", "return ValidateLength('" + length_id + "');");
                    TextBox SortOrderText = (TextBox)editItem.FindControl("txt_sort_order");
                    String txt_columnSort = SortOrderText.ClientID.ToString();
                    SortOrderText.Attributes.Add("onblur", "return ValidateSort('" + txt_columnSort + "');");
                    DropDownList ddlDataType = (DropDownList)editItem.FindControl("ddl_data_type");
                    String txt_CurrentText = ((TextBox)editItem.FindControl("txt_data_type")).Text;
                    // An empty stored data type falls back to "1" before it is selected in the
                    // list.
                    if (txt_CurrentText == "")
                    {
                        txt_CurrentText = "1";
                    }
                    ddlDataType.SelectedValue = txt_CurrentText;
                    // Length entry is disabled for data type values 2, 3 and 10, and the skip
                    // section is shown only for 10. The onchange hook passes the three ClientIDs
                    // to DataTypeChange.
                    if (txt_CurrentText == "2" || txt_CurrentText == "3" || txt_CurrentText == "10")
                    {
                        txt_length.Enabled = false;
                    }
                    String DataTypeID = ddlDataType.ClientID.ToString();
                    HtmlGenericControl ph_Skip_Question = (HtmlGenericControl)editItem.FindControl("ph_Skip_Question");
                    String phSkippID = ph_Skip_Question.ClientID;
                    ddlDataType.Attributes.Add("onchange", "return DataTypeChange('" + DataTypeID + "' , '" + length_id + "', '" + phSkippID + "');");
                    if (txt_CurrentText == "10")
                    {
                        ph_Skip_Question.Style.Add("style", "display: inline-block");
                    }
                    else
                    {
                        ph_Skip_Question.Style.Add("display", "none");
                    }


                    DropDownList ddlskip = (DropDownList)editItem.FindControl("ddl_skip_to_Question");
                    DataTable ds = LoadSkipQuestions(SortOrderText.Text);
                    ddlskip.DataSource = ds;
                    ddlskip.DataTextField = "ColumnName";
                    ddlskip.DataValueField = "SortOrder";
                    ddlskip.DataBind();
                    ddlskip.Items.Insert(0, new ListItem("--", "0"));
                    TextBox txt_Skip_To_Question = (TextBox)editItem.FindControl("txt_Skip_To_Question");

                    // The stored SkipToQuestion must be 0 or the SortOrder of a later current-year
                    // field, because SelectedValue must match an item in the list.
                    ddlskip.SelectedValue = txt_Skip_To_Question.Text;

                }

            }
            // Runs for every item type. Any item holding both btnUpdate and txt_column_name gets a
            // ValidateCustomFieldInformation check on click, and a false return from it cancels
            // the postback.
            Control control = (Control)e.Item;
            Button btnUpdate = (Button)control.FindControl("btnUpdate");
            TextBox txt_column_name_Blur = (TextBox)control.FindControl("txt_column_name");
            if (btnUpdate != null && txt_column_name_Blur != null)
            {
                String txt_column_name_ClientID = txt_column_name_Blur.ClientID.ToString();
                btnUpdate.Attributes.Add("OnClick", "return ValidateCustomFieldInformation('" + txt_column_name_ClientID + "')");
            }

        }

        /// <summary>
        /// Handles a row dropped onto another row of this same grid; drops onto HTML elements or
        /// onto other grids are ignored.
        /// </summary>
        protected void rg_CustomFields_RowDrop(object sender, GridDragDropEventArgs e)
        {
            if (string.IsNullOrEmpty(e.HtmlElement) && e.DestDataItem != null && e.DraggedItems[0].OwnerGridID == rg_CustomFields.ClientID)
            {
                // Works on the list from LoadCurentSortOrder and finds the target's position in it
                // by the destination row's CustomFieldNum key.
                IList<SortOrderList> customFieldList = LoadCurentSortOrder();
                int customFieldListDestIndex = Convert.ToInt32(e.DestDataItem.GetDataKeyValue("CustomFieldNum").ToString());
                SortOrderList orderDest = GetOrder(customFieldList, customFieldListDestIndex);
                int indexInCustomFieldList = customFieldList.IndexOf(orderDest);

                // Adjusts for the dragged entry being removed before it is reinserted. Example: in
                // A,B,C,D, dragging A above C starts at index 2, becomes 1, and yields B,A,C,D.
                // Dragging D below B starts at 1, becomes 2, and yields A,B,D,C.
                if (e.DropPosition == GridItemDropPosition.Above
                    && e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
                {
                    indexInCustomFieldList -= 1;
                }
                else if (e.DropPosition == GridItemDropPosition.Below
                         && e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
                {
                    indexInCustomFieldList += 1;
                }

                // Only the first dragged item is moved, even when several are dragged.
                List<SortOrderList> selectedOrders = new List<SortOrderList>();
                int skipToNum = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("SkipToQuestion").ToString());
                int draggedCustomField = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("CustomFieldNum").ToString());
                int orderOfDragged = 0;
                SortOrderList currentDraggedOrder = GetOrder(customFieldList, draggedCustomField);
                if (currentDraggedOrder != null)
                {
                    // currentDraggedOrder is null when the dragged field is not in the list; then
                    // nothing moves and orderOfDragged stays 0.
                    selectedOrders.Add(currentDraggedOrder);
                    orderOfDragged = currentDraggedOrder.SortOrder;
                }

                foreach (SortOrderList order in selectedOrders)
                {
                    customFieldList.Remove(order);
                    customFieldList.Insert(indexInCustomFieldList, order);
                }
                // When the moved field skipped questions, SkipToQuestion is cleared on rows whose
                // SortOrder runs from its old position through its target. This runs before
                // SaveSortOrder, so the numbers are the pre-move ones. Example: old position 3
                // skipping to 6 clears rows 3 to 6.
                if (skipToNum > 0)
                {
                    String tbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
                    String query = "";
                    for (int i = orderOfDragged; i <= skipToNum; i++)
                    {
                        query += "UPDATE " + tbl + " SET SkipToQuestion = 0 , UpdateDate = Now() WHERE SortOrder = " + i.ToString() + ";";
                    }
                    TelmeLio.DataAccess.RunNonQueryTransaction(query);
                }
                SaveSortOrder(customFieldList);
                LoadCustomFields(false);
                // Converts the list index to an index on the current grid page. Example: page size
                // 10, page index 1 and list index 14 select item 4.
                int desInd = indexInCustomFieldList - (rg_CustomFields.PageSize * rg_CustomFields.CurrentPageIndex);
                e.DestinationTableView.Items[desInd].Selected = true;
                if (skipToNum > 0)
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "NoStudentScheduleScript", "<script language='javascript'>alert('The item you just moved skipped questions, after moving this item you will need to re-establish what questions are skipped.'); </script>", false);
                }
            }
        }
        /// <summary>
        /// Returns this year's listing as SortOrderList entries, with current-year fields first,
        /// then ordered by SortOrder and ColumnName; SaveSortOrder turns that list order into new
        /// numbers. The list is empty when nothing is listed.
        /// </summary>
        public static IList<SortOrderList> LoadCurentSortOrder()
        {
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            String Query = "SELECT m.CustomFieldNum , m.Year , m.ColumnName , m.DataType , (CASE WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.TextType).ToString() + " THEN 'Text' WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.NumericType).ToString() + " THEN 'Numeric' WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.DateType).ToString() + " THEN 'Date'  WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.BooleanYesNoType).ToString() + " THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , m.Length , m.Permanence , (CASE WHEN m.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.YearSpecific).ToString() + " THEN 'Year-specific' WHEN m.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.PermanentAcrossYears).ToString() + " THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , y.IsCurrentYear , y.SortOrder , y.SkipToQuestion , DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly FROM " + Table_Desc_Tablename + " m JOIN " + Table_List_Tablename + " y ON m.CustomFieldNum = y.CustomFieldNum ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";
            DataTable cfdatatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Query);
            IList<SortOrderList> customFieldValues = new List<SortOrderList>();
            if (cfdatatable.Rows.Count > 0)
            {
                foreach (DataRow dr in cfdatatable.Rows)
                {
                    SortOrderList sortOrder = new SortOrderList();
                    sortOrder.CustomFieldNum = Convert.ToInt32(dr["CustomFieldNum"]);
                    sortOrder.SortOrder = Convert.ToInt32(dr["SortOrder"]);
                    sortOrder.SkipToQuestion = Convert.ToInt32(dr["SkipToQuestion"]);
                    customFieldValues.Add(sortOrder);
                }


            }
            return (customFieldValues);
        }
        /// <summary>
        /// Linear search that returns the first entry with the given CustomFieldNum, or null.
        /// Callers use the returned reference for IndexOf and Remove.
        /// </summary>
        private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int CustomFieldNum)
        {
            foreach (SortOrderList order in ordersToSearchIn)
            {
                if (order.CustomFieldNum == CustomFieldNum)
                    return (order);
            }
            return (null);
        }
        /// <summary>
        /// Renumbers the listing in its current order and changes nothing else.
        /// </summary>
        protected static void FixSortOrder()
        {
            IList<SortOrderList> CurrentSortOrder = LoadCurentSortOrder();
            SaveSortOrder(CurrentSortOrder);
        }
        /// <summary>
        /// Saves a new sort order.
        /// </summary>
        /// <param name="newSortOrderList">The new sort order list.</param>
        protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList)
        {
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            String Query = "SELECT y.CustomFieldNum , y.SortOrder , y.SkipToQuestion FROM " + Table_List_Tablename + " y ORDER BY y.SortOrder;";
            DataTable custom_fields_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Query);
            int currentSortOrder = 1;
            String query = "";
            foreach (SortOrderList order in newSortOrderList)
            {
                int oldsortnum = 0;
                if (order.SkipToQuestion != 0)
                {
                    int cnt = 0;

                    foreach (SortOrderList orderin in newSortOrderList)
                    {
                        if (orderin.SortOrder == order.SkipToQuestion)
                        {
                            if (order.SkipToQuestion > cnt)
                            {
                                oldsortnum = cnt + 1;
                            }
                        }
                        cnt++;
                    }

                }
                query += "UPDATE " + Table_List_Tablename + " SET SortOrder = " + currentSortOrder.ToString() + ", SkipToQuestion =  " + oldsortnum.ToString() + " , UpdateDate = Now() WHERE CustomFieldNum = " + order.CustomFieldNum.ToString() + ";";
                currentSortOrder++;
            }
            // An empty list sends nothing to the database.
            if (query.Length > 0)
                TelmeLio.DataAccess.RunNonQueryTransaction(query);
        }

        /// <summary>
        /// Lists candidate skip targets: current-year fields whose SortOrder is greater than
        /// currentSortID. That argument is placed directly into the SQL text, so it must be a
        /// numeric string.
        /// </summary>
        public static DataTable LoadSkipQuestions(String currentSortID)
        {
            String Table_Desc_Tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            String Table_List_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
            String Query = "SELECT m.CustomFieldNum , m.Year , m.ColumnName , m.AdditionalInformation , m.DataType , (CASE WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.TextType).ToString() + " THEN 'Text' WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.NumericType).ToString() + " THEN 'Numeric' WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.DateType).ToString() + " THEN 'Date'  WHEN m.DataType = " + ((int)CountyCommon.CustomFieldDataType.BooleanYesNoType).ToString() + " THEN 'Yes/No' ELSE '' END) AS DataTypeDesc , m.Length , m.Permanence , (CASE WHEN m.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.YearSpecific).ToString() + " THEN 'Year-specific' WHEN m.Permanence = " + ((int)CountyCommon.CustomFieldPermanenceType.PermanentAcrossYears).ToString() + " THEN 'Year-independent' ELSE '' END) AS PermanenceDesc , DATE_FORMAT(m.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateMaster , y.IsCurrentYear , y.SortOrder , y.SkipToQuestion , DATE_FORMAT(y.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDateYearly FROM " + Table_Desc_Tablename + " m JOIN " + Table_List_Tablename + " y ON m.CustomFieldNum = y.CustomFieldNum WhERE SortOrder >" + currentSortID + " and y.IsCurrentYear=1 ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;";
            DataTable cfdatatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Query);
            return (cfdatatable);

        }

    }
}
