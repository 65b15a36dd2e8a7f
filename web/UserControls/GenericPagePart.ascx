<%@ Control Language="C#" CodeFile="GenericPagePart.ascx.cs" Inherits="UserControls_GenericPagePart" %>
<h2><asp:Image ID="Image1" runat="server" /><asp:Label ID="lblPagePartHeader" runat="server" /></h2>
