/*
 * Hands this part's AsReferrer setting to its FAQ grid on load.
 */
using System;

public partial class UserControls_FaqPart : PagePartBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        FAQGrid1.AsReferrer = AsReferrer;
    }
}
