<%@ Control Language="C#" Inherits="PagePartBase" %>
<asp:SqlDataSource ID="sqlMyCases" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
  SelectCommand="SELECT DISTINCT c.caseid, c.casename FROM cases c JOIN casecontacts cc ON cc.caseid = c.caseid WHERE cc.userloginname = @UserLoginName ORDER BY c.caseid">
  <SelectParameters><asp:SessionParameter Name="UserLoginName" SessionField="UserLoginName" /></SelectParameters>
</asp:SqlDataSource>
<% if (Session["UserInfo"] != null) { %>
<asp:Repeater ID="rptMyCases" runat="server" DataSourceID="sqlMyCases"><ItemTemplate>
  <div><a href="Case.aspx?Id=<%# Eval("caseid") %>&amp;ref=<%# Server.UrlEncode(AsReferrer) %>"><%# Eval("caseid") %> <%# Server.HtmlEncode(Eval("casename").ToString()) %></a></div>
</ItemTemplate></asp:Repeater>
<% } %>
