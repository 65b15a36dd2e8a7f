<%@ Control Language="C#" CodeFile="FaqPart.ascx.cs" Inherits="UserControls_FaqPart" %>
<%@ Register TagPrefix="uc" TagName="FAQList" Src="FAQList.ascx" %>
<uc:FAQList ID="FAQGrid1" runat="server" />
