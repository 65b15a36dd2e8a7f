/*
 * Shows a header text and an image; callers set Text and ImageUrl before load, and Page_Load
 * copies them into the label and image controls.
 */
using System;
using System.Web.UI.WebControls;

public partial class UserControls_GenericPagePart : PagePartBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        lblPagePartHeader.Text = Text;
        Image1.ImageUrl=ImageUrl;
    }

    private string text;
    private string imageUrl;
    
    public string Text
    {
        get { return text; }
        set { text = value; }
    }

    public string ImageUrl
    {
        get { return imageUrl; }
        set { imageUrl = value; }
    }
}
