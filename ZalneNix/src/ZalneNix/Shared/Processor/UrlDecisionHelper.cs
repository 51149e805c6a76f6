/*
 * Classifies URLs met by the app's web view. It recognises login, logout and session-restart pages
 * against a base URL, and WhatToDoWithUrl decides how any other link is handled. The static
 * constructor fills the site, extension and pass-through lists once, before any member runs.
 * WhatToDoWithUrl then reads them in a fixed order, and the first matching rule wins. The boolean
 * checks swallow every exception and answer false, so a null or malformed URL reads as a
 * non-match. They build "/login" and similar paths onto baseURL, so baseURL must have no trailing
 * slash or the doubled slash never matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZalneNix.Shared.Processor
{
    public static class UrlDecisionHelper
    {

        static UrlDecisionHelper()
        {

            // Each entry is matched as a lowercased substring of host plus path and query. A bare
            // domain therefore also matches its subdomains, and a path fragment matches on any
            // host.
            NewWindowSiteList = new List<string>
            {
                "maps.google.com",
                "apps.m.intportal.example/ssocode/trafficcop.aspx",
                "apps.qaportal.example/ssocode/trafficcop.aspx",
                "apps.prodportal.example/ssocode/trafficcop.aspx",
                "/partnerresources/pages/learning.aspx",
                "helpdemo.storage.example/dashboardhelpcontents/demo.html",
                "reports.storage.example/reports/",
                "/DealerDashboardDesktop/GeneratePDF",
                "com/lennoxlive17",
                "www.proposals.example",
                "corporate.example/",
                "/LMS/catalog/Welcome.aspx",
                "/LMS/LoDetails/DetailsLo.aspx",
                "www.addtoany.com",
                "linkedin.com",
                "facebook.com",
                "cdn.pushcrew.com",
                "chatserver.comm100.com",
                "wwwapps.ups.com/WebTracking/processInputRequest",
                "www.ahridirectory.org/ahridirectory/pages/home.aspx",
                "ahridirectory.org/",
                "www.zillow.com",
                ".com/partner-resources/my-learning",
                "/QuickLaunch/SalesPersonSpiffSSO",
                "/quicklaunch/completecaresso",
                "/Quicklaunch/BillTrust",
                "P65Warnings.ca.gov",
                "support.coolcalc.com/",
                "servicedesk.example/sp?id=sc_cat_item",
                "corporate-site.example/home/Home/privacy.html",
                "dealermarketing.example/",
            };

            SameSessionStateList = new List<string>
            {
                "weco.partnerhub.example",
                "weco.partnerhubqa.example",
                "weco.partnerhubint.example",
                "googleads.g.doubleclick.net",
                "metric.gstatic.com",
                "about:blank",
                "qaapp02.xisecurenet.com",
                "prdapp02.xisecurenet.com"
            };

            // Compared case-insensitively with the extension of the URL path only, so a query
            // string does not hide it.
            DocumentExtensionLists = new List<string>
            {
                ".pdf",
                ".doc",
                ".docx",
                ".xls",
                ".xlsx"
            };

            // Checked before the Google and YouTube host rule, so these URLs, such as embedded
            // maps, stay in the web view while other Google pages go to the device browser.
            PassOnThroughURLLists = new List<string>
            {
                ".com/recaptcha",
                "google.com/maps/embed?"
            };
        }

        /// <summary>
        /// The site list that should be opened in a new window
        /// </summary>
        private static List<string> NewWindowSiteList;

        /// <summary>
        /// The site list that should be allowed to be opened within the same session state
        /// </summary>
        private static List<string> SameSessionStateList;

        /// <summary>
        /// The document extension that should be handled by PDF viewer if any link with same extension is encountered.
        /// </summary>
        public static List<string> DocumentExtensionLists;

        /// <summary>
        /// The url list to be passed on through.
        /// </summary>
        public static List<string> PassOnThroughURLLists;

        /// <summary>
        /// Any host is accepted and the query is ignored; only the lowercased path must equal
        /// "/login-success". So "/Login-Success?x=1" is true but "/login-success/" is false. Null
        /// or relative input throws inside the try and gives false.
        /// </summary>
        public static bool isLoginSuccess(string url)
        {
            var result = false;
            try
            {
                var uri = new Uri(url);
                var relativeUrlString = uri.AbsolutePath.ToLower();
               
                if(relativeUrlString.Equals("/login-success"))

                    result = true;
            }
            catch (Exception)
            {
                
            }
            return result;
        }

        /// <summary>
        /// Uses the same path-only rule as isLoginSuccess, for "/logout".
        /// </summary>
        public static bool isLogout(string url)
        {
            var result = false;
            try
            {
                var uri = new Uri(url);
                var relativeUrlString = uri.AbsolutePath.ToLower();

                if (relativeUrlString.Equals("/logout"))

                    result = true;
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// An exact, case-sensitive match of the whole URL, so any query string or trailing slash
        /// makes it false. A null url throws and is caught as false.
        /// </summary>
        public static bool IsLoginPage(string url,string baseURL)
        {
            var result = false;
            try
            {

               if(url.Equals(baseURL +"/login"))

                    result = true;
            }catch(Exception ex)
            {

            }
            return result;
        }

        public static bool IsSigninPage(string url, string baseURL)
        {
            var result = false;
            try
            { 

                if (url.Equals(baseURL +"/signin"))

                    result = true;
            }catch(Exception ex)
            {

            }
            return result;
        }

        /// <summary>
        /// Unlike isLoginSuccess, this is a case-sensitive substring test tied to baseURL, so extra
        /// query text after the path still matches.
        /// </summary>
        public static bool IsLoginSuccess(string url, string baseURL)
        {
            var result = false;
            try
            {


                if (url.Contains(baseURL + "/login-success"))
                    result = true;
            }
            catch (Exception)
            {

            }
            return result;
        }

        public static bool IsLoginFailure(string url, string baseURL)
        {
            var result = false;
            try
            {
                

                if (url.Contains(baseURL + "/login-failure"))

                    result = true;
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        public static bool IsLogoutTrue(string url, string baseURL)
        {
            var result = false;
            try
            {
                

                // Matches only when logout=true is the first query parameter right after "/?";
                // "base/?a=1&logout=true" is false.
                if (url.Contains(baseURL + "/?logout=true"))

                    result = true;
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        public static bool IsRestartSession(string url, string baseURL)
        {
            var result = false;
            try
            {                

                // Uses the same first-parameter rule as IsLogoutTrue, for restartSession=true.
                if (url.Contains(baseURL + "/?restartSession=true"))

                    result = true;
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        public static string GetSignInURL(string baseURL)
        {
             return baseURL +"/signin/?autologin=true";
        }

        public static ZalneNixConstants.UrlRedirectTo WhatToDoWithUrl(string url, out bool showIndicator)
        {       
            // new Uri is outside any try, so a relative or malformed url throws to the caller
            // instead of falling through to the default.
            var uri = new Uri(url);
            var siteNoHTTP = (uri.Host + uri.PathAndQuery);

            var ext = Path.GetExtension(url);

            //returning the the request back to the our web view and load that page appropriately
            //looking for relative url 
            if (url.EndsWith("warranty")|| url.EndsWith("/warranty/search"))
            {
                showIndicator = true;
                return ZalneNixConstants.UrlRedirectTo.RedirectURL;
            }

            if (url.EndsWith("oem-repair-parts") || url.EndsWith("/repairpartssearch/search"))
            {
                showIndicator = true;
                return ZalneNixConstants.UrlRedirectTo.RedirectURL;
            }

            // These are the same texts as the response-key constants: "scan:" is matched
            // case-sensitively and the other two in any case. They are checked before the document
            // rules, so a scan URL never goes to the viewer.
            if (url.Contains("scan:") || url.ToLower().Contains("scansn_pdp:") || url.ToLower().Contains("scanocs_"))
            {
                showIndicator = true;
                return ZalneNixConstants.UrlRedirectTo.scan;
            }

            if(url.ToLower().Contains("genpdf"))
            {
                showIndicator = true;
                return ZalneNixConstants.UrlRedirectTo.DocViewer;
            }


            // Only the path is used: "/files/Guide.PDF?v=2" gives ".PDF", which matches ".pdf"
            // case-insensitively and opens the viewer.
            var fileInfo = new FileInfo(uri.AbsolutePath);
            var extension = fileInfo.Extension;
            if ( !string.IsNullOrWhiteSpace(extension) && (DocumentExtensionLists.Exists(stringToCheck => (extension.ToLower().Equals((stringToCheck.ToLower()))))))
            {
                showIndicator = true;
                return ZalneNixConstants.UrlRedirectTo.DocViewer;
            }

            //can dismiss the check if it found the exact match
            if (PassOnThroughURLLists.Exists(obj => url.ToLower().Contains(obj.ToLower())))
            {
                showIndicator = true;
                return ZalneNixConstants.UrlRedirectTo.PassOnThrough;
            }

            //launching Google/YouTube from device
            if (uri.Host.ToLower().Contains("google") || uri.Host.ToLower().Contains("youtube"))
            {
                showIndicator = false;
                return ZalneNixConstants.UrlRedirectTo.DeviceBrowser;
            }

            //launching all 3rd party urls from device
            
            if (NewWindowSiteList.Exists(stringToCheck => (siteNoHTTP.ToLower().Contains(stringToCheck.ToLower()))))
            {
                showIndicator = false;
                return ZalneNixConstants.UrlRedirectTo.DeviceBrowser;
            }

            // Anything no rule matched stays in the web view with the indicator shown.
            showIndicator = true;
            return ZalneNixConstants.UrlRedirectTo.PassOnThrough;
        }
    }
}
