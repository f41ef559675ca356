/*
 * Lists every health history code with its two label descriptions. The current user can switch
 * each code on or off and, for reversible codes, swap the order in which its labels are shown.
 * These per-user choices live on the CurrentUserSettings object kept in Session["currUserObject"],
 * are read through HealthCodeActive and HealthCodeReversed, and are persisted with
 * SaveUpdatedHealthPrefs. The grid data is loaded once, on the first request, but each checkbox
 * change, orientation click and select button saves at once. Privilege 5 decides whether the grid
 * and the select buttons are editable.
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

public class edit_health_history_categories : System.Web.UI.Page
{
   /// <summary>
   /// Set only on the first request, before the grid is bound. On postbacks it stays null, and the
   /// handlers below read the session object into their own locals.
   /// </summary>
   CurrentUserSettings usr;

   protected Label lbl_Read_Only;
   protected progress ucProgress;
   protected Panel pnl_hhistoryprefs;
   protected UpdatePanel update_panel_hhistoryprefs;
   protected GridView gv_hhistoryprefs;
   protected Button btn_select_all;
   protected Button btn_select_none;

   protected void Page_Load(object sender, EventArgs e)
   {
      if (!Page.IsPostBack)
      {
         usr = (CurrentUserSettings)Session["currUserObject"];
         CurrentUserSettings.GetCurrentUserPriv(5);
         LoadHealthHistoryPrefData(1);

         bool read_only_access = CurrentUserSettings.GetCurrentUserPriv(5);

         //
         // PROCESS READ_ONLY
         //
         if (!read_only_access)
         {
            lbl_Read_Only.Visible = true;
         }

         gv_hhistoryprefs.Enabled = read_only_access;
         btn_select_all.Enabled = read_only_access;
         btn_select_none.Enabled = read_only_access;
      }
   }

   /// <summary>
   /// Binds every code sorted by description, aliasing the two label columns as hlabel1 and
   /// hlabel2.
   /// </summary>
   protected void LoadHealthHistoryPrefData(int init_load)
   {
      string table_prefs = "static_healthhistorycodes";

       DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT RecordType , HealthCodeDescription , HealthLabel1Description AS hlabel1 , HealthLabel2Description AS hlabel2 , reversible " +
         "FROM " + table_prefs + " ORDER BY HealthCodeDescription ASC;");
      gv_hhistoryprefs.DataSource = dt;
      gv_hhistoryprefs.DataBind();

      update_panel_hhistoryprefs.Update();
   }

   protected void btn_select_all_click(object sender, EventArgs e)
   {
      // The checkboxes are set first for display, and then the same state is applied to the
      // session preferences and saved.
      SetAllPrefsInMemory(true);
      CurrentUserSettings usr = (CurrentUserSettings)Session["currUserObject"];
      usr.SetAllHealthPrefsEnabled();
      usr.SaveUpdatedHealthPrefs();

      update_panel_hhistoryprefs.Update();
   }

   protected void btn_select_none_click(object sender, EventArgs e)
   {
      SetAllPrefsInMemory(false);
      CurrentUserSettings usr = (CurrentUserSettings)Session["currUserObject"];
      usr.SetNoneHealthPrefsEnabled();
      usr.SaveUpdatedHealthPrefs();

      update_panel_hhistoryprefs.Update();
   }

   protected void SetAllPrefsInMemory(bool newValue)
   {
      int rec_count = Convert.ToInt16(gv_hhistoryprefs.Rows.Count);

      CheckBox chkbox;
      for (int i = 0; i < rec_count; i++)
      {
         chkbox = (CheckBox)gv_hhistoryprefs.Rows[i].FindControl("chk_enabled");
         if (chkbox != null)
         {
            chkbox.Checked = newValue;
         }
      }
   }

   /// <summary>
   /// Converts the record type to a short, asks the usr field whether that code is active, and
   /// treats any nonzero answer as true. It reads the field, which is set only on the first
   /// request.
   /// </summary>
   protected bool EnabledFlagValue(object obj)
   {
        int intValue = Convert.ToInt16(obj);

        return ((!obj.Equals(System.DBNull.Value)) && (Convert.ToBoolean(usr.HealthCodeActive(intValue))));
   }



    protected string DisplayOrientation(object rev , object s1 , object s2 , object rc)
    {
      CurrentUserSettings usr = (CurrentUserSettings)Session["currUserObject"];

        int intValue = Convert.ToInt16(rev);
        int rc_i = Convert.ToInt16(rc);

        // 0 means the labels are shown in their stored order, and any other value swaps them.
        int rev_current = usr.HealthCodeReversed(rc_i);

        string return_val = "";

        // Non-reversible codes get empty text. For example, with labels Yes and No, a reversible
        // code shows Yes/No when rev_current is 0 and No/Yes when it is 1.
        if (intValue == 0)
        {
            return_val = "";
        }
        else if (rev_current == 0)
        {
            return_val = Convert.ToString(s1) + "/" + Convert.ToString(s2);
        }
        else
        {
            return_val = Convert.ToString(s2) + "/" + Convert.ToString(s1);
        }

        return return_val;
    }

   //
   // CHECK CHANGED
   //
    protected void chk_enabled_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox chk = (CheckBox)sender;
        // The checkbox sits in a GridView row template, so its NamingContainer is the row, whose
        // txt_record_type box carries the RecordType.
        GridViewRow grow = (GridViewRow)chk.NamingContainer;
        TextBox rt = (TextBox)grow.FindControl("txt_record_type");

        int record_type = Convert.ToInt16(rt.Text);

        CurrentUserSettings usr = (CurrentUserSettings)Session["currUserObject"];
        // Convert.ToInt16 on the bool stores 1 or 0, and only this one code's change is saved,
        // straight away.
        usr.SetHealthCodeActive(record_type, Convert.ToInt16(chk.Checked));
        usr.SaveUpdatedHealthPrefs();
    }

   //
   // BUTTON PRESS FOR REVERSAL
   //
    protected void btn_orientation_Clicked(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        GridViewRow grow = (GridViewRow)btn.NamingContainer;
        TextBox rt = (TextBox)grow.FindControl("txt_record_type");
        int current_record_type = Convert.ToInt16(rt.Text);

        CurrentUserSettings usr = (CurrentUserSettings)Session["currUserObject"];
        // One minus the current value flips 0 to 1 and 1 to 0. The flip runs before
        // DisplayOrientation so the button text shows the new order.
        usr.SetHealthCodeReversed(current_record_type, (1-(usr.HealthCodeReversed(current_record_type))));
        TextBox rev = (TextBox)grow.FindControl("txt_reversible");
        TextBox l1 = (TextBox)grow.FindControl("txt_hlabel1");
        TextBox l2 = (TextBox)grow.FindControl("txt_hlabel2");

        btn.Text = DisplayOrientation(rev.Text, l1.Text, l2.Text, rt.Text);
        usr.SaveUpdatedHealthPrefs();
        update_panel_hhistoryprefs.Update();
    }

    protected void gv_hhistoryprefs_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string str_reversible = ((TextBox)e.Row.FindControl("txt_reversible")).Text;
            // txt_reversible holds the bound reversible value as text. Any nonzero number shows
            // the orientation button and 0 hides it, so only reversible codes can be flipped.
            bool rev = Convert.ToBoolean(Convert.ToInt32(str_reversible));

            Button btn = (Button)e.Row.FindControl("btn_orientation");
            if (rev)
            {
                btn.Visible = true;
            }
            else
            {
                btn.Visible = false;
            }

        }
    }

}
