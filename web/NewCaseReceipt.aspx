<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="NewCaseReceipt.aspx.cs" Inherits="NewCaseReceipt" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:HiddenField ID="hiddenCaseID" runat="server" />
  <p>Ärendet är registrerat med nummer <asp:Label ID="lblCaseID" runat="server" />.</p>
  <asp:Button ID="btnNewCase" runat="server" Text="Nytt ärende" OnClick="btnNewCase_Click" />
  <asp:Button ID="btnStart" runat="server" Text="Start" OnClick="btnStart_Click" />
  <asp:Button ID="btnCase" runat="server" Text="Visa ärendet" OnClick="btnCase_Click" />
</asp:Content>
