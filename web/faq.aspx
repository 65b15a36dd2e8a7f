<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="faq.aspx.cs" Inherits="FAQ" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <uc:FAQList ID="FAQList1" runat="server" />
  <uc:InfoItem ID="InfoItem1" runat="server" />
</asp:Content>
