/*
 * Base class for user controls that holds a referrer string set by the hosting page, in a
 * protected field that derived controls can read directly.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class PagePartBase : System.Web.UI.UserControl
{
    protected string asReferrer;
    public string AsReferrer
    {
        get
        {
            return asReferrer;
        }
        set
        {
            asReferrer = value;
        }
    }
}
