/*
 * Creates a new case, with one file attached if chosen, then shows its receipt. A GUID made on the
 * first load and stored in NewCaseUid names the case before its row exists, so an attachment can
 * be linked to it before sqlCase inserts the case. sqlCase_Inserted reads the new id from @c_id,
 * and the save handler redirects to the receipt with that id.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class NewCase : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The GUID is made only on the first request, so postbacks keep the same value.
            Session["NewCaseUid"] = Guid.NewGuid().ToString();
            txtCaseName.Attributes["onkeydown"] = "if(event.keyCode == 13) { document.getElementById('" + btnSaveCase.ClientID + "').click();return false;} else { return true; }";
        }
    }

    protected void btnSaveCase_Click(object sender, EventArgs e)
    {
        if (FileUpload1.FileName != "")
            AttachFile();

        Session["CurrentUniversalTime"] = DateTime.Now.ToUniversalTime();
        sqlCase.Insert();

        if (FileUpload1.FileName != "")
        {
            Session["UniversalTime"] = DateTime.Now.ToUniversalTime();
            // Here the event text reaches sqlGetCaseEvents through Session NewCaseEventText, not
            // through a text box.
            Session["NewCaseEventText"] = "Fil: " + Path.GetFileNameWithoutExtension(FileUpload1.FileName) + " lades till ärendet";
            sqlGetCaseEvents.Insert();
        }
        // NewCreatedCaseId is filled by sqlCase_Inserted while sqlCase.Insert runs above.
        Response.Redirect("NewCaseReceipt.aspx?Id=" + Session["NewCreatedCaseId"]);
    }

    private void AttachFile()
    {
        string newDocumentId = Guid.NewGuid().ToString();
        // Files are named the same way as on the case page, with the id added after every dot.
        string fileName = FileUpload1.FileName.Replace(".", "." + newDocumentId + ".");
        string path = Util.GetFileUploadPath() + fileName;

        FileUpload1.SaveAs(path);
        Session["NewDocumentId"] = newDocumentId;
        Session["NewDocumentName"] = Path.GetFileNameWithoutExtension(FileUpload1.FileName);
        Session["NewDocumentPath"] = fileName;

        sqlDocuments.Insert();

        Session["DocLinkDocumentId"] = newDocumentId;
        Session["DocLinkLinkType"] = "CSE";
        Session["DocLinkLinkId"] = Session["NewCaseUid"];

        sqlDocLinks.Insert();
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        BackToReferrer();        
    }


    protected void Panel1_Load(object sender, EventArgs e)
    {
        txtCaseName.Focus();
    }

    protected void sqlCase_Inserted(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e)
    {
        Session["NewCreatedCaseId"] = e.Command.Parameters["@c_id"].Value;
    }
}
