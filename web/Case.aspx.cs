/*
 * Shows one case and lets its handler edit, save, finish or attach files to it, and its decision
 * maker approve or reject it. Page_Load uses the session User and the sqlIsCaseContact row to
 * decide which buttons are shown and enabled, and whether the description and solution boxes can
 * be edited. The handlers pass values to the page's data sources through Session entries, so each
 * one fills those entries before it calls Insert or Update. An upload runs three inserts in order:
 * the document row, a link from the document to the case, and a case event that records the
 * upload.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;


public partial class Case : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The cast gives null when UserInfo is missing or is not a User, and the property reads
        // below then throw.
        User user = Session["UserInfo"] as User;

        // Only the first row is read, so the query must return a row. bool.Parse accepts only
        // "True" or "False" text, so each column must convert to one of those.
        DataView contactView = (DataView)sqlIsCaseContact.Select(DataSourceSelectArguments.Empty);
        bool IsCaseHandler = bool.Parse(contactView[0]["CaseHandler"].ToString());
        bool IsCaseDecisionMaker = bool.Parse(contactView[0]["CaseDecisionMaker"].ToString());

        // Visibility follows the user's general roles. Enabled also needs the role on this
        // particular case, so a handler who is not this case's handler sees the buttons greyed
        // out.
        btnFinishCase.Visible = user.UserHandler;
        // btnNotFinished is hidden and disabled on every request.
        btnNotFinished.Visible = false;
        btnSave.Visible = user.UserHandler;
        btnDontSave.Visible = user.UserHandler;
        btnApproved.Visible = user.UserDecisionMaker;
        btnNotApproved.Visible = user.UserDecisionMaker;

        btnFinishCase.Enabled = user.UserHandler ? IsCaseHandler : false;
        btnNotFinished.Enabled = false;
        btnSave.Enabled = user.UserHandler ? IsCaseHandler : false;
        btnDontSave.Enabled = user.UserHandler ? IsCaseHandler : false;
        btnApproved.Enabled = user.UserDecisionMaker ? IsCaseDecisionMaker : false;
        btnNotApproved.Enabled = user.UserDecisionMaker ? IsCaseDecisionMaker : false;

        ((TextBox)FormView2.FindControl("txtDescription")).ReadOnly = (user.UserHandler && IsCaseHandler) ? false : true;
        ((TextBox)FormView2.FindControl("txtSolution")).ReadOnly = (user.UserHandler && IsCaseHandler) ? false : true;

        // Attributes added on the first request are kept across postbacks in view state, so they
        // are set only once.
        if (!Page.IsPostBack)
        {
            // Pressing Enter in the event box clicks the add-event button in the browser and
            // cancels the normal form submit.
            txtCaseEventText.Attributes["onkeydown"] = "if(event.keyCode == 13) { document.getElementById('" + btnAddCaseEvent.ClientID + "').click();return false;} else { return true; }";
            FileUpload1.Attributes["onkeydown"] = "if(event.keyCode == 13) { document.getElementById('" + btnUpload.ClientID + "').click();return false;} else { return true; }";
        }
       
    }    

    protected void btnAddCaseEvent_Click(object sender, EventArgs e)
    {
        // The event's timestamp is taken from Session UniversalTime, so it is set before Insert.
        // The box is cleared afterwards so the same text is not sent again.
        Session["UniversalTime"] = DateTime.Now.ToUniversalTime();
        sqlGetCaseEvents.Insert();
        txtCaseEventText.Text = "";    
    }


    protected void FormView1_PageIndexChanging(object sender, FormViewPageEventArgs e)
    {

    }
   
    protected void FormView1_Load(object sender, EventArgs e)
    {
         txtCaseEventText.Focus();

    }

    protected void btnUpload_Click(object sender, EventArgs e)
    {
        // An empty FileName means no file was chosen, and the method returns without writing
        // anything.
        if (FileUpload1.FileName == "")
            return;

        string newDocumentId = Guid.NewGuid().ToString();
        // Replace changes every dot, not just the last one. For example, "a.b.pdf" with id g
        // becomes "a.g.b.g.pdf". A name with no dot stays unchanged, so it carries no id.
        string fileName = FileUpload1.FileName.Replace(".", "." + newDocumentId + ".");
        string path = Util.GetFileUploadPath() + fileName;

        FileUpload1.SaveAs(path);
        Session["NewDocumentId"] = newDocumentId;
        // The stored display name drops only the last extension. Session NewDocumentPath keeps
        // only the generated file name, not the full path.
        Session["NewDocumentName"] = Path.GetFileNameWithoutExtension(FileUpload1.FileName);
        Session["NewDocumentPath"] = fileName;
        

        
        sqlDocuments.Insert();

        Session["DocLinkDocumentId"] = newDocumentId;
        Session["DocLinkLinkType"] = "CSE";
        // The case is selected again to get its CaseUniqueId. Documents are linked by that value
        // under link type "CSE", not by the query-string id.
        DataView caseView = (DataView)sqlGetCase.Select(DataSourceSelectArguments.Empty);
        Session["DocLinkLinkId"] = caseView[0]["CaseUniqueId"].ToString();


        sqlDocLinks.Insert();

        Session["UniversalTime"] = DateTime.Now.ToUniversalTime();
        // The event text goes through txtCaseEventText, as in btnAddCaseEvent_Click, and is
        // cleared right after the insert.
        txtCaseEventText.Text = "Fil: " + Path.GetFileNameWithoutExtension(FileUpload1.FileName) + " lades till ärendet";
        sqlGetCaseEvents.Insert();
        txtCaseEventText.Text = "";
    }

    protected void btnFinishCase_click(object sender, EventArgs e)
    {
        // The ref value holds its own "?Id=". It still arrives whole because a query value runs
        // from its first '=' to the next '&'.
        Response.Redirect("FinishCase.aspx?CaseId=" + Request.QueryString["id"] + "&ref=Case.aspx?Id=" + Request.QueryString["id"]);
    }

    protected void btnNotFinished_click(object sender, EventArgs e)
    {
        // Each status button stores the new status in Session UpdateCaseStatus, then updates the
        // case row through sqlGetCase.
        Session["UpdateCaseStatus"] = CaseStatus.DS_CASE_STATUS_NEW; // Ej avslutat ärende

        sqlGetCase.Update();
    }

    protected void btnApproved_click(object sender, EventArgs e)
    {
        Session["UpdateCaseStatus"] = CaseStatus.DS_CASE_STATUS_APPROVED;

        sqlGetCase.Update();
    }

    protected void btnNotApproved_Click(object sender, EventArgs e)
    {
        Session["UpdateCaseStatus"] = CaseStatus.DS_CASE_STATUS_NOTAPPROVED;

        sqlGetCase.Update();
    }
   

    
    protected void Menu1_MenuItemClick(object sender, MenuEventArgs e)
    {

    }


    protected void sqlGetCase_Selected(object sender, SqlDataSourceStatusEventArgs e)
    {
        
    }
  


    protected void btnSave_Click(object sender, EventArgs e)
    {
        Session["UpdateCaseDescription"] = ((TextBox)FormView2.FindControl("txtDescription")).Text;
        Session["UpdateCaseSolution"] = ((TextBox)FormView2.FindControl("txtSolution")).Text;

        // The current status is read again and stored, so this Update writes the edited texts but
        // leaves the status as it was.
        DataView caseView = (DataView)sqlGetCase.Select(DataSourceSelectArguments.Empty);
        Session["UpdateCaseStatus"] = caseView[0]["CaseStatus"];

        sqlGetCase.Update();
    }

    protected void btnDontSave_Click(object sender, EventArgs e)
    {
        // Binding again reloads the controls from their data sources, which throws away unsaved
        // edits.
        this.DataBind();
    }  
    protected void btnBack_Click(object sender, EventArgs e)
    {
        BackToReferrer();    
    }
}
