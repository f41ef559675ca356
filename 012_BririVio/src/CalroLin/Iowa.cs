/*
 * Fills in what Iowa_thread_safe needs from web-request state and then forwards to the static
 * method of the same name. The inputs are a new MySqlConnection built from the shared connection
 * string, plus either the fall year from the session key schoolSpecsYear or the current building's
 * lic_Number.
 */
using System;
using System.Web;
using System.IO.Compression;
using PrireTia;
using TelmeLio;
using FileHelpers;
using DalmeVia;
using MySql.Data.MySqlClient;
using CalroLin;
using System.Linq.Expressions;

namespace CalroLin
{
    public class Iowa : Iowa_thread_safe
    {
        public static bool IsIowaNonpublicSchool(string school_number) {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // A missing session value converts to 0, which gives the code "0001". A year of 2024
            // gives "2425".
            short YearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string yearXXYY = string.Format("{0:00}{1:00}", YearAsOfFall % 100, (YearAsOfFall + 1) % 100);
            return Iowa_thread_safe.IsIowaNonpublicSchool(myConnection, yearXXYY, school_number);
        }

        public static bool GetIowaNonpublicSchoolDistrictNumber(out string default_distNum, int YearAsOfFall) {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string dbBldgNum_str = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            return Iowa_thread_safe.GetIowaNonpublicSchoolDistrictNumber(out default_distNum, YearAsOfFall, myConnection, dbBldgNum_str);
        }
    }

}
