<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="FinishCase.aspx.cs" Inherits="FinishCase" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:FormView ID="FormView1" runat="server" DataSourceID="sqlFinishCase" DataKeyNames="caseid" DefaultMode="Edit"><EditItemTemplate>
    <h2>Avsluta ärende <%# Eval("caseid") %></h2>
    <div>Lösning: <asp:TextBox ID="txtSolution" runat="server" TextMode="MultiLine" Text='<%# Bind("casesolution") %>' /></div>
    <asp:Button ID="btnFinish" runat="server" CommandName="Update" Text="Spara och avsluta" />
  </EditItemTemplate></asp:FormView>
  <asp:SqlDataSource ID="sqlFinishCase" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    SelectCommand="SELECT caseid, casesolution FROM cases WHERE caseid = @CaseId"
    UpdateCommand="UPDATE cases SET casesolution = @casesolution, casestatus = 9 WHERE caseid = @caseid">
    <SelectParameters><asp:QueryStringParameter Name="CaseId" QueryStringField="CaseId" Type="Int32" /></SelectParameters>
  </asp:SqlDataSource>
  <uc:GoBackPart ID="GoBackPart1" runat="server" />
</asp:Content>
