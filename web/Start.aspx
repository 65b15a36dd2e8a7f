<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="Start.aspx.cs" Inherits="Start" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <uc:GenericPagePart ID="GenericPagePart1" runat="server" Text="Information" ImageUrl="~/images/blank.gif" />
  <uc:StartInfo ID="StartInfo1" runat="server" AsReferrer="Start.aspx" />
  <uc:GenericPagePart ID="GenericPagePart2" runat="server" Text="Mina ärenden" ImageUrl="~/images/blank.gif" />
  <uc:MyCasesPart ID="MyCasesPart1" runat="server" AsReferrer="Start.aspx" />
  <uc:GenericPagePart ID="GenericPagePart3" runat="server" Text="Vanliga frågor" ImageUrl="~/images/blank.gif" />
  <uc:FaqPart ID="FaqPart1" runat="server" AsReferrer="Start.aspx" />
</asp:Content>
