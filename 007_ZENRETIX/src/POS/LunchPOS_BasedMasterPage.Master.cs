/*
 * Chooses the page's doctype and an optional IE compatibility meta tag from the browser type the
 * request reports. Old IE (version 9 or below) and non-IE browsers get XHTML 1.0 Transitional;
 * newer IE gets HTML5, plus an IE=9 compatibility tag for certain Trident versions.
 */
using System;
using System.Collections.Generic;
using App_Code;
using System.Linq;
using ZENRETIX;
using GalmeNia;

namespace POS {
    public partial class ZENRETIXFullPage_NoMenu : System.Web.UI.MasterPage {

        protected void Page_Load(object sender, EventArgs e) {
            string navigator = Request.Browser.Type; //used to check for old versions of IE 
            if(navigator.Contains("IE")) {
                // Drops the first two characters and parses the rest, e.g. Type "IE9" gives 9
                // (XHTML) and "IE10" gives 10 (HTML5); text after "IE" that is not a number makes
                // Convert.ToInt16 throw.
                int navVersion = Convert.ToInt16(navigator.Remove(0, 2)); //remove the IE
                if(navVersion <= 9) {
                    //XHTML Transitional
                    docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
                } else {
                    //HTML5
                    docType.Text = "<!doctype html>";

                    // Only Trident/6.0 gets the IE=9 tag in this branch, while the
                    // InternetExplorer branch below also covers Trident/7.0.
                    if(Request.UserAgent.Contains("Trident/6.0")) {
                        compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                    }
                }
            } else if(navigator.Contains("InternetExplorer")) {
                //HTML5
                docType.Text = "<!doctype html>";

                string userAgent = Request.UserAgent;
                if(userAgent.Contains("Trident/6.0") || userAgent.Contains("Trident/7.0")) {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            } else {
                //XHTML Transitional
                docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            }
        }
    }

}
