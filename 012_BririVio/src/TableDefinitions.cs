/// <summary>
/// Names of the message center, phone and text messaging tables PhoneSMS uses (no school-year
/// prefix; VALDAVIO_AdminInfoTable is the base name the year and building go on).
/// </summary>
public static class TableDefinitions
{
    public const string Community_Message_Center_MessagesTable = "community_message_center_messages";
    public const string Community_Message_Center_PhonesTable = "Community_Message_Center_Phones";
    public const string ContactsPhonesTable = "ContactsPhones";
    public const string MessageCenter_Email_MessagesTable = "MessageCenter_Email_Messages";
    public const string MessageCenter_MessagesTable = "MessageCenter_Messages";
    public const string PhoneToSMS_OptOut_LogTable = "PhoneToSMS_OptOut_Log";
    public const string StuContactRefOtherTable = "StuContactRefOther";
    public const string VALDAVIO_AdminInfoTable = "SysInfo_AdminInfo";
    public const string message_center_queue_v = "message_center_queue_v2";
    public const string message_center_queue_v2Table = "message_center_queue_v2";
    public const string messagecenter_email_logTable = "messagecenter_email_log";
    public const string phone_CallerID_SettingsTable = "phone_CallerID_Settings";
    public const string phone_call_logTable = "phone_call_log";
    public const string phone_sms_logTable = "phone_sms_log";
    public const string phonesms_settingsTable = "phonesms_settings";
}
