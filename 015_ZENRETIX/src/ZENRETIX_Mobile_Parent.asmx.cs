/*
 * Serves a parent-facing mobile app as an ASMX web service in which each web method writes
 * indented JSON straight into the HTTP response and then ends the request. MobileParentLogin packs
 * the user name and password into an encrypted string. It checks that string through MobileLogin
 * and ParentLoginCheck against the Contacts table and the current year's students, then returns an
 * auth key and token. Later calls send that key in the Authorization header, and
 * HeaderAuthorization checks it again, including a full ParentLoginCheck, before any data is read.
 * Most data methods then read the current year and marking period on a fresh MySqlConnection,
 * check the numeric ids and hand the work to CallaVio.ParentCommon, ZENRETIXMobile.MobileCommon or
 * ZENRETIXPayments. The device-token and push-notification methods build their own SQL against the
 * device and push log tables, and no state is kept on the instance between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.Security;
using ZENRETIX_Common;
using System.Web.Script.Serialization;
using static SGfeaturesMN_Thread_Safe.SGfeaturesData;
using GalmeNia;
using static Lic_Specs_thread_safe;
using SchoolSpecific_MN;
using MySql.Data.MySqlClient;
using System.Web.Http;
using OnlinePayments;
using Newtonsoft.Json;
using Microsoft.IdentityModel.JsonWebTokens;


/// <summary>
/// Summary description for ZENRETIXMobile
/// </summary>
[WebService(Namespace = "http://www.schoolservices.example")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class ZENRETIXMobileParentService : System.Web.Services.WebService
{
    public ZENRETIXMobileParentService()
    {
    }

    /// <summary>
    /// VerifySiteAddress - called when the Site Address "Connect" button is clicked to make sure the site is valid and currently active.
    /// Passed Values:
    ///              None
    /// Returned Value:
    ///              ZENRETIXMobile.MobileCommon.SiteData object containing site data
    /// </summary>
    [WebMethod]
    public void VerifySiteAddress()
    {
        // No HeaderAuthorization check here, so the app can call this before anyone logs in; the
        // whole result of GetSiteData is serialized as is.
        string retrunjson = JsonConvert.SerializeObject(ZENRETIXMobile.MobileCommon.GetSiteData(), Formatting.Indented);

        // Clear drops anything already buffered for this response, so the JSON written below is
        // the only body the client receives.
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(retrunjson);
        // Response.End stops the rest of the ASP.NET pipeline, so nothing is appended after the
        // JSON; in classic ASP.NET it does this by raising a ThreadAbortException, which is why no
        // code should follow it.
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadMobileVersion - called at start up of the app
    /// Passed Values:
    ///              None
    /// Returned Value:
    ///              ZENRETIXMobile.MobileCommon.ReturnVersion object containing version data
    /// </summary>
    [WebMethod]
    public void LoadMobileVersion()
    {
        // Answers without an auth check, since the app asks for the version at start-up before any
        // login.
        ZENRETIXMobile.MobileCommon.ReturnVersion ret = new ZENRETIXMobile.MobileCommon.ReturnVersion();
        // Reads BuildDate outside the try, so only the version lookup below falls back on failure.
        ret.BuildDate = Application["BuildDate"].ToString();

        string returnJson = "";
        try
        {
            // If Application has no Mobile_Parent_API_Ver entry, ToString on the null value throws
            // and the catch reports version "0" instead of failing the request.
            ret.MobileVersion = Application["Mobile_Parent_API_Ver"].ToString();
            returnJson = JsonConvert.SerializeObject(ret, Formatting.Indented);
        }
        catch
        {
            // The fallback still carries the BuildDate read above, so the client always gets both
            // fields, with "0" marking an unknown version.
            ret.MobileVersion = "0";
            returnJson = JsonConvert.SerializeObject(ret, Formatting.Indented);
        }

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// MessageCenterSettings - called when entering the Message Center of the app
    /// Passed Values:
    ///              None
    /// Returned Value:
    ///              JsonResult object containing the message center settings 
    /// </summary>
    [WebMethod]
    public void MessageCenterSettings()
    {
        ZENRETIXMobile.MobileCommon.ReturnMessageCenterSettings retObj = new ZENRETIXMobile.MobileCommon.ReturnMessageCenterSettings();
        string returnJson = "";

        // Like every method that uses it, this turns a failed header check into statusCode
        // "LoggedOut" and returns no data, rather than sending an HTTP error.
        if (HeaderAuthorization())
        {
            // The settings object goes into dt_Data unchanged, so the JSON shape seen by the app
            // is whatever PhoneSMSSettings serializes to.
            PhoneSMSSettings dataSettings = PhoneSMS.LoadSettings();
            retObj.statusCode = "OK";
            retObj.dt_Data = dataSettings;
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }


    /// <summary>
    /// FamilyPasswordReset - resets the password of the family account with the given e-mail address.
    /// Passed Values:
    ///              siteUrl - address of the site
    ///              emailAddress - e-mail address of the family account
    /// Returned Value:
    ///              JsonResult object containing the reset result 
    /// </summary>
    [WebMethod]
    public void FamilyPasswordReset(string siteUrl, string emailAddress)
    {
        ZENRETIXMobile.MobileCommon.ReturnGenericMessage retObj = new ZENRETIXMobile.MobileCommon.ReturnGenericMessage();

        // The connection is only constructed here and handed to the callee; this method does not
        // open it itself.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // No HeaderAuthorization call: the reset is reached without an auth key, so the callee
        // decides from siteUrl and emailAddress alone what result object to return, and that
        // object is serialized directly.
        string returnJson = JsonConvert.SerializeObject(CallaVio.ParentCommon.ResetPassword(siteUrl, emailAddress, myConnection), Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// FamilyUserNameLookup - looks up the user name of the family account with the given e-mail address.
    /// Passed Values:
    ///              emailAddress - e-mail address of the family account
    /// Returned Value:
    ///              JsonResult object containing the lookup result 
    /// </summary>
    [WebMethod]
    public void FamilyUserNameLookup(string emailAddress)
    {
        ZENRETIXMobile.MobileCommon.ReturnGenericMessage retObj = new ZENRETIXMobile.MobileCommon.ReturnGenericMessage();

        // Built the same way as in FamilyPasswordReset and passed on unopened.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Also runs without an auth key; the lookup result from CallaVio.ParentCommon is what the
        // client sees, with no statusCode wrapper added here.
        string returnJson = JsonConvert.SerializeObject(CallaVio.ParentCommon.FamilyUserNameLookup(emailAddress, myConnection), Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }


    /// <summary>
    /// Login - called when the Login button is clicked
    /// Passed Values:
    ///              username and password of user
    /// Returned Value:
    ///              JsonResult object containing the login data 
    /// </summary>
    [WebMethod]
    public void MobileParentLogin(string username, string password)
    {
        ZENRETIXMobile.MobileCommon.LoginReturn mLogin = new ZENRETIXMobile.MobileCommon.LoginReturn();

        ParentLoginReturn retLogin = new ParentLoginReturn();

        // A single quote is turned into backslash-quote before the credentials are placed in the
        // single-quoted object text below; for example O'Neil becomes O\'Neil, so the quote cannot
        // end the value early.
        username = username.Replace("'", "\\'");
        password = password.Replace("'", "\\'");

        // The credentials are sent as one encrypted string: {'userName':'...', 'password':'...'}
        // is encrypted with AESEncryption.ZENRETIXEncryptionKey. This same string is both checked
        // by MobileLogin and stored by InsertAuthKey.
        string loginInJson = AESEncryption.OpenSSLEcrypt("{'userName':'" + username + "', 'password':'" + password + "'}", AESEncryption.ZENRETIXEncryptionKey);

        // MobileLogin decrypts the string again and runs ParentLoginCheck, so a login only
        // succeeds when the database lookup and the student list both succeed.
        retLogin = MobileLogin(loginInJson);

        // loggedIn is an int, 1 on success and 0 otherwise; Convert.ToBoolean maps any non-zero
        // value to true.
        if (Convert.ToBoolean(retLogin.loggedIn) == true)
        {
            // InsertAuthKey receives the encrypted credentials and the argument 3, the same value
            // DecryptAuthKey and UpdateAuthKey receive elsewhere in this class; the key and token
            // it fills in are copied onto the login reply.
            mLogin = ZENRETIXMobile.MobileCommon.InsertAuthKey(mLogin, loginInJson, 3);
            retLogin.AuthKey = mLogin.AuthKey;
            retLogin.AuthToken = mLogin.AuthToken;
            // Success and failure are both logged with the escaped user name, so a name containing
            // a quote is recorded with its backslash.
            Log_LoginEvent(username, true, "Success");
        }
        else
        {
            // On failure the identifying fields are blanked explicitly, so a partly filled reply
            // from ParentLoginCheck never reaches the client with a family number or key.
            retLogin.loggedIn = 0;
            retLogin.FamRefNum = null;
            retLogin.AuthKey = null;
            retLogin.AuthToken = null;
            Log_LoginEvent(username, false, "Username or Password is incorrect.");
        }
        var js = new JavaScriptSerializer();
        // Newtonsoft serializes the public fields of ParentLoginReturn, and the DataTable of
        // students becomes an array of row objects.
        string returnJson = JsonConvert.SerializeObject(retLogin, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Reply of a parent login, used both as the JSON body of MobileParentLogin and, through its
    /// loggedIn field, as the yes/no answer of HeaderAuthorization.
    /// </summary>
    public class ParentLoginReturn
    {
        /// <summary>
        /// 1 when the credentials matched and at least one student was found, otherwise 0.
        /// </summary>
        public int loggedIn;
        /// <summary>
        /// "OK" on success, otherwise a message for the user; it stays null if ParentLoginCheck
        /// caught an exception.
        /// </summary>
        public string message;
        public string FamRefNum;
        public string familyName;
        /// <summary>
        /// The eight contact e-mail columns Email to Email8 of the Contacts row, each trimmed, in
        /// the same order.
        /// </summary>
        public string email1;
        public string email2;
        public string email3;
        public string email4;
        public string email5;
        public string email6;
        public string email7;
        public string email8;
        /// <summary>
        /// Rows of the family's member students from the current year's students table, after
        /// photos are added by GetFamilyStudentPhotos.
        /// </summary>
        public DataTable dt_StudentsOfParent;
        /// <summary>
        /// Filled only by MobileParentLogin after a successful check; ParentLoginCheck leaves these
        /// two null.
        /// </summary>
        public string AuthKey;
        public string AuthToken;

    }

    /// <summary>
    /// Takes the encrypted credential string (named authkey here), decrypts it and runs the full
    /// parent check; used by MobileParentLogin.
    /// </summary>
    public ParentLoginReturn MobileLogin(string authkey)
    {
        ParentLoginReturn ret = new ParentLoginReturn();
        // The argument 3 matches the one used with InsertAuthKey and UpdateAuthKey in this class.
        ZENRETIXMobile.MobileCommon.LoginClass mLogin = ZENRETIXMobile.MobileCommon.DecryptAuthKey(authkey, 3);

        ret = ParentLoginCheck(mLogin);

        return ret;
    }

    /// <summary>
    /// Checks a decrypted user name and password against the Contacts table and, on a match, loads
    /// the family's students for the current year. HeaderAuthorization calls it on every authorized
    /// request, so each data call repeats these queries. It starts with loggedIn 0 and only sets 1
    /// at the very end, so any early exit or exception leaves the caller with a failed login.
    /// </summary>
    public ParentLoginReturn ParentLoginCheck(ZENRETIXMobile.MobileCommon.LoginClass LoginObj)
    {
        ParentLoginReturn ret = new ParentLoginReturn();

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        string conn_Spec = "Contacts";
        string parentHasStudentsTable = "StuContactRef";
        string curyear = "";
        short curMarkingPeriod;

        // The current year selects both the students table name and the year passed to password
        // encryption, so a year rollover changes both together.
        Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);
        // Students live in a per-year table whose name comes from GetAYearTablename for the
        // current year.
        string conn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", curyear);

        ret.loggedIn = 0;

        // The user name is upper-cased before the query, so the lookup only matches Username
        // values that compare equal to the upper-cased form under the database collation.
        string parentsUserName = LoginObj.username.ToUpper();
        string parentsPassword = LoginObj.password;
        string clean_parentsPassword = "";

        // An empty password skips encryption and leaves clean_parentsPassword empty; the row-count
        // check below then refuses the login because parentsPassword.Length is 0.
        if (parentsPassword != "")
        {
            // The stored ParentPassword holds the encrypted form, so the typed password is
            // encrypted with the MobileApp id and the current year as a short before it is
            // compared.
            clean_parentsPassword = AESEncryption.EcryptPassword(parentsPassword, Convert.ToInt16(AESEncryption.AppAESIDs.MobileApp), Convert.ToInt16(curyear), myConnection);
        }

        try
        {
            // Matches on both user name and encrypted password, passing both through StringCleaner
            // before they are placed in the quoted SQL values.
            DataTable dt_Parent = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, CONCAT(FirstName, ' ', LastName) AS ContactName , Email , Email2 , Email3 , Email4 , Email5 , Email6 , Email7 , Email8 , UserName , ParentPassword FROM " + conn_Spec + " WHERE Username = '" + Common_thread_safe.StringCleaner(parentsUserName) + "' AND ParentPassword = '" + Common_thread_safe.StringCleaner(clean_parentsPassword) + "';");

            // Exactly one matching row is required; zero rows, or two rows sharing a name and
            // password, both lead to "Username or Password is incorrect."
            if (dt_Parent.Rows.Count == 1 && parentsUserName.Length > 0 && parentsPassword.Length > 0)
            {
                string passwordCompare = "";

                // A database NULL or empty password leaves passwordCompare empty, so it can only
                // equal an empty clean_parentsPassword, which the length check above already rules
                // out.
                if (dt_Parent.Rows[0]["ParentPassword"].ToString() != "")
                {
                    passwordCompare = dt_Parent.Rows[0]["ParentPassword"].ToString();
                }

                // Repeats the password match in C# with an ordinal, case-sensitive Equals on the
                // encrypted strings, on top of the SQL comparison.
                if (passwordCompare.Equals(clean_parentsPassword))
                {
                    // FamRefNum is taken as text and placed unquoted in the student query below,
                    // so it must be a number as stored.
                    string FamRefNum = dt_Parent.Rows[0]["FamRefNum"].ToString();
                    string familyName = dt_Parent.Rows[0]["ContactName"].ToString();
                    string email1 = dt_Parent.Rows[0]["Email"].ToString().Trim();
                    string email2 = dt_Parent.Rows[0]["Email2"].ToString().Trim();
                    string email3 = dt_Parent.Rows[0]["Email3"].ToString().Trim();
                    string email4 = dt_Parent.Rows[0]["Email4"].ToString().Trim();
                    string email5 = dt_Parent.Rows[0]["Email5"].ToString().Trim();
                    string email6 = dt_Parent.Rows[0]["Email6"].ToString().Trim();
                    string email7 = dt_Parent.Rows[0]["Email7"].ToString().Trim();
                    string email8 = dt_Parent.Rows[0]["Email8"].ToString().Trim();

                    // Lists students linked to the family with RecordType 1, member students only,
                    // and non-empty first and last names. StuRefBuilding joins number and
                    // building, e.g. StuRefNum 1234 in building 5 gives "1234-5", and
                    // StuRefBuildingGrade adds the grade, giving "1234-5-10" for grade 10. Sorting
                    // ignores apostrophes in last names, so O'Brien sorts as OBrien.
                    DataTable dtResult = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(sc.StuRefNum AS SIGNED ) AS StuRefNum  , s.StudentID , s.DbBuildingNumber , s.Grade , CONCAT(CAST(sc.StuRefNum AS CHAR), '-', CAST(s.DbBuildingNumber AS CHAR)) AS StuRefBuilding , CONCAT(CAST(sc.StuRefNum AS CHAR), '-', CAST(s.DbBuildingNumber AS CHAR), '-', CAST(s.Grade AS CHAR)) AS StuRefBuildingGrade , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , s.FirstName , IFNULL(s.MiddleName,'') AS MiddleName , s.LastName , s.IsMember FROM " + parentHasStudentsTable + " sc JOIN " + conn_Spec + " c ON c.FamRefNum = sc.FamRefNum JOIN " + conn_Students + " s ON sc.StuRefNum = s.StuRefNum WHERE s.LastName <> '' AND s.FirstName <> '' AND sc.RecordType = 1 AND s.IsMember = 1 AND sc.FamRefNum = " + FamRefNum + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                    // The client-specific filtering is wrapped in a try whose empty catch keeps
                    // going, so a failure in GetNuggetSpecs leaves the student list unfiltered.
                    try
                    {
                        short numofBuildings = 0;

                        SchoolSpecsData[] dist_detail = new SchoolSpecsData[(int)MAX_BUILDINGS_IN_DISTRICT];
                        // GetNuggetSpecs returns the district's building specs for the current
                        // year; only the first entry's lic_ClientNum is read here.
                        dist_detail = GetNuggetSpecs(curyear, out numofBuildings, myConnection);

                        // For this one client number the rows of buildings 1, 2 and 999 are
                        // dropped from the student list; other clients keep all buildings.
                        if (dist_detail[0].lic_ClientNum == 219)
                        {
                            // Students of buildings #1, #2 and #999 are left out

                            List<DataRow> oldBuildingsMergers = new List<DataRow>();
                            // Rows are gathered first and removed in a second loop because
                            // removing from dtResult.Rows inside its own foreach would throw for a
                            // modified collection.
                            foreach (DataRow dr in dtResult.Rows)
                            {
                                if (Convert.ToInt32(dr["DbBuildingNumber"]) == 1)
                                {
                                    oldBuildingsMergers.Add(dr);
                                }
                                else if (Convert.ToInt32(dr["DbBuildingNumber"]) == 2)
                                {
                                    oldBuildingsMergers.Add(dr);
                                }
                                else if (Convert.ToInt32(dr["DbBuildingNumber"]) == 999)
                                {
                                    oldBuildingsMergers.Add(dr);
                                }
                            }

                            // Removing the collected rows after the scan; for a family with
                            // students in buildings 2 and 7, only the building 7 row remains.
                            foreach (DataRow dr in oldBuildingsMergers)
                            {
                                dtResult.Rows.Remove(dr);
                            }

                            // AcceptChanges commits the removals, so the table serialized to the
                            // client carries no pending row states.
                            dtResult.AcceptChanges();
                        }
                    }
                    catch
                    {

                    }

                    // A family whose credentials match but who has no remaining students is still
                    // refused, and because HeaderAuthorization uses this method, such a family
                    // cannot use the authorized calls either.
                    if (dtResult.Rows.Count > 0)
                    {
                        // The student table is replaced by whatever GetFamilyStudentPhotos returns
                        // for it, before it is attached to the reply.
                        dtResult = ZENRETIXMobile.MobileCommon.GetFamilyStudentPhotos(dtResult);

                        ret.loggedIn = 1;
                        ret.message = "OK";
                        ret.FamRefNum = FamRefNum;
                        ret.familyName = familyName;
                        ret.email1 = email1;
                        ret.email2 = email2;
                        ret.email3 = email3;
                        ret.email4 = email4;
                        ret.email5 = email5;
                        ret.email6 = email6;
                        ret.email7 = email7;
                        ret.email8 = email8;
                        ret.dt_StudentsOfParent = dtResult;
                    }
                    else
                    {
                        ret.message = "You currently have no access to any students.";
                    }
                }
                else
                {
                    ret.message = "Username or Password is incorrect.";
                }
            }
            else
            {
                ret.message = "Username or Password is incorrect.";
            }
        }
        catch (Exception ex)
        {
            // Errors from the queries only go to the console; the caller gets the default reply
            // with loggedIn 0 and a null message.
            Console.WriteLine(ex.Message.ToString());
        }

        return ret;
    }

    /// <summary>
    /// Writes a login attempt through LoginSecurity.Security.Log_LoginEvent with fixed platform and
    /// device labels for this app.
    /// </summary>
    private void Log_LoginEvent(string UserName, bool isLoggedIn, string status)
    {
        short mdistSelect = 0;
        string mAppPlatform = "Mobile";
        string mAppDevice = "ZENRETIX Mobile Parent";

        try
        {
            // The first argument 6 and district 0 are passed unchanged on every call from this
            // service.
            LoginSecurity.Security.Log_LoginEvent(6, mdistSelect, mAppPlatform, UserName, mAppDevice, isLoggedIn, status);
        }
        catch (Exception ex)
        {
            // A failing log write is only printed, so it never changes the outcome of the login
            // that triggered it.
            Console.WriteLine(ex.Message.ToString());
        }
    }

    /// <summary>
    /// LoadStudentInfo  - called from the frmStudentDashBoard form LoadStudentInfo(). 
    /// Passed Values:
    ///              StuRefNum - studentRefNum of selected student
    /// Returned Value:
    ///              JsonResult object containing the student data 
    /// </summary>
    [WebMethod]
    public void LoadStudentInfo(string StuRefNum)
    {
        // Returns the demographic data of one student; unlike most student calls there is no check
        // that StuRefNum is positive.
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            // LoadStudentDemoByRefNum receives the id as the raw string passed by the client.
            DataTable dt = ZENRETIXMobile.MobileCommon.LoadStudentDemoByRefNum(StuRefNum);

            // An empty result is reported as "No students found." instead of "OK" with an empty
            // table.
            if (dt.Rows.Count > 0)
            {
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "No students found.";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// HeaderAuthorization  - called from the webservice to check users status. 
    ///                        Checks the auth key of the Authorization header; requests from the local host are always allowed.
    /// Passed Values:
    ///              None
    /// Returned Value:
    ///              true if the user is logged in 
    /// </summary>
    private bool HeaderAuthorization()
    {
        // Starts as not authorized, so a missing or empty Authorization header returns false
        // without touching the database.
        bool retStatus = false;

        string authKey = "";

        // Requests whose UserHostAddress is the IPv6 loopback "::1" skip the header check entirely
        // and are treated as logged in.
        if (HttpContext.Current.Request.UserHostAddress != "::1")      //only for testing in web services test not needed in mobile app
        {
            // The header is expected in the form "<scheme> <key>", for example "Bearer abc123",
            // where only the part after the scheme is used.
            string authHead = HttpContext.Current.Request.Headers["Authorization"];

            if (authHead != null)
            {
                // AuthenticationHeaderValue.Parse splits the header, and Parameter holds the text
                // after the scheme, such as "abc123" in the example above.
                authKey = System.Net.Http.Headers.AuthenticationHeaderValue.Parse(authHead).Parameter.ToString();
            }

            // Both checks are needed because authKey starts as "" and stays "" when no header was
            // sent.
            if (authKey != null && authKey != "")
            {
                // UpdateAuthKey is asked about the key with argument 3; only when it reports
                // loggedIn is the key decrypted and checked again below.
                ZENRETIXMobile.MobileCommon.LoginReturn mLogin = ZENRETIXMobile.MobileCommon.UpdateAuthKey(new ZENRETIXMobile.MobileCommon.LoginReturn(), authKey, 3);

                if (Convert.ToBoolean(mLogin.loggedIn) == true)
                {
                    // The key decrypts to the same user name and password object that MobileLogin
                    // uses, so the check below re-runs the full credential and student lookup.
                    ZENRETIXMobile.MobileCommon.LoginClass mClass = ZENRETIXMobile.MobileCommon.DecryptAuthKey(authKey, 3);
                    ParentLoginReturn mParentLogIn = new ParentLoginReturn();
                    // The request counts as authorized only if ParentLoginCheck returns loggedIn
                    // 1, so a changed password or a family with no students left ends access on
                    // the next call.
                    retStatus = Convert.ToBoolean(ParentLoginCheck(mClass).loggedIn);
                }
                else
                {
                    retStatus = false;
                }
            }
        }
        else
        {
            // Loopback requests are let through here without any key or database lookup.
            retStatus = true;
        }

        return retStatus;
    }

    /// <summary>
    /// Prepares a string for a single-quoted MySQL value by escaping it with
    /// MySqlHelper.EscapeString; a null input becomes the empty string.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        return MySqlHelper.EscapeString(value ?? "");
    }

    /// <summary>
    /// UpdateDeviceToken  - called from the Login.jsp module after login when the device token is gathered. 
    ///                       The entries for the original and the new device token are replaced by one entry
    ///                       with the new device token, keeping the alert settings of the original entry,
    ///                       or with both alerts on if no original entry was found.
    /// Passed Values:
    ///              FamRefNum  - familyrefNum passed from current JS parameters
    ///              MobileOS - Device OS type 
    ///              OrigDeviceToken - Previously stored devicetoken for this family
    ///              newDeviceToken - Newly grabbed devicetoken for current family
    /// Returned Value:
    ///              JsonResult object containing status 
    /// </summary>
    [WebMethod]
    public void UpdateDeviceToken(string FamRefNum, string MobileOS, string OrigDeviceToken, string newDeviceToken)
    {
        // Device tokens are stored per family in this table with their own e-mail and push alert
        // flags.
        string tblDeviceIDs = "mobile_parent_deviceids";
        ZENRETIXMobile.MobileCommon.ReturnDeviceData retObj = new ZENRETIXMobile.MobileCommon.ReturnDeviceData();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            // Only a FamRefNum that parses as a positive Int64 reaches the SQL; a null string
            // converts to 0 and is answered with "LoggedOut", while text that is not a number
            // throws.
            if (Convert.ToInt64(FamRefNum) > 0)
            {
                // Looks up the rows for the previous token so their alert flags can be carried
                // over to the new token.
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblDeviceIDs + " WHERE (FamRefNum = '" + FamRefNum + "' AND DeviceToken= '" + EscapeSqlValue(OrigDeviceToken) + "')");
                if (dt.Rows.Count > 0)
                {
                    // Each pass deletes both tokens and inserts the new one, so with several old
                    // rows the end result is still a single row, carrying the flags of the last
                    // row read.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Removes the old token's entry, which is replaced below by the new
                        // token's entry.
                        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblDeviceIDs + " WHERE (FamRefNum = '" + FamRefNum + "' AND DeviceToken= '" + EscapeSqlValue(OrigDeviceToken) + "')");

                        // Removing any existing row for the new token first keeps the insert below
                        // from creating a second row for the same family and token.
                        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblDeviceIDs + " WHERE (FamRefNum = '" + FamRefNum + "' AND DeviceToken= '" + EscapeSqlValue(newDeviceToken) + "')");

                        // The new row copies Email_Alerts and PushNotifi_Alerts from the old row
                        // and stamps UpdateDate with the database's NOW(). If the old and new
                        // tokens are equal, this just rewrites the same row with a fresh date.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblDeviceIDs + " (FamRefNum, DeviceToken, MobileOS, Email_Alerts, PushNotifi_Alerts, UpdateDate)" +
                                                                                            " VALUES('" + FamRefNum + "', '" + EscapeSqlValue(newDeviceToken) + "', '" + EscapeSqlValue(MobileOS) +
                                                                                            "', '" + dr["Email_Alerts"].ToString() +
                                                                                            "', '" + dr["PushNotifi_Alerts"].ToString() +
                                                                                            "',  NOW());");
                    }

                }
                else
                {
                    // No row for the old token exists, so this delete usually matches nothing; it
                    // is kept in step with the branch above.
                    TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblDeviceIDs + " WHERE (FamRefNum = '" + FamRefNum + "' AND DeviceToken= '" + EscapeSqlValue(OrigDeviceToken) + "')");

                    TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblDeviceIDs + " WHERE (FamRefNum = '" + FamRefNum + "' AND DeviceToken= '" + EscapeSqlValue(newDeviceToken) + "')");

                    // Without an old row to copy from, both alert flags start as '1', meaning on,
                    // which matches the default named on SaveDeviceAlertSettings.
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblDeviceIDs + " (FamRefNum, DeviceToken, MobileOS, Email_Alerts, PushNotifi_Alerts, UpdateDate)" +
                                                                                            " VALUES('" + FamRefNum + "', '" + EscapeSqlValue(newDeviceToken) + "', '" + EscapeSqlValue(MobileOS) +
                                                                                            "', '1" +
                                                                                            "', '1" +
                                                                                            "',  NOW());");
                }
                // The new token is echoed back so the app can store it as the original token for
                // its next call.
                retObj.statusCode = "OK";
                retObj.deviceToken = newDeviceToken;
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadDeviceAlertSettings  - called from the mobile_notifications.jsp on onshow() to fill current settings 
    /// Passed Values:
    ///              FamRefNum  - familyrefNum passed from current JS parameters
    ///              DeviceToken - Devicetoken of current device
    /// Returned Value:
    ///              JsonResult object containing listView Items 
    /// </summary>
    [WebMethod]
    public void LoadDeviceAlertSettings(string FamRefNum, string DeviceToken)
    {
        string tblDeviceIDs = "mobile_parent_deviceids";
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";
        if (HeaderAuthorization())
        {
            // Same positive-number check on FamRefNum as in UpdateDeviceToken, with the same
            // "LoggedOut" reply when it fails.
            if (Convert.ToInt64(FamRefNum) > 0)
            {
                // Returns only the two alert flags for this family and token; FamRefNum is quoted
                // here but unquoted in the UPDATE of SaveDeviceAlertSettings.
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Email_Alerts, PushNotifi_Alerts FROM " + tblDeviceIDs + " WHERE DeviceToken = '" + EscapeSqlValue(DeviceToken) + "' AND `FamRefNum` = '" + FamRefNum + "'");
                // An unknown token gives an empty table and still "OK", so the app must handle
                // having no row.
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }

        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// SaveDeviceAlertSettings  - called from the mobile_notifications.jsp after selecting submit fron the formSubmit 
    ///                               to save current alert settings 
    /// Passed Values:
    ///              FamRefNum  - familyrefNum passed from current JS parameters
    ///              DeviceToken - Devicetoken of current device
    ///              Email_Alerts - setting of email alerts 1 = on (default) , 0 = off
    ///              PushNotifi_Alerts - setting of push notif alerts 1 = on (default) , 0 = off 
    /// Returned Value:
    ///              JsonResult object containing status 
    /// </summary>
    [WebMethod]
    public void SaveDeviceAlertSettings(string FamRefNum, string DeviceToken, int Email_Alerts, int PushNotifi_Alerts)
    {

        string tblDeviceIDs = "mobile_parent_deviceids";
        ZENRETIXMobile.MobileCommon.ReturnStatus retObj = new ZENRETIXMobile.MobileCommon.ReturnStatus();
        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(FamRefNum) > 0)
            {
                // The two flags are ints, so they are placed in the SQL without quotes; the token
                // is escaped and FamRefNum has already been checked to be a positive number.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tblDeviceIDs + " SET Email_Alerts=" + Email_Alerts + " , PushNotifi_Alerts=" + PushNotifi_Alerts +
                                                                                                    " WHERE DeviceToken ='" + EscapeSqlValue(DeviceToken) + "' AND FamRefNum = " + FamRefNum + ";");
                // "OK" is returned even when no row matched the token, for example if
                // UpdateDeviceToken was never called for this device.
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        string returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// CheckUnReadPushNotifications called onshow of the Dashboard Menu form
    ///                              called onshow of the PushNotification Form
    /// Passed Values:
    ///              FamRefNum  - familyrefNum passed from current JS parameters
    ///              DeviceToken - Devicetoken of current device
    /// Returned Value:
    ///              JsonResult object containing status 
    /// </summary>
    [WebMethod]
    public void CheckUnReadPushNotifications(string FamRefNum, string DeviceToken)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string tblLog = "mobile_Family_Push_log";
        string pushTbl = "mobile_Push_Notifications";
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(FamRefNum) > 0)
            {
                // Joins the family push log to the push messages by MessageId and returns only
                // unread entries (Status 0), oldest first. UpdateDate is formatted as
                // month/day/four-digit year with 12-hour time and AM/PM.
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT p.title  , p.message , f.status , Date_Format(p.UpdateDate, '%m/%d/%Y %h:%i %p') AS UpdateDate FROM " +
                                                                                    tblLog + " f JOIN " + pushTbl + " p ON f.MessageId = p.AutoSequenceID WHERE f.DeviceToken ='" +
                                                                                    EscapeSqlValue(DeviceToken) + "' AND f.FamRefNum = " + FamRefNum + " AND f.Status = 0 ORDER BY p.UpdateDate;");
                // An empty table with "OK" means there are no unread notifications for this
                // device.
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// UpdatePushNotificationStatus called onshow of the Dashboard Menu form if any data is found after running CheckUnReadPushNotifications above.
    ///                              called onshow of the PushNotification Form
    /// Passed Values:
    ///              FamRefNum  - familyrefNum passed from current JS parameters
    ///              DeviceToken - Devicetoken of current device
    ///              dateTime - timeStamp of the latest log found in the log table.
    /// Returned Value:
    ///              JsonResult object containing status 
    /// </summary>
    [WebMethod]
    public void UpdatePushNotificationStatus(string FamRefNum, string DeviceToken, string dateTime)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string tblLog = "mobile_Family_Push_log";

        // The given time is converted by ReformatDateTimeForMySQL and used as the start of the
        // range that is marked read.
        string newQueryDate = Common_thread_safe.ReformatDateTimeForMySQL(dateTime);

        // Parsing happens before the authorization check, so a dateTime that Convert.ToDateTime
        // cannot read throws before HeaderAuthorization runs.
        DateTime date = Convert.ToDateTime(dateTime).Date;
        TimeSpan time = Convert.ToDateTime(dateTime).TimeOfDay;
        // The end of the range is the same date and minute with seconds forced to 59. For example,
        // a time of 14:05:20 gives a range up to 14:05:59, since hh on a TimeSpan prints hours
        // from 00 to 23.
        string stopDate = String.Format("{0:yyyy/MM/dd} {1:hh\\:mm\\:ss}", date, new TimeSpan(time.Hours, time.Minutes, 59));

        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(FamRefNum) > 0)
            {
                // Marks as read only the unread log rows of this family and device whose
                // UpdateDate falls within the minute that starts at the given time, from the given
                // second up to :59.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tblLog + " SET Status= '1' WHERE DeviceToken ='" +
                                                        EscapeSqlValue(DeviceToken) + "' AND FamRefNum = " + FamRefNum + " AND Status = 0 AND UpdateDate BETWEEN  '" +
                                                        newQueryDate + "' AND '" + stopDate + "'");
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadStudentActivityEvents  - called from the frmStudentEvents form 
    /// Passed Values:
    ///              stuRefNum - studentRefNum of selected student
    ///              bldgNum - district building number of selected student
    /// Returned Value:
    ///              JsonResult object containing activity events 
    /// </summary>
    [WebMethod]
    public void LoadStudentActivityEvents(string stuRefNum, string bldgNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnEvents retObj = new ZENRETIXMobile.MobileCommon.ReturnEvents();
        string returnJson = "";
        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string curyear = "";
            short curMarkingPeriod;
            // The current marking period read here is passed to the event lookup as an int.
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

            // The year lookup above runs before this check, so a request with a non-positive
            // stuRefNum still costs that query.
            if (Convert.ToInt64(stuRefNum) > 0)
            {
                retObj.statusCode = "OK";
                // bldgNum goes through Convert.ToInt16, so values outside the short range or text
                // that is not a number throw instead of returning a status.
                retObj.dt_Data = CallaVio.ParentCommon.GetStudentActivityEvents(Convert.ToInt64(stuRefNum), Convert.ToInt32(curMarkingPeriod), Convert.ToInt16(bldgNum), curyear, false, myConnection);
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }

        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadDashboardEvents  - loads the events for the parent dashboard 
    /// Passed Values:
    ///              famRefNum - familyRefNum of the logged in family
    /// Returned Value:
    ///              JsonResult object containing events 
    /// </summary>
    [WebMethod]
    public void LoadDashboardEvents(string famRefNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnEvents retObj = new ZENRETIXMobile.MobileCommon.ReturnEvents();
        string returnJson = "";
        if (HeaderAuthorization())
        {
            // No year lookup here; the dashboard events are looked up by family number alone.
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            if (Convert.ToInt64(famRefNum) > 0)
            {
                retObj.statusCode = "OK";
                // The family number is converted once more to Int64 for the callee after passing
                // the positive check.
                retObj.dt_Data = CallaVio.ParentCommon.LoadParentDashBoardEvents(Convert.ToInt64(famRefNum), myConnection);
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }

        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// FindTeachersExpanded - It will return all Teachers based on the search expression.
    /// Passed Values:
    ///              expression- Teacher name to be searched by.
    ///              FamRefNum - famRefNum from current JS parameter
    ///              bldgNum  - in case user has multiple buildings with in the given district
    /// Returned Value:
    ///              JsonResult object containing Teachers data.
    /// </summary>
    [WebMethod]
    public void FindTeachersExpanded(string expression, string famRefNum, string bldgNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnTeachersData retObj = new ZENRETIXMobile.MobileCommon.ReturnTeachersData();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // An empty search string is replaced by a single space, so LoadTeachersList always
            // receives at least one character.
            if (expression.Length < 1)
            {
                expression = " ";
            }
            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

            // This overload also takes famRefNum as a string, with no positive-number check here,
            // and returns a typed list rather than a DataTable.
            List<ZENRETIXMobile.MobileCommon.ReturnTeacherData> dtTeachers = CallaVio.ParentCommon.LoadTeachersList(Convert.ToInt16(bldgNum), expression, famRefNum,curyear, myConnection);

            // An empty list is reported as "No Teacher found." with no TeacherData attached.
            if (dtTeachers.Count > 0)
            {
                retObj.statusCode = "OK";
                retObj.TeacherData = dtTeachers;
            }
            else
            {
                retObj.statusCode = "No Teacher found.";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// FindTeachers - It will return all Teachers based on the search expression.
    /// Passed Values:
    ///              expression- Teacher name to be searched by.
    ///              bldgNum  - in case user has multiple buildings with in the given district
    /// Returned Value:
    ///              Datatable object containing Teachers data.
    /// </summary>
    [WebMethod]
    public void FindTeachers(string expression, string bldgNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            if (expression.Length < 1)
            {
                expression = " ";
            }
            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

            // Uses the LoadTeachersList overload without a family number, which returns a
            // DataTable sent as dt_Data.
            DataTable dt = CallaVio.ParentCommon.LoadTeachersList(Convert.ToInt16(bldgNum), expression, curyear, myConnection);

            if (dt.Rows.Count > 0)
            {
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "No Teacher found.";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadBuildingInfo - DropDown List
    /// Passed Values:
    ///              None
    /// Returned Value:
    ///              JsonResult object containing dt with buildings
    /// </summary>
    [WebMethod]
    public void LoadBuildingInfo()
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";
        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

            // Both the current year and the current marking period are passed to the building
            // lookup.
            DataTable dt = CallaVio.ParentCommon.LoadBuildingInfo(curyear, curMarkingPeriod, myConnection);

            // Here an empty building table is reported as "Error", not as a not-found message.
            if (dt.Rows.Count > 0)
            {
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "Error";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }


    /// <summary>
    /// GetStudentTeachers - called from the webServiceMethodCall in frmLoadStudentTeachers  
    /// Passed Values:
    ///              stuRefNum - studentRefNum of selected student
    ///              bldgNum - district building number of selected student
    /// Returned Value:
    ///              JsonResult object containing listView Items 
    /// </summary>
    [WebMethod]
    public void GetStudentTeachers(string stuRefNum, string bldgNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnStudentTeachersData retObj = new ZENRETIXMobile.MobileCommon.ReturnStudentTeachersData();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string curyear = "";
            short curMarkingPeriod;
            // The year and marking period are read before the student id is checked, as in the
            // other student calls.
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);
            if (Convert.ToInt64(stuRefNum) > 0)
            {
                // The callee returns a typed list of teachers for this student, building, period
                // and year, sent in TeacherData.
                List<ZENRETIXMobile.MobileCommon.StudentTeacherData> teacherData = CallaVio.ParentCommon.GetStudentTeachersList(Convert.ToInt64(stuRefNum), curMarkingPeriod, Convert.ToInt16(bldgNum), curyear, myConnection);
                retObj.statusCode = "OK";
                retObj.TeacherData = teacherData;
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }

        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// GetStudentClassNews  - called from the frmStudentClassNews form 
    /// Passed Values:
    ///              stuRefNum - studentRefNum of selected student
    ///              bldgNum - district building number of selected student
    /// Returned Value:
    ///              JsonResult object containing class news 
    /// </summary>
    [WebMethod]
    public void GetStudentClassNews(string stuRefNum, string bldgNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);
            if (Convert.ToInt64(stuRefNum) > 0)
            {
                // dt_Data is filled before statusCode is set; an empty news table still returns
                // "OK".
                retObj.dt_Data = CallaVio.ParentCommon.GetStudentClassRoomNews(Convert.ToInt64(stuRefNum), curMarkingPeriod, Convert.ToInt16(bldgNum), curyear, myConnection);
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }

        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }



    /// <summary>
    /// LoadStudentProgressGrades  - called from the frmStudentProgressGrades form 
    /// Passed Values:
    ///              stuRefNum - studentRefNum of selected student
    ///              bldgNum - district building number of selected student
    ///              termCode - MarkingPeriod code aka termCode, gradeTerm code selected by user.
    /// Returned Value:
    ///              JsonResult object containing progress grades 
    /// </summary>
    [WebMethod]
    public void LoadStudentProgressGrades(string stuRefNum, string bldgNum, string termCode)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);
            if (Convert.ToInt64(stuRefNum) > 0)
            {
                // termCode is the grading term chosen in the app and is converted to a short, like
                // bldgNum, so non-numeric text throws.
                retObj.dt_Data = CallaVio.ParentCommon.GetStudentProgressGrades(Convert.ToInt64(stuRefNum), curMarkingPeriod, Convert.ToInt16(bldgNum), Convert.ToInt16(termCode), curyear, myConnection);
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }

        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadStudentAssignments  - called from the frmStudentAssignments form 
    /// Passed Values:
    ///              stuRefNum - studentRefNum of selected student
    ///              bldgNum - district building number of selected student
    /// Returned Value:
    ///              JsonResult object containing Assignments 
    /// </summary>
    [WebMethod]
    public void LoadStudentAssignments(string stuRefNum, string bldgNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);
            if (Convert.ToInt64(stuRefNum) > 0)
            {
                retObj.dt_Data = CallaVio.ParentCommon.GetStudentAssignments(Convert.ToInt64(stuRefNum), curMarkingPeriod, Convert.ToInt16(bldgNum), curyear, myConnection);
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }

        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadStudentTermGPA  - called from the frmStudentProgressGrades form. 
    /// Passed Values:
    ///              stuRefNum - studentRefNum of selected student.
    ///              bldgNum - district building number of selected student.
    ///              termCode - gradeTerm code of the current selected user.
    /// Returned Value:
    ///              JsonResult object containing the GPA 
    /// </summary>
    [WebMethod]
    public void LoadStudentTermGPA(string stuRefNum, string bldgNum, string termCode)
    {
        ZENRETIXMobile.MobileCommon.ReturnGpa retObj = new ZENRETIXMobile.MobileCommon.ReturnGpa();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);
            if (Convert.ToInt64(stuRefNum) > 0)
            {
                // The whole reply object is replaced by the one GetStudentGPA returns, so its GPA
                // fields come straight from the callee.
                retObj = CallaVio.ParentCommon.GetStudentGPA(Convert.ToInt64(stuRefNum), curMarkingPeriod, Convert.ToInt16(bldgNum), Convert.ToInt16(termCode), curyear, myConnection);
                // Whatever statusCode GetStudentGPA set is overwritten with "OK" here.
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }

        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadGradeTerms - called from the frmProgressGrades_OnShow() 
    ///                   to fill grade term drop down
    /// Passed Values:
    ///              bldgNum - building number for the selected student.
    /// Returned Value:
    ///              JsonResult object containing dt rows of building mp codes and available user mp codes
    /// </summary>
    [WebMethod]
    public void LoadGradeTerms(string bldgNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";
        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);
            // Unlike the other student calls, this one checks that bldgNum is positive, because it
            // is the only id passed; a zero building is answered with "LoggedOut".
            if (Convert.ToInt64(bldgNum) > 0)
            {
                // Returns the grade term codes the building allows parents to see in the current
                // year.
                retObj.dt_Data = CallaVio.ParentCommon.LoadParentGradeTermCodeAccess(Convert.ToInt16(bldgNum), curyear, myConnection);
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

     /// <summary>
    /// LoadStudentAttendance  - called from the Profile.jsp module after login
    /// Passed Values:
    ///              stuRefnum - studentRefNum
    /// Returned Value:
    ///              JsonResult object containing attendance 
    /// </summary>
    [WebMethod]
    public void LoadStudentAttendance(string StuRefNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(StuRefNum) > 0)
            {
                // The attendance detail is loaded first, then passed with the same StuRefNum to
                // Merge_AttendanceHotline, whose result is the table returned; no connection or
                // year is passed at this level.
                DataTable dt = ZENRETIXMobile.MobileCommon.Merge_AttendanceHotline(ZENRETIXMobile.MobileCommon.GetStudentAttendanceDetail(StuRefNum), StuRefNum);
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// SaveFamilyGradeAlerts  - called from the ZENRETIX_MobileParent.asmx file when user call service. 
    /// Passed Values:
    ///              stuRefnum - studentRefNum
    ///              bldgNum - district building number
    ///              famRefNum - Family RefNum value from javascript parameter
    ///              data - patrs of the settings that need to be saved.
    /// Returned Value:
    ///              JsonResult object, service status.
    /// </summary>
    [WebMethod]
    public void SaveFamilyGradeAlerts(string stuRefnum, string bldgNum, string famRefNum, string data)
    {
        ZENRETIXMobile.MobileCommon.ReturnStatus retObj = new ZENRETIXMobile.MobileCommon.ReturnStatus();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(stuRefnum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // The bool returned by SaveFamilyGradeAlerts becomes "OK" or "Error"; the raw data
                // string from the client is passed through unchanged.
                if (CallaVio.ParentCommon.SaveFamilyGradeAlerts(stuRefnum, Convert.ToInt16(bldgNum), famRefNum, data, curyear, myConnection))
                {
                    retObj.statusCode = "OK";
                }
                else
                {
                    retObj.statusCode = "Error";
                }
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }


    /// <summary>
    /// LoadFamilyGradeAlertSettings  - called from gradealertsettings.jsp file, Gradingperiod.jsp file onshow of both forms. 
    /// Passed Values:
    ///              stuRefnum - studentRefNum
    ///              bldgNum - district building number
    ///              famRefNum - Family RefNum value from javascript parameter
    /// Returned Value:
    ///              Datatable Containig Grade Alert Settings 
    /// </summary>
    [WebMethod]
    public void LoadFamilyGradeAlertSettings(string StuRefNum, string bldgNum, string FamRefNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(StuRefNum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // FamRefNum is passed as given, with no positive-number check, so the family's
                // access to this student is left to the callee.
                DataTable dt = CallaVio.ParentCommon.LoadGradeAlerts(StuRefNum, Convert.ToInt16(bldgNum), FamRefNum, curyear, myConnection);
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }


    /// <summary>
    /// SaveFamilyAlertSettings  - called from the ZENRETIX_MobileParent.asmx file when user call service. 
    /// Passed Values:
    ///              stuRefnum - studentRefNum
    ///              FamRefNum - Family RefNum value from javascript parameter
    ///              parameters of the settings that need to be saved in database.
    /// Returned Value:
    ///              JsonResult object, service status.
    /// </summary>
    [WebMethod]
    public void SaveFamilyAlertSettings(string stuRefnum, string famRefNum, string alert_lunch_balance, string IsAbsentCheck, string IsTardyCheck, string IsMissingScoresCheck, string IsSMSMissingScoresCheck, string IsLateScoresCheck, string IsSMSLateScoresCheck)
    {
        ZENRETIXMobile.MobileCommon.ReturnStatus retObj = new ZENRETIXMobile.MobileCommon.ReturnStatus();
        string returnJson = "";
        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(stuRefnum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // The seven setting values arrive as strings and are passed in this order; a false
                // return is reported as "Error".
                if (CallaVio.ParentCommon.SaveFamilyAlertSettings(stuRefnum, famRefNum, alert_lunch_balance, IsAbsentCheck, IsTardyCheck, IsMissingScoresCheck, IsSMSMissingScoresCheck, IsLateScoresCheck, IsSMSLateScoresCheck, curyear, myConnection))
                {
                    retObj.statusCode = "OK";
                }
                else
                {
                    retObj.statusCode = "Error";
                }
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// LoadFamilyAlertSettings  - called from the Attendance.jsp file, AlertSettings.jsp onshow of both forms, 
    ///                              posterior to SaveFamilyAlertSettings Service to load Current Selected Guardian Name.
    ///                              Called from the GuardianLookup page , posterior to the LoadFamilyAlertSettings.
    /// Passed Values:
    ///              stuRefnum - studentRefNum
    ///              FamRefNum - Family RefNum value from javascript parameter
    /// Returned Value:
    ///              Datatable Containing Family alert settings of current student, and the settings of the guardian associated with the database.
    /// </summary>
    [WebMethod]
    public void LoadFamilyAlertSettings(string StuRefNum, string FamRefNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(StuRefNum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                DataTable dt = CallaVio.ParentCommon.LoadFamilyAlertSettings(StuRefNum, FamRefNum, curyear, myConnection);
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// SendStudentAttendanceHotlineData  - called from the frmAttendanceHotline Form furing the SubmitInfo() function.
    ///                                      Used to pass to the database the hotline data to be saved in customized table
    ///                                      to be viewed by school districts.
    /// Passed Values:
    ///              stuRefnum - studentRefNum
    ///              bldgNum - district building number
    ///              FamRefNum - Family RefNum value from javascript parameter
    ///              StartDateTime - String , Start value of subDate user submited
    ///              EndDateTime - String , End value of subDate user submited
    ///              AllDay - String , Option user may check to include all day.
    ///              Reason - String , field of notes user may submit thought app.
    /// Returned Value:
    ///              JsonResult , Object containing status of service.
    /// </summary>
    [WebMethod]
    public void SendStudentAttendanceHotlineData(string StuRefNum, string bldgNum, string FamRefNum, string StartDateTime, string EndDateTime, string AllDay, string Reason)
    {
        ZENRETIXMobile.MobileCommon.ReturnStatus retObj = new ZENRETIXMobile.MobileCommon.ReturnStatus();
        string returnJson = "";
        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(StuRefNum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // The start, end, all-day and reason values reach the callee as the client sent
                // them; only StuRefNum and bldgNum are converted here.
                if (CallaVio.ParentCommon.InsertAttendanceHotlineData(StuRefNum, Convert.ToInt16(bldgNum), FamRefNum, StartDateTime, EndDateTime, AllDay, Reason, curyear, myConnection) == true)
                {
                    retObj.statusCode = "OK";
                }
                else
                {
                    retObj.statusCode = "Error";
                }
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);


        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// LoadFamilyLunchData  - loads the lunch data of the selected student for the family.
    /// Passed Values:
    ///              stuRefnum - studentRefNum
    ///              bldgNum - district building number
    ///              famRefNum - Family RefNum value from javascript parameter
    /// Returned Value:
    ///              Datatable Containing the lunch data.
    /// </summary>
    [WebMethod]
    public void LoadFamilyLunchData(string stuRefnum, string bldgNum, string famRefNum)
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(stuRefnum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // The current marking period is passed as a short together with the student,
                // building and family to select the lunch data.
                DataTable dt = CallaVio.ParentCommon.LoadLunchData(stuRefnum, Convert.ToInt16(bldgNum), famRefNum, Convert.ToInt16(curMarkingPeriod), curyear, myConnection);
                retObj.statusCode = "OK";
                retObj.dt_Data = dt;
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Loads the family's stored payment customer data for one payment type; the reply is the
    /// PaymentCustomerData object itself, not a ReturnObject wrapper.
    /// </summary>
    [WebMethod]
    public void LoadCustomerPaymentData(string famRefNum, string paymentType)
    {
        CallaVio.ParentCommon.PaymentCustomerData retObj = new CallaVio.ParentCommon.PaymentCustomerData();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(famRefNum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // paymentType is converted to a short before the call, so text that is not a
                // number throws.
                retObj = CallaVio.ParentCommon.LoadCustomerPaymentData(famRefNum, Convert.ToInt16(paymentType), myConnection);
                // Whatever statusCode the loaded object held is set to "OK" after a successful
                // call.
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Creates a payment customer record for the family without a payment token and returns the
    /// ZENRETIXPayments result with statusCode set here.
    /// </summary>
    [WebMethod]
    public void CreateCustomerNoToken(string famRefNum, string first_name, string last_name, string email, string onlinePaymentType)
    {
        ZENRETIXPayments.ReturnCustomerClass retObj = new ZENRETIXPayments.ReturnCustomerClass();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(famRefNum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // The name, e-mail and payment type are passed on as sent by the app; only
                // famRefNum is checked at this level.
                retObj = ZENRETIXPayments.CreateCustomerNoToken(famRefNum, first_name, last_name, email, onlinePaymentType, myConnection);
                // Overwrites any statusCode from CreateCustomerNoToken, so statusCode here reports
                // only the authorization and id checks.
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }
        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Charges an existing payment customer for the listed fee items and returns the
    /// ZENRETIXPayments charge result.
    /// </summary>
    [WebMethod]
    public void ChargeCustomer(string customer_id, string charge_amount, string deposit_amount, string method_id, string onlinePaymentType, string famRefNum, string stuRefNum, string familyName, string feeItems, string fee_Payment_type)
    {
        ZENRETIXPayments.ChargeReturnObject retObj = new ZENRETIXPayments.ChargeReturnObject();

        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(famRefNum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // The amounts stay strings and are handed on unconverted. The two empty strings
                // fill fixed argument positions of ChargeCustomer, and the current year is taken
                // from GetCurrentYearVars.
                retObj = ZENRETIXPayments.ChargeCustomer(customer_id, charge_amount, deposit_amount, method_id, onlinePaymentType, famRefNum, stuRefNum, "", familyName, curyear, feeItems, fee_Payment_type, "", myConnection);
                // Any statusCode set by ChargeCustomer is replaced with "OK", so the outcome of
                // the charge has to be read from the other fields of the returned object.
                retObj.statusCode = "OK";

            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Updates the payment method of an existing customer; there is no family-number check, so only
    /// the header authorization guards it.
    /// </summary>
    [WebMethod]
    public void UpdateCustomer(string customerID, string token, string method_type, string onlinePaymentType)
    {
        ZENRETIXPayments.ReturnUpdatedPaymentClass retObj = new ZENRETIXPayments.ReturnUpdatedPaymentClass();

        string returnJson = "";

        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

            // The trailing true is passed to UpdateCustomer on every call from this service.
            retObj = ZENRETIXPayments.UpdateCustomer(customerID, token, method_type, onlinePaymentType, myConnection, true);
            retObj.statusCode = "OK";
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Charges a one-time payment token rather than a stored customer, using the e-mail address in
    /// place of a customer and method id.
    /// </summary>
    [WebMethod]
    public void ChargeToken(string token, string charge_amount, string deposit_amount, string email, string onlinePaymentType, string famRefNum, string stuRefNum, string familyName, string feeItems, string fee_Payment_type)
    {

        ZENRETIXPayments.ChargeReturnObject retObj = new ZENRETIXPayments.ChargeReturnObject();
        string returnJson = "";

        if (HeaderAuthorization())
        {
            if (Convert.ToInt64(famRefNum) > 0)
            {
                MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                string curyear = "";
                short curMarkingPeriod;
                Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

                // The argument order mirrors ChargeCustomer above, with the e-mail in the fourth
                // place and an empty string before familyName.
                retObj = ZENRETIXPayments.ChargeToken(token, charge_amount, deposit_amount, email, onlinePaymentType, famRefNum, stuRefNum, "", familyName, curyear, feeItems, fee_Payment_type, myConnection);
                // As with ChargeCustomer, "OK" only means the request passed authorization and the
                // family-number check.
                retObj.statusCode = "OK";
            }
            else
            {
                retObj.statusCode = "LoggedOut";
            }
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns the food service menus for the current year; no family or student id is needed
    /// beyond the auth header.
    /// </summary>
    [WebMethod]
    public void LoadFoodServiceMenus()
    {
        ZENRETIXMobile.MobileCommon.ReturnObject retObj = new ZENRETIXMobile.MobileCommon.ReturnObject();
        string returnJson = "";
        if (HeaderAuthorization())
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string curyear = "";
            short curMarkingPeriod;
            Common_thread_safe.GetCurrentYearVars(out curyear, out curMarkingPeriod, myConnection);

            // An empty menu table is still returned with "OK".
            DataTable dt = CallaVio.ParentCommon.LoadFoodServiceMenus(curyear, myConnection);
            retObj.statusCode = "OK";
            retObj.dt_Data = dt;
        }
        else
        {
            retObj.statusCode = "LoggedOut";
        }

        returnJson = JsonConvert.SerializeObject(retObj, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(returnJson);
        HttpContext.Current.Response.End();
    }
}
