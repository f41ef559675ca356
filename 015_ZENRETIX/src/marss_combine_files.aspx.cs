/*
 * Shows one of two panels depending on whether the user is logged into the district; the privilege
 * check with 7 runs only in the not-in-district case, because the in-district branch returns
 * first.
 */
using System;
using System.Web;
using System.Web.Configuration;
using ZENRETIXExceptionHandling;
using ZENRETIXSecurity_Classes;
using Telerik.Web.UI;

using MySql.Data.MySqlClient;
using ZENRETIXAdminSettings;
using ZENRETIXAdmin_Classes;

public partial class marss_combine_files : System.Web.UI.Page
{
	protected progress ucProgress;

	protected void Page_Load(object sender, EventArgs e)
	{
		if (!Lic_Specs.LoggedIntoDistrict())
		{
			pnl_notindistrict.Visible = true;
			pnl_indistrict.Visible = false;
		}
		else
		{
			pnl_notindistrict.Visible = false;
			pnl_indistrict.Visible = true;
			return;
		}

		CurrentUserSettings.GetCurrentUserPriv(7);
	}
}
