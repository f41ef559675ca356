using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Web;
using TelmeLio;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using SolviVex;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Newtonsoft.Json;




namespace RenteRio
{
    public class RalvoBexControls
    {
        /// <summary>
        /// For use with ddl Text = longerShortDescription and Values = One value
        /// </summary>
        /// <param name="p_ddl"></param>
        /// <param name="outputOption"></param>
        /// <param name="value"></param>
        /// <param name="notSetDescription"></param>
        /// <param name="notSetValue"></param>
        /// <param name="selectedValue"></param>
        public static void LoadDescriptorDDL(DropDownList p_ddl, string objectName, DateTime? p_effective_date = null, String outputOption = "LongerShortDescription", String value = "codeValue",
                                             String notSetDescription = "-", String notSetValue = null, String selectedValue = null)
        {
            MySqlConnection dbConnection = new MySqlConnection(DataAccess.ConnectionString());
            Int16 temp_value = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Builds a four-digit year pair from the session year, e.g. 2023 gives "2324" and 1999
            // gives "9900". A missing session year converts to 0, giving "0001".
            string yearXXYY = String.Format("{0:00}{1:00}", temp_value % 100, (temp_value + 1) % 100);
            LoadDescriptorDDL(p_ddl, objectName, yearXXYY, dbConnection, p_effective_date, outputOption, value, notSetDescription, notSetValue, selectedValue);
        }

        /// <summary>
        /// Overload that takes the year suffix and connection directly. The list is filled only
        /// while it holds at most one item, so calling it again on postback never duplicates
        /// descriptors; the selection step below still runs every time.
        /// </summary>
        public static void LoadDescriptorDDL(DropDownList p_ddl, string objectName, string yearXXYY, MySqlConnection mySqlConnection,  DateTime? p_effective_date = null, String outputOption = "LongerShortDescription", String value = "codeValue",
                                             String notSetDescription = "-", String notSetValue = null, String selectedValue = null)
        {
            //only loads descriptors into the ddl once. This allows a single function to be used for the initial PageLoad and multiple Change/Selected Index Events. So the GUI doesn't have to care about what's happening with a full page refresh or a postback.
            if (p_ddl.Items.Count <= 1)
            {
                //use the proper table (test/live) and year
                string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
                
                // The comparison date defaults to today unless a caller supplies another, e.g. to
                // judge values as of a past record.
                DateTime effectiveDate = DateTime.Now.Date;
                if (p_effective_date != null)
                {
                    effectiveDate = (DateTime)p_effective_date;
                }

                // Exactly one column must be aliased Value and one Text, or the row loop fails on
                // row["Value"] or row["Text"]. Value only works for "codeValue" or
                // "objectDescriptorId", and Text for "tiny", "shortDescription",
                // "LongerShortDescription" or "description".
                String cmdMySQLString =
                        "SELECT objectDescriptorId " + ((value == "objectDescriptorId" ? "AS Value " : "")) +
                        ", codeValue " + ((value == "codeValue" ? "AS Value " : "")) +
                        ((outputOption == "tiny" ? ", codeValue AS Text " : "")) +
                        ", shortDescription " + ((outputOption == "shortDescription" ? "AS Text" : "")) +
                        ", CONCAT(shortDescription, ' (',  codeValue, ')')" + ((outputOption == "LongerShortDescription" ? "AS Text" : "AS LongerShortDescription")) + 
                        ", description " + ((outputOption == "description" ? "AS Text " : "")) +
                        //Columns required to determine if this value is within it's effective date span
                        ", effectiveBeginDate, IFNULL (effectiveEndDate, CAST(NOW() AS DATE)) AS effectiveEndDate " + 
                        "FROM " + tableName + " WHERE objectName = @objectNameParam  ORDER BY shortDescription;";
                MySqlCommand command = mySqlConnection.CreateCommand();
                command.CommandText = cmdMySQLString;
                command.Parameters.AddWithValue("@objectNameParam", objectName.Trim());
                DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(command, mySqlConnection);
                //the user needs a completely empty dropdownlist to start with or database retrieved items will be a second set
                ListItem tempItem = new ListItem();

                // No rows means the descriptor table for that year is empty, so the list is
                // disabled and the placeholder item tells the user to refresh.
                if (dt.Rows.Count == 0)
                {
                    p_ddl.ToolTip = "If this menu is pretty much empty please use RalvoBex > Start Year and in the Tables tab select Update All Descriptors.";
                    p_ddl.Enabled = false;
                    tempItem.Text = "Please Update Ralvobex Descriptors";
                }
                else
                {
                    //Almost always ListItem will be -, but -- may occassionally be something like In NY this will be used for the LEA Executive Director --- Role for schools given to the superintendents
                    tempItem.Text = notSetDescription;
                }
                //its preferred to use NOT SET for not set but sometimes you want to pass a real value, so for that unlikely use provide a way to override it here.
                tempItem.Value = notSetValue == null ? "" : notSetValue;
                p_ddl.Items.Add(tempItem);

                //add the descriptors to the dropdownlist overruling any default description etc. if the user chooses so all to be consistent 
                foreach (DataRow row in dt.Rows)
                {
                    ListItem item = new ListItem()
                    {
                        Text = row["Text"].ToString(),
                        Value = row["Value"].ToString(),
                        // Set Enabled based on dates. If current date falls within effective begin and end dates
                        Enabled = ((MySqlDateTime)row["effectiveBeginDate"]).GetDateTime().Date <= effectiveDate.Date && effectiveDate.Date <= ((MySqlDateTime)row["effectiveEndDate"]).GetDateTime().Date // Date range is inclusive - This is consistent with SelectableCollectionDescriptor table constraints
                    };
                    // Out-of-range items stay in the list so existing records still show their
                    // value, but they cannot be chosen.
                    item.Text += (item.Enabled ? "" : "-Not Available");
                    p_ddl.Items.Add(item);
                }

                // Keeps the items added by hand when DataBind runs.
                p_ddl.AppendDataBoundItems = true; //this should keep default items in the list (just in case) this affects the above
                p_ddl.DataBind();
                
            }
            if (selectedValue != null)
            {
                // Setting SelectedValue throws when no item has that value, which is caught below.
                try
                {
                    p_ddl.SelectedValue = selectedValue;
                } catch (Exception)
                {
                    // Add the not enabled option to the ddl so its possible to see the value
                    ListItem item = new ListItem()
                    {
                        Text = "Unknown (" + selectedValue + ") -  is not valid.",
                        Value = selectedValue,
                        Enabled = false,
                        Selected = true // The error applies to this choice, so pre-select it
                    };
                    // The stored value is appended as a disabled, selected item so it remains
                    // visible. It is added again on each call with the same unmatched value.
                    p_ddl.Items.Add(item);
                }
            }
        }


    }
}
