/*
 * A back button that sends the host page back to its referrer, with a rule that is hidden when
 * HrVisible is set false before Page_Load.
 */
using System;
using System.Web.UI.WebControls;

public partial class UserControls_GoBackPart : System.Web.UI.UserControl
{

    /// <summary>
    /// Defaults to true, so the rule shows unless a caller turns it off.
    /// </summary>
    bool hrVisible = true;

    protected void Page_Load(object sender, EventArgs e)
    {
        hr1.Visible = HrVisible;
    }

    protected void btnGoBack_Click(object sender, EventArgs e)
    {
        (this.Page as PageBase).BackToReferrer();
    }

    public bool HrVisible
    {
        set { hrVisible = value; }
        get { return hrVisible; }
    }
}
