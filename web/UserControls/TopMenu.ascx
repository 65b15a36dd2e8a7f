<%@ Control Language="C#" CodeFile="TopMenu.ascx.cs" Inherits="UserControls_TopMenu" %>
<a href="Start.aspx">Start</a>
<div id="divCaseLoggedin" runat="server"><a href="Cases.aspx">Ärenden</a></div>
<div id="divCaseNotLoggedin" runat="server"><a href="LoginPage.aspx">Ärenden</a></div>
<div id="divNewCaseLoggedin" runat="server"><a href="NewCase.aspx?ref=<%= Server.UrlEncode(Referrer) %>">Nytt ärende</a></div>
<div id="divNewCaseNotLoggedin" runat="server"><a href="LoginPage.aspx">Nytt ärende</a></div>
<a href="info.aspx">Information</a>
<a href="faq.aspx">Vanliga frågor</a>
<a href="kb.aspx">Kunskapsbank</a>
<a href="Search.aspx">Sök</a>
