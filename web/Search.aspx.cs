/*
 * Search page that stores the search term, wrapped in % wildcards, in Session SearchString, and
 * shows the term without them in the text box. It takes the term from the SearchStr query value on
 * the first request, or from the box when Search is clicked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Search : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SearchResultGrid1.AsReferrer = "Search.aspx";

        if (!Page.IsPostBack)
        {
            txtSearch.Attributes["onkeydown"] = "if(event.keyCode == 13) { document.getElementById('" + btnSearch.ClientID + "').click();return false;} else { return true; }";

            if ((Request.QueryString["SearchStr"] != null) && (Request.QueryString["SearchStr"] != ""))
            {
                // For example, "abc" is stored as "%abc%" and shown as "abc". Replace removes
                // every %, including any the user typed.
                Session["SearchString"] = "%" + Request.QueryString["SearchStr"] + "%";
                txtSearch.Text = Session["SearchString"].ToString().Replace("%", "");
            }
            else
            {
                Session["SearchString"] = "";
            }
        }

        txtSearch.Focus();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // The bare box text is compared with the stored pattern. "abc" never equals "%abc%", so a
        // non-empty term is always stored again, while an empty box against "" is left as it is.
        if (txtSearch.Text != Session["SearchString"].ToString())
        {
            Session["SearchString"] = "%" + txtSearch.Text + "%";
            txtSearch.Text = Session["SearchString"].ToString().Replace("%", "");
        }
    }
}
