/*
 * Unit tests for UrlDecisionHelper. WhatToDoWithUrl picks a route for a URL and says whether to
 * show a loading indicator. The small predicates recognise login, logout, sign-in and session
 * pages against the home URL.
 */
using System;
using Xunit;
using ZalneNix.Shared.Processor;
using static ZalneNix.Shared.ZalneNixConstants;

namespace ZalneNix.Tests.Core
{
    public class UrlDecisionTests
    {
        const string Home = "https://m.prodportal.example";

        [Theory]
        [InlineData("https://m.prodportal.example/service/dashboard", UrlRedirectTo.PassOnThrough, true)]
        [InlineData("https://m.prodportal.example/docs/manual.PDF?x=1", UrlRedirectTo.DocViewer, true)]
        [InlineData("https://m.prodportal.example/report?genPDF=1", UrlRedirectTo.DocViewer, true)]
        [InlineData("https://www.linkedin.com/x", UrlRedirectTo.DeviceBrowser, false)]
        [InlineData("https://www.youtube.com/watch", UrlRedirectTo.DeviceBrowser, false)]
        [InlineData("https://www.google.com/recaptcha/api", UrlRedirectTo.PassOnThrough, true)]
        [InlineData("https://m.prodportal.example/warranty", UrlRedirectTo.RedirectURL, true)]
        [InlineData("https://m.prodportal.example/repairpartssearch/search", UrlRedirectTo.RedirectURL, true)]
        [InlineData("scan:", UrlRedirectTo.scan, true)]
        public void WhatToDoWithUrl_RoutesEachKindOfLink(string url, UrlRedirectTo expected, bool indicator)
        {
            // PDF links match whatever their case or query, and so does a genPDF query. Social
            // sites go to the device browser with no indicator, recaptcha stays in the web view,
            // and the warranty and repair parts pages are redirected.
            Assert.Equal(expected, UrlDecisionHelper.WhatToDoWithUrl(url, out var showIndicator));
            Assert.Equal(indicator, showIndicator);
        }

        [Fact]
        public void WhatToDoWithUrl_ThrowsOnAMalformedUrl()
        {
            // An underscore is not allowed in a URI scheme, so building the Uri throws, while
            // scan: parses.
            Assert.Throws<UriFormatException>(() => UrlDecisionHelper.WhatToDoWithUrl("scansn_pdp:", out _));
        }

        [Fact]
        public void LoginLogoutAndSignInTests()
        {
            // isLoginSuccess ignores case and gives false for text that is not a URL.
            // IsLoginSuccess against the home URL is case-sensitive. IsLoginPage needs the exact
            // path without a trailing slash, and gives false for null.
            Assert.True(UrlDecisionHelper.isLoginSuccess(Home + "/Login-Success?x=1"));
            Assert.False(UrlDecisionHelper.isLoginSuccess("not a url"));
            Assert.True(UrlDecisionHelper.isLogout(Home + "/logout"));
            Assert.True(UrlDecisionHelper.IsLoginPage(Home + "/login", Home));
            Assert.False(UrlDecisionHelper.IsLoginPage(Home + "/login/", Home));
            Assert.False(UrlDecisionHelper.IsLoginPage(null, Home));
            Assert.True(UrlDecisionHelper.IsSigninPage(Home + "/signin", Home));
            Assert.True(UrlDecisionHelper.IsLoginSuccess(Home + "/login-success?x=1", Home));
            Assert.False(UrlDecisionHelper.IsLoginSuccess(Home + "/LOGIN-SUCCESS", Home));
            Assert.True(UrlDecisionHelper.IsLoginFailure(Home + "/login-failure", Home));
            Assert.True(UrlDecisionHelper.IsLogoutTrue(Home + "/?logout=true", Home));
            Assert.True(UrlDecisionHelper.IsRestartSession(Home + "/?restartSession=true", Home));
            Assert.False(UrlDecisionHelper.IsRestartSession(null, Home));
            Assert.Equal(Home + "/signin/?autologin=true", UrlDecisionHelper.GetSignInURL(Home));
        }
    }
}
