/*
 * Builds a referrer from the current page name plus its query string without any ref key, and
 * shows the logged-in or logged-out variant of two menu sections depending on whether UserInfo is
 * in session.
 */
using System;
using System.Web.UI.WebControls;

public partial class UserControls_TopMenu : PagePartBase
{
    protected string Referrer;

    protected void Page_Load(object sender, EventArgs e)
    {
        Referrer = Request.Path.Substring(Request.Path.LastIndexOf("/") + 1);

        foreach (string key in Request.QueryString.Keys)
        {
            if (key.ToLower() != "ref")
            {
                // The first kept key adds "?" and later ones add "&", so /web/page.aspx?id=5&ref=x
                // gives page.aspx?id=5.
                Referrer += (Referrer.Contains("?") ? "&" : "?") + Server.UrlEncode(key) + "=" + Server.UrlEncode(Request.QueryString[key]);
            }
        }

        divCaseLoggedin.Visible = Session["UserInfo"] != null;
        divCaseNotLoggedin.Visible = Session["UserInfo"] == null;

        divNewCaseLoggedin.Visible = Session["UserInfo"] != null;
        divNewCaseNotLoggedin.Visible = Session["UserInfo"] == null;

    }
}
