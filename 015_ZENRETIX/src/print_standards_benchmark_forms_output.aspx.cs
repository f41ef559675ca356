/*
 * Holds the state a Web Forms page keeps while it runs: a course-information table, two
 * reference-number strings, sets of integer end days grouped by term layout, and a content
 * placeholder reference. The class is partial, so these fields are shared with the rest of the
 * page class. As instance fields of a Page, they last only as long as one page object.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Telerik.Web.UI;
using static JMCja.Essential.LMS;
using System.Security.Principal;
using System.Transactions;
using System.Web;
using JMCja.Essential;

public partial class print_standards_benchmark_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// Stays null until something assigns it, so code that reads it must not assume a table is
    /// present.
    /// </summary>
    private System.Data.DataTable dt_course_info;
    private string _stuRefNum;
    private string _famRefNum;

    #region Term end days
    /// <summary>
    /// Each end-day field starts at 0 until assigned, so 0 also stands for a day never set.
    /// </summary>
    private int end_day_sem_1;
    private int end_day_sem_2;
    private int end_day_sem_3_dummy;
    private int end_day_sem_4_dummy;
    private int end_day_sem_5_dummy;
    private int end_day_sem_6_dummy;
    
    private int end_day_qtr_1;
    private int end_day_qtr_2;
    private int end_day_qtr_3;
    private int end_day_qtr_4;
    private int end_day_qtr_5_dummy;
    private int end_day_qtr_6_dummy;
    
    private int end_day_tri_1;
    private int end_day_tri_2;
    private int end_day_tri_3;
    private int end_day_tri_4_dummy;
    private int end_day_tri_5_dummy;
    private int end_day_tri_6_dummy;
    
    private int end_day_hex_1;
    private int end_day_hex_2;
    private int end_day_hex_3;
    private int end_day_hex_4;
    private int end_day_hex_5;
    private int end_day_hex_6;
   
    private int end_day_summer;
    private int end_day_summer_dummy;
   
    /// <summary>
    /// Unlike the groups above, these six carry no term type in their names.
    /// </summary>
    private int end_day_1;
    private int end_day_2;
    private int end_day_3;
    private int end_day_4;
    private int end_day_5;
    private int end_day_6;
    #endregion

    /// <summary>
    /// Null until assigned, like the table above.
    /// </summary>
    private ContentPlaceHolder cph;
}
