/*
 * Lists the log files named in a list file and lets an allowed user view or download one.
 * Page_Load, on first load, takes each path after a "Writing " marker and adds every existing, not
 * yet listed file to both gLogFileList and the drop-down, in the same order. The button handlers
 * map the drop-down selection back into gLogFileList, so they rely on that order. Errors are shown
 * as text in lbl_file_data.
 */
using System;
using MySql.Data.MySqlClient;
using System.IO;

public class log_viewer : System.Web.UI.Page
{
    /// <summary>
    /// Static, so every request in this application domain shares it; entry i is the path shown at
    /// drop-down index i + 1, after the "-" placeholder.
    /// </summary>
    private static System.Collections.ArrayList gLogFileList;

    protected System.Web.UI.WebControls.Label lbl_select_file_label;
    protected System.Web.UI.WebControls.DropDownList ddl_log_files;
    protected System.Web.UI.WebControls.Button btn_view_file;
    protected System.Web.UI.WebControls.Button btn_save_file;
    protected System.Web.UI.WebControls.Label lbl_missing_files_error;
    protected System.Web.UI.WebControls.Label lbl_file_data;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Goes on when the user ID is -1 or the privilege check for 18 passes; otherwise the user
        // is sent to NotAuth.aspx.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18))
        {
            // The lists are rebuilt only on first load; postbacks leave them as they are.
            if (!this.Page.IsPostBack)
            {
                // The connection is never opened; only its Database name is used, to build the
                // list file path.
                MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                int logFileInListCount = 0;
                int missingFileCount = 0;

                lbl_missing_files_error.Text = "Files referenced in LogList.txt are missing from the Logs directory.";
                lbl_missing_files_error.Visible = false;

                gLogFileList = new System.Collections.ArrayList();

                string logListFilePath = Server.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(conn.Database));

                try
                {
                    string contents = File.ReadAllText(logListFilePath);

                    int idx = 0;
                    int startSearchIdx = 0;
                    int endSearchIdx = 0;
                    string theFile = "";

                    FileInfo f = null;

                    ddl_log_files.Items.Clear();
                    // Index 0 is the placeholder, which both button handlers treat as no file
                    // selected.
                    ddl_log_files.Items.Add(new System.Web.UI.WebControls.ListItem("-", "0"));

                    lbl_file_data.Text = "";

                    long fileSize = 0;
                    string readableFileSize = "";
                    string fileNameAndSize = "";

                    // Each entry runs from after "Writing " to the next CRLF, or to the end of the
                    // text for the last entry.
                    idx = contents.IndexOf("Writing ", startSearchIdx);

                    while (idx != -1)
                    {
                        startSearchIdx = idx + "Writing ".Length;
                        endSearchIdx = contents.IndexOf("\r\n", idx);

                        if (endSearchIdx == -1)
                        {
                            endSearchIdx = contents.Length;
                        }

                        theFile = contents.Substring(startSearchIdx, endSearchIdx - startSearchIdx);

                        // Counts every entry, repeats and missing files included, so item values
                        // can skip numbers; the handlers use SelectedIndex, not these values.
                        logFileInListCount++;

                        f = new FileInfo(theFile);

                        try
                        {
                            // Length throws for a file that does not exist, which sends the entry
                            // to the catch below as missing.
                            fileSize = f.Length;
                            readableFileSize = BuildFileSizeString(fileSize);
                            fileNameAndSize = theFile + " " + readableFileSize;

                            // Repeats are matched on the exact path string and added to neither
                            // list, which keeps the two lists aligned.
                            bool alreadyInTheList = gLogFileList.Contains(theFile);

                            if (!alreadyInTheList)
                            {
                                gLogFileList.Add(theFile);
                            }
                                
                            if (!alreadyInTheList)
                            {
                                ddl_log_files.Items.Add(new System.Web.UI.WebControls.ListItem(fileNameAndSize, logFileInListCount.ToString()));
                            }
                        }
                        catch
                        {
                            missingFileCount++;
                            lbl_missing_files_error.Visible = true;
                            lbl_file_data.Text += "An error occurred reading file: " + Server.HtmlEncode(theFile) + "\r\n";
                        }

                        idx = contents.IndexOf("Writing ", endSearchIdx);
                    } 
                }
                catch
                {
                    // Reached when the list file itself cannot be read, before any drop-down item
                    // is added.
                    lbl_file_data.Text += "An error occurred reading file: " + Server.HtmlEncode(logListFilePath);
                }

                if (missingFileCount > 0)
                {
                    lbl_missing_files_error.Text = "* " + missingFileCount.ToString() + " (out of " + logFileInListCount.ToString() + ") files referenced in LogList.txt are missing from the Logs directory. *";
                }
            }

