<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="info.aspx.cs" Inherits="Info" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <uc:InfoList ID="InfoList1" runat="server" />
  <uc:InfoItem ID="InfoItem1" runat="server" />
</asp:Content>
