/*
 * Master page that hides the logout button when the session holds no User, and on logout signs out
 * of forms authentication, abandons the session and redirects to the login page.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class DefaultMaster :  System.Web.UI.MasterPage
{
    protected System.Web.UI.WebControls.Image Image1;
    protected Button btnLogout;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected HtmlForm form1;


    protected void Page_Load(object sender, EventArgs e)
    {
        // The as cast yields null when the key is missing or holds another type, so both count as
        // signed out.
        User user = Session["UserInfo"] as User;
        if (user == null)
        {
            btnLogout.Style["visibility"] = "hidden";
        }
        else
        {
            btnLogout.Style["display"] = "visible";
        }


    }
    protected void btnLogout_Click(object sender, EventArgs e)
    {

        // Clears user's authetication info
        FormsAuthentication.SignOut();

        // Calls Session.Abandon() to release resources and memory.
        Session.Abandon();
        Session["UserInfo"] = null;

        FormsAuthentication.RedirectToLoginPage();



    }
}
