<%@ Control Language="C#" Inherits="PagePartBase" %>
<asp:SqlDataSource ID="sqlKB" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
  SelectCommand="SELECT infoid, infoheader FROM info WHERE infotype = 'KB' ORDER BY infoid" />
<asp:Repeater ID="rptKB" runat="server" DataSourceID="sqlKB"><ItemTemplate>
  <div><a href="kb.aspx?infoid=<%# Eval("infoid") %>&amp;ref=<%# Server.UrlEncode(AsReferrer) %>"><%# Server.HtmlEncode(Eval("infoheader").ToString()) %></a></div>
</ItemTemplate></asp:Repeater>
