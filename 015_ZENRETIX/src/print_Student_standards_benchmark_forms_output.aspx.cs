using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data;
using MySql.Data.MySqlClient;

public partial class print_Student_standards_benchmark_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// ASP.NET creates a new page object for every request, including postbacks, so this table
    /// starts as null each time and must be loaded again before any method reads it.
    /// </summary>
    private System.Data.DataTable dt_course_info = null;
    /// <summary>
    /// Like every field here, this reference number lasts only for the current request; buttons on
    /// a later postback see null unless it is set again.
    /// </summary>
    private string _stuRefNum = null;//declared here because it is used by multiple buttons.
    private string _famRefNum = null;//declared here because it is used by multiple buttons.
    /// <summary>
    /// Every end-day field below starts at 0 on each request, so a method that runs before they are
    /// assigned reads 0, not a real closing day.
    /// </summary>
    private int end_day_sem_1 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_sem_2 = 0; //this is declared here as instance since the value is reused between methods:
    
    private int end_day_sem_3_dummy = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_sem_4_dummy = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_sem_5_dummy = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_sem_6_dummy = 0; //this is declared here as instance since the value is reused between methods:
    
    private int end_day_qtr_1 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_qtr_2 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_qtr_3 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_qtr_4 = 0; //this is declared here as instance since the value is reused between methods:
    
    private int end_day_qtr_5_dummy = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_qtr_6_dummy = 0; //this is declared here as instance since the value is reused between methods:
    
    private int end_day_tri_1 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_tri_2 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_tri_3 = 0; //this is declared here as instance since the value is reused between methods:
    
    private int end_day_tri_4_dummy = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_tri_5_dummy = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_tri_6_dummy = 0; //this is declared here as instance since the value is reused between methods:
    
    private int end_day_hex_1 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_hex_2 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_hex_3 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_hex_4 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_hex_5 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_hex_6 = 0; //this is declared here as instance since the value is reused between methods:
    
    private int end_day_summer = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_summer_dummy = 0; //this is declared here as instance since the value is reused between methods:
    
    /// <summary>
    /// These numbered end days are kept apart from the named semester, quarter, trimester and
    /// six-week terms above, so they must be assigned in their own right before use.
    /// </summary>
    private int end_day_1 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_2 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_3 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_4 = 0; //this is declared here as instance since the value is reused between methods:
    
    private int end_day_5 = 0; //this is declared here as instance since the value is reused between methods:
    private int end_day_6 = 0; //this is declared here as instance since the value is reused between methods:
    
    /// <summary>
    /// This starts as null on every request and must be assigned before any member is used on it.
    /// </summary>
    private ContentPlaceHolder cph = null;
}
