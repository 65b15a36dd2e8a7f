/*
 * Confirms a new case by showing the id from the query string, and offers buttons to start another
 * case, go to the start page, or open the case.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class NewCaseReceipt : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The id is kept in a hidden field so btnCase still has it on postbacks. It is
        // HTML-encoded only for the visible label.
        hiddenCaseID.Value = Request.QueryString["Id"];
        lblCaseID.Text = Server.HtmlEncode(hiddenCaseID.Value);        
    }

    protected void btnNewCase_Click(object sender, EventArgs e)
    {
        Response.Redirect("NewCase.aspx");
    }

    protected void btnStart_Click(object sender, EventArgs e)
    {
        Response.Redirect("Start.aspx");
    }

    protected void btnCase_Click(object sender, EventArgs e)
    {
        Response.Redirect("Case.aspx?Id=" + hiddenCaseID.Value);
    }

}
