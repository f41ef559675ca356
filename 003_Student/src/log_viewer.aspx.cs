/*
 * Lists the log files named in an index file and lets the user view one as HTML or download it. On
 * first load, when CanViewLogs() allows, Page_Load reads the index whose path comes from the
 * database name, collects each path after "Writing " and fills the drop-down with names and sizes;
 * otherwise it redirects to NotAuth.aspx. The paths are kept in session through gLogFileList, so
 * the button handlers turn the drop-down's selected index back into a path, and ask for a refresh
 * when the session has lost the list.
 */
using TelmeLio;
using TelmeLioCommon;
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class log_viewer : System.Web.UI.Page
{
    /// <summary>
    /// Kept in session so the list built in Page_Load survives postbacks; it is null once the
    /// session is new or reset.
    /// </summary>
    private ArrayList gLogFileList
    {
        get
        {
            return (ArrayList)Session["log_viewer_LogFileList"];
        }
        set
        {
            Session["log_viewer_LogFileList"] = value;
        }
    }

    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
            Page.MasterPageFile = "~/Mobile.master";
        else
            Page.MasterPageFile = "~/ZENRETIX_online_Student.master";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (CanViewLogs())
        {
            if (!IsPostBack)
            {
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

                int i = 0;

                gLogFileList = new ArrayList();

                string logFolder = HttpContext.Current.Server.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(conn.Database));

                try
                {
                    string s = File.ReadAllText(logFolder);

                    int sPos = 0;
                    int ePos = 0;
                    int cPos = 0;

                    string fileName = "";

		        // Item 0 is a "-" placeholder, so list entry n sits at drop-down index n+1 and
		        // also gets value n+1.
		        ddl_log_files.Items.Clear();
		        ddl_log_files.Items.Add(new ListItem("-", "0"));

		        lbl_file_data.Text = "";

                    long fileSizeInBytes;
                    string fileSizeString;
                    string lineItemString;

                    // Each name runs from just after "Writing " to the next CRLF, e.g. "Writing
                    // C:\x\a.log\r\n" yields "C:\x\a.log". A last entry with no CRLF makes IndexOf
                    // return -1, Substring throws and the catch reports the index file.
                    sPos = s.IndexOf("Writing ", cPos);

                    while (sPos != -1)
                    {
                        ePos = sPos + "Writing ".Length;
                        cPos = s.IndexOf("\r\n", sPos);

                        fileName = s.Substring(ePos, cPos - ePos);
                        gLogFileList.Add(fileName);

                        sPos = s.IndexOf("Writing ", cPos);
                    }

                    foreach (string fileItem in gLogFileList)
                    {
                        i += 1;

                        // FileInfo.Length throws when a listed file no longer exists, which also
                        // ends in the catch with the drop-down only partly filled.
                        FileInfo fileData = new FileInfo(fileItem);

                        fileSizeInBytes = fileData.Length;
                        fileSizeString = BuildFileSizeString(fileSizeInBytes);
                        lineItemString = fileItem + " " + fileSizeString;

                        ddl_log_files.Items.Add(new ListItem(lineItemString, i.ToString()));
                    }

		    }
                catch
                {
                    lbl_file_data.Text = "An error occurred reading file: " + logFolder;
                }

            }
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }
    }
    private bool CanViewLogs()
    {
        bool CanView = false;

        return CanView;
    }

    /// <summary>
    /// Sizes step by 1024 using whole-number checks: 500 gives "500B", 5000 is 4 whole KB so 4.88
    /// prints "4.9KB", 20480 gives "20KB", 15,728,640 gives "15MB"; from 10 KB or 10 MB up, integer
    /// division truncates.
    /// </summary>
    private string BuildFileSizeString(long fileSizeInBytes)
    {
        string s = "";

        if (fileSizeInBytes < 1024)
        {
            s = fileSizeInBytes.ToString() + "B";
        }
        else if ((fileSizeInBytes / 1024) < 1024)
        {
            if ((fileSizeInBytes / 1024) < 10)
            {
                s = string.Format("{0:0.#}KB", Convert.ToDouble(fileSizeInBytes) / 1024);
            }
            else
            {
                s = string.Format("{0:0}KB", fileSizeInBytes / 1024);
            }
        }
        else
        {
            if ((fileSizeInBytes / 1024 / 1024) < 10)
            {
                s = string.Format("{0:0.#}MB", Convert.ToDouble(fileSizeInBytes) / 1024 / 1024);
            }
            else
            {
                s = string.Format("{0:0}MB", fileSizeInBytes / 1024 / 1024);
            }
        }

        return s;
    }

    protected void btn_view_file_click(object sender, EventArgs e)
    {
        if (gLogFileList == null)
        {
            lbl_file_data.Text = "Please refresh page to get current list of log files.";
        }
        else
        {
            // Index 0 is the placeholder, so only a real entry passes, and subtracting one lands
            // on its path in gLogFileList.
            if (ddl_log_files.SelectedIndex > 0)
            {
                string fileItem = gLogFileList[ddl_log_files.SelectedIndex - 1].ToString();

                try
                {
                    string s = File.ReadAllText(fileItem);

                    // Encoding runs before the CRLF swap so the inserted <br> tags stay markup
                    // while any markup inside the log shows as text.
                    s = HttpUtility.HtmlEncode(s).Replace("\r\n", "<br>");

                    lbl_file_data.Text = s;
                }
                catch
                {
                    lbl_file_data.Text = "An error occurred reading file: " + fileItem;
                }
            }
            else
            {
                lbl_file_data.Text = "No log file selected.";
            }
        }
    }

    protected void btn_save_file_click(object sender, EventArgs e)
    {
        if (gLogFileList == null)
        {
            lbl_file_data.Text = "Please refresh page to get current list of log files.";
        }
        else
        {
            if (ddl_log_files.SelectedIndex > 0)
            {
                string fileItem = gLogFileList[ddl_log_files.SelectedIndex - 1].ToString();

                string s = "";

                try
                {
                    s = File.ReadAllText(fileItem);
                }
                catch
                {
                    lbl_file_data.Text = "An error occurred reading file: " + fileItem;
                }

                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

                // The download name is what follows Logs\<database> plus one separator, e.g. with
                // database abc, "D:\Logs\abc\err.txt" gives "err.txt"; when that folder part is
                // absent no download is sent.
                string stdLogFolderStr = @"Logs" + "\\" + conn.Database;

                int stdLogFolderPos = fileItem.IndexOf(stdLogFolderStr, 0);

                if (stdLogFolderPos != -1)
                {
                    // Logs\<database> found as expected

                    int fileNameStartPos = stdLogFolderPos + stdLogFolderStr.Length + 1;
                    int fileNameLen = fileItem.Length - fileNameStartPos;

                    string newFileNameStr = fileItem.Substring(fileNameStartPos, fileNameLen);

                    // The text is copied to a temp file, written to the response as an attachment
                    // and flushed, and the temp file is deleted before Response.End stops the
                    // page.
                    string fileName = Path.GetTempFileName();

                    StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create));

                    sw.Write(s);
                    sw.Close();

                    FileInfo downLoadFile = new FileInfo(fileName);

                    Response.Clear();
                    Response.AppendHeader("content-disposition", "attachment;filename=" + newFileNameStr);


                    Response.ContentType = "application/octet-stream";

                    Response.WriteFile(downLoadFile.FullName);
                    Response.Flush();

                    downLoadFile.Delete();

                    Response.End();
                }
            }
            else
            {
                lbl_file_data.Text = "No log file selected.";
            }
        }
    }
}
