<%@ Control Language="C#" CodeFile="GoBackPart.ascx.cs" Inherits="UserControls_GoBackPart" %>
<hr id="hr1" runat="server" />
<asp:Button ID="btnGoBack" runat="server" Text="Tillbaka" OnClick="btnGoBack_Click" />
