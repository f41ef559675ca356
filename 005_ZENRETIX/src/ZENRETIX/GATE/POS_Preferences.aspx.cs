/*
 * Preferences page for the event gate screen. It keeps six settings in browser cookies that expire
 * after one year: keyboard type, lookup mode, font size, show photo, show last student processed
 * and exact number match. On the first load, GetUserSettings copies each cookie into its control.
 * If a cookie is missing, it picks a default, shows it and writes the cookie, so later loads find
 * a value. Each control's change handler rewrites only its own cookie, so a setting is saved as
 * soon as it changes, without a separate save step.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;

using System.Text.RegularExpressions;
using System.Web.Security;
using ZENRETIXFilterControlsThread_safe;
using TelmeLioControlsThread_safe;
using TelmeLio;
using TelmeLio.WhereParameter;
using TelmeLio.WhereParameter.Operand;
using TelmeLio.WhereParameter.Operator;
using ZENRETIXFormControlsThread_safe;

using MySql.Data;
using MySql.Data.MySqlClient;


namespace ZENRETIX.GATE
{
  public partial class POS_Preferences : System.Web.UI.Page
  {
      protected void Page_Load(object sender, EventArgs e)
      {
          // Loading only on the first request matters. On postbacks, the controls carry the user's
          // new choices, and reloading from the old cookies here would overwrite them before the
          // change handlers save them.
          if (!Page.IsPostBack)
          {
              GetUserSettings();

          }
      }

      protected void GetUserSettings()
      {
          // Check for Keyboard selection and apply if not found
          string UserKeyBoard = "";
          if (Request.Cookies["ZENRETIX_Event_GATE_KeyBoard"] != null)
          {
              UserKeyBoard = Request.Cookies["ZENRETIX_Event_GATE_KeyBoard"].Value;
          }
          else
          {
              //Let's find out what the user is using and set as default
              var UserUsingOS = Request.UserAgent ?? "";

              // "Mac" is checked first, and iOS agents containing "like Mac OS X" also match it.
              // Every agent without "Mac", including Linux or Android, gets "Windows".
              if (UserUsingOS.Contains("Mac")) {
                  UserKeyBoard = "Mac";
              } else if (UserUsingOS.Contains("Windows")) {
                  UserKeyBoard = "Windows";
              } else {
                  UserKeyBoard = "Windows";
              }
              HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_KeyBoard");
              aCookie.Value = UserKeyBoard;
              // The expiry is one year from the server's local time, and each later rewrite pushes
              // it out again.
              aCookie.Expires = DateTime.Now.AddYears(1);
              Response.SetCookie(aCookie);
          }

          // A cookie value other than "Windows" or "Mac" leaves both radio buttons unchecked.
          switch (UserKeyBoard)
          {
              case "Windows":
                  rbl_WindowsKeyboard.Checked = true;
                  break;
              case "Mac":
                  rbl_MacKeyboard.Checked = true;
                  break;

          }


          // Get Default Lookup for Students 
          if (Request.Cookies["ZENRETIX_Event_GATE_Lookup"] != null)
          {
              // The stored text is assigned as-is, so it needs to equal one of the list's item
              // values, with "0" used as the default below.
              ddl_Lookup.SelectedValue = Request.Cookies["ZENRETIX_Event_GATE_Lookup"].Value;
          }
          else
          {
              ddl_Lookup.SelectedValue = "0";

              HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_Lookup");
              aCookie.Value = ddl_Lookup.SelectedValue.ToString();
              aCookie.Expires = DateTime.Now.AddYears(1);
              Response.SetCookie(aCookie);
          }

          // Get Default Text Size
          if (Request.Cookies["ZENRETIX_Event_GATE_Font_Size"] != null)
          {
              ddl_font_Size.SelectedValue = Request.Cookies["ZENRETIX_Event_GATE_Font_Size"].Value;
          }
          else
          {
              ddl_font_Size.SelectedValue = "Small";
              HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_Font_Size");
              aCookie.Value = ddl_font_Size.SelectedValue.ToString();
              aCookie.Expires = DateTime.Now.AddYears(1);
              Response.SetCookie(aCookie);
          }

          // Get Show Photo Preferences
          if (Request.Cookies["ZENRETIX_Event_GATE_Show_Photo"] != null)
          {
              // Convert.ToBoolean accepts "True" or "False" in any case, as written by
              // bool.ToString below; any other text throws FormatException.
              chk_Show_StuPhoto.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_Event_GATE_Show_Photo"].Value);
          }
          else
          {
              chk_Show_StuPhoto.Checked = true;

              HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_Show_Photo");
              aCookie.Value = chk_Show_StuPhoto.Checked.ToString();
              aCookie.Expires = DateTime.Now.AddYears(1);
              Response.SetCookie(aCookie);
          }

          // Get Show Last Student Processed Preferences
          if (Request.Cookies["ZENRETIX_Event_GATE_Show_LastStuProc"] != null)
          {
              chk_Show_LastStuProc.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_Event_GATE_Show_LastStuProc"].Value);
          }
          else
          {
            // The listed clients don't show the last student processed by default.
              if(Lic_Specs.GetClientNumAsLong() != 3 && Lic_Specs.GetClientNumAsLong() != 1253 && Lic_Specs.GetClientNumAsLong() != 1669 && Lic_Specs.GetClientNumAsLong() != 2696 && Lic_Specs.GetClientNumAsLong() != 1671 && Lic_Specs.GetClientNumAsLong() != 2898)
              {
                  chk_Show_LastStuProc.Checked = true;
              }
              else
              {
                  chk_Show_LastStuProc.Checked = false;
              }

              HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_Show_LastStuProc");
              aCookie.Value = chk_Show_LastStuProc.Checked.ToString();
              aCookie.Expires = DateTime.Now.AddYears(1);
              Response.SetCookie(aCookie);
          }

          // Get Exact Match for Student in Lookup Preferences
          if (Request.Cookies["ZENRETIX_Event_GATE_ExactNumberMatch"] != null)
          {
              chk_requireExactNumberMatch.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_Event_GATE_ExactNumberMatch"].Value);
          }
          else
          {
              chk_requireExactNumberMatch.Checked = false;

              HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_ExactNumberMatch");
              aCookie.Value = chk_requireExactNumberMatch.Checked.ToString();
              aCookie.Expires = DateTime.Now.AddYears(1);
              Response.SetCookie(aCookie);
          }
          // Asks the update panel to re-render, so the values set above appear in a partial-page
          // update.
          udp_Main.Update();
      }

      protected void rbl_Keyboard_CheckedChanged(object sender, EventArgs e)
      {
          // Both radio buttons share this handler, and it can also run for the button being
          // unchecked. Only the button that is now checked writes the cookie.
          if (((RadioButton)sender).Checked)
          {
              string paramUserKeyBoard = "";
              // An ID other than the two listed leaves the value empty, and an empty cookie is
              // then written.
              switch (((RadioButton)sender).ID)
              {
                  case "rbl_WindowsKeyboard":
                      paramUserKeyBoard = "Windows";

                      break;
                  case "rbl_MacKeyboard":
                      paramUserKeyBoard = "Mac";

                      break;
              }

              HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_KeyBoard");
              aCookie.Value = paramUserKeyBoard;
              aCookie.Expires = DateTime.Now.AddYears(1);
              Response.SetCookie(aCookie);
          }
      }

      protected void ddl_Lookup_SelectedIndexChanged(object sender, EventArgs e)
      {
          // Like the handlers below, this writes the control's current value with a new one-year
          // expiry, so every change also extends the cookie's life.
          HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_Lookup");
          aCookie.Value = ddl_Lookup.SelectedValue.ToString();
          aCookie.Expires = DateTime.Now.AddYears(1);
          Response.SetCookie(aCookie);
      }

      protected void ddl_font_Size_SelectedIndexChanged(object sender, EventArgs e)
      {
          HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_Font_Size");
          aCookie.Value = ddl_font_Size.SelectedValue.ToString();
          aCookie.Expires = DateTime.Now.AddYears(1);
          Response.SetCookie(aCookie);
          
      }
      protected void chk_Show_StuPhoto_CheckedChanged(object sender, EventArgs e)
      {
          HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_Show_Photo");
          // The Checked value is stored as "True" or "False", which GetUserSettings reads back
          // with Convert.ToBoolean.
          aCookie.Value = chk_Show_StuPhoto.Checked.ToString();
          aCookie.Expires = DateTime.Now.AddYears(1);
          Response.SetCookie(aCookie);
      }


      protected void chk_Show_LastStuProc_CheckedChanged(object sender, EventArgs e)
      {
          HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_Show_LastStuProc");
          aCookie.Value = chk_Show_LastStuProc.Checked.ToString();
          aCookie.Expires = DateTime.Now.AddYears(1);
          Response.SetCookie(aCookie);
      }


      protected void chk_requireExactNumberMatch_CheckedChanged(object sender, EventArgs e)
      {
          HttpCookie aCookie = new HttpCookie("ZENRETIX_Event_GATE_ExactNumberMatch");
          aCookie.Value = chk_requireExactNumberMatch.Checked.ToString();
          aCookie.Expires = DateTime.Now.AddYears(1);
          Response.SetCookie(aCookie);
      }
  }
}
