/*
 * Shows and stores a cashier's point-of-sale preferences, each in its own cookie that expires a
 * year after it is written. On the first request GetUserSettings reads every cookie into its
 * control. When a cookie is missing, it picks a default, shows it and writes a fresh cookie. Each
 * change handler writes its control's current value back under the same cookie name, so the cookie
 * names tie the loader and the handlers together.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;

namespace ZENRETIX.LunchPOS {
    public partial class POS_Preferences : System.Web.UI.Page {


        /// <summary>
        /// The Page_Load procedure calls a procedure to load the user's preference settings on the first request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            //call library to setup
            if(!Page.IsPostBack) {
                // Loading only on the first request keeps posted control values intact; reloading
                // from cookies on a postback would overwrite them before the change handlers run
                // and save them.
                GetUserSettings();
            }
        }

        /// <summary>
        /// Get current user cookies or set to default settings.
        /// </summary>
        protected void GetUserSettings() {

            //KeyBoard COOKIE
            string KeyBoard = "";
            // An existing cookie wins and is used as stored; a value other than "Windows" or "Mac"
            // falls to the switch default and leaves both radio buttons unchecked.
            if(Request.Cookies["ZENRETIX_POS_KeyBoard"] != null) {
                KeyBoard = Request.Cookies["ZENRETIX_POS_KeyBoard"].Value.ToString();
            } else {
                string userAgent = Request.UserAgent;
                // Without a cookie the keyboard is guessed from the user agent, with "Mac" tested
                // first and anything unrecognised treated as Windows; a null user agent makes
                // Contains throw.
                if(userAgent.Contains("Mac")) {
                    KeyBoard = "Mac";
                } else if(userAgent.Contains("Windows")) {
                    KeyBoard = "Windows";
                } else {
                    KeyBoard = "Windows";  //DEFAULT Unknown to windows, so the mac users will switch
                }
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_KeyBoard");
                myCookie.Value = KeyBoard;
                // Every cookie write resets the one-year expiry, so changing a setting extends
                // that cookie's life.
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }
            switch(KeyBoard) {
                case "Windows":
                    rbl_WindowsKeyboard.Checked = true;
                    break;
                case "Mac":
                    rbl_MacKeyboard.Checked = true;
                    break;
                default:
                    break;
            }

            //SHOW BALANCE COOKIE
            if(Request.Cookies["ZENRETIX_POS_ShowBalance"] != null) {
                // Convert.ToBoolean accepts "True"/"False" in any case, which is what
                // bool.ToString writes; any other cookie text throws a FormatException.
                chk_ShowBalance.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_ShowBalance"].Value.ToString());
            } else {
                chk_ShowBalance.Checked = false;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_ShowBalance");
                myCookie.Value = chk_ShowBalance.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //SOUND COOKIE
            if(Request.Cookies["ZENRETIX_POS_Sounds"] != null) {
                chk_Sounds.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Sounds"].Value.ToString());
            } else {
                chk_Sounds.Checked = false;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Sounds");
                myCookie.Value = chk_Sounds.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //LOW BALANCE SOUND COOKIE
            if(Request.Cookies["ZENRETIX_POS_LowBal_Sound"] != null) {
                chk_lowBal_Sound.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_LowBal_Sound"].Value.ToString());
            } else {
                // The low-balance sound defaults to the general sound setting resolved just above,
                // so this block must stay after the sound block. For example, an existing sound
                // cookie of "True" with no low-balance cookie gives true here.
                chk_lowBal_Sound.Checked = chk_Sounds.Checked;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_LowBal_Sound");
                myCookie.Value = chk_lowBal_Sound.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }


            //LOW BALANCE COOKIE
            if(Request.Cookies["ZENRETIX_POS_LowLimit"] != null) {
                // The limit is copied as stored without reformatting; only btn_Save_Limit_Click
                // normalises it to two decimals.
                txt_LowBal.Text = Request.Cookies["ZENRETIX_POS_LowLimit"].Value.ToString();
            } else {
                txt_LowBal.Text = "0.00";
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_LowLimit");
                myCookie.Value = txt_LowBal.Text;
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //LOOKUP COOKIE
            if(Request.Cookies["ZENRETIX_POS_Lookup"] != null) {
                // The cookie value has to match one of the drop-down's item values for it to be
                // selected.
                ddl_Lookup.SelectedValue = Request.Cookies["ZENRETIX_POS_Lookup"].Value.ToString();
            } else {
                ddl_Lookup.SelectedValue = "0";
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Lookup");
                myCookie.Value = ddl_Lookup.SelectedValue.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }



            //Disable Cash COOKIE
            if(Request.Cookies["ZENRETIX_POS_Disable_Cash"] != null) {
                chk_Disable_Cash.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Disable_Cash"].Value.ToString());
            } else {
                chk_Disable_Cash.Checked = false;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Disable_Cash");
                myCookie.Value = chk_Disable_Cash.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //Font Size COOKIE
            if(Request.Cookies["ZENRETIX_POS_Font_Size"] != null) {
                ddl_font_Size.SelectedValue = Request.Cookies["ZENRETIX_POS_Font_Size"].Value.ToString();
            } else {
                // The default font size is the "Small" item.
                ddl_font_Size.SelectedValue = "Small";
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Font_Size");
                myCookie.Value = ddl_font_Size.SelectedValue.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //Show Picture COOKIE
            if(Request.Cookies["ZENRETIX_POS_Show_Photo"] != null) {
                chk_Show_StuPhoto.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Show_Photo"].Value.ToString());
            } else {
                // The student photo is shown by default, unlike most of the checkboxes above,
                // which default to unchecked.
                chk_Show_StuPhoto.Checked = true;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Show_Photo");
                myCookie.Value = chk_Show_StuPhoto.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //Show Last Student Processed
            if(Request.Cookies["ZENRETIX_POS_Show_LastStuProc"] != null) {
                chk_Show_LastStuProc.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Show_LastStuProc"].Value.ToString());
            } else {
                // Without a cookie, this option defaults to checked for every client number except
                // the six listed, which default to unchecked; the client number is looked up again
                // for each comparison.
                if(Lic_Specs.GetClientNumAsLong() != 3 && Lic_Specs.GetClientNumAsLong() != 1253 
                    && Lic_Specs.GetClientNumAsLong() != 1669 && Lic_Specs.GetClientNumAsLong() != 2696 && Lic_Specs.GetClientNumAsLong() != 1671
                    && Lic_Specs.GetClientNumAsLong() != 2898) {
                    chk_Show_LastStuProc.Checked = true;

                }else {
                    chk_Show_LastStuProc.Checked = false;
                }
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Show_LastStuProc");
                myCookie.Value = chk_Show_LastStuProc.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //Second Lunch Key Default
            if (Request.Cookies["ZENRETIX_POS_SecondLunchDefaultkey"] != null) {
                chk_SecondLunchDefaultkey.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_SecondLunchDefaultkey"].Value.ToString());
            } else {
                // The second-lunch default key starts checked when no cookie exists.
                chk_SecondLunchDefaultkey.Checked = true;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_SecondLunchDefaultkey");
                myCookie.Value = chk_SecondLunchDefaultkey.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //require exact number match Default
            if(Request.Cookies["ZENRETIX_POS_ExactNumberMatch"] != null) {
                chk_requireExactNumberMatch.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_ExactNumberMatch"].Value.ToString());
            } else {
                // Exact number matching starts unchecked when no cookie exists.
                chk_requireExactNumberMatch.Checked = false;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_ExactNumberMatch");
                myCookie.Value = chk_requireExactNumberMatch.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            //Allow Alt Meals Default
            if(Request.Cookies["ZENRETIX_POS_AllowAltMeals"] != null) {
                chk_allowAltMeals.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_AllowAltMeals"].Value.ToString());
            } else {
                chk_allowAltMeals.Checked = true; //alt meals are allowed by default
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_AllowAltMeals");
                myCookie.Value = chk_allowAltMeals.Checked.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }
            // Refreshes the update panel once, after every control has been set.
            udp_Main.Update();
        }
        protected void rbl_Keyboard_CheckedChanged(object sender, EventArgs e) {
            // Both radio buttons raise CheckedChanged, including the one being unchecked, so only
            // the newly checked button writes the cookie.
            if(((RadioButton)sender).Checked) {
                string KeyBoard = "";
                // An ID other than the two keyboard buttons leaves KeyBoard empty, and an empty
                // value is written.
                switch(((RadioButton)sender).ID) {
                    case "rbl_WindowsKeyboard":
                        KeyBoard = "Windows";
                        break;
                    case "rbl_MacKeyboard":
                        KeyBoard = "Mac";
                        break;
                }
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_KeyBoard");
                myCookie.Value = KeyBoard;
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

        }

        /// <summary>
        /// Each checkbox handler writes Checked.ToString(), i.e. "True" or "False", the form
        /// GetUserSettings parses back with Convert.ToBoolean.
        /// </summary>
        protected void chk_ShowBalance_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_ShowBalance");
            myCookie.Value = chk_ShowBalance.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        /// <summary>
        /// Changing the general sound setting does not touch the low-balance sound cookie; the
        /// low-balance sound only follows this setting as a default when its own cookie is missing.
        /// </summary>
        protected void chk_Sounds_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Sounds");
            myCookie.Value = chk_Sounds.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        protected void btn_Save_Limit_Click(object sender, EventArgs e) {
            string myValue = "0.00";
            if(txt_LowBal.Text.Length > 0) {
                myValue = String.Format("{0:N2}", Convert.ToDouble(txt_LowBal.Text));
            }
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_LowLimit");
            myCookie.Value = myValue;
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
            // The textbox then shows the same normalised value that was stored.
            txt_LowBal.Text = myValue;
        }
        /// <summary>
        /// Stores the selected item's value, which GetUserSettings later assigns straight back to
        /// SelectedValue.
        /// </summary>
        protected void ddl_Lookup_SelectedIndexChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Lookup");
            myCookie.Value = ddl_Lookup.SelectedValue.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);

        }
        protected void chk_Disable_Cash_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Disable_Cash");
            myCookie.Value = chk_Disable_Cash.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        /// <summary>
        /// Stores the chosen font size under the same cookie name the loader reads, replacing the
        /// "Small" default.
        /// </summary>
        protected void ddl_font_Size_SelectedIndexChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Font_Size");
            myCookie.Value = ddl_font_Size.SelectedValue.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        protected void chk_Show_StuPhoto_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Show_Photo");
            myCookie.Value = chk_Show_StuPhoto.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        /// <summary>
        /// Stores the low-balance sound choice on its own, independent of the general sound
        /// checkbox.
        /// </summary>
        protected void chk_lowBal_Sound_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_LowBal_Sound");
            myCookie.Value = chk_lowBal_Sound.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        /// <summary>
        /// A stored value here overrides the per-client default chosen in GetUserSettings on later
        /// loads.
        /// </summary>
        protected void chk_Show_LastStuProc_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Show_LastStuProc");
            myCookie.Value = chk_Show_LastStuProc.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        protected void chk_SecondLunchDefaultkey_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_SecondLunchDefaultkey");
            myCookie.Value = chk_SecondLunchDefaultkey.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        /// <summary>
        /// Stores the exact-number-match choice; later loads read it back instead of the unchecked
        /// default.
        /// </summary>
        protected void chk_requireExactNumberMatch_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_ExactNumberMatch");
            myCookie.Value = chk_requireExactNumberMatch.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
        /// <summary>
        /// Stores the alternate-meal choice; later loads read it back instead of the checked
        /// default.
        /// </summary>
        protected void chk_allowAltMeals_CheckedChanged(object sender, EventArgs e) {
            HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_AllowAltMeals");
            myCookie.Value = chk_allowAltMeals.Checked.ToString();
            myCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(myCookie);
        }
    }
}
