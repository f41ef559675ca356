/*
 * Extends Telerik's AsyncUploadResult with one settable string, ImageID, carried back with the
 * upload result.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;


/// <summary>
/// Summary description for SampleAsyncUploadResult
/// </summary>
public class SampleAsyncUploadResult : AsyncUploadResult
{
    private string imageID;
    public string ImageID
    {
        get { return this.imageID; }
        set { this.imageID = value; }
    }
}
