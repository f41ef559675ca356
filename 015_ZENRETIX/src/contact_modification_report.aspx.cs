using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;

public partial class contact_modification_report : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request; the setup inside only on first load, since postbacks keep the field
    /// values and button state from view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(8);
            string calendar = txt_enter_date.ClientID.ToString();
            // The client check runs before the postback; returning false from onclick stops the
            // search from submitting.
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + calendar + "');");

            // Builds an unpadded month/day/year date, e.g. 3/7/2024, which is then handed on to
            // ReformatDateForMySQL when searching.
            txt_enter_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

            lbl_output_date.Visible = false;
            lbl_output_date_data.Visible = false;
            //Hide print button if there are no records displayed.
            this.btn_print.Enabled = false;
        }
    }

    protected void btn_search_Click(object sender, EventArgs e)
    {
        string entered_date = txt_enter_date.Text;
        // Keeps the date as typed for display, HTML-encoded, before it is reformatted for the
        // query.
        lbl_output_date_data.Text = HttpUtility.HtmlEncode(entered_date);

        //Convert the entered date for use in the MySQL query.
        entered_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(entered_date);
        entered_date = MySqlHelper.EscapeString(entered_date ?? string.Empty);

        //Get our table name
        string sTable = "Contacts";

        // The sort ignores apostrophes in surnames, so O'Brien is ordered as OBrien.
        DataTable myData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(LastName, ', ', FirstName) AS ContactName , Address , Address2 , CONCAT(IFNULL(City, ''), ', ', IFNULL(State, ''), '  ', IFNULL(Zip, '')) AS CSZ , UpdateUsername , Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + sTable + " WHERE UpdateDate <= '" + entered_date + "' ORDER BY REPLACE(LastName, '''', '') ASC, FirstName ASC;");

        //All the queries and filtering is complete so now we just bind everything to our GridView.
        gv_main.DataSource = myData;
        gv_main.DataBind();

        //If we have records to display then let's show the print btn.
        if (myData.Rows.Count > 0)
        {
            // The button is never disabled again here, so it stays enabled after a later search
            // that finds no rows.
            this.btn_print.Enabled = true;
        }

        lbl_output_date.Visible = true;
        lbl_output_date_data.Visible = true;

    }
}
