/*
 * Shows either the FAQ list or a single info item, depending on the query string. Only the list is
 * given faq.aspx as its referrer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class FAQ : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The test checks two different keys. With ?infoid=5 and no infoItem, infoItem is null,
        // which does not equal "", so the item is shown.
        if ((Request.QueryString["infoid"] == null) || (Request.QueryString["infoItem"] == ""))
        {
            InfoItem1.Visible = false;
            FAQList1.Visible = true;
            FAQList1.AsReferrer = "faq.aspx";
        }
        else
        {
            InfoItem1.Visible = true;
            FAQList1.Visible = false;
        }
    }
}