            // Also runs on postbacks, turning the CRLFs added to the error text into HTML line
            // breaks.
            lbl_file_data.Text = lbl_file_data.Text.Replace("\r\n", "<br>");
        }
        else
        {
            Response.Redirect("~/NotAuth.aspx");
        }
    }

    /// <summary>
    /// Uses 1024-based units with integer-division thresholds: one optional decimal below 10 KB or
    /// 10 MB, whole truncated units above. Examples: 5000 gives "4.9KB", 20000 gives "19KB",
    /// 3000000 gives "2.9MB".
    /// </summary>
    private string BuildFileSizeString(long fileSizeInBytes)
    {
        string readableFileSize = "";

        if (fileSizeInBytes < 1024)
        {
            readableFileSize = fileSizeInBytes.ToString() + "B";
        }
        else if ((fileSizeInBytes / 1024) < 1024)
        {
            if ((fileSizeInBytes / 1024) < 10)
            {
                readableFileSize = string.Format("{0:0.#}KB", System.Convert.ToDouble(fileSizeInBytes) / 1024);
            }
            else
            {
                readableFileSize = string.Format("{0:0}KB", fileSizeInBytes / 1024);
            }
        }
        else if ((fileSizeInBytes / (1024 * 1024)) < 10)
        {
            readableFileSize = string.Format("{0:0.#}MB", System.Convert.ToDouble(fileSizeInBytes) / (1024 * 1024));
        }
        else
        {
            readableFileSize = string.Format("{0:0}MB", fileSizeInBytes / (1024 * 1024));
        }

        return readableFileSize;
    }

    /// <summary>
    /// Shows the selected file; SelectedIndex - 1 indexes gLogFileList because of the placeholder
    /// at index 0.
    /// </summary>
    protected void btn_view_file_click(Object sender, EventArgs e)
    {
        // Null when no first load has run in this application domain before the postback.
        if (gLogFileList == null)
        {
            lbl_file_data.Text = "Please refresh page to get current list of log files.";
            return;
        }

        if (ddl_log_files.SelectedIndex > 0)
        {
            string filePath = gLogFileList[ddl_log_files.SelectedIndex -1].ToString();

            try
            {
                string contents = File.ReadAllText(filePath);
                // Encoding comes before the replace so the inserted <br> tags are not escaped.
                contents = Server.HtmlEncode(contents).Replace("\r\n", "<br>");
                lbl_file_data.Text = contents;
            }
            catch
            {
                lbl_file_data.Text = "An error occurred reading file: " + Server.HtmlEncode(filePath);
            }
        }
        else
        {
            lbl_file_data.Text = "No log file selected.";
        }
    }

    /// <summary>
    /// Sends the selected file as an attachment named by the part of its path after the Logs\
    /// folder for the current database; other paths send nothing.
    /// </summary>
    protected void btn_save_file_click(Object sender, EventArgs e)
    {
        if (gLogFileList == null)
        {
            lbl_file_data.Text = "Please refresh page to get current list of log files.";
            return;
        }

        if (ddl_log_files.SelectedIndex > 0)
        {
            string filePath = gLogFileList[ddl_log_files.SelectedIndex - 1].ToString();
            string contents = "";

            // On a read failure the error text is set and contents stays empty, and the steps
            // below still run.
            try
            {
                contents = File.ReadAllText(filePath);
            }
            catch
            {
                lbl_file_data.Text = "An error occurred reading file: " + Server.HtmlEncode(filePath);
            }

            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string dbDirName = @"Logs\" + conn.Database;

            int idx = filePath.IndexOf(dbDirName, 0);

            if (idx != -1)
            {
                if (idx != -1)
                {
                    // The + 1 skips the separator after the database folder, so a path ending in
                    // Logs\db\x.log gives x.log.
                    int startIdx = idx + dbDirName.Length + 1;
                    int fileNameLen = filePath.Length - startIdx;

                    string theFilename = filePath.Substring(startIdx, fileNameLen);

                    // The contents are written to a temp file that WriteFile streams; the file is
                    // deleted after Flush and before End stops the page.
                    string tempPath = Path.GetTempFileName();

                    StreamWriter sw = new StreamWriter(new FileStream(tempPath, FileMode.Create));
                    sw.Write(contents);
                    sw.Close();

                    FileInfo file = new FileInfo(tempPath);
                    Response.Clear();
                    Response.AppendHeader("content-disposition", "attachment;filename=" + theFilename);
                    Response.ContentType = "application/octet-stream";
                    Response.WriteFile(file.FullName);
                    Response.Flush();

                    file.Delete();
                    Response.End();
                }
            }
        }
        else
        {
            lbl_file_data.Text = "No log file selected.";
        }
    }
}
