/*
 * On first load, the page shows one of two panels depending on whether the session is in a
 * district, and it redirects users who lack privilege 7. Clicking OK enables printing and runs
 * do_it. do_it reads the building's grade 12 state-reported students with their graduation dates.
 * For each student with a date whose IA_DiplomaCategory is empty or "99", it sets the category to
 * "1" and lists the student's name in the grid. A label message then sums up the outcome, chosen
 * from the counts gathered in the loop.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public class easier_assign_seniors_diploma_catagory: System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_message;
    protected Button btn_ok;
    protected Label Label1;
    protected Label Label2;
    protected Label lbl_message;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected GridView gv_student_data;
    protected UpdatePanel update_panel_print;
    protected Button btn_print;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The panel choice and the privilege check run only on the first request, not on postbacks
        // from the OK or print buttons.
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
        }
    }

    protected void btn_ok_Click(object sender, EventArgs e)
    {
        // Print becomes enabled from the first OK click onward, and nothing here disables it
        // again.
        btn_print.Enabled = true;
        do_it();
    }

    protected void do_it()
    {
        string temp_student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string temp_refOtherContact_table = "StuContactRefOther";

        string strMessage = "";
        // This one-column table collects the names of the updated students and is bound to the
        // grid at the end. It is rebuilt on every click, so the grid shows only the latest run.
        DataTable dt = new DataTable();
        // grid view
        DataColumn column1 = new DataColumn("Name");
        // Set the data type of the DataColumn.
        column1.DataType = System.Type.GetType("System.String");
        dt.Columns.Add(column1);

        // information to use
        DataTable t = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum" +
            " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF" +
            " , s.IA_DiplomaCategory, scro.GraduationDate" +
            " FROM " + temp_student_table + " s" +
            " LEFT JOIN " + temp_refOtherContact_table + " scro" +
            " ON s.StuRefNum = scro.StuRefNum" +
            " WHERE s.Grade=12" +
            " AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number +
            " AND s.IsIncludeInStateReporting=1" +
            " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;");

        // This counts every matching senior, including those with no graduation date; only the
        // counters in the loop are limited to students with a date.
        int count_seniors_in_district = t.Rows.Count;  // seniors in district
        int total = 0;  // to keep track of sql updates
        string regularDiploma_foodid = "1";  // Regular Diploma RefNum
        string dipCat = "";
        int numGradDate = 0;

        for (int i = 0; i < t.Rows.Count; i++)
        {
            // get GraduationDate
            string gDate = t.Rows[i]["GraduationDate"].ToString();
            dipCat = Convert.ToString(t.Rows[i]["IA_DiplomaCategory"]);  // DiplomaCategory gets over written

            // A student with no joined contact row gives a DBNull date, whose ToString is empty,
            // so that student is skipped like one with an empty date.
            if (gDate != "")  // if there is a value
            {
                numGradDate++;

                // Example: dated students with categories "", "99" and "3" give a total of 2, and
                // only the first two get the update and a grid row.
                if (string.IsNullOrEmpty(dipCat) || dipCat == "99")
                {
                    total++;
                    // name for grid view data
                    DataRow row = dt.NewRow();
                    row["Name"] = (string)Convert.ToString(t.Rows[i]["FullNameLF"]);
                    dt.Rows.Add(row);

                    string stuRef = Convert.ToString(t.Rows[i]["StuRefNum"]);
                    // One UPDATE is issued per qualifying student, keyed by StuRefNum, against the
                    // same year table the rows were read from.
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + temp_student_table
                        + " SET IA_DiplomaCategory='" + regularDiploma_foodid + "'"
                        + " WHERE StuRefNum=" + stuRef + ";");
                }
            }
        }

        // The checks run in order. With 10 seniors and none dated, the message asks for graduation
        // dates even though total is also 0. With 10 seniors, 4 of them dated and all valid, it
        // reports "All 10 Graduating Seniors" using the full count.
        if (count_seniors_in_district == 0)
        {
            strMessage = "No Seniors were found.";
        }
        else if (numGradDate == 0)
        {
            strMessage = "You must assign seniors a Graduation Date before this process will take affect.  Please do this first by using Edit - Mass Change Fields.";
        }
        else if (total == 0)
        {
            strMessage = "All " + count_seniors_in_district.ToString() + " Graduating Seniors already have a valid Diploma Category.  No changes were made.";
        }
        else if (total == 1)
        {
            // A separate branch keeps the singular "Senior" wording when exactly one student was
            // updated.
            strMessage = "A 'Regular Diploma' Diploma Category was assigned to 1 Senior.";
        }
        else
        {
            strMessage = "A 'Regular Diploma' Diploma Category was assigned to " + total.ToString() + " Seniors.";
        }

        lbl_message.Text = strMessage;

        // grid view data
        gv_student_data.DataSource = dt;
        // When nothing changed, the bound table is empty and the grid shows no rows.
        gv_student_data.DataBind();
    }

}
