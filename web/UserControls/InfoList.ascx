<%@ Control Language="C#" Inherits="PagePartBase" %>
<asp:SqlDataSource ID="sqlInfo" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
  SelectCommand="SELECT infoid, infoheader FROM info WHERE infotype = 'INFO' ORDER BY infoid" />
<asp:Repeater ID="rptInfo" runat="server" DataSourceID="sqlInfo"><ItemTemplate>
  <div><a href="info.aspx?infoid=<%# Eval("infoid") %>&amp;ref=<%# Server.UrlEncode(AsReferrer) %>"><%# Server.HtmlEncode(Eval("infoheader").ToString()) %></a></div>
</ItemTemplate></asp:Repeater>
