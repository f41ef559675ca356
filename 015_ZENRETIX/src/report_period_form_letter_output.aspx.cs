using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TotalNeed;

public partial class report_period_form_letter_output : Page {
    #region Class Variables
    /// <summary>
    ///     storage for filtering student ID
    /// </summary>
    private string _stuRefNum;
    /// <summary>
    ///     stores family ref_num for filtering
    /// </summary>
    private string _famRefNum;
    /// <summary>
    ///     storage for the building number
    /// </summary>
    private string _dbBuildingNumber;
    /// <summary>
    ///     storage for the infringement violation
    /// </summary>
    private string _Violation;
    /// <summary>
    ///     storage for the infringement consequence
    /// </summary>
    private string _Consequence;
    /// <summary>
    ///     storage for the sort order
    /// </summary>
    private bool _sort_by_primary_contact;
    /// <summary>
    /// Storage for the two print flags; they start false until set.
    /// </summary>
    private bool _print1;
    private bool _print2;
    /// <summary>
    /// Storage for the absence, tardy and combined absence-and-tardy flags; as class fields they
    /// start false until set.
    /// </summary>
    private bool _isAbsence;
    private bool _isTardy;
    private bool _isAbsTardy;
    /// <summary>
    ///     storage whether to include period zero
    /// </summary>
    private bool _include_period_zero;
    #endregion //class variables
    #region HTML Controls
    /// <summary>
    /// Content placeholder reference; it stays null until code assigns it, so reads before then get
    /// null.
    /// </summary>
    private ContentPlaceHolder cph;
    /// <summary>
    ///     control altered to carry count of sent emails
    /// </summary>
    public string hdn_emails_sent_counter;
    #endregion //HTML Controls
}
