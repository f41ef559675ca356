/*
 * Serves a school-data mobile app as JSON web methods. The methods read and write students,
 * contacts, schedules, attendance, discipline, communication logs, phone and SMS messages, and
 * device tokens. Login encrypts the typed username and password into a key with AESEncryption.
 * MobileLogin and MessageCenterLoginCheck then check that key by comparing password hashes against
 * the privs table or, for one special username, against every building's admin table. Most later
 * calls send the key in the Authorization header, where HeaderAuthorization refreshes it with
 * MobileCommon.UpdateAuthKey, decrypts it and repeats the full credential check. Year-specific
 * tables are named from the yearXXYY that Common_thread_safe.GetCurrentYearVars returns, some also
 * by building number, and each web method writes its result object straight into the HTTP
 * response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using GalmeNia;
using ZENRETIXMobile;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using NorleTro;
using TalveLia;
using TelmeLio;
using MySql.Data.MySqlClient;
using SolviVex;
using System.Net.Http.Headers;

/// <summary>
/// The class holds no instance fields, so each request depends only on the database and on what the
/// caller sends. Methods that need year-specific tables either obtain yearXXYY from
/// GetCurrentYearVars on a new MySqlConnection or receive it from a caller that did.
/// </summary>
[WebService(Namespace = "http://www.schoolservice.example")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class ZENRETIXMobileService : System.Web.Services.WebService
{
    /// <summary>
    /// Response shape of MessageCenterSettings: a status string plus the phone and SMS settings
    /// object.
    /// </summary>
    public class ReturnMessageCenterSettings {
        /// <summary>
        /// Set to "OK" when the Authorization header passes and to "LoggedOut" otherwise.
        /// </summary>
        public string statusCode;
        /// <summary>
        /// Left null when authorization fails, so the JSON then shows null for this field.
        /// </summary>
        public PhoneSMSSettings dt_Data;
    }
    /// <summary>
    /// Flat copy of two PhoneSMSSettings values that LoadPhoneNumber serializes. Both properties
    /// are strings, so IsEnabled reaches the client as the text produced by Convert.ToString rather
    /// than as a JSON boolean.
    /// </summary>
    public class PhoneNumberClass
    {
        public string IsEnabled { get; set; }
        public string PhoneNumber { get; set; }
    }
    /// <summary>
    /// Needs no login: serializes MobileCommon.GetSiteData as indented JSON, so a client can
    /// confirm it reached a working site before it asks for credentials.
    /// </summary>
    [WebMethod]
    public void VerifySiteAddress()
    {
        // Return site data - this does not check if mobile is active.
        var strJsonToReturn = JsonConvert.SerializeObject(MobileCommon.GetSiteData(), Formatting.Indented);
        // Clear drops anything already buffered, so the body holds only this JSON. End sends the
        // output and stops the request there, so nothing else follows it. The same five-step write
        // closes most methods below.
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Takes plain credentials, packs them into one string, encrypts it into the auth key and
    /// checks that key through MobileLogin. On success MobileCommon.InsertAuthKey stores the key
    /// and builds the result. On failure a result with loggedIn 0, null id, key and token, and
    /// Dist_MessageCenterPriv 3 is built by hand. Both outcomes go through Log_LoginEvent before
    /// the result is written as JSON.
    /// </summary>
    [WebMethod]
    public void MobileOfficeLogin(string username, string password)
    {
        MobileCommon.LoginReturn objLoginResult = new MobileCommon.LoginReturn();
        MobileCommon.LoginReturn returnLoginResult = new MobileCommon.LoginReturn();
        // Handle escape characters
        username = username.Replace("'", "\\'");
        password = password.Replace("'", "\\'");
        // MobileLogin hands the encrypted form of this string to DecryptAuthKey and then reads
        // LoginObj.username and LoginObj.password. The layout built here must therefore be one
        // that DecryptAuthKey can parse back into those two fields.
        string stringToDecrypt = "{'userName':'" + username + "', 'password':'" + password + "'}";
        // Encrypt the username and password into authstring
        string cryptostring = AESEncryption.OpenSSLEcrypt(stringToDecrypt, AESEncryption.ZENRETIXEncryptionKey);

        // Login
        objLoginResult = MobileLogin(cryptostring);

        // Is authorized
        if (Convert.ToBoolean(objLoginResult.loggedIn) == true)
        {
            // Login is authorized, so insert the authkey and authtoken into the database.
            returnLoginResult = MobileCommon.InsertAuthKey(objLoginResult, cryptostring, (short)MobileCommon.AuthenticationStatus.ADMIN_CONTACTS);
            // username was reassigned with the escaped value above, so a name containing a quote
            // is logged with the added backslash.
            Log_LoginEvent(username, true, "Success");
        }else{
            // The message from MessageCenterLoginCheck is kept so the client can show why login
            // failed, while the id, key and token are cleared.
            returnLoginResult.loggedIn = 0;
            returnLoginResult.message = objLoginResult.message;
            returnLoginResult.ZENRETIXUserID = null;
            returnLoginResult.AuthKey = null;
            returnLoginResult.AuthToken = null;
            // Dist_MessageCenterPriv 3 here matches the default that LoadOfficeUserPrivs gives
            // every building privilege before any lookup.
            returnLoginResult.Dist_MessageCenterPriv = 3;
            // The logged reason is fixed text and does not echo objLoginResult.message, which may
            // instead be the district-access message.
            Log_LoginEvent(username, false, "Username or Password is incorrect.");
        }
        // Return JSON
        var jss = new JavaScriptSerializer();
        var strJsonToReturn = JsonConvert.SerializeObject(returnLoginResult, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Lets the app test whether its stored key is still accepted. loggedIn is 1 when
    /// HeaderAuthorization passes. Otherwise it is 0 with a fixed message asking for a new login
    /// and null id, key and token.
    /// </summary>
    [WebMethod]
    public void CheckMobileLoginAuthKey()
    {
        MobileCommon.LoginReturn returnLoginResult = new MobileCommon.LoginReturn();
 
        if (HeaderAuthorization())
        {
            returnLoginResult.loggedIn = 1;
        }
        else
        {
            returnLoginResult.loggedIn = 0;
            returnLoginResult.message = "Authentication failed. Please login.";
            returnLoginResult.ZENRETIXUserID = null;
            returnLoginResult.AuthKey = null;
            returnLoginResult.AuthToken = null;
        }
        // Return JSON
        var jss = new JavaScriptSerializer();
        var strJsonToReturn = JsonConvert.SerializeObject(returnLoginResult, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Decrypts an auth key into a username and password for the ADMIN_CONTACTS status and runs the
    /// full credential check, returning that result unchanged. MobileOfficeLogin, LoadBuildingsOLD
    /// and LoadPhoneNumber call it with a key passed as a parameter, while most other methods read
    /// the key from the Authorization header instead.
    /// </summary>
    public MobileCommon.LoginReturn MobileLogin(string authkey)
    {
        // Returns an object that says if the user is logged in or not, and the message, and AuthKey
        MobileCommon.LoginReturn returnLoginResult = new MobileCommon.LoginReturn();

        // Decrypt AuthKey
        MobileCommon.LoginClass LoginObj = MobileCommon.DecryptAuthKey(authkey, (Int16)MobileCommon.AuthenticationStatus.ADMIN_CONTACTS);
        returnLoginResult = MessageCenterLoginCheck(LoginObj);
        
        return returnLoginResult;
    }
    /// <summary>
    /// Returns the signed-in user's six privilege levels for the building one student belongs to.
    /// It decrypts authVal itself rather than reading the header, finds the student's
    /// DbBuildingNumber in the year's Students table, then reads the user's privs row. The built-in
    /// admin result, user id "-1", gets 1 for every privilege.
    /// </summary>
    [WebMethod]
    public void LoadOfficeUserPrivs(string stuRefNum, string authVal)
    {
        MobileCommon.ReturnUserPrivs returnUserPrivs = new MobileCommon.ReturnUserPrivs();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Defaults: status OK and every privilege 3. A student with no row, a building that is not
        // in the license list, or a caught exception all leave these values in the response.
        returnUserPrivs.statusCode = "OK";
        returnUserPrivs.PrivBldg_Attendance = 3;
        returnUserPrivs.PrivBldg_Schedules = 3;
        returnUserPrivs.PrivBldg_Grades = 3;
        returnUserPrivs.PrivBldg_PeriodAttendance = 3;
        returnUserPrivs.PrivBldg_Discipline = 3;
        returnUserPrivs.PrivBldg_Communication = 3;

        string yearXXYY = "";
        Int16 maxBuildings = 0;
        Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
        MobileCommon.LoginClass LoginObj = MobileCommon.DecryptAuthKey(authVal, (Int16)MobileCommon.AuthenticationStatus.ADMIN_CONTACTS);
        MobileCommon.LoginReturn returnLoginResult = MessageCenterLoginCheck(LoginObj);
        string studentTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        try
        {
            // In the shown code MessageCenterLoginCheck sets "-1" as the user id only on the
            // built-in admin path, and that case skips the per-building lookup.
            if (!returnLoginResult.ZENRETIXUserID.Equals("-1"))
            {
                // Get the Building Number
                DataTable dt_data = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber FROM " + studentTablename + " WHERE StuRefNum=" + SqlDigits(stuRefNum) + ";", zenretixAdminConnection);
                if (dt_data.Rows.Count > 0)
                {
                    Int32 buildingNumber = Convert.ToInt32(dt_data.Rows[0]["DbBuildingNumber"]);
               
                    // The privs row is found by RecordNum, which MessageCenterLoginCheck copied
                    // into ZENRETIXUserID on a successful ordinary login.
                    DataTable dt_privs = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM privs WHERE RecordNum = '" + returnLoginResult.ZENRETIXUserID + "'");
                    
                    if (dt_privs.Rows.Count > 0)
                    {
                        Int16 numBuildings = 0;
                        // The preallocated array is replaced by the one GetNuggetSpecs returns,
                        // and numBuildings bounds the loop so only filled entries are read.
                        Lic_Specs_thread_safe.SchoolSpecsData[] dataSchoolSpecsPerBuilding = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                        dataSchoolSpecsPerBuilding = Lic_Specs.GetNuggetSpecs(yearXXYY, out numBuildings);
                        for (int i = 0; i < numBuildings; i++)
                        {
                            // The privs columns are numbered by position in the license list, not
                            // by building number: a match at index i reads columns named with i+1
                            // padded to two digits. For example, a building found at i = 0 reads
                            // PrivBldg01_Attendance, and one at i = 11 reads
                            // PrivBldg12_Attendance.
                            if (Convert.ToInt16(dataSchoolSpecsPerBuilding[i].lic_Number) == buildingNumber)
                            {
                                string tempStr = (i + 1).ToString();
                                // Padding applies only below 10, so index 9 gives "10" and higher
                                // indexes keep their two digits unchanged.
                                if (Convert.ToInt16(tempStr) < 10)
                                {
                                    tempStr = "0" + tempStr;
                                }
                                returnUserPrivs.statusCode = "OK";
                                returnUserPrivs.PrivBldg_Attendance = Convert.ToInt16(dt_privs.Rows[0]["PrivBldg" + tempStr + "_Attendance"]);
                                returnUserPrivs.PrivBldg_Schedules = Convert.ToInt16(dt_privs.Rows[0]["PrivBldg" + tempStr + "_Schedules"]);
                                returnUserPrivs.PrivBldg_Grades = Convert.ToInt16(dt_privs.Rows[0]["PrivBldg" + tempStr + "_Grades"]);
                                returnUserPrivs.PrivBldg_PeriodAttendance = Convert.ToInt16(dt_privs.Rows[0]["PrivBldg" + tempStr + "_PeriodAttendance"]);
                                returnUserPrivs.PrivBldg_Discipline = Convert.ToInt16(dt_privs.Rows[0]["PrivBldg" + tempStr + "_Discipline"]);
                                returnUserPrivs.PrivBldg_Communication = Convert.ToInt16(dt_privs.Rows[0]["PrivBldg" + tempStr + "_Communication"]);
                            }
                        }
                    }
                    else
                    {
                        // A valid login whose RecordNum has no privs row keeps the default
                        // privileges of 3 but reports this status instead of OK.
                        returnUserPrivs.statusCode = "User Not found";
                    }
                }
            }
            else
            {
                // JMCADmin
                returnUserPrivs.statusCode = "OK";
                returnUserPrivs.PrivBldg_Attendance = 1;
                returnUserPrivs.PrivBldg_Schedules = 1;
                returnUserPrivs.PrivBldg_Grades = 1;
                returnUserPrivs.PrivBldg_PeriodAttendance = 1;
                returnUserPrivs.PrivBldg_Discipline = 1;
                returnUserPrivs.PrivBldg_Communication = 1;
            }
        }
        catch (Exception Ex)
        {
            // Any exception from the queries, a conversion or a missing PrivBldgNN column is only
            // written to the console. The response still goes out with whatever values were set
            // before the exception.
            Console.WriteLine(Ex.Message.ToString());
        }
        // Return JSON
        var jss_privs = new JavaScriptSerializer();
        var strJsonToReturn = JsonConvert.SerializeObject(returnUserPrivs, Formatting.Indented);
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Looks up mobile_sessions by the escaped auth key and returns the AuthToken of the first
    /// matching row, or an empty string when no row matches. If several rows share the key, only
    /// the first row the query returns is used.
    /// </summary>
    public string GetAuthToken(string authkey)
    {
        string retVal = string.Empty;

        DataTable dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM mobile_sessions WHERE AuthKey = '" + SqlEscape(authkey) + "';");
        if (dt_data.Rows.Count > 0)
        {
            retVal = dt_data.Rows[0]["AuthToken"].ToString();
        }

        return retVal;

    }
    /// <summary>
    /// Checks a decrypted username and password and returns loggedIn 1 or 0 with a message.
    /// Ordinary users are matched against the privs table. The built-in admin name is matched
    /// against the AdminPassword column of the current year's SysInfo_AdminInfo tables. Exceptions
    /// are printed to the console and retVal is returned as far as it had been filled, so a failure
    /// before any match leaves loggedIn at 0.
    /// </summary>
    public MobileCommon.LoginReturn MessageCenterLoginCheck(MobileCommon.LoginClass LoginObj)
    {
        MobileCommon.LoginReturn retVal = new MobileCommon.LoginReturn();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

        // Starts as not logged in; only a password match below raises it to 1.
        retVal.loggedIn = 0;

        // test for username and password equal to 0 or !=0. Uses security class.
        // Verify Username and Password
        string Username = LoginObj.username.ToUpper();
        string Password = LoginObj.password;
        

        string yearXXYY = "";
        Int16 maxBuildings = 0;
        Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);

        // districtLevel_yearSpecific supplies the building numbers that the admin UNION query
        // below is built from.
        DataTable districtLevel_yearSpecific = Lic_Specs.GetBuildings(yearXXYY);
        try
        {
            // Start Check Username and Password
            string SelectCommand = "";
            if (!Username.Equals("JMCADMIN"))
            {
                // The query compares UPPER(Username) with the upper-cased name, so stored
                // usernames in any case match.
                SelectCommand = "SELECT * FROM privs WHERE UPPER(Username) = '" + Common_thread_safe.StringCleaner(Username) + "'";
            }
            else
            {
                // jmcadmin
                Int32 BuildingNum = 0;
                // The admin query starts from building 0's admin table and appends one UNION ALL
                // SELECT per row of GetBuildings. UNION ALL keeps duplicate rows, so every table
                // contributes all of its rows.
                String TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, BuildingNum);
                string sqlQuery = "SELECT * FROM " + TableName;
                for (int buildingIndex = 0; buildingIndex < districtLevel_yearSpecific.Rows.Count; buildingIndex++)
                {
                    // PadLeft followed by Convert.ToInt32 yields the plain number: 7 becomes "007"
                    // and parses back to 7, and GetYearAndBuildingNumTablename receives that
                    // integer.
                    BuildingNum = Convert.ToInt32(districtLevel_yearSpecific.Rows[buildingIndex]["BuildingNumber"].ToString().PadLeft(3, '0'));
                    TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, BuildingNum);
                    sqlQuery = sqlQuery + " UNION ALL " + "SELECT * FROM " + TableName + " ";
                }
                SelectCommand = sqlQuery;
            }
            DataTable dt_privs = DataAccess.RunSqlQuerywithDataTable(SelectCommand);

            // All three conditions must hold: at least one row came back and neither the username
            // nor the password is empty. Otherwise the fixed no-access message is returned with
            // loggedIn 0.
            if (dt_privs.Rows.Count > 0 && Username.Length > 0 && Password.Length > 0)
            {
                // Two hashes are computed from the upper-cased username. hashPassword uses the
                // password upper-cased, and hashPasswordUpperCase uses the password as typed. A
                // stored value equal to either one is accepted, so a password stored in either
                // form still matches.
                String hashPassword = System.Text.Encoding.ASCII.GetString(LoginSecurity.Security.HashPassword(Username, Password.ToUpper()));
                String hashPasswordUpperCase = System.Text.Encoding.ASCII.GetString(LoginSecurity.Security.HashPassword(Username, Password));
                if (!Username.Equals("JMCADMIN"))
                {
                    // Only the first privs row is compared, so a duplicated username resolves to
                    // whichever row the query returns first.
                    string passwordToMatch = dt_privs.Rows[0]["password"].ToString();
                    if (hashPasswordUpperCase.Equals(passwordToMatch) || hashPassword.Equals(passwordToMatch))
                    {
                        // Username and password matched.
                        if (Convert.ToInt16(dt_privs.Rows[0]["PrivBldg01_StuGenData"]) != 3)
                        {
                            // A password match alone is not enough: PrivBldg01_StuGenData must
                            // differ from 3, otherwise the district-access message is returned
                            // with loggedIn still 0. On success the RecordNum becomes the user id
                            // that LoadOfficeUserPrivs reads later, and PrivBldg01_MessageCenter
                            // becomes Dist_MessageCenterPriv.
                            retVal.loggedIn = 1;
                            retVal.message = "OK";
                            retVal.ZENRETIXUserID = dt_privs.Rows[0]["RecordNum"].ToString();
                            retVal.Dist_MessageCenterPriv = Convert.ToInt16(dt_privs.Rows[0]["PrivBldg01_MessageCenter"]);
                        }
                        else {
                            retVal.message = "You currently do not have District Access. Please contact your zenretix Administrator.";
                        }

                    }
                    else
                    {
                        // A wrong password gets the same message as an unknown username, so the
                        // response does not say which of the two failed.
                        retVal.message = "You currently have no access.";
                    }
                }
                else
                {
                    //For checking either the Admin password or the Building Account's password.
                    Int16 AdditionalFields_maxBuildings = 0;
                    // License specs are loaded only on the admin path, where they supply a client
                    // number per building for DateHash.
                    Lic_Specs_thread_safe.SchoolSpecsData[] AdditionalFields_SpecsList = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                    AdditionalFields_SpecsList = Lic_Specs.GetNuggetSpecs(yearXXYY, out AdditionalFields_maxBuildings);

                    // Each admin row accepts four forms: either password hash against
                    // AdminPassword, or the typed password, as given or upper-cased, equal to
                    // DateHash of the username and a license client number. The row index doubles
                    // as the index into AdditionalFields_SpecsList, so row n is checked with the
                    // n-th licensed building's client number. The first match sets user id "-1"
                    // and Dist_MessageCenterPriv 1 and ends the loop.
                    for (int buildingIndex = 0; buildingIndex < (dt_privs.Rows.Count); buildingIndex++)
                    {
                        string passwordToMatch = dt_privs.Rows[buildingIndex]["AdminPassword"].ToString();
                        if (hashPasswordUpperCase.Equals(passwordToMatch) ||
                            hashPassword.Equals(passwordToMatch) ||
                            Password.Equals(LoginSecurity.Security.DateHash(Username, AdditionalFields_SpecsList[buildingIndex].lic_ClientNum)) ||
                            Password.ToUpper().Equals(LoginSecurity.Security.DateHash(Username, AdditionalFields_SpecsList[buildingIndex].lic_ClientNum))
                            )
                        {
                            // Username and password matched.
                            retVal.loggedIn = 1;
                            retVal.message = "OK";
                            retVal.ZENRETIXUserID = "-1";
                            retVal.Dist_MessageCenterPriv = 1;
                            break;
                        }
                        // Reached only when this row did not match. A later match overwrites it
                        // with OK, so after the loop the message shows whether any row matched.
                        retVal.message = "You currently have no access.";
                    }
                }
            }
            else
            {
                retVal.message = "You currently have no access.";
            }
        }
        catch (Exception Ex)
        {
            Console.WriteLine(Ex.Message.ToString());
        }
        return retVal;
    }

    // Check the Authorization header for a valid auth token
    private bool HeaderAuthorization()
    {
        // Returns true only when the header carries a token that UpdateAuthKey still accepts and
        // that decrypts to credentials passing MessageCenterLoginCheck. A missing header or an
        // empty parameter returns false. Because the password and privilege check runs again on
        // each call, a changed password or a PrivBldg01_StuGenData of 3 makes the next call fail
        // even while the token itself is still valid.
        bool retValue = false;
        string authToken = "";
        string authorizationHeader = HttpContext.Current.Request.Headers["Authorization"];

        // If the Authorization header is present, extract the token from it
        if (authorizationHeader != null)
        {
            // AuthenticationHeaderValue.Parse splits the header into a scheme and a parameter; for
            // "Bearer abc123" the parameter is "abc123", and only the parameter is used below.
            AuthenticationHeaderValue RequestAuthenticationHeaderValue = AuthenticationHeaderValue.Parse(authorizationHeader);
            authToken = RequestAuthenticationHeaderValue.Parameter.ToString();
        }

        // If authToken is not blank the Authorization has been provided
        if ((authToken != null) && (authToken != ""))
        {
            // Check if authtoken has expired - if it has expired - return false and null
            MobileCommon.LoginReturn LoginResultObj = MobileCommon.UpdateAuthKey(new MobileCommon.LoginReturn(), authToken, (Int16)MobileCommon.AuthenticationStatus.ADMIN_CONTACTS);
            // UpdateAuthKey receives a fresh LoginReturn and the token, and its loggedIn value
            // decides whether the token is still valid before any decryption is done.
            if (Convert.ToBoolean(LoginResultObj.loggedIn) == true)
            {
                // The same token is then decrypted as an auth key. The header value must therefore
                // be something DecryptAuthKey can turn back into a username and password, as the
                // encrypted string built in MobileOfficeLogin is.
                MobileCommon.LoginClass LoginObj = MobileCommon.DecryptAuthKey(authToken, (Int16)MobileCommon.AuthenticationStatus.ADMIN_CONTACTS);
                MobileCommon.LoginReturn returnLoginResult = MessageCenterLoginCheck(LoginObj);
                retValue = Convert.ToBoolean(returnLoginResult.loggedIn);
            }
            else
            {
                retValue = false;
            }
        }
        return retValue;
    }

    // Escapes a value that is placed inside quotes in a SQL statement
    private static string SqlEscape(string value)
    {
        // Null becomes an empty string. Any other value goes through MySqlHelper.EscapeString,
        // which backslash-escapes quote characters and backslashes before the value is placed
        // inside quotes.
        return value == null ? "" : MySqlHelper.EscapeString(value);
    }

    // Keeps only the digits of a numeric value that is placed in a SQL statement
    private static string SqlDigits(string value)
    {
        // Filters the value down to the characters char.IsDigit accepts, so "12a-3" becomes "123"
        // and null becomes empty. IsDigit also accepts decimal digits from other Unicode scripts.
        return value == null ? "" : new string(value.Where(char.IsDigit).ToArray());
    }

    /// <summary>
    /// Returns the current phone and SMS configuration from PhoneSMS.LoadSettings to an authorized
    /// caller, wrapped in ReturnMessageCenterSettings.
    /// </summary>
    [WebMethod]
    public void MessageCenterSettings()
    {
        // Create data Object
        ReturnMessageCenterSettings returnObject = new ReturnMessageCenterSettings();
        if (HeaderAuthorization())
        {
            // Load the phone/SMS settings
            PhoneSMSSettings Settings = PhoneSMS.LoadSettings();
            returnObject.statusCode = "OK";
            returnObject.dt_Data = Settings;
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Searches student names across the district for the given expression and returns at most 12
    /// rows, with photo URLs added by MobileCommon.GetStudentPhotos. The status is "No students
    /// found." when the search returns nothing.
    /// </summary>
    [WebMethod]
    public void LoadStudents(string expression)
    {
        MobileCommon.ReturnObject returnData = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

        if (HeaderAuthorization())
        {
            // Arguments for LoadStudentNamesDistrict: district-level check on, data from all years
            // included, IncludeInAttendance passed as false. limitString caps the result at 12
            // rows.
            Boolean CheckDistrictLevel = true;
            Boolean IncludeDataFromAllYears = true;
            Boolean IncludeInAttendance = false;
            string limitString = "LIMIT 12";

            // An empty expression is replaced by a single space before the search.
            if (expression.Length < 1)
            {
                expression = " ";
            }

            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            DataTable dt_data = NorleTro.Student.LoadStudentNamesDistrict(CheckDistrictLevel, limitString, expression, yearXXYY, IncludeDataFromAllYears, IncludeInAttendance);
            if (dt_data.Rows.Count > 0)
            {
                //Add Photo URL
                dt_data = MobileCommon.GetStudentPhotos(dt_data);
                returnData.statusCode = "OK";
                returnData.dt_Data = dt_data;
            }
            else {

                returnData.statusCode = "No students found.";
            }
        }
        else {

            returnData.statusCode = "LoggedOut";
        }

        var strJsonToReturn = JsonConvert.SerializeObject(returnData, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns one student's demographic rows from MobileCommon.LoadStudentDemoByRefNum, or "No
    /// students found." when that lookup returns no rows. StuRefNum is passed through unchanged.
    /// </summary>
    [WebMethod]
    public void LoadStudentInfo(string StuRefNum)
    {
        MobileCommon.ReturnObject returnData = new MobileCommon.ReturnObject();
        
        if (HeaderAuthorization())
        {
            // Get the students demographic data
            DataTable dt_data = MobileCommon.LoadStudentDemoByRefNum(StuRefNum);
            if (dt_data.Rows.Count > 0)
            {
                returnData.statusCode = "OK";
                returnData.dt_Data = dt_data;
            }
            else
            {

                returnData.statusCode = "No students found.";
            }
        }
        else {

            returnData.statusCode = "LoggedOut";
        }

        var strJsonToReturn = JsonConvert.SerializeObject(returnData, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Loads the contacts of one family for the current year. yearXXYY must parse as a 16-bit
    /// number because it is converted with Convert.ToInt16 before the call.
    /// </summary>
    [WebMethod]
    public void LoadContactInfo(string famRefNum)
    {
        MobileCommon.ReturnObject returnData = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            // Get the contact data
            DataTable dt_data = TalveLia.Contact.LoadContactInfo(famRefNum, Convert.ToInt16(yearXXYY), zenretixAdminConnection);
            if (dt_data.Rows.Count > 0)
            {
                returnData.statusCode = "OK";
                returnData.dt_Data = dt_data;
            }
            else
            {
                returnData.statusCode = "No contacts found.";
            }
        }
        else {

            returnData.statusCode = "LoggedOut";
        }

        var strJsonToReturn = JsonConvert.SerializeObject(returnData, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns the contacts linked to one student from MobileCommon.LoadStudentContactsByStuRefNum,
    /// or "No contacts found." when there are none.
    /// </summary>
    [WebMethod]
    public void LoadStudentContacts(string StuRefNum)
    {
        MobileCommon.ReturnObject returnData = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            // Get the students contacts
            DataTable dt_data = MobileCommon.LoadStudentContactsByStuRefNum(StuRefNum);
            if (dt_data.Rows.Count > 0)
            {
                returnData.statusCode = "OK";
                returnData.dt_Data = dt_data;
            }
            else
            {
                returnData.statusCode = "No contacts found.";
            }
        }
        else {

            returnData.statusCode = "LoggedOut";
        }

        var strJsonToReturn = JsonConvert.SerializeObject(returnData, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Unlike the table-based loaders, this returns a typed list of MobileCommon.Schedule inside
    /// ScheduleGradesItems. A null list and an empty list both produce "No schedule found.".
    /// </summary>
    [WebMethod]
    public void GetStudentScheduleGradesDetail(string StuRefNum)
    {
        // Create data Object
        MobileCommon.ScheduleGradesItems returnData = new MobileCommon.ScheduleGradesItems();

        if (HeaderAuthorization())
        {
            MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            List<MobileCommon.Schedule> ScheduleList = MobileCommon.GetStudentScheduleGradesDetail(StuRefNum, yearXXYY, zenretixAdminConnection);
            if (ScheduleList != null && ScheduleList.Count > 0)
            {
                returnData.statusCode = "OK";
                returnData.dt_Data = ScheduleList;
            }
            else
            {

                returnData.statusCode = "No schedule found.";
            }
        }
        else {

            returnData.statusCode = "LoggedOut";
        }
        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnData, Formatting.Indented);
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns the schedule table from MobileCommon.GetStudentScheduleDetail. The null check turns
    /// a missing table into the not-found status instead of an exception.
    /// </summary>
    [WebMethod]
    public void LoadStudentSchedule(string StuRefNum)
    {
        MobileCommon.ReturnObject returnData = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            // Get the students schedule data
            DataTable dt_data = MobileCommon.GetStudentScheduleDetail(StuRefNum);

            if (dt_data != null && dt_data.Rows.Count > 0)
            {
                returnData.statusCode = "OK";
                returnData.dt_Data = dt_data;
            }
            else
            {
                returnData.statusCode = "No schedule found.";
            }
        }
        else {

            returnData.statusCode = "LoggedOut";
        }
        var strJsonToReturn = JsonConvert.SerializeObject(returnData, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns attendance detail from MobileCommon.GetStudentAttendanceDetail, with the same
    /// null-or-empty handling as LoadStudentSchedule.
    /// </summary>
    [WebMethod]
    public void LoadStudentAttendance(string StuRefNum)
    {
        MobileCommon.ReturnObject returnData = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            // Get the students attendance data
            DataTable dt_data = MobileCommon.GetStudentAttendanceDetail(StuRefNum);

            if (dt_data != null && dt_data.Rows.Count > 0)
            {
                returnData.statusCode = "OK";
                returnData.dt_Data = dt_data;
            }
            else
            {
                returnData.statusCode = "No attendance detail found.";
            }
        }
        else {
            returnData.statusCode = "LoggedOut";
        }
        var strJsonToReturn = JsonConvert.SerializeObject(returnData, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Takes the auth key and the school year as parameters instead of using the header and the
    /// current year. On success the building table is serialized directly without a status wrapper.
    /// On failed login the body is an empty string.
    /// </summary>
    [WebMethod]
    public void LoadBuildingsOLD(string authkey, string current_school_year)
    {
        string strJsonToReturn = "";
        if (Convert.ToBoolean(MobileLogin(authkey).loggedIn))
        {
            strJsonToReturn = JsonConvert.SerializeObject(Lic_Specs.GetBuildings(current_school_year), Formatting.Indented);
        }
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Passes every form field unchanged to MobileCommon.InsertStudentDisciplineReferral and
    /// returns that helper's own result object, so statusCode and data both come from the helper.
    /// </summary>
    [WebMethod]
    public void InsertDisciplineReferral(string stuRefNum, string sDate, string sTime, string reportingPerson, string violationCode, string incidentLocation, string locations, string consequenceCode1, string consequenceCode2, string severity, string motivation, string comment)
    {
        // Create data Object
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        if (HeaderAuthorization())
        {
            // Insert/Update Discipline
            returnObject = MobileCommon.InsertStudentDisciplineReferral(stuRefNum, sDate, sTime, reportingPerson, violationCode, incidentLocation, locations, consequenceCode1, consequenceCode2, severity, motivation, comment);
        }
        else
        {
            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);

        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Passes the communication fields unchanged to MobileCommon.InsertStudentCommunication and
    /// returns the helper's result object as is.
    /// </summary>
    [WebMethod]
    public void InsertStudentCommunication(string stuRefNum, string sDate, string sTime, string reportingPerson, string reason, string action, string detail)
    {
        // Create data Object
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            // Insert communication log
            returnObject = MobileCommon.InsertStudentCommunication(stuRefNum, sDate, sTime, reportingPerson, reason, action, detail);
        }
        else {
            returnObject.statusCode = "LoggedOut";
        }
        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);

        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// OK is set before the list is loaded, so an empty discipline list is still reported as OK,
    /// unlike the loaders that check a row count.
    /// </summary>
    [WebMethod]
    public void LoadStudentDiscipline(string stuRefNum)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            returnObject.statusCode = "OK";
            returnObject.dt_Data = MobileCommon.LoadStudentDisciplineList(stuRefNum);
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns the picker lists from MobileCommon.LoadDisciplinePickers in
    /// ReturnDisciplinePickers.Pickers; stuRefNum is forwarded to that helper.
    /// </summary>
    [WebMethod]
    public void LoadDisciplinePickers(string stuRefNum)
    {
        MobileCommon.ReturnDisciplinePickers returnObject = new MobileCommon.ReturnDisciplinePickers();

        if (HeaderAuthorization())
        {
            returnObject.statusCode = "OK";
            returnObject.Pickers = MobileCommon.LoadDisciplinePickers(stuRefNum);
        }
        else {

            returnObject.statusCode = "No records found.";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns the rows from MobileCommon.LoadStudentCommunication called with "ALL" as its second
    /// argument; an empty result gives "No records found.".
    /// </summary>
    [WebMethod]
    public void LoadStudentCommunication(string stuRefNum)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            // Get Communication data
            DataTable dt_data = MobileCommon.LoadStudentCommunication(stuRefNum, "ALL");
            
            if (dt_data.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_data;
            }
            else
            {
                returnObject.statusCode = "No records found.";
            }
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    [WebMethod]
    public void LoadStudentDisciplineRefferals(string stuRefNum)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            // Get Communication data
            DataTable dt_data = MobileCommon.LoadStudentCommunication(stuRefNum, "ALL");

            if (dt_data.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_data;
            }
            else
            {
                returnObject.statusCode = "No records found.";
            }
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns the current year's building table from Lic_Specs.GetBuildings, the same source
    /// MessageCenterLoginCheck uses to list admin tables.
    /// </summary>
    [WebMethod]
    public void LoadBuildings()
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

        if (HeaderAuthorization())
        {
            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            DataTable dt_data = Lic_Specs.GetBuildings(yearXXYY);

            if (dt_data.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_data;
            }
            else
            {
                returnObject.statusCode = "No contacts found.";
            }
        }
            else
            {

                returnObject.statusCode = "LoggedOut";
            }

            // Return JSON
            var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(strJsonToReturn);
            HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Authorizes through MobileLogin with a key passed as a parameter. The body is always wrapped
    /// in brackets: one object with IsEnabled and PhoneNumber on success, and "[]" when login
    /// fails, because strJsonToReturn then stays empty.
    /// </summary>
    [WebMethod]
    public void LoadPhoneNumber(string authkey)
    {
        string strJsonToReturn = "";
        if (Convert.ToBoolean(MobileLogin(authkey).loggedIn))
        {
            PhoneSMSSettings Settings = PhoneSMS.LoadSettings();
            var tempDat = new PhoneNumberClass
            {
                IsEnabled = Convert.ToString(Settings.IsEnabled),
                PhoneNumber = Settings.PhoneNumber
            };
      
            strJsonToReturn = JsonConvert.SerializeObject(tempDat, Formatting.Indented);
        }
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write("[" + strJsonToReturn + "]");
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Reads activity codes and names from a per-building table, sorted by ActivityName. The table
    /// name is the digits of buildingNum followed by _Activities_DefsMain, so "003" gives
    /// 003_Activities_DefsMain with its leading zeros kept.
    /// </summary>
    [WebMethod]
    public void LoadActivities(string buildingNum)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        
        if (HeaderAuthorization())
        {
            string TableName = SqlDigits(buildingNum) + "_Activities_DefsMain";
            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , ActivityCode , ActivityName FROM " + TableName + " ORDER BY ActivityName;");
            if (dt_data.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_data;
            }
            else
            {

                returnObject.statusCode = "No activities found.";
            }
        }
        else {
            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Builds a two-column table of the tags used by current students who are members and included
    /// in attendance, optionally for one building. It starts with an "Any Tag" row when tags exist
    /// and holds only a "No Tag" row when none do, so the status is OK in both cases.
    /// </summary>
    [WebMethod]
    public void LoadStudentTags(string buildingNum)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

        if (HeaderAuthorization())
        {
            DataTable AllTags = new DataTable();

            // Both columns are strings, so the sentinel labels can sit in TagNumber next to real
            // tag numbers.
            DataColumn dataColumn = new DataColumn();

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "TagNumber";
            AllTags.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Tag";
            AllTags.Columns.Add(dataColumn);

            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);

            string Students_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string Tags_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Tags", yearXXYY);

            string bldgSQLClause = "";
            // A building number of 0 leaves out the building filter so tags from every building
            // are listed; any other value filters on the digits of buildingNum. buildingNum must
            // parse as Int16 here.
            if (Convert.ToInt16(buildingNum) != 0)
            {
                bldgSQLClause = "AND s.DbBuildingNumber = " + SqlDigits(buildingNum) + " ";
            }
            // The LEFT JOIN keeps students whose TagNumber has no row in the tags table, GROUP BY
            // gives one row per tag, and only students with a positive TagNumber count.
            DataTable selectedTags = DataAccess.RunSqlQuerywithDataTable("SELECT tt.TagNumber ,  tt.Tag FROM " + Students_TableName + " s LEFT JOIN " + Tags_TableName + " tt ON (tt.TagNumber = s.TagNumber) WHERE s.IsMember = 1 " + bldgSQLClause + "AND s.IncludeInAttendance = 1 AND s.TagNumber>0 GROUP BY tt.Tag, tt.TagNumber ORDER BY tt.Tag;");

            if (selectedTags.Rows.Count > 0)
            {
                DataRow TagRow = AllTags.NewRow();
                TagRow["TagNumber"] = "Any Tag";
                TagRow["Tag"] = "Any Tag";
                AllTags.Rows.Add(TagRow);

                foreach (DataRow AllowedTag in selectedTags.Rows)
                {
                    TagRow = AllTags.NewRow();
                    TagRow["TagNumber"] = AllowedTag["TagNumber"].ToString();
                    TagRow["Tag"] = AllowedTag["Tag"].ToString();
                    AllTags.Rows.Add(TagRow);
                }
            }
            else
            {
                DataRow TagRow = AllTags.NewRow();
                TagRow["TagNumber"] = "No Tag";
                TagRow["Tag"] = "No Tag";
                AllTags.Rows.Add(TagRow);
            }

            returnObject.statusCode = "OK";
            returnObject.dt_Data = AllTags;
        }
        else
        {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }
    
    /// <summary>
    /// Lists the distinct route and shuttle bus numbers of current-year students. The exact string
    /// "000" means all buildings; any other value filters both halves of the query on the digits of
    /// buildingNum, so "0" filters on building 0 instead of listing all.
    /// </summary>
    [WebMethod]
    public void LoadBusRoutes(string buildingNum)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

        if (HeaderAuthorization())
        {
            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);

            string Students_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string StudentBusInfo_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("studentbusinfo", yearXXYY);

            string bldgSQLClause = "";
            if (buildingNum.Equals("000"))
            {
                // UNION merges the two columns into one and removes duplicates, so a bus used both
                // as a route and as a shuttle appears once. The result column takes the name
                // RouteBusNumber from the first SELECT, which is why ORDER BY can name it.
                bldgSQLClause = "SELECT sbi.RouteBusNumber FROM " + Students_TableName + " s JOIN " + StudentBusInfo_TableName + " sbi ON sbi.StuRefNum=s.StuRefNum WHERE sbi.RouteBusNumber IS NOT NULL UNION SELECT sbi.ShuttleBus FROM " + Students_TableName + " s JOIN " + StudentBusInfo_TableName + " sbi ON sbi.StuRefNum=s.StuRefNum WHERE sbi.ShuttleBus IS NOT NULL ORDER BY RouteBusNumber;";
            }
            else
            {
                bldgSQLClause = "SELECT sbi.RouteBusNumber FROM " + Students_TableName + " s JOIN " + StudentBusInfo_TableName + " sbi ON sbi.StuRefNum=s.StuRefNum WHERE sbi.RouteBusNumber IS NOT NULL AND s.DbBuildingNumber = " + SqlDigits(buildingNum) + " UNION SELECT sbi.ShuttleBus FROM " + Students_TableName + " s JOIN " + StudentBusInfo_TableName + " sbi ON sbi.StuRefNum=s.StuRefNum WHERE sbi.ShuttleBus IS NOT NULL AND s.DbBuildingNumber = " + SqlDigits(buildingNum) + " ORDER BY RouteBusNumber;";
            }
            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable(bldgSQLClause);
            if (dt_data.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_data;
            }
            else
            {

                returnObject.statusCode = "No bus routes found.";
            }
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns the grade levels in use, with kindergarten groups listed by their description,
    /// ordered by a SortOrder that the code computes rather than SQL.
    /// </summary>
    [WebMethod]
    public void LoadGrades(string buildingNum)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());
        if (HeaderAuthorization())
        {
            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            string strBuilding = "";
            if (buildingNum.Equals("000"))
            {
                // strBuilding is the WHERE clause of the second SELECT, which joins kindergarten
                // groups and is limited to grade 0 students. For "000" it carries no building
                // condition.
                strBuilding = "WHERE s.Grade = 0;";
            }
            else { 
                strBuilding = "WHERE DbBuildingNumber = " + SqlDigits(buildingNum) + " AND s.Grade = 0;";
            }
            string Students_TableName = yearXXYY + "_Students";
            string KindergartenGroup_TableName = "static_kindergartengroups";
            // Grade and GradeNumber are cast to text so numeric grades and kindergarten
            // descriptions can share columns. Kindergarten rows get a GradeNumber of K followed by
            // the group type, for example K2.
            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , CAST(Grade AS CHAR) AS GradeNumber , 0 AS SortOrder FROM " + Students_TableName + " WHERE Grade <> 98 UNION SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , CONCAT('K', CAST(KindergartenGroupType AS CHAR)) AS GradeNumber , 0 AS SortOrder FROM " + Students_TableName + " s JOIN " + KindergartenGroup_TableName + " x ON s.KindergartenGroup = x.KindergartenGroupType " + strBuilding);
            for (int gradesIndex = 0; gradesIndex < (dt_data.Rows.Count); gradesIndex++)
            {
                string strGrade = dt_data.Rows[gradesIndex]["Grade"].ToString();
                string strGradeNumber = dt_data.Rows[gradesIndex]["GradeNumber"].ToString();
                // The listed kindergarten descriptions take SortOrder 0 to 6 in the order shown.
                // Other rows get their GradeNumber followed by a 7, parsed as an integer: grade 1
                // becomes 17, grade 9 becomes 97, grade 10 becomes 107 and grade 0 becomes 7. All
                // of these sort after the kindergarten codes.
                switch (strGrade)
                {
                    case "KA":
                        dt_data.Rows[gradesIndex]["SortOrder"] = 0;
                        break;
                    case "KB":
                        dt_data.Rows[gradesIndex]["SortOrder"] = 1;
                        break;
                    case "KC":
                        dt_data.Rows[gradesIndex]["SortOrder"] = 2;
                        break;
                    case "KD":
                        dt_data.Rows[gradesIndex]["SortOrder"] = 3;
                        break;
                    case "EC":
                        dt_data.Rows[gradesIndex]["SortOrder"] = 4;
                        break;
                    case "HK":
                        dt_data.Rows[gradesIndex]["SortOrder"] = 5;
                        break;
                    case "KG":
                        dt_data.Rows[gradesIndex]["SortOrder"] = 6;
                        break;
                    default:
                        dt_data.Rows[gradesIndex]["SortOrder"] = Convert.ToInt32(strGradeNumber + "7");
                        break;
                }
                
            }
            // Sorting through a DataView and copying back with ToTable applies the computed
            // SortOrder, since the SQL itself has no ORDER BY.
            DataView dv = new DataView(dt_data);
            dv.Sort = "SortOrder";
            dt_data = dv.ToTable();
            if (dt_data.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_data;
            }
            else
            {

                returnObject.statusCode = "No grade levels found.";
            }
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Lists one building's courses for the current year as CourseNum plus a "number-name" label,
    /// skipping courses with an empty name.
    /// </summary>
    [WebMethod]
    public void LoadCourses(string buildingNum)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());
        
        if (HeaderAuthorization())
        {
            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            // buildingNum must parse as Int16; it selects the year-and-building Courses table.
            string TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, Convert.ToInt16(buildingNum));
            // The UNION adds a placeholder row with CourseNum 0 and a dashed name, which sorts
            // ahead of any positive course number. Because of this row, the query returns at least
            // one row whenever it runs.
            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum , CONCAT(CourseNum, '-',CourseName) AS CourseName FROM " + TableName + " WHERE CourseName <> '' UNION SELECT 0 AS CourseNum , '--------' AS CourseName ORDER BY CourseNum;");
            if (dt_data.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_data;
            }
            else
            {

                returnObject.statusCode = "No courses found.";
            }
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Returns the saved recordings whose AutoSequenceID equals the escaped value, serialized as a
    /// bare table without a status wrapper. An unauthorized call gets an empty body.
    /// </summary>
    [WebMethod]
    public void LoadASavedMessaged(string authkey, string AutoSequenceID)
    {
        string strJsonToReturn = "";
        if (HeaderAuthorization())
        {
            string TableName = "phone_saved_recordings";
           
            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, RecordingName, RecordUrl FROM " + TableName + " WHERE AutoSequenceID = '" + SqlEscape(AutoSequenceID) + "';");
            foreach (DataRow dr in dt_data.Rows)
            {
                // RecordUrl is URL-encoded so it travels as a single value; HttpUtility.UrlEncode
                // turns a space into + and a slash into %2f.
                dr["RecordUrl"] = (HttpUtility.UrlEncode(dr["RecordUrl"].ToString()));
            }
            strJsonToReturn = JsonConvert.SerializeObject(dt_data, Formatting.Indented);
        }
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Lists all saved recordings with their RecordUrl values URL-encoded, wrapped in a status
    /// object.
    /// </summary>
    [WebMethod]
    public void LoadSavedRecording()
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();

        if (HeaderAuthorization())
        {
            string TableName = "phone_saved_recordings";

            DataTable dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, RecordingName, RecordUrl FROM " + TableName + ";");
            foreach (DataRow dr in dt_data.Rows)
            {
                dr["RecordUrl"] = (HttpUtility.UrlEncode(dr["RecordUrl"].ToString()));
            }
            if (dt_data.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_data;
            }
            else
            {

                returnObject.statusCode = "No recordings found.";
            }
        }
        else
        {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Hands the raw data string to MobileCommon.SendMessages and returns its
    /// CalneRex.MessageCenter.ReturnMessageClass. This method sets statusCode itself only when
    /// authorization fails.
    /// </summary>
    [WebMethod]
    public void SendMessages(string data)
    {
        // Create data Object
        CalneRex.MessageCenter.ReturnMessageClass returnObject = new CalneRex.MessageCenter.ReturnMessageClass();

        if (HeaderAuthorization()) { 
            // Send Email
            returnObject = MobileCommon.SendMessages(data);
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);

        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Returns the call log when MessageType is "1" and the SMS log for any other value. Rows are
    /// filtered to UpdateDate days from fromDate to toDate inclusive.
    /// </summary>
    [WebMethod]
    public void MessageCenterLogs(string MessageType, string fromDate, string toDate)
    {
        //First Update Status
        // Get fromDate and toDate.
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        
        if (HeaderAuthorization())
        {
            //First convert formdate and todate to proper format
            DateTime fromTime = Convert.ToDateTime(fromDate);
            // Both bounds are rewritten as month/day/year without leading zeros or a time of day.
            // That is the form the # date literals in the RowFilter below read, and any time the
            // caller sent is dropped.
            fromDate = fromTime.Month.ToString() + "/" +
                fromTime.Day.ToString() + "/" +
                fromTime.Year.ToString();
            DateTime toTime = Convert.ToDateTime(toDate);
            toDate = toTime.Month.ToString() + "/" +
                toTime.Day.ToString() + "/" +
                toTime.Year.ToString();

            string CallTableName = "phone_call_log";
            string SMSTableName = "phone_sms_log";
            // Time holds only the date part of UpdateDate in mm/dd/yyyy form and is what the
            // filter and sort use, while UpdateDate keeps the date and time for display.
            string dtSqlCallMessages = "SELECT FamName, ToNumber, CallStatus AS Status, ZENRETIXUser, SendLocation,  Date_Format(UpdateDate, '%m/%d/%Y %h:%i %p') AS UpdateDate, Date_Format(UpdateDate, '%m/%d/%Y') AS Time FROM " + CallTableName + " ORDER BY AutoSequenceID DESC;";
            string dtSqlSMSMessages = "SELECT  FamName, ToNumber, SMSStatus AS Status, ZENRETIXUser, SendLocation, Date_Format(UpdateDate, '%m/%d/%Y %h:%i %p') AS UpdateDate, Date_Format(UpdateDate, '%m/%d/%Y') AS Time FROM "+ SMSTableName + " ORDER BY AutoSequenceID DESC;";

            if (MessageType.Equals("1"))
            {
                // Runs before the SELECT, so the rows read next include any status changes that
                // UpdateCallStatus stores.
                UpdatePhoneCallLog();
                DataTable dt_data = DataAccess.RunSqlQuerywithDataTable(dtSqlCallMessages);

                DataView dv = dt_data.DefaultView;
                dv.Sort = "Time DESC";
                dv.RowFilter = "Time >= #" + fromDate + "# AND Time <= #" + toDate + "#";
                DataTable Filtered = dv.ToTable();
                if (Filtered.Rows.Count > 0)
                {
                    returnObject.statusCode = "OK";
                    returnObject.dt_Data = Filtered;
                }
                else
                {
                    returnObject.statusCode = "No messages found.";
                }
            }
            else
            {
                // no status update
                DataTable dt_data = DataAccess.RunSqlQuerywithDataTable(dtSqlSMSMessages);
                // Same date filter and sort as the call branch, but no status refresh runs first.
                DataView dv = dt_data.DefaultView;
                dv.Sort = "Time DESC";
                dv.RowFilter = "Time >= #" + fromDate + "# AND Time <= #" + toDate + "#";
                DataTable Filtered = dv.ToTable();
                foreach (DataRow dr in Filtered.Rows)
                {
                    // SMS rows have UpdateDate rewritten as month-day-year followed by the time of
                    // day with seconds; an entry at 1:05 PM ends in 13:05:00.
                    DateTime Moysle = Convert.ToDateTime(dr["UpdateDate"].ToString()); ;
                    string DarDaBulis = Moysle.Month.ToString() + "-" +
                        Moysle.Day.ToString() + "-" +
                        Moysle.Year.ToString() + " " +
                        Moysle.TimeOfDay.ToString();
                    dr["UpdateDate"] = DarDaBulis;
                }
                if (Filtered.Rows.Count > 0)
                {
                    returnObject.statusCode = "OK";
                    returnObject.dt_Data = Filtered;
                }
                else
                {
                    returnObject.statusCode = "No messages found.";
                }
            }
        }
        else
        {
            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);

        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Walks the call-log rows whose CallStatus is queued or ringing, newest first, and passes each
    /// non-empty CallUUID with its current status to PhoneSMS.UpdateCallStatus. Rows without a
    /// CallUUID are skipped.
    /// </summary>
    protected void UpdatePhoneCallLog()
    {
        string CallTableName = "phone_call_log";
 
        DataTable dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT CallUUID, FamName, ToNumber, CallStatus, AnsweredBy, UpdateDate, Date_Format(UpdateDate, '%m/%d/%Y') AS CallTime FROM " + CallTableName + " WHERE CallStatus = 'queued' OR CallStatus = 'ringing'  ORDER BY AutoSequenceID DESC;");
        foreach (DataRow dataRow in dt_data.Rows)
        {
            if (dataRow["CallUUID"].ToString().Length > 0)
            {
                PhoneSMS.UpdateCallStatus(dataRow["CallUUID"].ToString(), dataRow["CallStatus"].ToString());
            }

        }
    }

    /// <summary>
    /// Checks the date by attempting Convert.ToDateTime and, if it parses, returns the one-row
    /// district attendance total from GetAttendanceTotals.
    /// </summary>
    [WebMethod]
    public void LoadDistrictAttendanceTotals(string date)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

        if (HeaderAuthorization())
        {
            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            bool BlnDate = false;
            try
            {
                // The parsed value is discarded; GetAttendanceTotals receives the original string.
                Convert.ToDateTime(date);
                BlnDate = true;
            }
            catch
            {
                returnObject.statusCode = "Invalid date.";
            }
            if (BlnDate)
            {
                DataTable dt_attendance = GetAttendanceTotals(yearXXYY, date);
                // GetAttendanceTotals returns an empty table when the year has no school days,
                // which ends up as the no-data status here.
                if (dt_attendance != null)
                {
                    if (dt_attendance.Rows.Count > 0)
                    {
                        returnObject.statusCode = "OK";
                        returnObject.dt_Data = dt_attendance;
                    }
                    else {
                        returnObject.statusCode = "No attendance data found.";
                    }
                }
                else
                {
                    returnObject.statusCode = "No attendance data found.";
                }
            }

        }
        else {

            returnObject.statusCode = "LoggedOut";
        }
        
            // Return JSON
            var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(strJsonToReturn);
            HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Computes district-wide attendance for a single school day. It finds the day number nearest
    /// the date, gets per-building raw attendance, totals it per grade and building, and sums those
    /// rows into one row. That row holds Date, Count, Member, Attend, AbsE, AbsU, AbsT, PercentAtt
    /// and ADA.
    /// </summary>
    protected DataTable GetAttendanceTotals(string yearXXYY, string date)
    {
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Based on dsZENRETIX_Admin_DataReports_Attendance_Totals_By_Grade_V3
        DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, zenretixAdminConnection);
        
        // If no days found - return an empty table
        if (dt_days.Rows.Count == 0)
        {
            return new DataTable();
        }

        string today = date;
        try
        {
            Convert.ToDateTime(today);
        }
        catch
        {
            // Do nothing
        }

        // FirstDayNum comes from the first row of building 0's SysInfo_AdminInfo table for the
        // year and serves as the fallback day below.
        int FirstDayNum = Convert.ToInt32(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0) + ";", zenretixAdminConnection).Rows[0]["FirstSchoolDayNumber"]);

        // A result of 0 means no nearby school day was found, and then the first school day is
        // used. dayNum and dayNumEnd are equal, so each BETWEEN below covers exactly one day.
        string dayNum = (Common_thread_safe.FindClosestDayNumber(today, yearXXYY, true, zenretixAdminConnection)).ToString();
        string dayNumEnd = dayNum;
        if (dayNum == "0")
        {
            dayNum = dayNumEnd = FirstDayNum.ToString();
        }
        string DayDateFromDayNum = "";
        // DayDateFromDayNum stays empty when the day number has no row in dt_days, and that empty
        // text then becomes the Date of the result.
        DataRow[] foundRows = dt_days.Select("DayNumber=" + dayNum);
        if (foundRows.Length > 0)
        {
            DayDateFromDayNum = foundRows[0]["DayDate"].ToString();
        }

        // Create a list of buildings in the district
        Int16 buildingNumberMax = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] dataSchoolSpecsPerBuilding = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        dataSchoolSpecsPerBuilding = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out buildingNumberMax, zenretixAdminConnection);
        // buildingNumberList holds each building's license number in license order and is passed
        // with its length to both attendance helpers.
        int[] buildingNumberList = new int[buildingNumberMax];
        for (int buildingIndex = 0; buildingIndex < buildingNumberMax; buildingIndex++)
        {
            buildingNumberList[buildingIndex] = Convert.ToInt32(dataSchoolSpecsPerBuilding[buildingIndex].lic_Number);
        }

        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableAttendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string tableKindergartenGroups = "static_kindergartengroups";
        string tableBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // Raw data leaves out rows with AMcode or PMcode 5, grade 98, a blank name or
        // IncludeInAttendance other than 1. A NULL day number or code becomes 0.
        DataTable rawAttendance = RalraTo.Attendance_thread_safe.CalcAttendanceSpecialDays_MultipleBuildings("SELECT s.StuRefNum , s.Grade , s.Gender , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.BuildingNumber , s.DBBuildingNumber , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode , a.DayNumber AS dummydaynum FROM " + tableStudents + " s JOIN " + tableAttendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + dayNum + " AND " + dayNumEnd + " WHERE s.LastName <> '' AND s.FirstName <> '' AND s.Grade <> 98 AND a.AMcode <> 5 AND a.PMcode <> 5 AND s.IncludeInAttendance = 1; ", yearXXYY, zenretixAdminConnection, buildingNumberMax, buildingNumberList);

        // Shared FROM and WHERE for the per-grade shell: one row per building and grade, with
        // kindergarten students split by group and named by group description, and every total
        // column starting at zero.
        string attendanceByGradeQuery = ", IFNULL(x.BuildingName,'') AS BuildingName , s.BuildingNumber , s.DbBuildingNumber , s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , 0.0 AS Days , 0 AS Count , 0.0 AS Member , 0.0 AS Attend , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.00 AS ADA , 0.00 AS PercentAtt , 0.00 AS ADM FROM " + tableStudents + " s JOIN " + tableAttendance + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + dayNum + " AND " + dayNumEnd + " LEFT JOIN " + tableBuildings + " x ON x.BuildingNumber = s.BuildingNumber LEFT JOIN " + tableKindergartenGroups + " kg ON kg.KindergartenGroupType=s.KinderGartenGroup WHERE s.LastName <> '' AND s.FirstName <> '' AND s.Grade <> 98 AND s.IncludeInAttendance = 1 ";
        
        // The Gender column is no longer needed, it was only present to break the data into M and F categories
        DataTable dtGrades = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT 'Total' AS Gender" + attendanceByGradeQuery, zenretixAdminConnection);
        
        // CalcAttendanceTotalsByGradeAndBuilding fills the zeroed shell rows from rawAttendance
        // for the day range, and its result replaces dtGrades.
        dtGrades = RalraTo.Attendance_thread_safe.CalcAttendanceTotalsByGradeAndBuilding(rawAttendance, dtGrades, dayNum, dayNumEnd, yearXXYY, buildingNumberMax, buildingNumberList, zenretixAdminConnection, false);

        // dtGrades now contains the calc totals for each building and grade combination
        // check the Days for the rows and determine if they all have the same days or not.
        // This should not happen with the way the attendance plugin calcs them
        DataTable dtGrades2 = dtGrades.Clone();
        // Rows are copied into dtGrades2 in order of grade, kindergarten group, building and
        // gender. Each row's Days is compared with the first row's Days, and a single difference
        // sets BlnAllSame to false.
        DataRow[] drGradeRows = dtGrades.Select("", "Grade, KindergartenGroup, BuildingNumber, DbBuildingNumber, Gender");
        bool BlnAllSame = true;
        bool BlnFirstDayValueSet = false;
        double FirstDayValue = 0;
        foreach (DataRow drGradeRow in drGradeRows)
        {
            dtGrades2.ImportRow(drGradeRow);
            if (BlnFirstDayValueSet)
            {
                // Days is converted with Convert.ToInt16, which rounds fractional values, so 4.4
                // and 4.0 compare as equal.
                if (Convert.ToInt16(drGradeRow["Days"]) != FirstDayValue)
                {
                    BlnAllSame = false;
                }
            }
            else
            {
                FirstDayValue = Convert.ToInt16(drGradeRow["Days"]);
                BlnFirstDayValueSet = true;
            }
        }
        string strADA_ADM_Sql = "";
        // Only need ADM if the days for the rows are all the same. otherwise will just result in an invalid value returned
        if (BlnAllSame)
        {
            // With equal days, ADA and ADM are numeric columns that later receive summed values;
            // with mixed days they are character columns, so ADM can hold an empty string.
            strADA_ADM_Sql = ", 0.00 AS ADA , 0.00 AS ADM ";
        }
        else {
            strADA_ADM_Sql = ", CAST(0.00 AS CHAR) AS ADA , CAST(0.00 AS CHAR) AS ADM ";
        }

        // Default a First data row to 0 actual values
        DataTable dtTotals = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT '" + DayDateFromDayNum + "' AS Date , SPACE(6) Gender , 0 AS Count , 0.0 AS Member , 0.0 AS Attend , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.00 AS PercentAtt " + strADA_ADM_Sql + "FROM " + tableStudents + " WHERE Gender = 'T';", zenretixAdminConnection);
        DataRow dr = dtTotals.NewRow();
        
        dr["Date"] = DayDateFromDayNum;
        dr["Gender"] = "Total";
        dr["Count"] = 0;
        dr["Member"] = 0.0;
        dr["Attend"] = 0.0;
        dr["AbsE"] = 0.0;
        dr["AbsU"] = 0.0;
        dr["AbsT"] = 0.0;
        dr["ADA"] = 0.0;
        dr["PercentAtt"] = 0.0;
        dr["ADM"] = 0.0;
        dtTotals.Rows.Add(dr);
        // With no grade rows every total is 0. Otherwise each total is a sum over all rows,
        // because the SELECT above set every row's Gender to 'Total'.
        if (dtGrades2.Rows.Count > 0)
        {
            dtTotals.Rows[0]["Count"] = dtGrades2.Compute("SUM(count)", "Gender='Total'");
            dtTotals.Rows[0]["Member"] = dtGrades2.Compute("SUM(Member)", "Gender='Total'");
            dtTotals.Rows[0]["Attend"] = dtGrades2.Compute("SUM(Attend)", "Gender='Total'");
            dtTotals.Rows[0]["AbsE"] = dtGrades2.Compute("SUM(AbsE)", "Gender='Total'");
            dtTotals.Rows[0]["AbsU"] = dtGrades2.Compute("SUM(AbsU)", "Gender='Total'");
            dtTotals.Rows[0]["AbsT"] = dtGrades2.Compute("SUM(AbsT)", "Gender='Total'");
            decimal RAW_rawTotalMember = Convert.ToDecimal(dtGrades2.Compute("SUM(Member)", "Gender='Total'"));
            decimal RAW_rawTotalAttend = Convert.ToDecimal(dtGrades2.Compute("SUM(Attend)", "Gender='Total'"));
            // A zero membership total is replaced by 1 only for the division, so PercentAtt
            // becomes Attend times 100 instead of failing. Attend 450 over Member 500 gives 90.00,
            // and 0 over 0 gives 0.00. The Member column keeps the real sum.
            if (RAW_rawTotalMember == 0)
            {
                RAW_rawTotalMember = 1;
            }
            // Rounded to two decimal places with midpoints away from zero, so Attend 2 over Member
            // 3 gives 66.666… and becomes 66.67.
            decimal RAW_percentAttendance = Decimal.Round((RAW_rawTotalAttend / RAW_rawTotalMember) * 100, 2, MidpointRounding.AwayFromZero);
            dtTotals.Rows[0]["PercentAtt"] = RAW_percentAttendance;
            if (BlnAllSame)
            {
                dtTotals.Rows[0]["ADA"] = dtGrades2.Compute("SUM(ADA)", "Gender='Total'");
                dtTotals.Rows[0]["ADM"] = dtGrades2.Compute("SUM(ADM)", "Gender='Total'");
            }
            else {
                dtTotals.Rows[0]["ADA"] = 0;
                dtTotals.Rows[0]["ADM"] = "";
            }
        }
        else {
            dtTotals.Rows[0]["Count"] = 0;
            dtTotals.Rows[0]["Member"] = 0;
            dtTotals.Rows[0]["Attend"] = 0;
            dtTotals.Rows[0]["AbsE"] = 0;
            dtTotals.Rows[0]["AbsU"] = 0;
            dtTotals.Rows[0]["AbsT"] = 0;
            dtTotals.Rows[0]["ADA"] = 0;
            dtTotals.Rows[0]["PercentAtt"] = 0;
            dtTotals.Rows[0]["ADM"] = 0;
        }
        // Gender and ADM are removed before returning, so the JSON the caller gets carries ADA but
        // no ADM.
        dtTotals.Columns.Remove("Gender");
        dtTotals.Columns.Remove("ADM");
        return dtTotals;
    }

    /// <summary>
    /// Counts incoming discipline referrals with Completed 0 whose student is in the year's
    /// Students table, across the licensed buildings, and returns the total as text in Message.
    /// </summary>
    [WebMethod]
    public void LoadPendingDisciplineReferrals()
    {
        MobileCommon.ReturnGenericMessage returnObject = new MobileCommon.ReturnGenericMessage();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());
        
        if (HeaderAuthorization())
        {
            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);

            Int16 numBuildings = 0;
            Lic_Specs_thread_safe.SchoolSpecsData[] DataSpecsArray = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numBuildings, zenretixAdminConnection);

            Int16 howMany = 0;
            for (int buildingIndex = 0; buildingIndex < numBuildings; buildingIndex++)
            {
                int BldgNum = Convert.ToInt16(DataSpecsArray[buildingIndex].lic_Number);
                // A license entry with building number 0 is skipped; each other building has its
                // own IncomingDisciplineReferrals table for the year.
                if (!(BldgNum == 0))
                {
                    string TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                    string TableName2 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals", yearXXYY, BldgNum);

                    // COUNT(*) returns one row even when nothing matches, so the row check passes
                    // with HowMany 0 and adds nothing.
                    DataTable dt_noteCount = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT COUNT(*) AS HowMany, DATE_FORMAT(MIN(i.DateAndTime),'%b %d, %Y') AS OldestSubmission FROM " + TableName2 + " i JOIN " + TableName + " s ON i.StuRefNum = s.StuRefNum WHERE i.Completed = 0;", zenretixAdminConnection);
                    if (dt_noteCount.Rows.Count > 0)
                    {
                        // The running total is Int16, so a district total above 32767 makes
                        // Convert.ToInt16 throw an OverflowException.
                        howMany = Convert.ToInt16(howMany + (Convert.ToInt16(dt_noteCount.Rows[0]["HowMany"].ToString())));
                    }
                }
            }
            returnObject.statusCode = "OK";
            returnObject.Message = howMany.ToString();
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Lists substitute assignments active at the moment of the call, meaning StartDate is at or
    /// before now and EndDate is at or after it. Each row has the substitute's name, the covered
    /// teacher if any, formatted dates and times, and Yes or No access flags.
    /// </summary>
    [WebMethod]
    public void LoadSubstitutes()
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

        if (HeaderAuthorization())
        {
            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            string tableName_SysInfo_Substitutes = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Substitutes", yearXXYY);
            string tableName_SysInfo_Substitutes_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Substitutes_Teachers", yearXXYY);
            string tableName_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            // DateTime.Now is turned into text and reformatted by ReformatDateTimeForMySQL so it
            // can be compared with StartDate and EndDate as a quoted literal.
            string dtToday = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
            // The LEFT JOIN keeps assignments with no matching teacher; such rows show
            // TeacherNumber 0 when it is null, and a null TeacherName.
            DataTable dt_SubstituteTeachers = DataAccess.RunSqlQuerywithDataTable("SELECT st.AutoSequenceID, s.SubstituteNumber , CONCAT(s.FirstName, ' ', s.LastName) AS SubstituteName , IFNULL(st.TeacherNumber, 0) AS TeacherNumber , t.Teacher AS TeacherName , DATE_FORMAT(st.StartDate, '%c/%e/%Y') AS StartDate , DATE_FORMAT(st.StartDate, '%l:%i %p') AS StartTime , DATE_FORMAT(st.EndDate, '%c/%e/%Y') AS EndDate , DATE_FORMAT(st.EndDate, '%l:%i %p') AS EndTime , (CASE WHEN st.IsGradebookAccess = 1 THEN 'Yes' ELSE 'No' END) AS IsGradebookAccess , (CASE WHEN st.IsAttendanceAccess = 1 THEN 'Yes' ELSE 'No' END) AS IsAttendanceAccess , st.UpdateUsername , DATE_FORMAT(st.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tableName_SysInfo_Substitutes + " s JOIN " + tableName_SysInfo_Substitutes_Teachers +" st ON s.SubstituteNumber = st.SubstituteNumber LEFT JOIN " + tableName_SysInfo_Teachers +" t ON t.TeacherNumber = st.TeacherNumber WHERE st.StartDate <= '" + dtToday + "' AND st.EndDate >= '" + dtToday + "' ORDER BY st.StartDate, st.EndDate;");
            if (dt_SubstituteTeachers.Rows.Count > 0)
            {
                returnObject.statusCode = "OK";
                returnObject.dt_Data = dt_SubstituteTeachers;
            }
            else {

                returnObject.statusCode = "No Substitutes found.";
            }
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);

        HttpContext.Current.Response.End();
    }
   
    /// <summary>
    /// Uses the same date check as LoadDistrictAttendanceTotals, then returns one row with the
    /// day's date and the breakfast and lunch counts from GetMealsServed.
    /// </summary>
    [WebMethod]
    public void LoadDistrictMealsServed(string date)
    {
        MobileCommon.ReturnObject returnObject = new MobileCommon.ReturnObject();
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());

        if (HeaderAuthorization()) {

            string yearXXYY = "";
            Int16 maxBuildings = 0;
            Common_thread_safe.GetCurrentYearVars(out yearXXYY, out maxBuildings, zenretixAdminConnection);
            bool BlnDate = false;
            try
            {
                Convert.ToDateTime(date);
                BlnDate = true;
            }
            catch
            {
                returnObject.statusCode = "Invalid date.";
            }
            if (BlnDate)
            {
                DataTable dt_attendance = GetMealsServed(yearXXYY, date);
                if (dt_attendance != null)
                {
                    if (dt_attendance.Rows.Count > 0)
                    {
                        returnObject.statusCode = "OK";
                        returnObject.dt_Data = dt_attendance;
                    }
                    else {
                        returnObject.statusCode = "No meals served information found.";
                    }
                }
                else
                {
                    returnObject.statusCode = "No meals served information found.";
                }
            }
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Finds the school day nearest the date and counts that day's meal transactions for
    /// current-year students, returning a single row.
    /// </summary>
    protected DataTable GetMealsServed(string yearXXYY, string date)
    {
        MySqlConnection zenretixAdminConnection = new MySqlConnection(DataAccess.ConnectionString());
        DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, zenretixAdminConnection);
        string today = date;
        try
        {
            Convert.ToDateTime(today);
        }
        catch
        {
            // Do nothing
        }

        string dayNum = (Common_thread_safe.FindClosestDayNumber(today, yearXXYY, true, zenretixAdminConnection)).ToString();

        // The fallback here is day 1, not the FirstSchoolDayNumber that GetAttendanceTotals reads.
        if (dayNum == "0")
        {
            dayNum = "1";
        }

        string DayDateFromDayNum = "";
        DataRow[] foundRows = dt_days.Select("DayNumber=" + dayNum);
        if (foundRows.Length > 0)
        {
            DayDateFromDayNum = foundRows[0]["DayDate"].ToString();
        }

        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
        string dt_forMySQL = Common_thread_safe.ReformatDateForMySQL(DayDateFromDayNum);

        // Transaction types 100 to 102 count as Breakfast and 200 to 202 as Lunch, and other types
        // and rows with IsBeenDeleted set are excluded. Grouping on whether the type is 100 to 102
        // gives at most two rows, one per meal.
        DataTable dtGrades = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT (CASE WHEN transactiontype IN(100, 101, 102) THEN 'Breakfast' ELSE 'Lunch' END) AS Meal , COUNT(*) AS Count FROM " + tableLunchTransactions + " slt JOIN " + tableStudents + " s ON slt.StuRefNum = s.StuRefNum WHERE DATE(slt.TransactionDate) = '" + dt_forMySQL + "' AND slt.TransactionType IN (100,101,102,200,201,202) AND slt.IsBeenDeleted = 0 GROUP BY (slt.TransactionType IN (100, 101, 102)) ORDER BY Meal ", zenretixAdminConnection);
        // Both counts default to "0", so a meal with no row still puts a number into the final
        // SELECT.
        string strBreakCount = "0";
        string strLunchCount = "0";

        DataRow[] BreakRecordFromMeal = dtGrades.Select("Meal='Breakfast'");
        if (BreakRecordFromMeal.Length > 0)
        {
            strBreakCount = BreakRecordFromMeal[0]["Count"].ToString();
        }

        DataRow[] LunchRecordFromMeal = dtGrades.Select("Meal='Lunch'");
        if (LunchRecordFromMeal.Length > 0)
        {
            strLunchCount = LunchRecordFromMeal[0]["Count"].ToString();
        }

        // The result is a one-row SELECT of literals: the date text, the breakfast count and the
        // lunch count, for example Breakfast 120 and Lunch 340.
        DataTable dtTotals = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT '" + DayDateFromDayNum + "' AS Date , " + strBreakCount + " AS Breakfast , " + strLunchCount + " AS Lunch;", zenretixAdminConnection);

        return dtTotals;
    }

    /// <summary>
    /// Needs no login: returns BuildDate and Mobile_API_Ver from application state. Both keys must
    /// be set, since ToString is called on each value.
    /// </summary>
    [WebMethod]
    public void LoadMobileVersion()
    {
        var strJsonToReturn = JsonConvert.SerializeObject(new MobileCommon.ReturnVersion
        {
            BuildDate = Application["BuildDate"].ToString(),
            MobileVersion = Application["Mobile_API_Ver"].ToString()
        }, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }

    /// <summary>
    /// Replaces a device's push token: the row holding OrigDeviceToken is deleted, then a row with
    /// the given username, newDeviceToken and MobileOS is inserted with the current time. The
    /// username comes from the parameter, not from the header token.
    /// </summary>
    [WebMethod]
    public void UpdateDeviceToken(String username, string MobileOS, string OrigDeviceToken, string newDeviceToken)
    {
        // Update our own custom mobile admin table
        string strTableName = "mobile_admin_deviceids";
        // Create data Object
        MobileCommon.ReturnDeviceData returnObject = new MobileCommon.ReturnDeviceData();

        // Deleting by OrigDeviceToken before inserting means an unchanged token ends up as one
        // refreshed row rather than two.
        if (HeaderAuthorization())
        {
            // 1. Delete Device ID if exists
            DataAccess.RunNonQueryTransaction("DELETE FROM " + strTableName + " WHERE (DeviceToken='" + SqlEscape(OrigDeviceToken) + "');");

            // 2. Add Username/Device ID to database.
            DataAccess.RunNonQueryTransaction("INSERT INTO " + strTableName + " (UserName, DeviceToken, MobileOS, UpdateDate) VALUES('" + SqlEscape(username) + "', '" + SqlEscape(newDeviceToken) + "', '" + SqlEscape(MobileOS) + "', NOW());");

            // Return deviceToken (which is the new device token)
            returnObject.statusCode = "OK";
            returnObject.deviceToken = newDeviceToken;
        }
        else {

            returnObject.statusCode = "LoggedOut";
        }

        // Return JSON
        var strJsonToReturn = JsonConvert.SerializeObject(returnObject, Formatting.Indented);

        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(strJsonToReturn);
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Records a login attempt under the Admin login class with record number 0 and calling class
    /// "Mobile". Any exception is printed to the console and swallowed, so a logging failure does
    /// not change the login response.
    /// </summary>
    private void Log_LoginEvent(String UserName, bool isLoggedIn, string status)
    {
        // Log the login attempt
        Int16 RecordNum = 0;
        string CallingClass = "Mobile";
        string loginURL = "zenretix Admin Connect";
        try
        {
            LoginSecurity.Security.Log_LoginEvent((Int16)LoginSecurity.LoginClasses.Admin, RecordNum, CallingClass, UserName, loginURL, isLoggedIn, status);
        }
        catch (Exception Ex)
        {
            Console.WriteLine(Ex.Message.ToString());
        }
    }
}
