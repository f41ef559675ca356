/*
 * Shows four health-record preferences and saves each one as soon as its control changes. On the
 * first request, Load_Settings copies stored values or defaults into three drop-down lists and a
 * checkbox. Each control's change handler writes that control's current value back under the same
 * key its loader reads. Three settings use Common's preference calls; the event-logging flag goes
 * through Common_thread_safe with a new MySqlConnection.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using TelmeLio;
using BririVio;

public partial class health_settings : System.Web.UI.Page {
   protected void Page_Load(object sender, EventArgs e) {
      ScriptManager.GetCurrent(this.Page);

      // Page_Load runs before control change events, so reloading on postback would overwrite the
      // user's new selection and the handler would save the old value.
      if (!Page.IsPostBack) {
         Load_Settings();
      }
   }

   protected void Load_Settings() {
      LoadHealthRecordViewSettings();
      LoadMedicationLogTimeFormatPrefs();
      LoadVisitLogTimeFormatPrefs();
      LoadMedLogEventLoggingPrefs();
   }

   protected void ddl_view_options_SelectedIndexChanged(object sender, EventArgs e) {
      SaveHealthRecordViewSettings();
   }

   protected void LoadHealthRecordViewSettings() {
      string sView_Option = Common.LoadPreference("HealthRecords_ViewOption", "Current").ToString();

      // If the stored value is not one of the list's items, setting SelectedValue throws.
      ddl_view_options.SelectedValue = sView_Option;
   }

   protected void SaveHealthRecordViewSettings() {
      Common.SavePreference("HealthRecords_ViewOption", ddl_view_options.SelectedValue);
   }

   protected void ddl_med_log_time_SelectedIndexChanged(object sender, EventArgs e) {
      SaveMedicationLogTimeFormatPrefs();
   }

   protected void LoadMedicationLogTimeFormatPrefs() {
      // "12" is used when no preference is stored yet.
      string sMedicationLogTime = Common.LoadPreference("MedicationLogTimeFormat", "12").ToString();

      ddl_med_log_time.SelectedValue = sMedicationLogTime;
   }

   protected void SaveMedicationLogTimeFormatPrefs() {
      Common.SavePreference("MedicationLogTimeFormat", ddl_med_log_time.SelectedValue);
   }

   protected void ddl_visit_log_time_SelectedIndexChanged(object sender, EventArgs e) {
      SaveVisitLogTimeFormatPrefs();
   }

   protected void LoadVisitLogTimeFormatPrefs() {
      string sVisitLogTime = Common.LoadPreference("VisitLogTimeFormat", "12").ToString();

      ddl_visit_log_time.SelectedValue = sVisitLogTime;
   }

   protected void SaveVisitLogTimeFormatPrefs() {
      Common.SavePreference("VisitLogTimeFormat", ddl_visit_log_time.SelectedValue);
   }

   protected void cb_med_log_event_logging_OnCheckedChanged(object sender, EventArgs e) {
      SaveMedLogEventLoggingPrefs();
   }

   protected void LoadMedLogEventLoggingPrefs() {
      MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

      // The stored text must parse as a boolean ("true"/"false", any case), or Convert.ToBoolean
      // throws.
      cb_med_log_event_logging.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "MedLogEventLogging", "false", conn));
   }

   protected void SaveMedLogEventLoggingPrefs() {
      MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

      // Writes lowercase text that matches the loader's "false" default and reads back through
      // Convert.ToBoolean.
      string value = cb_med_log_event_logging.Checked ? "true" : "false";
      Common_thread_safe.SaveKeyValueToPreference(0, -1, "MedLogEventLogging", value, conn);
   }
}
