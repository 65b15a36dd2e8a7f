/*
 * Builds a user record from one database row. Parse copies the login name, full name, two
 * permission flags and authentication type out of the row, and the properties expose them
 * afterwards, with only the full name writable.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class User
{
    private string userLoginName;
    private string userFullName;
    /// <summary>
    /// Får användaren marker fälten som hanterare i ärendet?
    /// </summary>
    private bool userHandler;
    /// <summary>
    /// Får användaren markera ägarefältet i ärendet.
    /// </summary>
    private bool userDecisionMaker;

    private string userAuthType;

    /// <summary>
    /// Expects the columns userloginname, userfullname, userhandler, userdecisionmaker and
    /// userAuthType; a missing column makes the DataRow indexer throw.
    /// </summary>
    public static User Parse(DataRow UserRow)
    {
        User newUser = new User();

        // Text columns holding NULL become empty strings through DBNull.ToString.
        newUser.userLoginName = UserRow["userloginname"].ToString();
        newUser.UserFullName = UserRow["userfullname"].ToString();

        // A NULL flag means the permission is not granted; otherwise the text must read True or
        // False, as a bit column's does, or bool.Parse throws FormatException.
        if (UserRow["userhandler"] == DBNull.Value)
        {
            newUser.userHandler = false;
        }
        else
        {
            newUser.userHandler = bool.Parse(UserRow["userhandler"].ToString());
        }

        if (UserRow["userdecisionmaker"] == DBNull.Value)
        {
            newUser.userDecisionMaker = false;
        }
        else
        {
            newUser.userDecisionMaker = bool.Parse(UserRow["userdecisionmaker"].ToString());
        }

        newUser.userAuthType = UserRow["userAuthType"].ToString();

        return newUser;
    }

    public string UserLoginName
    {
        get {
            return userLoginName;
        }
    }

    public string UserFullName
    {
        get
        {
            return userFullName;
        }
        set
        {
            userFullName = value;
        }
    }

    public bool UserHandler
    {
        get
        {
            return userHandler;
        }
    }

    public bool UserDecisionMaker
    {
        get
        {
            return userDecisionMaker;
        }
    }

    public string UserAuthType
    {
        get
        {
            return userAuthType;
        }
    }
}
