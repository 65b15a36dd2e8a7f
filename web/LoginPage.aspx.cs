/*
 * Checks a login by a method chosen per user: the database, Active Directory, or NDS.
 * Login1_Authenticate stores the login name in session so sqlGetUserAuthType can find the user's
 * row, and it chooses the method from that row's first column. On success it stores a User parsed
 * from the same row under UserInfo, which the other pages read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.DirectoryServices;


public partial class LoginPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ((Label)Master.FindControl("lblPageTitle")).Text = "Inloggning";
        ((Button)Master.FindControl("btnLogOut")).Visible = false;        
    }
    protected void Login1_Authenticate(object sender, AuthenticateEventArgs e)
    {
        Session["UserLoginName"] = Login1.UserName;

        DataView authView = (DataView)sqlGetUserAuthType.Select(DataSourceSelectArguments.Empty);

        string authType = "";
        // With no row, authType stays "" and the database check is used.
        if (authView.Count > 0)
            authType = authView[0][0].ToString();

        // Any other authType value leaves e.Authenticated false, so that user cannot log in.
        switch (authType)
        {
            case "":
                e.Authenticated = AuthenticateDS(Login1.UserName, Login1.Password);
                break;
            case "AD":
                e.Authenticated = AuthenticateAD(Login1.UserName, Login1.Password);
                break;
            case "NDS":
                e.Authenticated = AuthenticateNDS(Login1.UserName, Login1.Password);
                break;
        }

        if (e.Authenticated)
            Session["UserInfo"] = global::User.Parse(authView[0].Row);
    }

    protected bool AuthenticateDS(string Username, string Password)
    {
        Session["UserLoginName"] = Login1.UserName;
        // The name and password are placed in session for sqlGetUserId. Any returned row counts as
        // a valid login.
        Session["UserPassword"] = Login1.Password;

        DataView UserIdView = (DataView)sqlGetUserId.Select(DataSourceSelectArguments.Empty);

        if (UserIdView.Count > 0)
        {
            return true;
        }
        else
            return false;
    }

    protected bool AuthenticateAD(string Username, string Password)
    {
        try
        {
            // A null constructor binds to the default LDAP directory, 
            // which is where the logged-on user's account is located. 
            DirectoryEntry d = new DirectoryEntry();
            Session["UserLoginName"] = Username;
            Session["UserPassword"] = Password;
            // Setting the credentials alone checks nothing. Reading NativeObject forces a bind,
            // which throws when the credentials are rejected.
            d.Username = Username;
            d.Password = Password;

            // Bind to the native AdsObject to force authentication.
            System.Object obj = d.NativeObject;

            return true;
        }
        catch (Exception)
        {
            // Any exception counts as a failed login, not only rejected credentials.
            return false;
        }
    }

    protected bool AuthenticateNDS(string Username, string Password)
    {
        // This always returns false, so users whose type is "NDS" cannot log in.
        return false;
    }

    protected void Login1_Load(object sender, EventArgs e)
    {
        Login1.Focus();
    }
}
