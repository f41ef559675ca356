/*
 * Declares an ASP.NET Web Forms page holding string and flag fields; with no initializers, strings
 * start null and flags false, on each new page instance.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using System.Web.SessionState;
using Telerik.Web.UI;

using MySql.Data.MySqlClient;


public partial class print_student_forms_output : System.Web.UI.Page
{
    private string _stuRefNum;
    private string _famRefNum;
    private string _dbBuildingNumber;
    
    private bool _sort_by_primary_contact;

    private bool _print1;
    private bool _print2;
    private bool _isAbsence;
    private bool _isTardy;
    private bool _isAbsTardy;


    /// <summary>
    /// Without a modifier this field is private, as C# class members default to private.
    /// </summary>
    ContentPlaceHolder cph; 

}
