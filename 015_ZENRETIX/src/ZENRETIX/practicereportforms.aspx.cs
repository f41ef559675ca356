/*
 * Lists students who have no immunization records. It filters by active status and by building,
 * then binds the result to a repeater with a subheading. The print button is enabled only when at
 * least one row is found.
 */
using System.Data;
using System.Web.UI.WebControls;

namespace ZENRETIX
{
    public partial class blank_health_record : System.Web.UI.Page
    {
        private string fullsubhead = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Check user's privilege setting
                CurrentUserSettings.GetCurrentUserPriv(5);
            }
        }

        protected void btn_search_Click(object sender, System.EventArgs e)
        {
            string student_table = SqlTableDefinitions.GetAYearTablename("Students");
            string immunization_table = "Immunizations";

            string whereclause = "";
            string searchtext = "All";
            // When the box is unchecked, only members are included and the heading says "Active".
            // When it is checked, no membership filter is used and the heading says "All".
            if (chk_active.Checked == false)
            {
                whereclause = " WHERE s.IsMember > 0 ";
                searchtext = "Active";
            }

            short building = System.Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                if (whereclause.Length > 0)
                {
                    // Building users see only their own building and never grade 98. District
                    // users get neither of these filters.
                    whereclause += " AND s.DbBuildingNumber = " + building + " AND s.Grade <> 98 ";
                }
                else
                {
                    whereclause = " WHERE s.DbBuildingNumber = " + building + " AND s.Grade <> 98 ";
                }
            }

            // The RIGHT JOIN keeps students who have no immunization rows, and for them
            // SUM(i.Type) is NULL. HAVING keeps those students and any whose sum is zero. Age is
            // days divided by 365.25, truncated, so 3652 days gives 9.
            DataTable table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT CONCAT(TRIM(MAX(s.LastName)),', ',TRIM(MAX(s.FirstName))) AS StudentName , s.StuRefNum , s.StudentID , MAX(s.Grade) AS Grade , TRUNCATE(DATEDIFF(CURDATE(),MAX(s.DateOfBirth))/365.25,0) AS CurrAge , SUM(i.Type) AS ImmunoCount FROM " + immunization_table + " i RIGHT JOIN " + student_table + " s ON i.StuRefNum = s.StuRefNum " + whereclause + "GROUP BY StuRefNum HAVING SUM(i.Type) IS NULL OR SUM(i.Type)=0 ORDER BY StudentName;");

            fullsubhead = "Report of " + searchtext + " students with no immunization dates.";
            rpt_blank_records.DataSource = table;
            rpt_blank_records.DataBind();

            // Printing an empty report is prevented by enabling the button only when rows were
            // returned.
            if (table.Rows.Count > 0)
            {
                btn_print.Enabled = true;
            }
            else
            {
                btn_print.Enabled = false;
            }

            lbl_subheader.Text = this.fullsubhead;
            lbl_subheader.Visible = true;
            update_panel_data.Update();

            update_panel_search.Update();
        }
    }
}
