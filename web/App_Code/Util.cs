/*
 * Static helpers shared by pages: building image URLs from appSettings keys, reading the upload
 * folder from configuration, and turning the case enums declared below into Swedish display text.
 * GetEnumTranslation checks the runtime type of its argument, switches on the matching enum and
 * otherwise returns an empty string. The three enums fix the integer values for case contact
 * roles, priorities and statuses.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// Utility class. 
/// </summary>
public class Util
{
	public Util()
	{
	}

    /// <summary>
    /// Work out an absolute URL to image files
    /// </summary>
    public static string GetImageUrl(string ImageId, Page Page)
    {
        // The setting is appended to the current request URL cut after its last slash, so
        // .../app/cases/view.aspx with a setting of img/logo.gif gives .../app/cases/img/logo.gif.
        string relativeUrl = GetImageUrl(ImageId);

        return Page.Request.Url.AbsoluteUri.Substring(0, Page.Request.Url.AbsoluteUri.LastIndexOf("/") + 1) + relativeUrl;
    }

    public static string GetImageUrl(string ImageId)
    {
        // Returns null when the key is not in appSettings.
        return System.Configuration.ConfigurationManager.AppSettings[ImageId];
    }

    public static string GetFileUploadPath()
    {
        string filePath = System.Configuration.ConfigurationManager.AppSettings["FileUploadPath"];
        // Adds the platform separator when it is missing, so on Windows Uploads becomes Uploads\
        // and Uploads\ stays as is; the setting must exist and be non-empty, because
        // Substring(Length - 1) needs one character.
        if (filePath.Substring(filePath.Length - 1) != System.IO.Path.DirectorySeparatorChar.ToString())
        {
            return filePath + System.IO.Path.DirectorySeparatorChar;
        }

        return filePath;
    }

    #region general translations
    ///
    /// Translate an enum into it's text representation
    ///
    public static string GetEnumTranslation(object EnumValue)
    {
        // EnumValue must not be null, since GetType is called on it; any other type skips every
        // branch.
        Type desiredType = EnumValue.GetType();


        if (desiredType == typeof(CaseStatus))
        {
            switch ((CaseStatus)EnumValue)
            {
                // An integer cast to CaseStatus without a named member matches no case.
                case CaseStatus.DS_CASE_STATUS_NEW:
                    return "Nytt";
                case CaseStatus.DS_CASE_STATUS_RECEIVED:
                    return "Mottaget";
                case CaseStatus.DS_CASE_STATUS_ASSIGNED:
                    return "Tilldelat";
                case CaseStatus.DS_CASE_STATUS_WORKING:
                    return "Arbetar";
                case CaseStatus.DS_CASE_STATUS_TESTING:
                    return "Testar";
                case CaseStatus.DS_CASE_STATUS_WAITING:
                    return "Väntar";
                case CaseStatus.DS_CASE_STATUS_PAUSED:
                    return "Pausat";
                case CaseStatus.DS_CASE_STATUS_POSTPONED:
                    return "Uppskjutet";
                case CaseStatus.DS_CASE_STATUS_CANCELLED:
                    return "Avbrutet";
                case CaseStatus.DS_CASE_STATUS_DONE:
                    return "Klart";
                case CaseStatus.DS_CASE_STATUS_STOPPED:
                    return "Stoppat";
                case CaseStatus.DS_CASE_STATUS_APPROVED:
                    return "Godkänt";
                case CaseStatus.DS_CASE_STATUS_NOTAPPROVED:
                    return "Ej Godkänt";
                // default: nothing
            }
        }
        else if (desiredType == typeof(CasePriority))
        {
            switch ((CasePriority)EnumValue)
            {
                case CasePriority.DS_CASE_PRIO_LOW:
                    return "Låg";
                case CasePriority.DS_CASE_PRIO_NORMAL:
                    // Normal priority maps to an empty string, so only low and high produce
                    // visible text.
                    return "";
                case CasePriority.DS_CASE_PRIO_HIGH:
                    return "Hög";
            }
        }
        else if (desiredType == typeof(CaseContactRole))
        {
            switch ((CaseContactRole)EnumValue)
            {
                case CaseContactRole.DS_CASE_CONTACT_NORMAL:
                    return "Kontaktperson";
                case CaseContactRole.DS_CASE_CONTACT_HANDLER:
                    return "Handläggare";
                case CaseContactRole.DS_CASE_CONTACT_OWNER:
                    return "Ägare";
                case CaseContactRole.DS_CASE_CONTACT_ORDERER:
                    return "Beställare";
                case CaseContactRole.DS_CASE_CONTACT_TESTER:
                    return "Testare";
                case CaseContactRole.DS_CASE_CONTACT_DECISIONMAKER:
                    return "Beslutsfattare";
            }
        }


        // Reached for unknown types and unnamed values, which give the same text as normal
        // priority.
        return "";
    }


    #endregion

}


///
/// Enums for all types.
/// 
public enum CaseContactRole{
        /// <summary>
        /// Value 0, the plain contact person, is also what default(CaseContactRole) gives.
        /// </summary>
        DS_CASE_CONTACT_NORMAL=0, //Kontaktperson
        DS_CASE_CONTACT_HANDLER=1, //Handläggare
        DS_CASE_CONTACT_OWNER=2, //Ägare
        DS_CASE_CONTACT_ORDERER=3, //Beställare
        DS_CASE_CONTACT_TESTER=4,  //Testare
        DS_CASE_CONTACT_DECISIONMAKER=5 //Beslutsfattare

}
/// <summary>
/// Normal is 0, so default(CasePriority) means normal, and numeric order runs low &lt; normal &lt;
/// high.
/// </summary>
public enum CasePriority { DS_CASE_PRIO_LOW = -1, DS_CASE_PRIO_NORMAL = 0, DS_CASE_PRIO_HIGH = 1 }
public enum CaseStatus
{
    /// <summary>
    /// Statuses run contiguously from 0 to 12, and default(CaseStatus) is NEW.
    /// </summary>
    DS_CASE_STATUS_NEW = 0, //nytt
    DS_CASE_STATUS_RECEIVED = 1, //mottaget
    DS_CASE_STATUS_ASSIGNED = 2, //tilldelat
    DS_CASE_STATUS_WORKING = 3,//arbetar
    DS_CASE_STATUS_TESTING = 4, //testar
    DS_CASE_STATUS_WAITING = 5, //väntar
    DS_CASE_STATUS_PAUSED = 6, //pausat
    DS_CASE_STATUS_POSTPONED = 7, //uppskjutet
    DS_CASE_STATUS_CANCELLED = 8, //avbrutet
    DS_CASE_STATUS_DONE = 9,//klart
    DS_CASE_STATUS_STOPPED = 10,//stoppat
    DS_CASE_STATUS_APPROVED = 11, //godkänd
    DS_CASE_STATUS_NOTAPPROVED = 12 //ej godkänd
};
