<%@ Control Language="C#" Inherits="PagePartBase" %>
<asp:SqlDataSource ID="sqlFAQ" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
  SelectCommand="SELECT infoid, infoheader FROM info WHERE infotype = 'FAQ' ORDER BY infoid" />
<asp:Repeater ID="rptFAQ" runat="server" DataSourceID="sqlFAQ"><ItemTemplate>
  <div><a href="faq.aspx?infoid=<%# Eval("infoid") %>&amp;ref=<%# Server.UrlEncode(AsReferrer) %>"><%# Server.HtmlEncode(Eval("infoheader").ToString()) %></a></div>
</ItemTemplate></asp:Repeater>
