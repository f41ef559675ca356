using Ionic.Zip;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using Twilio.TwiML;

/// <summary>
/// Summary description for PhoneWebSevice
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class PhoneWebService : System.Web.Services.WebService
{

    /// <summary>
    /// ASMX creates a new instance for each request, so state kept between calls lives in the
    /// database or in the static loopMessage, not in instance fields.
    /// </summary>
    public PhoneWebService()
    {
    }
    
    //Phone start
    public static bool loopMessage = true;
    
    /// <summary>
    /// First webhook for an incoming call; it reads no input and only returns the access-code
    /// prompt. Two Gather blocks are stacked because Twilio moves on to the next verb when a Gather
    /// times out with no keys pressed. A silent caller therefore hears the prompt twice and then
    /// the goodbye, after which the document ends and the call hangs up. Input from either Gather
    /// is posted as Digits to GetPinDigits.
    /// </summary>
    [WebMethod]
    public void AnswerCall()
    {
        //This gets the ball rolling. So create a variable to hold the Twilio response.
        TwilioResponse response = new TwilioResponse();
        // The connection is built fresh for each request and handed to the settings and URL
        // helpers; the handlers below follow the same pattern.
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The settings supply the voice used for each Say, and the other handlers read AccessCode
        // and IsStandaloneCM from the same object.
        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);
        // Twilio needs an absolute callback address, so the site root read from the database is
        // joined to this service's asmx path and the target method name.
        string Url = PhoneSMS.GetAppUrl(myConnection) + "/ZENRETIX/PhoneWebService.asmx/GetPinDigits";

        //This Gather loop will have us prompted with a text-to-speech prompt to enter our pin. Input will be sent in a query string as Digits.
        response.BeginGather(new { action = Url, method = "POST", numDigits = 15, timeout = 5, finishOnKey = "#" });
        // These Say verbs are nested in the Gather, so a caller who already knows the code can
        // start keying while the greeting is still playing.
        response.Say("Thank you for using ZENRETIX call center.", new { voice = phoneSMSSettings.DefaultVoice });
        response.Say("Please enter your access code.", new { voice = phoneSMSSettings.DefaultVoice });
        response.EndGather();
        //If the caller does not enter an acceptable input in time (5 seconds), then it'll say:
        response.BeginGather(new { action = Url, method = "POST", numDigits = 15, timeout = 5, finishOnKey = "#" });
        response.Say("We did not receive your access code.", new { voice = phoneSMSSettings.DefaultVoice });
        response.Say("Please enter your access code.", new { voice = phoneSMSSettings.DefaultVoice });
        response.EndGather();
        // This Say sits outside any Gather and is the last verb. It is reached only after both
        // Gathers time out, and the call ends when it finishes.
        response.Say("We did not receive your access code. Thank you Goodbye.", new { voice = phoneSMSSettings.DefaultVoice });

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        // Clear first drops anything ASP.NET has buffered, so the body holds only the TwiML; the
        // text/xml type and UTF-8 encoding are what Twilio expects for a TwiML reply.
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        // End stops the request here so the ASMX pipeline adds no SOAP or other output after the
        // XML. In classic ASP.NET it does this by throwing a ThreadAbortException, so code placed
        // after it in the method does not run.
        System.Web.HttpContext.Current.Response.End();
        //Which gets the ball moving.
        //The Call will be answered and we will be prompted to press a key.
        //If we do, Twilio will relay the digits pressed via a query string to the url sent in the JSON.
    }

    /// <summary>
    /// Receives the code from the AnswerCall Gather or from its own retry Gather. A match moves the
    /// caller to the record-or-saved menu. A mismatch sends back the same two-Gather prompt with
    /// both actions pointing here, so the check runs again on each new entry.
    /// </summary>
    [WebMethod]
    public void GetPinDigits(string Digits)
    {
        //Variable to hold the Twilio response.
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Some callback urls need to be site root + asmx file
        string Url = PhoneSMS.GetAppUrl(myConnection);
        
        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);

        TwilioResponse response = new TwilioResponse();

        // This is plain string equality, and Twilio strips the finishOnKey from Digits. An
        // AccessCode of 1234 therefore matches a caller who types 1234#, while 01234 does not.
        if (Digits == phoneSMSSettings.AccessCode)
        {
            response.Say("Access confirmed.", new { voice = phoneSMSSettings.DefaultVoice });
            string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/GetRecordSavedDigits";
            // With numDigits 1, Twilio posts as soon as one key is pressed, so the caller does not
            // need to press pound; the 10-second timeout allows time to decide.
            response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
            // In standalone mode the saved-message option is not spoken, and GetRecordSavedDigits
            // also rewrites a 2 in that mode so the unspoken option leads nowhere.
            if (!Convert.ToBoolean(phoneSMSSettings.IsStandaloneCM))
            {
                response.Say("To record an new message please press 1. To use a saved message press 2.", new { voice = phoneSMSSettings.DefaultVoice });
            }
            else
            {
                response.Say("To record an new message please press 1.", new { voice = phoneSMSSettings.DefaultVoice });
            }
            response.EndGather();
        }
        else
        {
            // This sentence passes no voice argument, so Twilio speaks it in its own default voice
            // instead of DefaultVoice.
            response.Say("Access code not accepted. Please try again.");
            // The retry prompt mirrors AnswerCall, with two Gathers and a final goodbye, but the
            // rejection message plays first.
            string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/GetPinDigits";
            response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 15, timeout = 5, finishOnKey = "#" });
            response.Say("Please enter your access code.", new { voice = phoneSMSSettings.DefaultVoice });
            response.EndGather();
            response.Say("We did not receive your access code.", new { voice = phoneSMSSettings.DefaultVoice });
            response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 15, timeout = 5, finishOnKey = "#" });
            response.Say("Please enter your access code.", new { voice = phoneSMSSettings.DefaultVoice });
            response.EndGather();
            response.Say("We did not receive your access code. Thank you Goodbye.", new { voice = phoneSMSSettings.DefaultVoice });
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Handles the one-key choice from the access menu: 1 starts a recording, 2 reads out the saved
    /// recordings for selection, and anything else repeats the menu. Digits is empty when the
    /// caller presses only pound, and that case also lands in the repeat branch.
    /// </summary>
    [WebMethod]
    public void GetRecordSavedDigits(string Digits)
    {
        //Variable to hold the Twilio response.
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Some callback urls need to be site root + asmx file
        string Url = PhoneSMS.GetAppUrl(myConnection);
        
        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);

        // Example: in standalone mode a caller who presses 2 has Digits changed to 0. That matches
        // neither branch below, so the caller hears "Message not found." and the menu again.
        if (Convert.ToBoolean(phoneSMSSettings.IsStandaloneCM) && Digits == "2")
        {
            Digits = "0";
        }

        TwilioResponse response = new TwilioResponse();
        if (Digits == "1")
        {
            response.Say("Please record your message after the beep. Press the pound key when finished.", new { voice = phoneSMSSettings.DefaultVoice });
            string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/RecoredMessage";
            // Record posts RecordingUrl, RecordingDuration, RecordingSid and the call fields to
            // RecoredMessage. It does so once the caller presses pound or the 120-second maxLength
            // is reached, and transcribe asks Twilio to transcribe the audio as well.
            response.Record(new { action = URLCreate, method = "POST", finishOnKey = "#", maxLength = "120", transcribe = "true" });
        }
        else if (Digits == "2")
        {
            string phone_saved_recordings = "phone_saved_recordings";
            // The whole table is read on each visit, so the spoken list grows with every saved
            // message, and the row count decides between listing and falling back to a new
            // recording.
            DataTable dt_msg_saved_recording = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + phone_saved_recordings + ";");
            if (dt_msg_saved_recording.Rows.Count > 0)
            {
                string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/SavedMessage";
                response.Say("Please choose your message followed by the pound key.", new { voice = phoneSMSSettings.DefaultVoice });
                // No numDigits is set, so the caller may type a multi-digit id such as 12 and must
                // end it with pound; the 120-second timeout leaves room to hear the list before
                // answering.
                response.BeginGather(new { action = URLCreate, method = "POST", timeout = 120, finishOnKey = "#" });
                for (int i = 0; i < dt_msg_saved_recording.Rows.Count; i++)
                {
                    // For each row the caller hears its AutoSequenceID and then the recording.
                    // SavedMessage looks the row up by that same column, so the spoken number is
                    // exactly what must be typed. For example, a row with AutoSequenceID 7 is read
                    // as "Press 7 for" followed by its audio.
                    response.Say("Press " + dt_msg_saved_recording.Rows[i]["AutoSequenceID"].ToString() + " for", new { voice = phoneSMSSettings.DefaultVoice });
                    response.Play(dt_msg_saved_recording.Rows[i]["RecordUrl"].ToString());
                }
                response.EndGather();
                // Reached only if the first listing Gather ends with no input; the second pass
                // repeats the same list once more.
                response.Say("We did not receive your selection.", new { voice = phoneSMSSettings.DefaultVoice });
                response.Say("Please choose your message followed by the pound key.", new { voice = phoneSMSSettings.DefaultVoice });
                response.BeginGather(new { action = URLCreate, method = "POST", timeout = 120, finishOnKey = "#" });
                for (int i = 0; i < dt_msg_saved_recording.Rows.Count; i++)
                {
                    // This Say has no voice argument, so the second listing's numbers use Twilio's
                    // default voice.
                    response.Say("Press " + dt_msg_saved_recording.Rows[i]["AutoSequenceID"].ToString() + " for");
                    response.Play(dt_msg_saved_recording.Rows[i]["RecordUrl"].ToString());
                }
                response.EndGather();
                // After two silent listings the document ends here and the call hangs up.
                response.Say("We didn't receive your selection. Thank you Goodbye.", new { voice = phoneSMSSettings.DefaultVoice });
            }
            else
            {
                // With no saved rows, the caller goes straight into a new recording rather than
                // hearing an empty list.
                response.Say("No saved messages found.", new { voice = phoneSMSSettings.DefaultVoice });
                response.Say("Please record your message after the beep. Press the pound key when finished.", new { voice = phoneSMSSettings.DefaultVoice });
                string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/RecoredMessage";
                response.Record(new { action = URLCreate, method = "POST", finishOnKey = "#", maxLength = "120", transcribe = "true" });
            }
        }
        else
        {
            // Reached for keys other than 1 and 2, for an empty entry, and for the rewritten 0 in
            // standalone mode; the Gather posts back to this same method.
            response.Say("Message not found.", new { voice = phoneSMSSettings.DefaultVoice });
            string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/GetRecordSavedDigits";
            response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
            if (!Convert.ToBoolean(phoneSMSSettings.IsStandaloneCM))
            {
                response.Say("To record an new message please press 1. To use a saved message press 2.", new { voice = phoneSMSSettings.DefaultVoice });
            }
            else
            {
                response.Say("To record an new message please press 1.", new { voice = phoneSMSSettings.DefaultVoice });
            }
            response.EndGather();
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();

    }

    /// <summary>
    /// Runs after the caller types a saved recording's id. It copies the chosen recording into
    /// phone_recordings under the current CallSid, plays it, and offers the contact-group menu that
    /// ConfirmGroupDigits handles. An id with no matching row sends the caller back to the
    /// record-or-saved menu.
    /// </summary>
    [WebMethod]
    public void SavedMessage(string Digits, string CallSid, string From)
    {
        //Variable to hold the Twilio response.
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Some callback urls need to be site root + asmx file
        string Url = PhoneSMS.GetAppUrl(myConnection);
        
        TwilioResponse response = new TwilioResponse();

        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);

        string phone_recordings = "phone_recordings";
        string phone_saved_recordings = "phone_saved_recordings";
        int savedRecordingId;
        // TryParse leaves savedRecordingId at 0 when Digits is empty or not a number, such as
        // "abc", so the lookup then searches for AutoSequenceID 0. Because the value is parsed as
        // a number, "007" looks up 7.
        int.TryParse(Digits, out savedRecordingId);
        //search for the message they selected
        DataTable dt_saved_msg = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + phone_saved_recordings + " where AutoSequenceID= " + savedRecordingId.ToString() + ";", myConnection);
        // Only the first matching row is used when the lookup returns any rows.
        if (dt_saved_msg.Rows.Count > 0)
        {
            try
            {
                string file_url = dt_saved_msg.Rows[0]["RecordUrl"].ToString();
                string file_name = dt_saved_msg.Rows[0]["RecordingID"].ToString();
                // ConfirmGroupDigits finds the message by CallSid in phone_recordings, not in the
                // saved table, so this copy is what ties the chosen saved message to the current
                // call. RecordingID and RecordUrl come from the saved row, and UpDateDate comes
                // from the database clock.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"INSERT INTO " + phone_recordings + " (CallUUID,RecordingID,FromNumber,RecordUrl,UpDateDate) VALUES ( '" + EscapeSql(CallSid) + "','" + file_name + "','" + EscapeSql(From) + "','" + file_url + "',NOW());", myConnection);
                // Played before the group menu so the caller hears which message is about to go
                // out.
                response.Play(file_url);
                string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/ConfirmGroupDigits";
                response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
                // The keys 1, 2 and 3 become the type argument of LoadContacts inside
                // ConfirmGroupDigits, and 4 ends the call there.
                response.Say("To send to all Emergency Weather Related contacts please press 1. To send to all Student/Lunch Related contacts please press 2. To send to all General School Information contacts please press 3. To cancel your message please press 4.", new { voice = phoneSMSSettings.DefaultVoice });
                response.EndGather();
            }
            catch (Exception E1)
            {
                // If the insert throws, the Play and menu are never added, so an empty TwiML
                // document is returned and Twilio ends the call; the error reaches only the event
                // log.
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
            }
        }
        else
        {
            // This re-prompt lists both options whatever IsStandaloneCM holds; in standalone mode
            // GetRecordSavedDigits turns a 2 into its not-found branch.
            response.Say("Message not found.", new { voice = phoneSMSSettings.DefaultVoice });
            string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/GetRecordSavedDigits";
            response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
            response.Say("To record an new message please press 1. To use a saved message press 2.", new { voice = phoneSMSSettings.DefaultVoice });
            response.EndGather();
        }
        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Record action callback, to which Twilio posts the new recording's URL, its duration in
    /// seconds and its ids. A recording longer than 5 seconds is stored under the CallSid, played
    /// back and followed by the confirm menu handled by ConfirmMessageDigits. A shorter one sends
    /// the caller straight back into Record, with this method as the action again.
    /// </summary>
    [WebMethod]
    public void RecoredMessage(string RecordingUrl, string Digits, string RecordingDuration, string CallSid, string RecordingSid, string From)
    {
        //Variable to hold the Twilio response.
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        TwilioResponse response = new TwilioResponse();
        
        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);
        string phone_recordings = "phone_recordings";

        //Some callback urls need to be site root + asmx file
        string Url = PhoneSMS.GetAppUrl(myConnection);

        // RecordingDuration arrives as whole seconds in text form and Convert.ToInt16 parses it,
        // so "5" leads to re-recording while "6" is accepted.
        if (Convert.ToInt16(RecordingDuration) > 5)
        {
            try
            {
                // Each accepted recording adds a row keyed by CallSid, and later steps read
                // Rows[0] for that CallSid. That is why the record-again option in
                // ConfirmMessageDigits deletes this call's rows before recording anew.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"INSERT INTO " + phone_recordings + " (CallUUID,RecordingID,FromNumber,RecordUrl,UpDateDate) VALUES ( '" + EscapeSql(CallSid) + "','" + EscapeSql(RecordingSid) + "','" + EscapeSql(From) + "','" + EscapeSql(RecordingUrl) + "',NOW());", myConnection);
            }
            catch (Exception E1)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
            }
            // Playback happens even when the insert failed and was only logged, so the caller
            // still hears the recording and gets the menu.
            response.Play(RecordingUrl);
            string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/ConfirmMessageDigits";
            response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
            // In standalone mode option 1 is not spoken, and ConfirmMessageDigits maps a pressed 1
            // to 2 in that mode, so the message is saved rather than sent.
            if (!Convert.ToBoolean(phoneSMSSettings.IsStandaloneCM))
            {
                response.Say("To confirm and send your message please press 1. To save your message please press 2. To hear your message again please press 3. To record your message again please press 4. To cancel your message please press 5.", new { voice = phoneSMSSettings.DefaultVoice });
            }
            else
            {
                response.Say("To save your message please press 2. To hear your message again please press 3. To record your message again please press 4. To cancel your message please press 5.", new { voice = phoneSMSSettings.DefaultVoice });
            }
            response.EndGather();
        }
        else
        {
            // A short recording is not stored; the caller is told the limit and recorded again.
            response.Say("Message must be longer than 5 seconds.", new { voice = phoneSMSSettings.DefaultVoice });
            response.Say("Please record your message after the beep. Press the pound key when finished.", new { voice = phoneSMSSettings.DefaultVoice });
            string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/RecoredMessage";
            response.Record(new { action = URLCreate, method = "POST", finishOnKey = "#", maxLength = "120", transcribe = "true" });
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Acts on the key pressed after playback, reading or deleting this call's phone_recordings
    /// rows by CallSid. After the standalone remap, 1 goes to the group menu, 2 copies the
    /// recording to the saved table, 3 replays it and 4 deletes it and records again. 5 hangs up,
    /// and any other entry says goodbye and ends the call.
    /// </summary>
    [WebMethod]
    public void ConfirmMessageDigits(string Digits, string CallSid)
    {
        //Variable to hold the Twilio response.
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Some callback urls need to be site root + asmx file
        string Url = PhoneSMS.GetAppUrl(myConnection);

        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);

        // Both statements are built once from the escaped CallSid and reused by every branch that
        // needs them.
        string sqlSelect = "SELECT * FROM phone_recordings where CALLUUID='" + EscapeSql(CallSid) + "';";
        string sqlDelete = "DELETE FROM phone_recordings WHERE (CALLUUID='" + EscapeSql(CallSid) + "');";

        TwilioResponse response = new TwilioResponse();

        // Example: in standalone mode a pressed 1 becomes 2, so the recording is saved and the
        // call then ends instead of reaching the group menu.
        if (Convert.ToBoolean(phoneSMSSettings.IsStandaloneCM) && Digits == "1")
        {
            Digits = "2";
        }

        switch (Digits)
        {
            case "1":
                //query select when digit=1
                DataTable dt_get_recorduRl1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlSelect, myConnection);
                // The fallback branch deletes whatever rows this call has and starts a fresh
                // recording.
                if (dt_get_recorduRl1 != null)
                {
                    string file_url1 = dt_get_recorduRl1.Rows[0]["RecordUrl"].ToString();
                    // ConfirmGroupDigits reads the recording again by CallSid, so the row has to
                    // stay in phone_recordings until that step; this branch leaves it in place.
                    string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/ConfirmGroupDigits";
                    response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
                    response.Say("To send to all Emergency Weather Related contacts please press 1. To send to all Student/Lunch Related contacts please press 2. To send to all General School Information contacts please press 3. To cancel your message please press 4.", new { voice = phoneSMSSettings.DefaultVoice });
                    response.EndGather();
                }
                else
                {
                    response.Say("Unable to retrieve message.", new { voice = phoneSMSSettings.DefaultVoice });
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlDelete, myConnection);
                    response.Say("Please record your message after the beep. Press the pound key when finished.", new { voice = phoneSMSSettings.DefaultVoice });
                    string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/RecoredMessage";
                    response.Record(new { action = URLCreate, method = "POST", finishOnKey = "#", maxLength = "120", transcribe = "true" });
                }
                break;
            case "2":
                //query select when digit=2
                //query insert
                string phone_saved_recordings = "phone_saved_recordings";
                DataTable dt_get_recorduRl2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlSelect, myConnection);
                if (dt_get_recorduRl2 != null)
                {
                    string file_url2 = dt_get_recorduRl2.Rows[0]["RecordUrl"].ToString();
                    string call_file_name2 = dt_get_recorduRl2.Rows[0]["RecordingID"].ToString();
                    try
                    {
                        // The saved table receives only RecordingID and RecordUrl, while the
                        // CallSid and caller number stay in phone_recordings. A failed insert is
                        // logged, and the caller still hears "Message saved."
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"INSERT INTO " + phone_saved_recordings + " (RecordingID,RecordUrl,UpDateDate) VALUES ( '" + call_file_name2 + "','" + file_url2 + "',NOW());", myConnection);
                    }
                    catch (Exception E1)
                    {
                        SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
                    }
                    response.Say("Message saved.", new { voice = phoneSMSSettings.DefaultVoice });
                    // Outside standalone mode, saving leads on to sending; in standalone mode the
                    // call ends after the save.
                    if (!Convert.ToBoolean(phoneSMSSettings.IsStandaloneCM))
                    {
                        string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/ConfirmGroupDigits";
                        response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
                        response.Say("To send to all Emergency Weather Related contacts please press 1. To send to all Student/Lunch Related contacts please press 2. To send to all General School Information contacts please press 3. To cancel your message please press 4.", new { voice = phoneSMSSettings.DefaultVoice });
                        response.EndGather();
                    }
                    else
                    {
                        response.Say("Thank you goodbye.", new { voice = phoneSMSSettings.DefaultVoice });
                        response.Hangup();
                    }
                }
                else
                {
                    response.Say("Unable to retrieve message.", new { voice = phoneSMSSettings.DefaultVoice });
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlDelete, myConnection);
                    response.Say("Please record your message after the beep. Press the pound key when finished.", new { voice = phoneSMSSettings.DefaultVoice });
                    string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/RecoredMessage";
                    response.Record(new { action = URLCreate, method = "POST", finishOnKey = "#", maxLength = "120", transcribe = "true" });
                }
                break;
            case "3":
                //query select when digit=3
                DataTable dt_get_recorduRl = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlSelect, myConnection);
                if (dt_get_recorduRl != null)
                {
                    string file_url = dt_get_recorduRl.Rows[0]["RecordUrl"].ToString();
                    // The same Rows[0] URL is played again, and the menu posts back to this
                    // method, so the caller can replay it repeatedly.
                    response.Play(file_url);
                    string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/ConfirmMessageDigits";
                    response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
                    if (!Convert.ToBoolean(phoneSMSSettings.IsStandaloneCM))
                    {
                        response.Say("To confirm and send your message please press 1. To hear your message again please press 2. To record your message again please press 3. To cancel your message please press 4.", new { voice = phoneSMSSettings.DefaultVoice });
                    }
                    else
                    {
                        response.Say("To hear your message again please press 2. To record your message again please press 3. To cancel your message please press 4.", new { voice = phoneSMSSettings.DefaultVoice });
                    }
                    response.EndGather();
                }
                else
                {
                    response.Say("Unable to retrieve message.", new { voice = phoneSMSSettings.DefaultVoice });
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlDelete, myConnection);
                    response.Say("Please record your message after the beep. Press the pound key when finished.", new { voice = phoneSMSSettings.DefaultVoice });
                    string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/RecoredMessage";
                    response.Record(new { action = URLCreate, method = "POST", finishOnKey = "#", maxLength = "120", transcribe = "true" });
                }
                break;
            case "4":
                //delete query from temp table
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlDelete, myConnection);
                response.Say("Please record your message after the beep. Press the pound key when finished.", new { voice = phoneSMSSettings.DefaultVoice });
                string URLCreate2 = Url + "/ZENRETIX/PhoneWebService.asmx/RecoredMessage";
                response.Record(new { action = URLCreate2, method = "POST", finishOnKey = "#", maxLength = "120", transcribe = "true" });
                break;
            case "5":
                // Cancelling hangs up without deleting, so this call's phone_recordings rows
                // remain.
                response.Say("Thank you goodbye.", new { voice = phoneSMSSettings.DefaultVoice });
                response.Hangup();
                break;
            default:
                // Unlisted keys and an empty entry land here; there is no Hangup verb, but the
                // call still ends because the document has no further verbs.
                response.Say("Thank you goodbye.", new { voice = phoneSMSSettings.DefaultVoice });
                break;
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Sends the current call's recording to a contact group, looking the recording up by CallSid.
    /// For 1, 2 or 3 it loads that group's contacts, queues one call per valid number, and speaks
    /// how many were queued before hanging up. 4 and other keys end the call, and a missing
    /// recording returns the caller to the record-or-saved menu.
    /// </summary>
    [WebMethod]
    public void ConfirmGroupDigits(string Digits, string CallSid)
    {
        //Variable to hold the Twilio response.
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Some callback urls need to be site root + asmx file
        string Url = PhoneSMS.GetAppUrl(myConnection);
        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);

        TwilioResponse response = new TwilioResponse();

        string phone_recordings = "phone_recordings";

        //query select for file url
        DataTable dt_get_recorduRl = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + phone_recordings + " where CALLUUID='" + EscapeSql(CallSid) + "';", myConnection);
        // Rows.Count guards the Rows[0] read, so a CallSid with no stored recording takes the
        // not-found branch.
        if (dt_get_recorduRl.Rows.Count > 0)
        {
            string file_url = dt_get_recorduRl.Rows[0]["RecordUrl"].ToString();
            int num_sent = 0;
            switch (Digits)
            {
                case "1":
                    response.Say("Preparing to send message.", new { voice = phoneSMSSettings.DefaultVoice });
                    // Digits is passed on as the group selector: "1" is emergency, "2"
                    // student-related and "3" general information, matching the flags in
                    // LoadContacts.
                    DataTable dt_call_list1 = LoadContacts(Digits, myConnection);
                    // The calls are queued during this request, before the TwiML reply is written,
                    // so Twilio waits while the whole contact list is processed.
                    num_sent = MakeTheCalls(dt_call_list1, file_url, myConnection);
                    // num_sent is the count MakeTheCalls returns of numbers accepted by the queue.
                    // For example, with 50 contacts of which 48 format to 10 digits and all are
                    // accepted, the caller hears "48 Messages sent successfully".
                    string reply1 = num_sent.ToString() + " Messages sent successfully. Please check your zenretix Office program for a complete log of all calls made. Thank you goodbye.";
                    response.Say(reply1, new { voice = phoneSMSSettings.DefaultVoice });
                    response.Hangup();
                    break;
                case "2":
                    response.Say("Preparing to send message.", new { voice = phoneSMSSettings.DefaultVoice });
                    DataTable dt_call_list2 = LoadContacts(Digits, myConnection);
                    num_sent = MakeTheCalls(dt_call_list2, file_url, myConnection);
                    string reply2 = num_sent.ToString() + " Messages sent successfully. Please check your zenretix Office program for a complete log of all calls made. Thank you goodbye.";
                    response.Say(reply2, new { voice = phoneSMSSettings.DefaultVoice });
                    response.Hangup();
                    break;
                case "3":
                    response.Say("Preparing to send message.", new { voice = phoneSMSSettings.DefaultVoice });
                    DataTable dt_call_list3 = LoadContacts(Digits, myConnection);
                    num_sent = MakeTheCalls(dt_call_list3, file_url, myConnection);
                    string reply3 = num_sent.ToString() + " Messages sent successfully. Please check your zenretix Office program for a complete log of all calls made. Thank you goodbye.";
                    response.Say(reply3, new { voice = phoneSMSSettings.DefaultVoice });
                    response.Hangup();
                    break;
                case "4":
                    response.Say("Thank you for using ZENRETIX call center goodbye.", new { voice = phoneSMSSettings.DefaultVoice });
                    response.Hangup();
                    break;
                default:
                    response.Say("We did not get your request please try again. Thank you for using ZENRETIX call center goodbye.", new { voice = phoneSMSSettings.DefaultVoice });
                    response.Hangup();
                    break;
            }
        }
        else
        {
            // Without a stored recording for this call, the caller is offered the record-or-saved
            // menu again through GetRecordSavedDigits.
            response.Say("Message not found.", new { voice = phoneSMSSettings.DefaultVoice });
            string URLCreate = Url + "/ZENRETIX/PhoneWebService.asmx/GetRecordSavedDigits";
            response.BeginGather(new { action = URLCreate, method = "POST", numDigits = 1, timeout = 10, finishOnKey = "#" });
            response.Say("To record an new message please press 1. To use a saved message press 2.", new { voice = phoneSMSSettings.DefaultVoice });
            response.EndGather();
        }
        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToString());
        System.Web.HttpContext.Current.Response.End();

    }
  
    /// <summary>
    /// TwiML for a queued outbound call that plays a recorded message. The recording URL and call
    /// fields arrive in the query string, which ScriptMethod with UseHttpGet permits. The call
    /// status reported with the request is written to phone_call_log for the CallSid.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void PlayRecordUrl(string RecordUrl, string To, string CallSid, string CallStatus)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string phone_call_log = "phone_call_log";

        PhoneSMS.GetAppUrl(myConnection);

        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);

        TwilioResponse response = new TwilioResponse();        

        response.Say("Please hold for an important message", new { voice = phoneSMSSettings.DefaultVoice }); 
        // The 2-second pause after the hold notice gives the listener a moment before the
        // recording starts.
        response.Pause(2);
        
        // loopMessage is static, so one value is shared by every request in the application; true
        // plays the recording twice and false plays it once.
        if (loopMessage == true)
        {
            response.Play(RecordUrl, new { loop = "2" });    
        }
        else
        {
            response.Play(RecordUrl, new { loop = "1" });            
        }

        response.Say("Thank you for using ZENRETIX call center.", new { voice = phoneSMSSettings.DefaultVoice });         
        response.Hangup();

        //Log call attempt
        try
        {            
            // The log update is wrapped so that a database error is logged and the TwiML is still
            // returned, letting the call play regardless.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE " + phone_call_log + " SET CallStatus = '" + EscapeSql(CallStatus) + "' , UpdateDate = Now() WHERE CallUUID = '" + EscapeSql(CallSid) + "';", myConnection);
        }
        catch (Exception E1)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();
    }
 
    /// <summary>
    /// TwiML for a queued outbound call that speaks text instead of playing audio. When
    /// LanguageCode is not en-US, the fixed hold and thank-you phrases are translated with
    /// GoogleTranslation.TranslateText. CallText is spoken as sent, in the given voice and
    /// language, and the reported status is then logged for the CallSid.
    /// </summary>
    [WebMethod]
    [System.Web.Script.Services.ScriptMethod(UseHttpGet = true)]
    public void SpeakText(string CallText, string To, string CallSid, string CallStatus, string LanguageCode = "en-US")
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        PhoneSMS.GetAppUrl(myConnection);

        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);

        TwilioResponse response = new TwilioResponse();
        string phone_call_log = "phone_call_log";

        string pleaseHoldThisIsZENRETIXMessage = "Please hold for an important message.";

        // Equals is case-sensitive, so only the exact "en-US" skips translation; "es-MX" is
        // translated, and so would be "en-us".
        if (!LanguageCode.Equals("en-US"))
        {
            pleaseHoldThisIsZENRETIXMessage = GoogleTranslation.TranslateText(pleaseHoldThisIsZENRETIXMessage.Trim(), LanguageCode);
        }
        // The language value tells Twilio how to pronounce the text, so it needs to match the
        // language CallText is written in.
        response.Say(pleaseHoldThisIsZENRETIXMessage, new { voice = phoneSMSSettings.DefaultVoice, language = LanguageCode });
        response.Pause(2);
        response.Say(CallText, new { voice = phoneSMSSettings.DefaultVoice, language = LanguageCode });
        //Do we want to repeat the message
        if (loopMessage == true)
        {
            response.Pause(2);
            response.Say(CallText, new { voice = phoneSMSSettings.DefaultVoice, language = LanguageCode });
        }

        string thankResponse = "Thank you for using ZENRETIX call center.";

        if (!LanguageCode.Equals("en-US"))
        {
            thankResponse = GoogleTranslation.TranslateText(thankResponse.Trim(), LanguageCode);
        }        
        response.Say(thankResponse, new { voice = phoneSMSSettings.DefaultVoice, language = LanguageCode });

        response.Hangup();

        //Log call attempt
        try
        {            
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE " + phone_call_log + " SET CallStatus = '" + EscapeSql(CallStatus) + "' , UpdateDate = Now() WHERE CallUUID = '" + EscapeSql(CallSid) + "';", myConnection);
        }
        catch (Exception E1)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Call status callback for queued calls, which returns a Hangup. It fetches the call from
    /// Twilio by CallSid and records its status and AnsweredBy in phone_call_log. It then either
    /// removes the queue entry or marks another attempt.
    /// </summary>
    [WebMethod]
    public void StatusCallback(string CallSid)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Some callback urls need to be site root + asmx file
        string Url = PhoneSMS.GetAppUrl(myConnection);

        //This Method executes when you hang up, and it simply hangs up 
        TwilioResponse response = new TwilioResponse();

        string phone_call_log = "phone_call_log";

        response.Hangup();

        //Log alle call status
        try
        {
            // The status is fetched from Twilio by CallSid, so CallSid is the only field this
            // method binds from the posted request.
            Twilio.Rest.Api.V2010.Account.CallResource calls = PhoneSMS.TwilioCallStatus(CallSid, myConnection);

            //Update the Call Log status
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE " + phone_call_log + " SET CallStatus = '" + EscapeSql(calls.Status.ToString()) + "' , AnsweredBy = '" + EscapeSql(calls.AnsweredBy) + "' , UpdateDate = Now() WHERE CallUUID = '" + EscapeSql(CallSid) + "';", myConnection);

            //Remove the message from call queue
            if (calls.Status.ToString().Equals("completed"))
            {
                PhoneSMS.RemoveMessageFromQueueUUID(CallSid, myConnection);
            }
            else
            {
                DataTable dt_queued_call = PhoneSMS.Get_Queued_Message_UUID(CallSid, myConnection);

                if (dt_queued_call.Rows.Count > 0)
                {
                    // Attempts is read from the first queue row for this CallSid. With
                    // MaxCallAttempts at 3, for example, an entry at 3 attempts has its
                    // last-attempt time updated and stays queued, while one at 4 is removed,
                    // because the comparison is inclusive.
                    int attempts = Convert.ToInt16(dt_queued_call.Rows[0]["Attempts"]);

                    // Update last attempt if the attempts are less than the max number of call attempts                    
                    if (attempts <= PhoneSMS.MaxCallAttempts)
                    {
                        PhoneSMS.UpdateMessageLastAttemptTimeByCallUUID(CallSid, myConnection);
                    }
                    else //Call was busy, no answer or failed
                    {
                        //Remove the message from queue if the call status is busy, failed or no answer
                        PhoneSMS.RemoveMessageFromQueueUUID(CallSid, myConnection);
                    }
                }                
            }
        }
        catch (Exception E1)
        {
            // Any failure, including the Twilio fetch, is logged, and the Hangup reply is still
            // sent.
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Handles an incoming SMS. A body of STOP or REMOVE opts the sender's number out and START
    /// opts it back in, matched after trimming and upper-casing, so " stop " also counts. Any other
    /// text is treated as an unknown command. Only successful changes are logged to phone_sms_log.
    /// </summary>
    [WebMethod]
    public void ReceiveSMS(string SmsSid, string AccountSid, string From, string To, string Body)
    {
        //Save response to sms_log for audit        
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string phone_sms_log = "phone_sms_log";

        TwilioResponse response = new TwilioResponse();

        // log_reply becomes true only when the helper reports success, so failed lookups and
        // unknown commands leave no log row.
        bool log_reply = false;
        string reply_response = "";

        if (Body.Trim().ToUpper().Equals("STOP") || Body.Trim().ToUpper().Equals("REMOVE"))
        {
            int TarGroupKeyId = 21610; //OPT OUT         

            if (PhoneSMS.StopSMSPhoneNumber(From, TarGroupKeyId, myConnection))
            {
                reply_response = "Removed Number";                
                log_reply = true;
            }
            else
            {
                reply_response = "Number not found in database";
            }
        }
        else if (Body.Trim().ToUpper().Equals("START"))
        {
            //Look up the contactID and PH Type
            if (PhoneSMS.StartSMS_To_PhoneNumber(From, myConnection))
            {
                reply_response = "Added Number";
                log_reply = true;
            }
            else
            {
                reply_response = "Number not found in database";
            }
        }
        else
        {
            reply_response = "Command not found";
        }

        if (log_reply)
        {
            try
            {
                // The reply text goes into the SMSStatus column, with the sender as ToNumber and
                // the SmsSid as message_uuid; reply_response is always one of the fixed strings
                // above.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"INSERT INTO " + phone_sms_log + " (message_uuid,ToNumber,SMSStatus,UpDateDate) VALUES ( '" + EscapeSql(SmsSid) + "','" + EscapeSql(From) + "','" + reply_response + "',NOW());", myConnection);

            }
            catch (Exception E1)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
            }
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        // No verb is added to response in this method, so the reply text is used only for the log
        // row and the TwiML returned is empty.
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();

    }

    /// <summary>
    /// Delivery-status callback for outgoing SMS. It updates the phone_sms_log row whose
    /// message_uuid matches SmsSid and writes nothing to the HTTP response itself.
    /// </summary>
    [WebMethod]
    public void SMSStatusCallback(string SmsSid, string SmsStatus)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        string phone_sms_log = "phone_sms_log";

        //Log sms attempt
        try
        {
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE " + phone_sms_log + " SET SMSStatus = '" + EscapeSql(SmsStatus) + "' , UpdateDate = Now() WHERE message_uuid = '" + EscapeSql(SmsSid) + "';", myConnection);
        }
        catch (Exception E1)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
        }
    }

    /// <summary>
    /// Queues one call per contact row and returns how many were accepted. A single message id is
    /// created for the whole batch from the recording URL and the row count. With no rows, or an id
    /// that is not positive, nothing is queued and 0 is returned. Each number goes through
    /// FormatPhoneNumber, and only a 10-character result is queued with the shared start time and
    /// message id.
    /// </summary>
    public short MakeTheCalls(DataTable dt_toCall, string RecordUrl, MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        short msg_sent = 0;
        string BroadcastName = "ZENRETIX_Call_Center";
        string FromEmail = "ZENRETIX Call Center";

        DateTime dt = DateTime.Now;
        // H is a 24-hour hour without a leading zero, so the time part reads 9:05:07 in the
        // morning and 14:05:07 in the afternoon, after a year-month-day date.
        string MessageStartTime = dt.ToString("yyyy-MM-dd H:mm:ss");

        int MessageUniqueID = 0;
        if (dt_toCall.Rows.Count > 0)
        {
            int num_phonenums = dt_toCall.Rows.Count;
            // The row count passed here is taken before formatting, so it can be larger than the
            // number of calls actually queued.
            MessageUniqueID = PhoneSMS.GenerateMessageID(BroadcastName, "", RecordUrl, FromEmail, "District", PhoneSMS.MessageTypeUnsavedRecordedPhoneCall, num_phonenums);
        }

        if (MessageUniqueID > 0)
        {
            for (int i = 0; i < dt_toCall.Rows.Count; i++)
            {
                long FamRefNum = Convert.ToInt64(dt_toCall.Rows[i]["FamRefNum"]);
                string ContactName = dt_toCall.Rows[i]["ContactName"].ToString();
                string PhoneNum = dt_toCall.Rows[i]["PhoneNum"].ToString();
                PhoneNum = PhoneSMS.FormatPhoneNumber(PhoneNum);

                // Example: if FormatPhoneNumber returns "5551234567", its 10 characters pass; a
                // result of 7 or 11 characters is skipped and not counted.
                if (PhoneNum.Length == 10)
                {
                    if (PhoneSMS.SendRecordedCallsToQueueRecordingURL(PhoneNum, FamRefNum.ToString(), ContactName, "", "", "000", BroadcastName, MessageStartTime, FromEmail, MessageUniqueID, myConnection))
                    {
                        // Only numbers the queue helper reports as accepted are counted.
                        msg_sent++;
                    }
                }
            }
        }
        return msg_sent;
    }

    /// <summary>
    /// Returns the phone numbers of one contact group, joined against the current year's Students
    /// table. A type of "1", "2" or "3" selects the emergency, student-related or
    /// general-information flag. Any other value returns an empty DataTable with no columns, which
    /// MakeTheCalls treats as zero rows.
    /// </summary>
    public DataTable LoadContacts(string type, MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        //Find the current year
        string MyYear = "";
        short CurrentYearRefNum = 0;
        // The year string chooses the year-specific Students table name used in the join below.
        GalmeNia.Common_thread_safe.GetCurrentYearVars(out MyYear, out CurrentYearRefNum, myConnection);

        string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", MyYear);
        string ContactsTable = "Contacts";
        string StuContactRefTable = "StuContactRef";
        string ContactsPhonesTable = "ContactsPhones";
        // Example: type "2" builds "AND ( IsStudentRelated = 1)", which is appended after the
        // IsMember condition.
        string OptionalWhere = "AND (";

        if (type.Equals("1"))
        {
            OptionalWhere += " IsEmergency = 1";
        }
        else if (type.Equals("2"))
        {
            OptionalWhere += " IsStudentRelated = 1";
        }
        else if (type.Equals("3"))
        {
            OptionalWhere += " IsGeneralInfo = 1";
        }
        else
        {
            return new DataTable();
        }

        OptionalWhere += ")";

        //Query Parent phone Number  
        DataTable dt_call_list = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT scp2.FamRefNum , Number AS PhoneNum, CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , 0 AS Sent , SPACE(40) AS Reason FROM " + ContactsPhonesTable + " scp2 JOIN " + ContactsTable + " c ON scp2.FamRefNum = c.FamRefNum JOIN " + StuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum JOIN " + StudentsTable + " s ON crf.StuRefNum = s.StuRefNum WHERE s.IsMember = 1 " + OptionalWhere + " GROUP BY PhoneNum", myConnection);

        // The query links each phone to its contact and the contact to students through
        // StuContactRef, keeping members only. GROUP BY PhoneNum returns each number once even
        // when it belongs to several students. ContactName becomes " Lee" when the first name is
        // null. MakeTheCalls reads FamRefNum, ContactName and PhoneNum, while Sent and Reason are
        // constant columns.
        return dt_call_list;
    }

    /// <summary>
    /// Callback for Twilio caller-ID verification. When VerificationStatus is "success", it fetches
    /// the verified caller ID by OutgoingCallerIdSid using the stored account credentials. It then
    /// writes that phone number into CallerIDNum of the enabled settings rows. Other statuses
    /// change nothing, and no TwiML is written.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public void VerifiedCallerID(string VerificationStatus, string OutgoingCallerIdSid)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        string phonesms_settings = "phonesms_settings";

        PhoneSMSSettings phoneSMSSettings = PhoneSMS.LoadSettings(myConnection);

        if (VerificationStatus.Equals("success"))
        {
            Twilio.Clients.TwilioRestClient tc = new Twilio.Clients.TwilioRestClient(phoneSMSSettings.AccountSid, phoneSMSSettings.AuthToken);
            // Init sets up the static Twilio client that the Fetch below relies on, so it has to
            // run before that call.
            Twilio.TwilioClient.Init(phoneSMSSettings.AccountSid, phoneSMSSettings.AuthToken);
            var OutgoingCallerIds = Twilio.Rest.Api.V2010.Account.OutgoingCallerIdResource.Fetch(
                pathSid: OutgoingCallerIdSid,
                pathAccountSid: phoneSMSSettings.AccountSid);

            try
            {
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE " + phonesms_settings + " SET `CallerIDNum`=" + OutgoingCallerIds.PhoneNumber + " WHERE (`IsEnabled`='1');", myConnection);
            }
            catch (Exception E1)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
            }
        }
    }

    /// <summary>
    /// Follows the same flow as StatusCallback for community message calls. It logs to
    /// community_message_center_phone_call_log and uses the Community_Message_Center.Message_Center
    /// queue helpers and attempt limit.
    /// </summary>
    [WebMethod]
    public void CommunityMessageStatusCallback(string CallSid)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Some callback urls need to be site root + asmx file
        string Url = PhoneSMS.GetAppUrl(myConnection);

        //This Method executes when you hang up, and it simply hangs up 
        TwilioResponse response = new TwilioResponse();

        string phone_call_log = "community_message_center_phone_call_log";

        response.Hangup();

        //Log alle call status
        try
        {
            Twilio.Rest.Api.V2010.Account.CallResource calls = PhoneSMS.TwilioCallStatus(CallSid, myConnection);

            //Update the Call Log status
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE " + phone_call_log + " SET CallStatus = '" + EscapeSql(calls.Status.ToString()) + "' , AnsweredBy = '" + EscapeSql(calls.AnsweredBy) + "' , UpdateDate = Now() WHERE CallUUID = '" + EscapeSql(CallSid) + "';", myConnection);

            //Remove the message from call queue
            if (calls.Status.ToString().Equals("completed"))
            {
                Community_Message_Center.Message_Center.RemoveMessageFromQueueUUID(CallSid, myConnection);
            }
            else
            {
                DataTable dt_queued_call = Community_Message_Center.Message_Center.Get_Queued_Message_UUID(CallSid, myConnection);

                if (dt_queued_call.Rows.Count > 0)
                {
                    // The same inclusive comparison as in StatusCallback applies, this time
                    // against Message_Center.MaxCallAttempts; an entry at the limit is retried and
                    // one above it is removed.
                    int attempts = Convert.ToInt16(dt_queued_call.Rows[0]["Attempts"]);

                    // Update last attempt if the attempts are less than the max number of call attempts                    
                    if (attempts <= Community_Message_Center.Message_Center.MaxCallAttempts)
                    {
                        Community_Message_Center.Message_Center.UpdateMessageLastAttemptTimeByCallUUID(CallSid, myConnection);
                    }
                    else //Call was busy, no answer or failed
                    {
                        //Remove the message from queue if the call status is busy, failed or no answer
                        Community_Message_Center.Message_Center.RemoveMessageFromQueueUUID(CallSid, myConnection);
                    }
                }
            }
        }
        catch (Exception E1)
        {
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(E1);
        }

        //And then the response variable needs to be rendered as XML, and the content type to text/xml.
        System.Web.HttpContext.Current.Response.Clear();
        System.Web.HttpContext.Current.Response.ContentType = "text/xml";
        System.Web.HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        System.Web.HttpContext.Current.Response.Write(response.ToXDocument());
        System.Web.HttpContext.Current.Response.End();
    }

    //Escapes a value for use inside a quoted SQL string literal
    private static string EscapeSql(string value)
    {
        // A null becomes an empty string; any other value goes through MySqlHelper.EscapeString,
        // which escapes quote and backslash characters so the value can sit between single quotes
        // in the concatenated SQL.
        return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }
    //Phone end
}
