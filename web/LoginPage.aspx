<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="LoginPage.aspx.cs" Inherits="LoginPage" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:Login ID="Login1" runat="server" OnAuthenticate="Login1_Authenticate" OnLoad="Login1_Load"
    TitleText="Logga in" UserNameLabelText="Användarnamn:" PasswordLabelText="Lösenord:" LoginButtonText="Logga in"
    RememberMeText="Kom ihåg mig" UserNameRequiredErrorMessage="Ange användarnamn." PasswordRequiredErrorMessage="Ange lösenord."
    FailureText="Inloggningen misslyckades. Försök igen." />
  <asp:SqlDataSource ID="sqlGetUserAuthType" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    SelectCommand="SELECT userauthtype, userloginname, userfullname, userhandler, userdecisionmaker FROM users WHERE userloginname = @UserLoginName">
    <SelectParameters><asp:SessionParameter Name="UserLoginName" SessionField="UserLoginName" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlGetUserId" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    SelectCommand="SELECT userloginname FROM users WHERE userloginname = @UserLoginName AND userpassword = @UserPassword">
    <SelectParameters>
      <asp:SessionParameter Name="UserLoginName" SessionField="UserLoginName" />
      <asp:SessionParameter Name="UserPassword" SessionField="UserPassword" />
    </SelectParameters>
  </asp:SqlDataSource>
</asp:Content>
