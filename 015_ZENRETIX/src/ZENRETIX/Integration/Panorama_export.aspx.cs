/*
 * Serves a page for exporting Panorama integration files for the school year held in session. On
 * first load it shows the local export path and the saved SFTP directory; the export button reads
 * this integration's FTP settings, has Panorama_out build a zip, and streams that zip to the
 * browser. Editing the SFTP box saves the cleaned path back to preferences.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using System.Data;
using GalmeNia;
using ExportUtilities_thread_safe;

namespace ZENRETIX.Integration
{
	public partial class Panorama_export : System.Web.UI.Page
	{
		private const string IntegrationWorkingIn = "Panorama";
		private const string DefaultExportDirectory = "/";

		/// <summary>
		/// Page_Load
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
        {
			ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
			// Registering the button for a full postback lets its handler replace the whole
			// response with a file download, which an asynchronous partial postback cannot carry.
			scriptManager.RegisterPostBackControl(btn_export);
			if (!Page.IsPostBack)
			{
				// Allows asynchronous postbacks on this page up to 1200 seconds, which is 20
				// minutes.
				scriptManager.AsyncPostBackTimeout = 1200;

				string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
				// Expands the four-character session year into a two-year label; for example,
				// "2324" becomes "2023-2024".
				string currentFISchoolYear = "20" + currentSQLYear.Substring(0, 2) + "-20" + currentSQLYear.Substring(2, 2);
				MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

				//Export location
				Panorama_out p_Out = new Panorama_out();
				string exportLocation = p_Out.GetExportPathAndFilename(currentSQLYear, conn);

				//SFTP path
				string sftpDirectory = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "Panorama_ExportLocation", currentFISchoolYear, conn);

				txt_sftp_path.Text = sftpDirectory;
				lbl_where2.Text = exportLocation;

				CurrentUserSettings.GetCurrentUserPriv(8);
			}
		}

		/// <summary>
		/// Export Button Click
		/// </summary>
		protected void btn_export_OnClick(object sender, EventArgs e)
		{
			string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
			
			Panorama_out p_Out = new Panorama_out();
			string sTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currentSQLYear);
			
			DataTable dt_Credentials = DataAccess.RunSqlQuerywithDataTable("SELECT " +
				"VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort " +
				"FROM " + sTableName + " " +
				"WHERE IsEnabled=1 AND VendorID=" + 26.ToString() + " AND IsFTPEnabled=1;");

			FTPExportCredentials ftpCredentials = default(FTPExportCredentials);
			// FTP is only turned on when exactly one enabled row matches. Zero rows or duplicate
			// rows both fall through to the disabled branch.
			if (dt_Credentials.Rows.Count == 1)
			{
				ftpCredentials.isFtpEnabled = Convert.ToBoolean(dt_Credentials.Rows[0]["IsFTPEnabled"]);
				ftpCredentials.protocol = dt_Credentials.Rows[0]["FTPProtocol"].ToString();
				ftpCredentials.host = dt_Credentials.Rows[0]["FTPHost"].ToString();
				ftpCredentials.username = dt_Credentials.Rows[0]["FTPUsername"].ToString();
				ftpCredentials.password = dt_Credentials.Rows[0]["FTPPassword"].ToString();
				// The query maps a NULL FTPPort to 0, so this conversion never receives DBNull.
				ftpCredentials.port = Convert.ToInt32(dt_Credentials.Rows[0]["FTPPort"]);
			}
			else
			{
				// The struct starts from default, so the other FTP fields remain null or 0 here.
				ftpCredentials.isFtpEnabled = false;           
			}

			MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
			
			//Creates the export file, and also handles the auto ftp push if enabled.
			string exportZipFile = p_Out.CreateExport(currentSQLYear, conn, ftpCredentials);
			string outputFilename = System.IO.Path.GetFileName(exportZipFile);
			
			//Write a file response to client
			Response.Clear();
			Response.AppendHeader("content-disposition", "attachment;filename=" + outputFilename);
			Response.ContentType = "application/zip";
			using (System.IO.FileStream fileStream = System.IO.File.OpenRead(exportZipFile))
			{
				byte[] bytes = new byte[8192];
				int offset;
				// Copies the zip in 8192-byte chunks and writes only the count returned by each
				// Read, so the final partial chunk is not padded.
				while ((offset = fileStream.Read(bytes, 0, bytes.Length)) > 0)
				{
					Response.OutputStream.Write(bytes, 0, offset);
				}
			}
			Response.Flush();
			// Ends the response so no page markup is appended after the zip bytes.
			Response.End();            
		}

		/// <summary>
		/// Saves the SFTP path to the district preferences.
		/// </summary>
		protected void txt_sftp_path_TextChanged(object sender, EventArgs e)
		{
			// The path is cleaned before saving, and it is stored under the same preference key
			// that Page_Load reads.
			string strTemp = GalmeNia.Common_thread_safe.StringCleaner(txt_sftp_path.Text);
			MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
			Common_thread_safe.SaveKeyValueToPreference(0, -1, "Panorama_ExportLocation", strTemp, conn);
		}
	}
}
