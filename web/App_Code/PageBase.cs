/*
 * Sends the browser back to the page named in the "ref" query-string value, or to default.aspx
 * when that value is absent or is not a site-relative URL.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class PageBase : System.Web.UI.Page
{
    public void BackToReferrer()
    {
        // Only a non-empty value that passes IsLocalUrl is followed.
        if (Referrer != "" && IsLocalUrl(Referrer))
        {
            Response.Redirect(Referrer);
            return;
        }

        Response.Redirect("default.aspx");
    }

    private static bool IsLocalUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return false;
        }

        foreach (char c in url)
        {
            if (char.IsControl(c))
            {
                return false;
            }
        }

        // These prefixes are refused because browsers can read them as host references; TryCreate
        // then rejects absolute forms such as scheme-qualified URLs.
        if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
        {
            return false;
        }

        System.Uri parsed;
        return System.Uri.TryCreate(url, System.UriKind.Relative, out parsed);
    }

    public string Referrer
    {
        get
        {
            if (Request.QueryString["ref"] != null)
            {
                return Request.QueryString["ref"];
            }
            else
            {
                return "";
            }
        }
    }
}
