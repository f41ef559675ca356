/*
 * Serves a mobile app for activity coaches and advisors through ASMX web methods covering login,
 * site and version lookup, activity rosters, student details, attendance, communications, device
 * tokens and messaging. Each web method builds a result object, serializes it to indented JSON,
 * writes it straight into the HTTP response and ends the response, so nothing is returned through
 * the normal SOAP path. Login turns the credentials into an encrypted authkey, decrypts it again
 * in MobileLogin, and checks it in ActivitiesLoginCheck against the current year's advisor and
 * teacher tables. On success, MobileCommon.InsertAuthKey issues the key. Most other methods first
 * call HeaderAuthorization, which reads that key from the Authorization header, refreshes it and
 * checks the credentials again, and they answer "LoggedOut" when this fails. Many methods look up
 * the current year through GetCurrentYearVars to choose year-specific tables and filters.
 */
using GalmeNia;
using CalneRex;
using ZENRETIXMobile;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace ZENRETIX
{
    /// <summary>
    /// Mobile web service for the activities coach and advisor app
    /// </summary>
    [WebService(Namespace = "http://www.JMCINC.example")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ZENRETIXMobile_Activities_Service : System.Web.Services.WebService
    {
        /// <summary>
        /// Reports the site data from MobileCommon.GetSiteData as JSON. It makes no header check,
        /// so a client can call it before it has an auth key.
        /// </summary>
        [WebMethod]
        public void VerifySiteAddress()
        {            
            string retValue = "";
            MobileCommon.ZENRETIXSite mobileWebSite = ZENRETIXMobile.MobileCommon.GetSiteData();

            // return site information
            retValue = JsonConvert.SerializeObject(mobileWebSite, Formatting.Indented);
            // Clear drops anything already buffered, so the body holds only the JSON. End stops
            // the request (ASP.NET does this by aborting the thread), so no framework output
            // follows the JSON and no code after this point runs. Every web method below ends with
            // this same sequence.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        [WebMethod]
        public void LoadMobileVersion()
        {
            // Sends the build date and the API version, both read from application state.
            MobileCommon.ReturnVersion returnObj = new MobileCommon.ReturnVersion();

            // BuildDate is read without a guard, so if that application key is missing, ToString
            // on null throws before any response is written.
            returnObj.BuildDate = Application["BuildDate"].ToString();
            // If "Coach_Mobile_API_Ver" is missing, ToString on null throws and the catch reports
            // "0", so the client gets a version instead of an error.
            try
            {
                returnObj.MobileVersion = Application["Coach_Mobile_API_Ver"].ToString();
            }
            catch
            {
                returnObj.MobileVersion = "0";
            }
            
            // return site information
            string retValue = "";
            retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Checks the user name and password. On success it returns login data with an auth key;
        /// otherwise it returns loggedIn 0 and a message. Every attempt is recorded through
        /// Log_LoginEvent.
        /// </summary>
        [WebMethod]
        public void MobileActivitiesLogin(string username, string password)
        {
            MobileCommon.LoginReturn login = new MobileCommon.LoginReturn();
            MobileCommon.LoginReturn retVal = new MobileCommon.LoginReturn();
            
            // Single quotes are backslash-escaped because the values go into a single-quoted,
            // JSON-like string below. For example, O'Neil becomes O\'Neil, which keeps the quoted
            // value from ending early. The escaped form is also the user name that is logged.
            username = username.Replace("'", "\\'");
            password = password.Replace("'", "\\'");

            // The encrypted credential string is the authkey. MobileLogin decrypts this same
            // value, and InsertAuthKey stores it, so it is also the key that HeaderAuthorization
            // later receives in the header.
            string authkey = AESEncryption.OpenSSLEcrypt("{'userName':'" + username + "', 'password':'" + password + "'}", AESEncryption.ZENRETIXEncryptionKey);

            // check username and password
            login = MobileLogin(authkey);            

            // loggedIn is numeric. Convert.ToBoolean treats 0 as false and any other value as
            // true.
            if (Convert.ToBoolean(login.loggedIn) == true)
            {
                // logged in create AuthKey and return login information
                retVal = MobileCommon.InsertAuthKey(login, authkey, (short)MobileCommon.MobileApp.ZENRETIXActivitiesConnect);                

                // successful login event
                Log_LoginEvent(username, true, "Success");
            }
            else
            {
                // not logged in, return message            
                retVal.loggedIn = 0;
                // On failure the message from the check is passed through, and the user ID, key
                // and token are cleared so the client receives no credentials.
                retVal.message = login.message;
                retVal.ZENRETIXUserID = null;
                retVal.AuthKey = null;
                retVal.AuthToken = null;
                
                // not valid login event
                Log_LoginEvent(username, false, "Username or Password is incorrect.");
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            string returnValue = "";
            // return login message
            returnValue = JsonConvert.SerializeObject(retVal, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(returnValue);
            HttpContext.Current.Response.End();
        }        

        /// <summary>
        /// Decrypts the authkey back into a user name and password for this app's ID, then passes
        /// them to ActivitiesLoginCheck. It is the decrypt-and-check round trip for a key that
        /// MobileActivitiesLogin has just built.
        /// </summary>
        public MobileCommon.LoginReturn MobileLogin(string authkey)
        {
            MobileCommon.LoginReturn retVal = new MobileCommon.LoginReturn();

            MobileCommon.LoginClass LoginObj = new MobileCommon.LoginClass();

            // decrypt authkey
            LoginObj = MobileCommon.DecryptAuthKey(authkey, (short)MobileCommon.MobileApp.ZENRETIXActivitiesConnect);


            // check username and password
            retVal = ActivitiesLoginCheck(LoginObj);

            // return login code
            return retVal;

        }

        /// <summary>
        /// Checks a decrypted login against the current year's tables. It returns loggedIn 1 with
        /// the CoachAdvisorID and TeacherNumber when exactly one matching row is found, and
        /// otherwise returns loggedIn 0 with a "no access" message.
        /// </summary>
        public MobileCommon.LoginReturn ActivitiesLoginCheck(MobileCommon.LoginClass LoginObj)
        {
            MobileCommon.LoginReturn retVal = new MobileCommon.LoginReturn();            
            // This connection goes only to the year lookup and the password encryption helpers.
            // The login query itself runs on the separate connection that RunParameterizedQuery
            // opens.
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string PIYear = "";
            Int16 yr = 0;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out PIYear, out yr, conn);
            // Both table names are built from PIYear, so the login is checked only against the
            // current year's advisor and teacher tables.
            string sourceAdvisorTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor", PIYear);
            string sourceTeacherTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", PIYear);

            
            // The result starts as logged out, so any path that does not reach the success branch,
            // including an exception, returns 0.
            retVal.loggedIn = 0;

            // The user name is upper-cased before matching; the password keeps its case.
            string username = LoginObj.username.ToUpper();
            string password = LoginObj.password;

            // encrypt password and see if they match
            string EPassword = "";
            // Two encrypted forms are computed because advisor passwords and teacher passwords are
            // encrypted under different application IDs. Each form is bound to its own column in
            // the query.
            string TPassword = "";

            // With an empty password both encrypted forms stay "", and the later length check
            // refuses the login in any case.
            if (password != "")
            {
                EPassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.ActivitiessClassroom), Convert.ToInt16(PIYear), conn);
                TPassword = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.ZENRETIXClassroom), Convert.ToInt16(PIYear), conn);
            }
            

            try
            {
                // The first SELECT matches stand-alone advisors (TeacherNumber 0) by their own
                // user name and password. The second matches advisors linked to a teacher by the
                // teacher record's credentials, and uses the Teacher column as LastName when
                // LastName is empty or NULL. UNION takes its column names from the first SELECT,
                // so a teacher's password comes back under AdvisorPassword.
                string sqlLogin = @"SELECT a.CoachAdvisorID,a.FirstName,a.LastName,a.Username,a.AdvisorPassword,a.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate
                                    FROM " + sourceAdvisorTablename + @" a WHERE TeacherNumber=0 AND a.Username = @username AND a.AdvisorPassword = @advisorPassword
                                   UNION
                                   SELECT a.CoachAdvisorID,t.FirstName, 
                                    (CASE 
                                      WHEN t.LastName='' THEN TRIM(t.Teacher) 
                                      WHEN t.LastName IS NULL THEN TRIM(t.Teacher) 
                                      ELSE TRIM(t.LastName) 
                                   END) AS LastName 
                                    ,t.Username ,t.TeacherPassword, t.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate
                                   FROM " + sourceAdvisorTablename + " a JOIN " + sourceTeacherTablename + @" t ON a.TeacherNumber = t.TeacherNumber 
                                   WHERE a.TeacherNumber <> 0
                                    AND t.Username = @username AND t.TeacherPassword = @teacherPassword
                                   ORDER BY CoachAdvisorID, LastName, FirstName, TeacherNumber;";

                // The user name passes through StringCleaner and both encrypted passwords are
                // bound as parameters. Only the year-specific table names are concatenated into
                // the SQL text.
                DataTable dt = RunParameterizedQuery(sqlLogin,
                    new MySql.Data.MySqlClient.MySqlParameter("@username", Common_thread_safe.StringCleaner(username)),
                    new MySql.Data.MySqlClient.MySqlParameter("@advisorPassword", EPassword),
                    new MySql.Data.MySqlClient.MySqlParameter("@teacherPassword", TPassword));
                // Exactly one row is required. No row means no match, and two or more rows, for
                // example when the same credentials match both branches of the UNION, are refused
                // as well. An empty user name or password is also refused here.
                if (dt.Rows.Count == 1 && username.Length > 0 && password.Length > 0)
                {
                    string advisorPassword = "";
                    string sPassword = "";
                    if (dt.Rows[0]["AdvisorPassword"] != null)
                    {
                        // For a teacher-linked row this column holds the teacher's stored
                        // password, because of the UNION's column naming. sPassword is the same
                        // value.
                        advisorPassword = dt.Rows[0]["AdvisorPassword"].ToString();
                        sPassword = advisorPassword;                        
                    }

                    // The login passes when the stored value equals either encrypted form. For
                    // example, a teacher-linked row whose TeacherPassword equals TPassword passes
                    // through the second comparison.
                    if (advisorPassword.Equals(EPassword) || sPassword.Equals(TPassword))
                    {
                        retVal.loggedIn = 1;
                        retVal.message = "OK";
                        // The user ID returned to the app is the CoachAdvisorID. TeacherNumber is
                        // 0 for stand-alone advisors.
                        retVal.ZENRETIXUserID = dt.Rows[0]["CoachAdvisorID"].ToString();
                        retVal.TeacherNumber = dt.Rows[0]["TeacherNumber"].ToString();
                    }
                    else
                    {
                        retVal.message = "You currently have no access.";
                    }
                }
                else
                {
                    retVal.message = "You currently have no access.";
                }
            }
            catch (Exception validateLoginError)
            {
                // A query or conversion error is written to the console and swallowed. The caller
                // then gets loggedIn 0, and the message is left as it was before the query.
                Console.WriteLine(validateLoginError.Message.ToString());
            }

            return retVal;
        }        

        /// <summary>
        /// Decides whether the current request carries a valid auth key. Protected methods call it
        /// before doing any work and answer "LoggedOut" when it returns false.
        /// </summary>
        private bool HeaderAuthorization()
        {
            bool retVal = false;
            string authKey = "";
            // A request whose host address is the IPv6 loopback "::1" skips all header checks and
            // is treated as authorized.
            if (HttpContext.Current.Request.UserHostAddress != "::1")
            {
                string postHeader = HttpContext.Current.Request.Headers["Authorization"];
                if (postHeader != null)
                {
                    // Parse splits a header such as "Bearer abc" into a scheme and the parameter
                    // "abc", and only the parameter is kept. A malformed header makes Parse throw,
                    // and a header with a scheme alone leaves Parameter null so ToString throws.
                    // Neither exception is caught here.
                    var headerValue = System.Net.Http.Headers.AuthenticationHeaderValue.Parse(postHeader);
                    authKey = headerValue.Parameter.ToString();
                }

                // With no Authorization header, authKey stays "" and the method returns false.
                if (authKey != null && authKey != "")
                {
                    // UpdateAuthKey decides whether the key is still accepted for this app. If it
                    // is, the credentials inside the key are checked again against the current
                    // year's tables, so the key stops working once the stored password changes or
                    // the user leaves those tables.
                    if (Convert.ToBoolean(MobileCommon.UpdateAuthKey(new MobileCommon.LoginReturn(), authKey, (short)MobileCommon.MobileApp.ZENRETIXActivitiesConnect).loggedIn))
                    {
                        MobileCommon.LoginClass LoginObj = new MobileCommon.LoginClass();
                        // decrypt authkey
                        LoginObj = MobileCommon.DecryptAuthKey(authKey, (short)MobileCommon.MobileApp.ZENRETIXActivitiesConnect);

                        retVal = Convert.ToBoolean(ActivitiesLoginCheck(LoginObj).loggedIn);
                    }
                    else
                    {
                        retVal = false;
                    }
                }

            }
            else
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Runs a SELECT on a new connection that belongs to this call only and returns the rows,
        /// or an empty table when nothing matches. The data adapter opens and closes the connection
        /// itself, so it is not opened here.
        /// </summary>
        private static DataTable RunParameterizedQuery(string sql, params MySql.Data.MySqlClient.MySqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                using (MySql.Data.MySqlClient.MySqlDataAdapter adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary>
        /// Runs an INSERT or DELETE on its own connection. ExecuteNonQuery needs an open
        /// connection, so Open is called explicitly, and the using blocks close it afterwards.
        /// Exceptions reach the caller.
        /// </summary>
        private static void RunParameterizedNonQuery(string sql, params MySql.Data.MySqlClient.MySqlParameter[] parameters)
        {
            using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the current year's activities for the given advisor. A null table gives "No
        /// Activities found."; an empty table still counts as "OK".
        /// </summary>
        [WebMethod]
        public void LoadActivitiesByAdvID(string coachAdvisorID)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // The connection is only for the year lookup and is created before the authorization
            // check.
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                string activityPIYear = "";
                Int16 schoolYear = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out activityPIYear, out schoolYear, conn);

                System.Data.DataTable studentInfo = ZENRETIXActivities.Activities.LoadActivitysByAdvisor(activityPIYear, coachAdvisorID);
                if (studentInfo != null)
                {
                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = studentInfo;
                }
                else
                {
                    returnObj.statusCode = "No Activities found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Builds one flat list of ineligible students across all of the advisor's activities, with
        /// the columns ActivityName, FullName and UpdateDate.
        /// </summary>
        [WebMethod]
        public void LoadRecentInEligible(string coachAdvisorID)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                string activityPIYear = "";
                Int16 schoolYear = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out activityPIYear, out schoolYear, conn);

                DataTable dtActivityByAdvisor = ZENRETIXActivities.Activities.LoadActivitysByAdvisor(activityPIYear, coachAdvisorID);
                DataTable dtReturn = new DataTable();
                DataColumn dataColumn = new DataColumn();

                // These three string columns define the rows the client receives. UpdateDate is
                // stored as text taken from the source value's ToString.
                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "ActivityName";
                dtReturn.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "FullName";
                dtReturn.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "UpdateDate";
                dtReturn.Columns.Add(dataColumn);

                if (dtActivityByAdvisor != null)
                {
                    foreach(DataRow dr in dtActivityByAdvisor.Rows)
                    {
                        // One query runs per activity, keyed by that activity row's AutoSequenceID
                        // and BuildingNum. For example, two activities with 3 and 0 ineligible
                        // students give 3 rows, all carrying the first activity's name.
                        DataTable dtStudentDemo = ZENRETIXActivities.Activities.LoadInEligibleActivityStudents(dr["AutoSequenceID"].ToString(), dr["BuildingNum"].ToString()
                            , activityPIYear, schoolYear);

                        foreach(DataRow drTemp in dtStudentDemo.Rows)
                        {
                            DataRow newRow = dtReturn.NewRow();
                            newRow["ActivityName"] = dr["ActivityName"].ToString();
                            newRow["FullName"] = drTemp["FullName"].ToString();
                            newRow["UpdateDate"] = drTemp["UpdateDate"].ToString();
                            dtReturn.Rows.Add(newRow);
                        }
                    }


                    
                    // "OK" is set even when no ineligible students were found, so the client can
                    // get an empty table with status OK.
                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = dtReturn;
                }
                else
                {
                    returnObj.statusCode = "No Activities found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns the students currently in an activity for the current year, with photos added.
        /// </summary>
        [WebMethod]
        public void LoadStudents(string activityID, string buildingNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string activityPIYear = "";
                Int16 schoolYear = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out activityPIYear, out schoolYear, conn);

                // get student information
                System.Data.DataTable studentInfo = ZENRETIXActivities.Activities.LoadActivityStudents(activityID, buildingNum, activityPIYear, schoolYear);
                if (studentInfo.Rows.Count > 0)
                {
                    // GetStudentPhotos returns the table that is sent to the client. It is called
                    // only when there is at least one row.
                    studentInfo = MobileCommon.GetStudentPhotos(studentInfo);

                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = studentInfo;
                }
                else
                {
                    returnObj.statusCode = "No students found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns the students who can be added to an activity. It passes an empty filter
        /// expression and an empty sort order, and adds photos when rows are found.
        /// </summary>
        [WebMethod]
        public void LoadAvailableStudents(string activityID, string buildingNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                string expression = "";
                string sortOrder = "";

                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string activityPIYear = "";
                Int16 schoolYear = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out activityPIYear, out schoolYear, conn);

                // get student information
                System.Data.DataTable studentInfo = ZENRETIXActivities.Activities.LoadAvailableActivityStudents(activityID, buildingNum
                    , activityPIYear, schoolYear, expression, sortOrder);

                if (studentInfo.Rows.Count > 0)
                {
                    studentInfo = MobileCommon.GetStudentPhotos(studentInfo);

                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = studentInfo;
                }
                else
                {
                    returnObj.statusCode = "No students found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Like LoadAvailableStudents, but with a search expression from the client and the fixed
        /// text "LIMIT 6" passed as the sort order argument.
        /// </summary>
        [WebMethod]
        public void LoadAvailableStudentsFilter(string expression, string activityID, string buildingNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                string sortOrder = "LIMIT 6";
                // An empty expression is replaced by a single space before the lookup. A null
                // expression would throw at Length.
                if (expression.Length < 1) expression = " ";

                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string activityPIYear = "";
                Int16 schoolYear = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out activityPIYear, out schoolYear, conn);


                // get student information
                System.Data.DataTable studentInfo = ZENRETIXActivities.Activities.LoadAvailableActivityStudents(activityID, buildingNum
                    , activityPIYear, schoolYear, sortOrder, expression);

                if (studentInfo.Rows.Count > 0)
                {
                    studentInfo = MobileCommon.GetStudentPhotos(studentInfo);

                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = studentInfo;
                }
                else
                {
                    returnObj.statusCode = "No students found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Adds a student to an activity in the building's table for the current year, unless a
        /// matching row already exists.
        /// </summary>
        [WebMethod]
        public void AddAvailableStudentToActivity(string StuRefNum, string grade, string activityID, string buildingNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                // The table name depends on the building number. Convert.ToInt16 throws for text
                // that is not a number or for values outside -32768..32767, before any database
                // work is done.
                string activityStudentTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", Convert.ToInt16(buildingNum));


                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string activityPIYear = "";
                Int16 schoolYear = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out activityPIYear, out schoolYear, conn);

                // The default commendation code "0" is written into both the duplicate check and
                // the insert, so the check finds exactly the rows this method inserts.
                string ccSeqID = "0"; // default commendation code
                // make sure they are not already in the activity
                DataTable dt = RunParameterizedQuery("SELECT StuRefNum FROM " + activityStudentTable + @" WHERE StuRefNum = @stuRefNum AND Year = " + schoolYear + " AND Grade = @grade AND CommendationCodeSequenceID = '" + ccSeqID + "' AND ActivityCodeSequenceID = @activityID;",
                    new MySql.Data.MySqlClient.MySqlParameter("@stuRefNum", StuRefNum),
                    new MySql.Data.MySqlClient.MySqlParameter("@grade", grade),
                    new MySql.Data.MySqlClient.MySqlParameter("@activityID", activityID));
                // A duplicate means the same student, year, grade, commendation code and activity.
                // A row with a different grade, for example 10 instead of 11, does not block a new
                // insert.
                if(dt.Rows.Count <= 0)
                {
                    // The year is concatenated as a number. Comment is stored as NULL, and
                    // UpdateDate takes the database server's current time from Now().
                    RunParameterizedNonQuery("INSERT INTO " + activityStudentTable + " (StuRefNum, Year, ActivityCodeSequenceID, CommendationCodeSequenceID, Grade, Comment, UpdateDate)  VALUES(@stuRefNum, " + schoolYear + @", @activityID, '" + ccSeqID + "', @grade, NULL, Now());",
                        new MySql.Data.MySqlClient.MySqlParameter("@stuRefNum", StuRefNum),
                        new MySql.Data.MySqlClient.MySqlParameter("@activityID", activityID),
                        new MySql.Data.MySqlClient.MySqlParameter("@grade", grade));
                    returnObj.statusCode = "OK";
                }
                else
                {
                    returnObj.statusCode = "Students is already in this activity.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns the demographic data for one student reference number. It needs no year lookup.
        /// </summary>
        [WebMethod]
        public void LoadStudentInfo(string StuRefNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                // get student information
                System.Data.DataTable studentInfo = ZENRETIXMobile.MobileCommon.LoadStudentDemoByRefNum(StuRefNum);
                if (studentInfo.Rows.Count > 0)
                {
                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = studentInfo;
                }
                else
                {
                    returnObj.statusCode = "No students found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns the contact rows for a family reference number for the current year.
        /// </summary>
        [WebMethod]
        public void LoadContactInfo(string famRefNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string piDetailYear = "";
                Int16 schoolYear = 0;
                Common_thread_safe.GetCurrentYearVars(out piDetailYear, out schoolYear, conn);

                // get contact information
                System.Data.DataTable contacts = TalveLia.Contact.LoadContactInfo(famRefNum, Convert.ToInt16(piDetailYear), conn);

                // do we have contacts
                if (contacts.Rows.Count > 0)
                {
                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = contacts;
                }
                else
                {
                    returnObj.statusCode = "No contacts found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }        

        /// <summary>
        /// Returns the primary contacts for a student. Only an empty table gives "No contacts
        /// found.".
        /// </summary>
        [WebMethod]
        public void LoadStudentContacts(string StuRefNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {                
                // get student contacts
                System.Data.DataTable studentPhones = ZENRETIXMobile.MobileCommon.LoadStudentPrimaryContactsByStuRefNum(StuRefNum);

                // do we have contacts
                if (studentPhones.Rows.Count > 0)
                {
                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = studentPhones;
                }
                else
                {
                    returnObj.statusCode = "No contacts found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns the schedule detail for a student. A null table and an empty table both give "No
        /// schedule found.".
        /// </summary>
        [WebMethod]
        public void LoadStudentSchedule(string StuRefNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {                
                // get student schedule
                System.Data.DataTable studentSchedule = ZENRETIXMobile.MobileCommon.GetStudentScheduleDetail(StuRefNum);

                if(studentSchedule != null && studentSchedule.Rows.Count > 0)
                {
                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = studentSchedule;
                }
                else
                {
                    returnObj.statusCode = "No schedule found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns the attendance detail for a student. A null table and an empty table both give
        /// "No attendance detail found.".
        /// </summary>
        [WebMethod]
        public void LoadStudentAttendance(string StuRefNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {                
                // get student attendance
                System.Data.DataTable studentAttendance = ZENRETIXMobile.MobileCommon.GetStudentAttendanceDetail(StuRefNum);

                if(studentAttendance != null && studentAttendance.Rows.Count > 0)
                {
                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = studentAttendance;
                }
                else
                {
                    returnObj.statusCode = "No attendance detail found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }        

        /// <summary>
        /// Records a pending communication for a student.
        /// MobileCommon.InsertPendingStudentCommunication returns the whole result object,
        /// including statusCode, and all arguments go to it unchanged as strings.
        /// </summary>
        [WebMethod]
        public void InsertStudentCommunication(string stuRefNum, string sDate, string sTime, string teacherNumber, string reportingPerson, string reason, string action, string detail)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                returnObj = ZENRETIXMobile.MobileCommon.InsertPendingStudentCommunication(stuRefNum, sDate, sTime, teacherNumber, reportingPerson, reason, action, detail);
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns an advisor's communication records for a student, filtered by teacher number and
        /// user name.
        /// </summary>
        [WebMethod]
        public void LoadStudentCommunication(string stuRefNum, string teacherNumber, string userName)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                System.Data.DataTable dtComm = ZENRETIXMobile.MobileCommon.LoadAdvisorStudentCommunication(stuRefNum, teacherNumber, userName);
                if(dtComm.Rows.Count > 0)
                {
                    returnObj.statusCode = "OK";
                    returnObj.dt_Data = dtComm;
                }
                else
                {
                    returnObj.statusCode = "No records found.";
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns attendance for an activity on a given date, together with a resolved date string
        /// in the Date field.
        /// </summary>
        [WebMethod]
        public void LoadAttendanceByDateActivity(string activityID, string buildingNum, string date)
        {
            MobileCommon.AttendanceReturnObject returnObj = new MobileCommon.AttendanceReturnObject();
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                // The attendance rows are loaded first, because their DayNumber decides which date
                // is reported below.
                DataTable dt = ZENRETIXMobile.MobileCommon.LoadAttendanceByDateActivity(activityID, buildingNum, date);

                MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                string piDetailYear = "";
                Int16 schoolYear = 0;
                Common_thread_safe.GetCurrentYearVars(out piDetailYear, out schoolYear, conn);

                // get days                
                System.Data.DataTable daysdt = Common_thread_safe.LoadDays(piDetailYear, conn);

                // If records exist, Date is the DayDate of the first row's DayNumber; for example,
                // DayNumber 45 is looked up with "DayNumber=45". With no records, it is the date
                // of day 1. If no day matches, it stays "".
                string currDate = "";

                // set current date
                if (dt.Rows.Count > 0)
                {
                    // get the currday of the attendance date.
                    DataRow[] dayList = daysdt.Select("DayNumber=" + dt.Rows[0]["DayNumber"]);
                    if(dayList.Length > 0)
                    {
                        currDate = dayList[0]["DayDate"].ToString();
                    }
                }
                else
                {
                    // get the first day of current year.
                    DataRow[] firstDay = daysdt.Select("DayNumber=1");
                    if (firstDay.Length > 0)
                    {
                        currDate = firstDay[0]["DayDate"].ToString();
                    }
                }


                // Photos are added only when rows exist. Date is sent in both branches, so the
                // client still gets a date when no records were found.
                if (dt.Rows.Count > 0)
                {
                    dt = ZENRETIXMobile.MobileCommon.GetStudentPhotos(dt);

                    returnObj.statusCode = "OK";
                    returnObj.Date = currDate;
                    returnObj.dt_Data = dt;
                }
                else
                {
                    returnObj.statusCode = "No records found.";
                    returnObj.Date = currDate;
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Deletes the student's rows for one activity in the current year.
        /// </summary>
        [WebMethod]
        public void RemoveStudentFromActivity(string StuRefNum, string activity_sequence_id, string buildingNum)
        {
            MobileCommon.ReturnObject returnObj = new MobileCommon.ReturnObject();
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The table name is resolved before the authorization check, so a building number that
            // is not a number throws even for a request that is not authorized.
            string activityStudentTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", Convert.ToInt16(buildingNum));
            // check the header for valid authentication
            if (HeaderAuthorization())
            {
                // define piDetailYear
                string piDetailYear = "";
                Int16 year = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out piDetailYear, out year, conn);

                // The delete matches on student, year and activity only, so it removes the row
                // whatever its grade or commendation code.
                string sql = @"DELETE FROM " + activityStudentTable + " WHERE StuRefNum = @stuRefNum AND Year = " + year + " AND ActivityCodeSequenceID = @activityID;";
                try
                {
                    RunParameterizedNonQuery(sql,
                        new MySql.Data.MySqlClient.MySqlParameter("@stuRefNum", StuRefNum),
                        new MySql.Data.MySqlClient.MySqlParameter("@activityID", activity_sequence_id));

                    returnObj.statusCode = "OK";
                }
                catch (Exception deleteError)
                {
                    // On a database error the message goes to the console and statusCode is left
                    // unset, but a response is still written.
                    Console.WriteLine(deleteError.Message.ToString());
                }
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Replaces a device token. Rows with the old token are deleted, then a row is inserted
        /// with the new token, the user name and the OS.
        /// </summary>
        [WebMethod]
        public void UpdateDeviceToken(string username, string MobileOS, string OrigDeviceToken, string newDeviceToken)
        {
            // The device table is fixed by name and does not vary by year or building.
            string tableName = "mobile_coachAdv_deviceids";
            ZENRETIXMobile.MobileCommon.ReturnDeviceData returnObj = new MobileCommon.ReturnDeviceData();
            if (HeaderAuthorization())
            {
                // delete old token

                RunParameterizedNonQuery(@"DELETE FROM " + tableName + @" WHERE (DeviceToken=@origDeviceToken);",
                    new MySql.Data.MySqlClient.MySqlParameter("@origDeviceToken", OrigDeviceToken));

                // add new token
                RunParameterizedNonQuery(@"INSERT INTO " + tableName + @" (UserName, DeviceToken, MobileOS, UpdateDate) VALUES(@userName, @newDeviceToken, @mobileOS, NOW());",
                    new MySql.Data.MySqlClient.MySqlParameter("@userName", username),
                    new MySql.Data.MySqlClient.MySqlParameter("@newDeviceToken", newDeviceToken),
                    new MySql.Data.MySqlClient.MySqlParameter("@mobileOS", MobileOS));

                // The delete and the insert run on separate connections. The insert runs even when
                // the old token matched no row, so the first registration can send any original
                // value. If the insert throws, the old row is already gone.
                returnObj.statusCode = "OK";
                returnObj.deviceToken = newDeviceToken;
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Records a mobile login attempt for this app with user ID 0, because no user ID is
        /// resolved at this point. Logging failures go to the console and do not stop the login
        /// response.
        /// </summary>
        private void Log_LoginEvent(string UserName, bool isLoggedIn, string status)
        {
            Int16 ZENRETIXUserID = 0;
            string loginType = "Mobile";
            string sourceApp = "ZENRETIX Activities Connect";


            try
            {
                LoginSecurity.Security.Log_LoginEvent((short)LoginSecurity.Applications.ActivitiesMobile, ZENRETIXUserID, loginType, UserName, sourceApp, isLoggedIn, status);
            }
            catch (Exception loginError)
            {
                Console.WriteLine(loginError.Message.ToString());
            }
        }

        /// <summary>
        /// Passes the client's data string unchanged to MobileCommon.SendMessages and returns its
        /// result object.
        /// </summary>
        [WebMethod]
        public void SendMessages(string data)
        {            
            MessageCenter.ReturnMessageClass returnMessage = new MessageCenter.ReturnMessageClass();
            if (HeaderAuthorization())
            {
                returnMessage = MobileCommon.SendMessages(data);
            }
            else
            {
                returnMessage.statusCode = "LoggedOut";
            }

            string retValue = JsonConvert.SerializeObject(returnMessage, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }
        
        /// <summary>
        /// Returns the phone and SMS settings when the request is authorized.
        /// </summary>
        [WebMethod]
        public void MessageCenterSettings()
        {
            // create return object
            ReturnMessageCenterSettings returnObj = new ReturnMessageCenterSettings();

            // test authentication
            if (HeaderAuthorization())
            {
                // get phone settings
                PhoneSMSSettings PhoneSMSSettings = CalneRex.PhoneSMS.LoadSettings();

                // define return object
                returnObj.statusCode = "OK";
                // dt_Data here holds a PhoneSMSSettings object rather than a table.
                returnObj.dt_Data = PhoneSMSSettings;
            }
            else
            {
                returnObj.statusCode = "LoggedOut";
            }



            // return values
            string retValue = JsonConvert.SerializeObject(returnObj, Formatting.Indented);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(retValue);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Result object for MessageCenterSettings. Json.NET serializes its public fields under the
        /// names statusCode and dt_Data.
        /// </summary>
        public class ReturnMessageCenterSettings
        {
            public string statusCode;
            public PhoneSMSSettings dt_Data;
        }
    }
}
