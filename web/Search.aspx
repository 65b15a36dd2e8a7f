<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="Search.aspx.cs" Inherits="Search" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:TextBox ID="txtSearch" runat="server" />
  <asp:Button ID="btnSearch" runat="server" Text="Sök" OnClick="btnSearch_Click" />
  <uc:SearchResultGrid ID="SearchResultGrid1" runat="server" />
</asp:Content>
