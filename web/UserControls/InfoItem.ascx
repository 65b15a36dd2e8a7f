<%@ Control Language="C#" %>
<%@ Register TagPrefix="uc" TagName="GoBackPart" Src="GoBackPart.ascx" %>
<asp:SqlDataSource ID="sqlInfoItem" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
  SelectCommand="SELECT infoheader, infotext FROM info WHERE infoid = @infoid">
  <SelectParameters><asp:QueryStringParameter Name="infoid" QueryStringField="infoid" Type="Int32" /></SelectParameters>
</asp:SqlDataSource>
<asp:Repeater ID="rptInfoItem" runat="server" DataSourceID="sqlInfoItem"><ItemTemplate>
  <h2><%# Server.HtmlEncode(Eval("infoheader").ToString()) %></h2>
  <p><%# Server.HtmlEncode(Eval("infotext").ToString()) %></p>
</ItemTemplate></asp:Repeater>
<uc:GoBackPart ID="GoBackPart1" runat="server" />
