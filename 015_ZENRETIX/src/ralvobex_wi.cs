using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MySql.Data.MySqlClient;

using RestSharp;
using Newtonsoft.Json;
using System.Net.Http;
using Hangfire;
using System.Security.Cryptography;

using System.Security.Cryptography.X509Certificates;

public partial class ralvobex_wi: ralvobex_zenretix {

    public static int progress { get; private set; }
    public static int progress2 { get; private set; }
    public static string progressmsg { get; private set; }

	//=============================================================================================================
    public static bool CheckForSpecialSituationsForOctoberOneStatus( 
         MySqlConnection myConnection,
	     string stu_ref_num, 
	     string yearXXYY )
    { 

        // The student counts by default. Only the weekend lookup below can turn this to false.
        bool boo = true;

        string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "Students", yearXXYY);
        string attendances = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string daynames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        // The first two digits are the fall year. "2526" gives "20" + "25" = 2025, so the date
        // checked is 2025/10/01.
        Int16 the4digit_sy = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        String october01_string = the4digit_sy.ToString() + "/10/01";
        System.DateTime october01 = System.Convert.ToDateTime(october01_string);

        // On a weekday nothing is queried and the result stays true. Only Saturday or Sunday moves
        // the check to the closest school day.
        if ((october01.DayOfWeek == DayOfWeek.Saturday)
            || ((int)october01.DayOfWeek) == 0 // Sunday
            ) {
            // uh oh  - we need to check some stuff because october 1 is a weekend day and we might need to use the closest weekday instead
            // to look up this student's attendance codes for that day
            Int32 october_day_number = GalmeNia.Common_thread_safe.FindClosestDayNumber(october01_string, yearXXYY, true, myConnection);
            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , d.DayDate AS Date , a.DayNumber , a.AMcode , x3.AMPMDescription AS AM_code_desc , a.PMcode , x4.AMPMDescription AS PM_code_desc , s.IncludeInAttendance " + 
" FROM " + attendances + " a " + 
           " LEFT JOIN " + students + " s ON s.StuRefNum = a.StuRefNum " + 
           " LEFT JOIN static_attendanceampmcodes x3 " + 
            " ON x3.AmPmCode = a.AMcode " + 
           " LEFT JOIN static_attendanceampmcodes x4 " + 
            "ON x4.AmPmCode = a.PMcode " + 
           " LEFT JOIN " + daynames + " d ON d.DayNumber = a.DayNumber " + 
        " WHERE a.DayNumber = " + october_day_number.ToString() + " AND a.StuRefNum = '" + MySqlHelper.EscapeString(stu_ref_num ?? "") + "'; ", myConnection);
            // Zero or several rows leave the result true, so a missing or duplicated attendance
            // row never excludes the student.
            if (dt.Rows.Count == 1) {
                String am = dt.Rows[0]["AM_code_desc"].ToString();
                String pm = dt.Rows[0]["PM_code_desc"].ToString();
                // The student is excluded only when included in attendance and both the AM and PM
                // code descriptions start with "Nonm".
                if( System.Convert.ToBoolean(dt.Rows[0]["IncludeInAttendance"]) && am.StartsWith("Nonm") && pm.StartsWith("Nonm") ) { boo = false; }
            } // else an error row count violation happened now or earlier upstream of here
        }

        return boo;
    } // CheckForSpecialSituationsForOctoberOneStatus()


	//=============================================================================================================
	/// <summary>
	/// Checks a routing template URL for tokens (e.g. {schoolYear...}) and replaces them with values.
	/// </summary>
	/// <param name="templateUrl">The URL string that may contain tokens like {schoolYearFromRoute}.</param>
	/// <param name="yearXXYY">The 4-digit school year string (e.g., "2526") to be used for substitution.</param>
	/// <returns>The URL with all supported tokens replaced by their corresponding values.</returns>
	public static string checkUrlForReplacableRoutingTokens( string templateUrl, string yearXXYY)
	{
		
		// 1. Find all matches. Elements inside {} in the string can be replaced
		short the4digit_sy = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
		// The route year comes from the last two digits. "2526" gives "20" + "26" = 2026, unlike
		// the fall year used for October 1. A token is a brace pair holding one or more non-brace
		// characters.
		Regex tokenRegex = new Regex(@"\{([^}]+)\}");
		MatchCollection matches = tokenRegex.Matches(templateUrl);

        // 2. Prepare replacement lookup
        Dictionary<string, string> replacements = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { "schoolYearFromRoute", the4digit_sy.ToString() }
        };

		// 3. Iterate matches and substitute using StringComparer.OrdinalIgnoreCase
		foreach (Match match in matches)
		{
			string fullToken = match.Value;   // e.g., "{schoolYearFromRoute}"
			string tokenKey = match.Groups[1].Value; // e.g., "schoolYearFromRoute"

			// Token names match case-insensitively. Unknown tokens stay in the URL unchanged.
			if (replacements.TryGetValue(tokenKey, out string replacement))
			{
				// Replace swaps every copy of the token at once, so a repeated token needs no
				// further passes.
				templateUrl = templateUrl.Replace(fullToken, replacement);
			}
		}

		return templateUrl;

	} //checkUrlForReplacableRoutingTokens


} // public class ralvobex_wi
