/*
 * Checks, when a phone's SMS box is ticked on the student submission page, that the number can be
 * reached through an SMS gateway, and clears the tick with a client-side alert if it cannot. One
 * handler serves the cell phone checkbox plus eight numbered phone checkboxes in each of two
 * groups, "pc" and "ec", and picks the matching text box from the sender's ID. Each branch runs
 * the same chain: load PhoneSMS settings, format the typed number, resolve a gateway address, and
 * test that address with Common_thread_safe.IsValidEmailAddress.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Sql;
using System.Data.SqlClient;
using GalmeNia;
using ZENRETIXClassLibrary;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using RestSharp.Extensions;


public partial class student_submission : System.Web.UI.Page
{
    #region PageEvents
    /// <summary>
    /// Shared CheckedChanged handler for every SMS checkbox. The only result is a side effect: on
    /// failure the sender's Checked flag is reset and one startup script is queued for the
    /// response.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        // The handler relies on being wired only to CheckBox controls; any other sender type would
        // throw InvalidCastException at this cast.
        CheckBox cb = (CheckBox)sender;

        // Only ticking a box triggers validation. Clearing a box skips the gateway lookup
        // entirely, so no settings are loaded and no alert is queued.
        if (cb.Checked)
        {
            // Settings are reloaded on every tick, before any gateway lookup below uses them.
            PhoneSMS.LoadSettings();

            // Starts empty and is passed by ref to GetPhoneSMSGateway. Whatever text that call
            // leaves in it becomes the alert message, so if it is never set the alert opens with
            // an empty string.
            string strDescription = String.Empty;

            // The checkbox ID selects the text box whose number is checked. For example,
            // "cb_phone_IsSMS_3" reads txt_phone_3_pc and "cb_phone_IsSMS_3_ec" reads
            // txt_phone_3_ec, so a new checkbox needs its own case here.
            switch (cb.ID.ToString())
            {
                case "cb_IsSMS":
                    // The gateway string returned for the formatted cell number counts as usable
                    // only when IsValidEmailAddress accepts it; any other result takes the failure
                    // path.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_cell_phone_number.Text), ref strDescription)))
                    {
                        // Unticking on the server means the page comes back with the box cleared,
                        // so a number without a valid gateway is never left marked for SMS.
                        cb.Checked = false;
                        // JavaScriptStringEncode escapes quotes and control characters in the
                        // description so it fits inside the single-quoted JavaScript literal. The
                        // function f registers itself for Sys.Application load and removes itself
                        // on its first run, so later partial postbacks do not reopen the alert.
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        // Every branch registers under the same type and the key "key", and
                        // ScriptManager emits a given type and key pair only once per response. If
                        // several boxes fail in one postback, only the first alert is shown.
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                // From here through cb_phone_IsSMS_8, each case reads the matching txt_phone_N_pc
                // box and repeats the cell phone branch unchanged.
                case "cb_phone_IsSMS_1":
                    // Same chain as the cell phone case, applied to txt_phone_1_pc.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_1_pc.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_2":
                    // The number from txt_phone_2_pc goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_2_pc.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_3":
                    // The number from txt_phone_3_pc goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_3_pc.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_4":
                    // The number from txt_phone_4_pc goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_4_pc.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_5":
                    // The number from txt_phone_5_pc goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_5_pc.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_6":
                    // The number from txt_phone_6_pc goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_6_pc.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_7":
                    // The number from txt_phone_7_pc goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_7_pc.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_8":
                    // The number from txt_phone_8_pc is the last of the pc group; its failure path
                    // unticks and alerts like the others.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_8_pc.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                // From here through cb_phone_IsSMS_8_ec, the "_ec" suffix on the checkbox ID
                // selects the txt_phone_N_ec box with the same digit.
                case "cb_phone_IsSMS_1_ec":
                    // The number from txt_phone_1_ec is formatted, resolved to a gateway and
                    // checked exactly as in the pc cases.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_1_ec.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_2_ec":
                    // The number from txt_phone_2_ec goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_2_ec.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_3_ec":
                    // The number from txt_phone_3_ec goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_3_ec.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_4_ec":
                    // The number from txt_phone_4_ec goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_4_ec.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_5_ec":
                    // The number from txt_phone_5_ec goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_5_ec.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_6_ec":
                    // The number from txt_phone_6_ec goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_6_ec.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_7_ec":
                    // The number from txt_phone_7_ec goes through the same format, gateway and
                    // email check.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_7_ec.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                case "cb_phone_IsSMS_8_ec":
                    // The number from txt_phone_8_ec is the last of the ec group; its failure path
                    // unticks and alerts like the others.
                    if (!Common_thread_safe.IsValidEmailAddress(PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_8_ec.Text), ref strDescription)))
                    {
                        cb.Checked = false;
                        string script = "function f(){OpenAlertWindow('" + HttpUtility.JavaScriptStringEncode(strDescription) + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", script, true);
                    }
                    break;
                // An unrecognised checkbox ID falls through without a lookup. The box stays ticked
                // and no alert is sent, even though settings were already loaded above.
                default:
                    break;
            }
        }
    }
    #endregion
}
