/*
 * Declares an ASP.NET page class that holds per-request state in fields (a course table, two
 * reference strings, a count, six day values, two flags and a content placeholder), with no
 * methods defined here.
 */
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Web.UI;

using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using DormeRel.Sdk;
using DormeRel.Sdk.Bulk.Models;
using DormeRel.Sdk.Bulk.Models.Abstractions;
using DormeRel.Sdk.Bulk;
using System.Data.SqlClient;
using DormeRel.Sdk.Models;
using Diploma;

public partial class print_report_card_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// Created with each page instance, so every request starts with an empty table with no
    /// columns.
    /// </summary>
    DataTable dt_course_info = new DataTable();

    string _stuRefNum;
    string _famRefNum;
    int _classTypeCount;
    /// <summary>
    /// These six fields stay zero until assigned.
    /// </summary>
    int end_day_1, end_day_2, end_day_3, end_day_4, end_day_5, end_day_6;
    bool PrintGradeMessageAll = false;
    bool bStdsBenchmarks = false;
    /// <summary>
    /// Null until assigned.
    /// </summary>
    ContentPlaceHolder cph;

}
