/*
 * Shows each row of the health accessibility table with its health code description and two
 * per-row flags, one for teachers and one for parents, and writes those flags back to the table.
 * Page_Load binds the grid once, on the first request, and uses privilege 5 to decide whether the
 * editing controls are enabled. The select-all and select-none buttons only change checkbox state
 * in the grid. Nothing reaches the database until the update handler walks the rows, maps each
 * shown description back to its RecordType and issues one UPDATE per row.
 */
using TelmeLio;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class edit_health_accessibility : System.Web.UI.Page
{
    protected Label lbl_Read_Only;
    protected progress ucProgress;
    protected Label lbl_info1;
    protected Label lbl_info2;
    protected Panel pnl_healthaccessibility;
    protected UpdatePanel update_panel_healthaccessibility;
    protected GridView gv_healthaccessibility;
    protected Button btn_select_all_teacher;
    protected Button btn_select_all_parent;
    protected Button btn_select_none_teacher;
    protected Button btn_select_none_parent;
    protected Button btn_update;
    protected UpdatePanel up_QuickLinks;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {

            CurrentUserSettings.GetCurrentUserPriv(5);
            LoadHealthHistoryCodesData();

            // A true result keeps the grid and the four select buttons enabled; false shows
            // lbl_Read_Only and disables them.
            bool read_only_access = CurrentUserSettings.GetCurrentUserPriv(5);

            //
            // PROCESS READ_ONLY
            //
            if (!read_only_access)
            {
                lbl_Read_Only.Visible = true;
            }

            gv_healthaccessibility.Enabled = read_only_access;
            btn_select_all_teacher.Enabled = read_only_access;
            btn_select_none_teacher.Enabled = read_only_access;
            btn_select_all_parent.Enabled = read_only_access;
            btn_select_none_parent.Enabled = read_only_access;
        }
    }

    protected void LoadHealthHistoryCodesData()
    {
       string code_tbl = "static_healthhistorycodes";
       string parent_tbl = "healthaccessibility";

       // The LEFT JOIN keeps accessibility rows that have no matching code, and their description
       // comes back null.
       DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ha.Enabled_Teacher , ha.Enabled_Parent , hhc.HealthCodeDescription " +
       " FROM " + parent_tbl + " ha " +
       " LEFT JOIN " + code_tbl + " hhc  " +
       " ON hhc.RecordType = ha.RecordType " +
       " ORDER BY HealthCodeDescription ASC;");
       
        gv_healthaccessibility.DataSource = dt;
        gv_healthaccessibility.DataBind();

        // Refreshes the panel around the grid so a partial postback re-renders the newly bound
        // rows.
        update_panel_healthaccessibility.Update();
    }


   protected void btn_select_all_teacher_click(object sender, EventArgs e)
   {
      SetAllTeacherAccessOnControls(true);
      update_panel_healthaccessibility.Update();
   }

   protected void btn_select_none_teacher_click(object sender, EventArgs e)
   {
      SetAllTeacherAccessOnControls(false);
      update_panel_healthaccessibility.Update();
   }

    protected void SetAllTeacherAccessOnControls(bool newValue)
    {
        // Convert.ToInt16 throws OverflowException if the grid has more than 32767 rows.
        int rec_count = Convert.ToInt16(gv_healthaccessibility.Rows.Count);

        CheckBox chkbox;
        for (int i = 0; i < rec_count; i++)
        {
         // FindControl returns null for a row without the named checkbox, and that row is skipped.
         chkbox = (CheckBox)gv_healthaccessibility.Rows[i].FindControl("chk_teacher_enabled");
         if (chkbox != null)
         {
            chkbox.Checked = newValue;
         }
        }
    }

   protected void btn_select_all_parent_click(object sender, EventArgs e)
   {
      SetAllParentAccessOnControls(true);
      update_panel_healthaccessibility.Update();
   }

   protected void btn_select_none_parent_click(object sender, EventArgs e)
   {
      SetAllParentAccessOnControls(false);
      update_panel_healthaccessibility.Update();
   }

   protected void SetAllParentAccessOnControls(bool newValue)
   {
      int rec_count = Convert.ToInt16(gv_healthaccessibility.Rows.Count);

      CheckBox chkbox;
      for (int i = 0; i < rec_count; i++)
      {
         chkbox = (CheckBox)gv_healthaccessibility.Rows[i].FindControl("chk_parent_enabled");
         if (chkbox != null)
         {
            chkbox.Checked = newValue;
         }
      }
   }

   protected void btn_update_health_accessibility_click(object sender, EventArgs e)
   {
      string parent_tbl = "healthaccessibility";
      string child_table = "static_healthhistorycodes";

      string displayText = "";
      short current_record_type;
      Int32 teacher_enabled_flag = 0;
      Int32 parent_enabled_flag = 0;
      
      // Each grid row costs one lookup query and at most one UPDATE, so N rows make up to 2N
      // database calls.
      int rec_count = Convert.ToInt16(gv_healthaccessibility.Rows.Count);
      for (int i = 0; i < rec_count; i++)
      {
            displayText = ((Label)gv_healthaccessibility.Rows[i].FindControl("lbl_category")).Text;
            // Doubles backslashes and single quotes so the description can sit inside the quoted
            // literal below; for example Child's Diet becomes Child''s Diet.
            string safeText = displayText.Replace("\\", "\\\\").Replace("'", "''");

            DataTable dt_child = DataAccess.RunSqlQuerywithDataTable("SELECT RecordType FROM " + child_table + " WHERE HealthCodeDescription='" + safeText + "';");

            // A description with no matching code skips the row. If several codes share the
            // description, the first returned row's RecordType is used.
            if (dt_child.Rows.Count > 0)
            {
                current_record_type = Convert.ToInt16(dt_child.Rows[0]["RecordType"]);
                // Convert.ToInt32 on a bool gives 1 for checked and 0 for unchecked, and that
                // number is written to the column.
                teacher_enabled_flag = Convert.ToInt32(((CheckBox)gv_healthaccessibility.Rows[i].FindControl("chk_teacher_enabled")).Checked);
                parent_enabled_flag = Convert.ToInt32(((CheckBox)gv_healthaccessibility.Rows[i].FindControl("chk_parent_enabled")).Checked);

                // The WHERE clause matches on RecordType, so every accessibility row with that
                // type gets the same two flags.
                DataAccess.RunNonQueryTransaction("UPDATE " + parent_tbl + " SET Enabled_Teacher = " + teacher_enabled_flag.ToString() + " , Enabled_Parent = " + parent_enabled_flag.ToString() + " WHERE RecordType=" + current_record_type.ToString() + ";");
            }
        }

    }

   /// <summary>
   /// Returns false for DBNull and otherwise the value converted to bool, so DBNull counts as
   /// false.
   /// </summary>
   protected bool CheckValue(object obj)
   {
      return ((!obj.Equals(System.DBNull.Value)) && (Convert.ToBoolean(obj)));
   }


}
