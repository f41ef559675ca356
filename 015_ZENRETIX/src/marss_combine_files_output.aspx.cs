/*
 * Joins the files uploaded on the previous page into one download. It reads FileUpload1 through
 * FileUpload20 from that page's content placeholder and appends each present file's bytes, in
 * control order, to a temporary file. That file is then streamed under a name built from the first
 * upload and deleted.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using ZENRETIXExceptionHandling;
using ZENRETIXSecurity_Classes;
using Telerik.Web.UI;

using MySql.Data.MySqlClient;
using ZENRETIXAdminSettings;
using ZENRETIXAdmin_Classes;

public partial class marss_combine_files_output : System.Web.UI.Page
{

	protected void Page_Load(object sender, EventArgs e)
	{
		CurrentUserSettings.GetCurrentUserPriv(7);

		// Without a cross-page post this page redirects to marss_combine_files, and Redirect ends
		// the response.
		if (this.Page.PreviousPage == null)
		{
			HttpContext.Current.Response.Redirect("~/marss_combine_files.aspx");
		}

		ContentPlaceHolder contentplaceholder_main = (ContentPlaceHolder)this.Page.PreviousPage.Master.FindControl("contentplaceholder_main");

		string filename = "";
		String perkinsTempFile = Path.GetTempFileName();
		BinaryWriter bw = new BinaryWriter(new FileStream(perkinsTempFile, FileMode.Create));

		for (int i = 1; i <= 20; i++)
		{
			FileUpload fileupload = (FileUpload)contentplaceholder_main.FindControl("FileUpload" + i);
			if (fileupload.HasFile)
			{
				int fileLen = fileupload.PostedFile.ContentLength;
				Byte[] input = new Byte[fileLen];
				fileupload.FileContent.Read(input, 0, fileLen);
				bw.Write(input, 0, fileLen);
				if (filename == "")
				{
					// Only the first upload sets the name, with _District before its extension:
					// P001201005.E24 becomes P001201005_District.E24.
					filename = Path.GetFileNameWithoutExtension(fileupload.PostedFile.FileName) + "_District" + Path.GetExtension(fileupload.PostedFile.FileName);
				}
			}
		}
		// Closing the writer flushes all bytes to disk before the file is sent.
		bw.Close();

		FileInfo result_file;

		result_file = new FileInfo(perkinsTempFile);
		Response.Clear();
		Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
		Response.ContentType = "application/octet-stream";
		Response.WriteFile(result_file.FullName);
		Response.Flush();

		result_file.Delete();

		Response.End();
	}
}
