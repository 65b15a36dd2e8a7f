<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="kb.aspx.cs" Inherits="KB" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <uc:KBList ID="KBList1" runat="server" />
  <uc:InfoItem ID="InfoItem1" runat="server" />
</asp:Content>
