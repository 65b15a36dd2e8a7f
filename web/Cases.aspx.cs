/*
 * Lists cases filtered by a status drop-down and lets the user choose one to open. The chosen case
 * id is kept in Session SelectedCaseId, which is updated after data binding, on row commands and
 * on selection change; ShowCase redirects with it. As each grid row binds, its CaseId goes into
 * Session CaseRowId, and sqlCaseRoles is selected again for that row. Its role numbers become
 * letters in the row's lblRoles label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class Cases : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // enbaled show case button only if rows exist
        if (GridView1.Rows.Count > 0)
        {
            // By default the first row is selected. A later row click replaces this through the
            // command and selection handlers.
            GridView1.SelectedIndex = 0;
            btnShowCase.Enabled = true;
        }
        else
            btnShowCase.Enabled = false;
    }

    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Select")
        {
            // For a Select command, CommandArgument holds the row index as text.
            Session["SelectedCaseId"] = GridView1.DataKeys[Convert.ToInt32(e.CommandArgument)].Value;
        }
    }

    protected void NewCase(object sender, EventArgs e)
    {
        Response.Redirect("NewCase.aspx?ref=Cases.aspx");
    }

    protected void GridView1_RowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // This makes the whole row clickable. It posts the same command a Select button would,
            // so row 3 posts "Select$3".
            e.Row.Attributes.Add("onClick", Page.ClientScript.GetPostBackEventReference(this.GridView1, "Select$" + e.Row.RowIndex));

            // CaseRowId must be set before the Select below, because the roles query runs once for
            // each bound row.
            Session["CaseRowId"] = ((DataRowView)e.Row.DataItem)["CaseId"];

            DataView CaseRolesView = (DataView)sqlCaseRoles.Select(DataSourceSelectArguments.Empty);

            if (CaseRolesView != null)
            {
                // The loop reads the view's underlying table, not the view, and takes the role
                // number from the first column.
                foreach (DataRow row in CaseRolesView.Table.Rows)
                {
                    // Roles other than handler and orderer add no letter.
                    switch ((CaseContactRole)Convert.ToInt32(row[0]))
                    {
                        case CaseContactRole.DS_CASE_CONTACT_HANDLER:
                            SetRoleLabelText(((Label)e.Row.FindControl("lblRoles")), "H");                            
                            break;
                        case CaseContactRole.DS_CASE_CONTACT_ORDERER:
                            SetRoleLabelText(((Label)e.Row.FindControl("lblRoles")), "B");                            
                            break;
                    }
                }
            }
        }
    }

    private static void SetRoleLabelText(Label lbl, string roleLetter)
    {
        // The first letter is added alone, and later ones are joined with " / ". Adding "H" and
        // then "B" gives "H / B".
        if (lbl.Text.Length > 0)
            lbl.Text = lbl.Text + " / " + roleLetter;
        else
            lbl.Text += roleLetter;
    }
    protected void GridView1_DataBound(object sender, EventArgs e)
    {
        if (GridView1.Rows.Count > 0)
            Session["SelectedCaseId"] = GridView1.DataKeys[Math.Max(GridView1.SelectedIndex, 0)].Value;
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Session["SelectedCaseId"] = GridView1.DataKeys[GridView1.SelectedIndex].Value;
    }

    protected void ShowCase(object sender, EventArgs e)
    {
        // If SelectedCaseId is null, the concatenation writes nothing, giving
        // "Id=&ref=Cases.aspx".
        Response.Redirect("Case.aspx?Id=" + Session["SelectedCaseId"] + "&ref=Cases.aspx");
    }
    
    protected void sqlCases_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
    {
        // The drop-down value goes into the filter as it is. A value of "1,2" gives "CaseStatus
        // in(1,2)".
        sqlCases.FilterExpression = "CaseStatus in(" + cmbShowCases.SelectedValue + ")";
    }

    protected void cmbShowCases_SelectedIndexChanged(object sender, EventArgs e)
    {
        sqlCases.Select(DataSourceSelectArguments.Empty);
    }
    protected void sqlCaseRoles_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
    {
    }
    protected void btnBack_Click(object sender, EventArgs e)
    {
        BackToReferrer();
    }
}
