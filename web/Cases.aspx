<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="Cases.aspx.cs" Inherits="Cases" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:DropDownList ID="cmbShowCases" runat="server" EnableViewState="false" AutoPostBack="true" OnSelectedIndexChanged="cmbShowCases_SelectedIndexChanged">
    <asp:ListItem Value="0,1,2,3,4,5,6,7" Text="Öppna ärenden" />
    <asp:ListItem Value="8,9,10,11,12" Text="Stängda ärenden" />
    <asp:ListItem Value="0,1,2,3,4,5,6,7,8,9,10,11,12" Text="Alla ärenden" />
  </asp:DropDownList>
  <asp:GridView ID="GridView1" runat="server" DataSourceID="sqlCases" DataKeyNames="CaseId" AutoGenerateColumns="false"
    OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound" OnDataBound="GridView1_DataBound"
    OnSelectedIndexChanged="GridView1_SelectedIndexChanged" EmptyDataText="Inga ärenden.">
    <Columns>
      <asp:CommandField ShowSelectButton="true" SelectText="Välj" />
      <asp:BoundField DataField="CaseId" HeaderText="Ärendenr" />
      <asp:BoundField DataField="CaseName" HeaderText="Namn" />
      <asp:TemplateField HeaderText="Status"><ItemTemplate><%# Util.GetEnumTranslation((CaseStatus)Eval("CaseStatus")) %></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="Roll"><ItemTemplate><asp:Label ID="lblRoles" runat="server" /></ItemTemplate></asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sqlCases" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    OnSelecting="sqlCases_Selecting" FilterExpression="CaseStatus in(0,1,2,3,4,5,6,7)" SelectCommand="SELECT caseid, casename, casestatus FROM cases ORDER BY caseid" />
  <asp:SqlDataSource ID="sqlCaseRoles" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    OnSelecting="sqlCaseRoles_Selecting" SelectCommand="SELECT casecontactrole FROM casecontacts WHERE userloginname = @UserLoginName AND caseid = @CaseRowId">
    <SelectParameters>
      <asp:SessionParameter Name="UserLoginName" SessionField="UserLoginName" />
      <asp:SessionParameter Name="CaseRowId" SessionField="CaseRowId" Type="Int32" />
    </SelectParameters>
  </asp:SqlDataSource>
  <asp:Button ID="btnShowCase" runat="server" Text="Visa ärende" OnClick="ShowCase" />
  <asp:Button ID="btnNewCase" runat="server" Text="Nytt ärende" OnClick="NewCase" />
  <asp:Button ID="btnBack" runat="server" Text="Tillbaka" OnClick="btnBack_Click" />
</asp:Content>
