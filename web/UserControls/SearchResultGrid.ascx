<%@ Control Language="C#" Inherits="PagePartBase" %>
<asp:SqlDataSource ID="sqlSearch" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
  SelectCommand="SELECT infoid, infoheader FROM info WHERE infoheader ILIKE @SearchString OR infotext ILIKE @SearchString ORDER BY infoid">
  <SelectParameters><asp:SessionParameter Name="SearchString" SessionField="SearchString" /></SelectParameters>
</asp:SqlDataSource>
<asp:Repeater ID="rptSearch" runat="server" DataSourceID="sqlSearch"><ItemTemplate>
  <div><a href="info.aspx?infoid=<%# Eval("infoid") %>&amp;ref=<%# Server.UrlEncode(AsReferrer) %>"><%# Server.HtmlEncode(Eval("infoheader").ToString()) %></a></div>
</ItemTemplate></asp:Repeater>
