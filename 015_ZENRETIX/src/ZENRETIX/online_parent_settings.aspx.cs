/*
 * Lets a district-logged-in user view and edit the parent homepage note stored in the year- and
 * building-specific SysInfo_AdminInfo table. On the first request, Page_Load branches on
 * Lic_Specs.LoggedIntoDistrict: when it returns true, the editor placeholder and save button are
 * shown and LoadAdminInfo fills the editor; otherwise only the alternate placeholder is shown.
 * btn_save_click writes the editor content back with an UPDATE that has no WHERE clause, so every
 * row of that table receives the same note.
 */
using System;
using System.Security;
using System.Web;
using System.Data;
using System.Data.Odbc;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;

namespace ZENRETIX
{
    public partial class online_parent_settings : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    ph_parent_by_district.Visible = true;
                    ph_not_district.Visible = false;
                    btn_save.Visible = true;
                    this.LoadAdminInfo();
                }
                else
                {
                    ph_parent_by_district.Visible = false;
                    ph_not_district.Visible = true;
                    btn_save.Visible = false;
                }
            }
        }

        protected void btn_save_click(object sender, System.EventArgs e)
        {
            string sqlTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

            string parentHomepageNoteText = this.rad_txt_parent_homepage_note.Content;

            parentHomepageNoteText = parentHomepageNoteText.Trim();

            // A note that is empty after trimming is stored as SQL NULL. Any other note is cleaned
            // and wrapped in single quotes as a string literal.
            if (parentHomepageNoteText != "")
                parentHomepageNoteText = "'" + Common_thread_safe.StringCleaner(parentHomepageNoteText) + "'";
            else
                parentHomepageNoteText = "NULL";

            string sqlCommand = "UPDATE " + sqlTableName + " SET ParentHomepageNote = " + parentHomepageNoteText + ";";

            DataAccess.RunNonQueryTransaction(sqlCommand);
        }

        protected void LoadAdminInfo()
        {
            string sqlTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

            string sqlCommand = "SELECT ParentHomepageNote FROM " + sqlTableName + ";";
            DataTable dataTable = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // Only the first row is read, so the table must hold at least one row or Rows[0]
            // throws. A NULL note becomes an empty editor, because DBNull converts to an empty
            // string.
            this.rad_txt_parent_homepage_note.Content = dataTable.Rows[0]["ParentHomepageNote"].ToString();

            // Refreshes the update panel so the loaded note is rendered during a partial postback.
            this.up_panel_main.Update();
        } 
    }
}
