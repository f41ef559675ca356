using System.Data;

/// <summary>
/// The phone and text messaging settings (phonesms_settings row) that PhoneSMS.LoadSettings
/// fills; CallerIDs holds the caller id of each building.
/// </summary>
public struct PhoneSMSSettings
{
    public short IsEnabled;
    public short IsStandaloneCM;
    public short IsSMSOnly;
    public string AccountSid;
    public string AuthToken;
    public string PhoneNumber;
    public string AccessCode;
    public string DefaultVoice;
    public string CallerIDNum;
    public string AppUrl;
    public string TextToVoiceTwiMLBin;
    public string RecordingTwiMLBin;
    public short IsMultiLanguageClient;
    public DataTable CallerIDs;
    public bool IsDevCredentialOverride;
}
