<%@ Control Language="C#" CodeFile="MyCasesPart.ascx.cs" Inherits="UserControls_MyCasesPart" %>
<%@ Register TagPrefix="uc" TagName="CasesList" Src="CasesList.ascx" %>
<uc:CasesList ID="CasesList1" runat="server" />
