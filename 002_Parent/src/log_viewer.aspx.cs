/*
 * Lists log files named in a listing file on a drop-down, and lets the user view one as
 * HTML-encoded text or download it. On first load the listing file's lines beginning "Writing "
 * yield the paths, which are stored in Session and shown with a readable size. Both button
 * handlers map the selected drop-down index back into that stored list, so they depend on the list
 * and the items being built in the same order.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Collections;
using System.IO;
using TelmeLio;
using PrireTia;

public partial class log_viewer : System.Web.UI.Page
{
    /// <summary>
    /// Stored in Session so the paths outlive postbacks; it is null after the session expires or if
    /// the first-load build never ran, which both handlers check before indexing.
    /// </summary>
    private ArrayList gLogFileList
    {
        get { return (ArrayList)Session["log_viewer_LogFileList"]; }
        set { Session["log_viewer_LogFileList"] = value; }
    }

    /// <summary>
    /// The master page can only be assigned during PreInit; ASP.NET throws if it is set later in
    /// the lifecycle.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
       if(Common.DetermineMobile())
       {
          this.Page.MasterPageFile = "~/Mobile.master";
       }
       else
       {
          this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
       }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Redirect("~/NotAuth.aspx");

        if (!Page.IsPostBack)
        {
            MySqlConnection con1 = new MySqlConnection(DataAccess.ConnectionString());
            
            int i = 0;

            gLogFileList = new ArrayList();

            string strFullPath = Server.MapPath(SqlGenericFunctions_thread_safe.BuildLogListPath(con1.Database));

            try
            {
               string strFileContents = System.IO.File.ReadAllText(strFullPath);

               int beginIndex = 0;

               int endIndex = 0;

               int startIndex = 0;

               string path = "";

               ddl_log_files.Items.Clear();
               // The placeholder sits at index 0, so list entry n appears at drop-down index n +
               // 1, which is why the handlers subtract 1 and treat index 0 as no selection.
               ddl_log_files.Items.Add(new ListItem("-","0"));

               lbl_file_data.Text = "";

               long fileSize = 0;
               string szConverted = "";
               string szItem = "";

               // Each path is the text between "Writing " and the next CRLF, so "Writing
               // C:\Logs\a.txt\r\n" yields "C:\Logs\a.txt"; the next search resumes at that CRLF.
               beginIndex = strFileContents.IndexOf("Writing ", startIndex);

               while (beginIndex != -1)
               {
                  endIndex = beginIndex + "Writing ".Length;

                  // If the last marker has no CRLF after it, this returns -1 and Substring throws,
                  // which lands in the catch below.
                  startIndex = strFileContents.IndexOf("\r\n",beginIndex);

                  path = strFileContents.Substring(endIndex, startIndex - endIndex);

                  gLogFileList.Add(path);

                  beginIndex = strFileContents.IndexOf("Writing ", startIndex);
               }

               foreach (string item in gLogFileList)
               {
                  i++;

                  // Length throws for a missing file, jumping to the catch; items added before
                  // that point stay in the drop-down.
                  System.IO.FileInfo info = new System.IO.FileInfo(item);
                     
                  fileSize = (long)info.Length;
                  szConverted  = BuildFileSizeString(fileSize);

                  szItem = item + " " + szConverted;

                  ddl_log_files.Items.Add(new ListItem(szItem,i.ToString()));
               }
            }
            catch
            {
              lbl_file_data.Text = "An error occurred reading file: " + strFullPath;
            }
        }
    }

    /// <summary>
    /// Picks B, KB or MB and keeps one decimal only below 10 of the unit, truncating otherwise: 500
    /// gives "500B", 5000 gives 4.88 shown as "4.9KB", 20999 gives "20KB" by integer division,
    /// 5000000 gives "4.8MB" and 20000000 gives "19MB".
    /// </summary>
    private string BuildFileSizeString(long fileSizeInBytes)
    {
       string szFileSize = "";
                       
       if (fileSizeInBytes < 1024)
       {
          szFileSize = fileSizeInBytes.ToString() + "B";
       }
       else if ((fileSizeInBytes / 1024) < 1024)
       {
          long test1 = fileSizeInBytes / 1024;
          if (test1 < 10)
          {
             szFileSize = String.Format("{0:0.#}KB", (Convert.ToDouble(fileSizeInBytes) / 1024));
          }
          else
          {
             szFileSize = String.Format("{0:0}KB", (fileSizeInBytes / 1024));
          }
       }
       else if ((fileSizeInBytes / 1048576) < 10)
       {
          szFileSize = String.Format("{0:0.#}MB", (Convert.ToDouble(fileSizeInBytes) / 1048576));
       }
       else
       {
          szFileSize = String.Format("{0:0}MB", fileSizeInBytes / 1048576);
       }

       return szFileSize;
    }

    protected void btn_view_file_click(object sender, EventArgs e)
    {
        if (gLogFileList == null)
        {
            lbl_file_data.Text = "Please refresh page to get current list of log files.";
            return;
        }

        if (ddl_log_files.SelectedIndex > 0)
        {
           string path = gLogFileList[ddl_log_files.SelectedIndex - 1].ToString();

           try
           {
            string strFileContents = System.IO.File.ReadAllText(path);

            // Encoding comes first so the inserted <br> tags are not themselves escaped and still
            // render as line breaks.
            strFileContents = HttpUtility.HtmlEncode(strFileContents).Replace("\r\n", "<br>");

            lbl_file_data.Text = strFileContents;
           }
           catch
           {
             lbl_file_data.Text = "An error occurred reading file: " + path;
           }

        }
        else
        {
            lbl_file_data.Text = "No log file selected.";
        }        
    }
    protected void btn_save_file_click(object sender, EventArgs e)
    {
      if(gLogFileList == null)
      {
        lbl_file_data.Text = "Please refresh page to get current list of log files.";
        return;
      }

      if(ddl_log_files.SelectedIndex > 0)
      {
         string path = gLogFileList[ddl_log_files.SelectedIndex - 1].ToString();
         string data = "";

         try
         {
           data = System.IO.File.ReadAllText(path);
         }
         catch
         {
           lbl_file_data.Text = "An error occurred reading file: " + path;            
         }

         MySqlConnection con1 = new MySqlConnection(DataAccess.ConnectionString());

         // The download name is the path text after this segment and one separator:
         // "D:\app\Logs\mydb\errors.txt" with database "mydb" gives "errors.txt". If the segment
         // is absent, nothing is sent and no message is shown.
         string szFind = "Logs\\" + con1.Database;

         int beginIndex = path.IndexOf(szFind,0);
         if(beginIndex != -1)
         {
            int endIndex = path.IndexOf("\r\n",0);
            if(beginIndex != -1)
            {
               int newBeginIndex = beginIndex + szFind.Length + 1;

               int length = path.Length - newBeginIndex;
               
               string szFilename = path.Substring(newBeginIndex, length);
                

               // The text read above is written to a temporary file, which is then streamed as the
               // attachment.
               string tempFilePath = Path.GetTempFileName();
               StreamWriter writer = new StreamWriter(new FileStream(tempFilePath, FileMode.Create));
               writer.Write(data);
               writer.Close();

               FileInfo fileInfo = new FileInfo(tempFilePath);

               Response.Clear();
               Response.AppendHeader("content-disposition", "attachment;filename=" +szFilename);
               Response.ContentType = "application/octet-stream";
               Response.WriteFile(fileInfo.FullName);
               // Flush sends the response before the temporary file is deleted, and End stops page
               // processing so no page markup is appended to the download.
               Response.Flush();
               fileInfo.Delete();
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
