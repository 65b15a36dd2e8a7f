<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="NewCase.aspx.cs" Inherits="NewCase" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:Panel ID="Panel1" runat="server" OnLoad="Panel1_Load">
    <div>Rubrik: <asp:TextBox ID="txtCaseName" runat="server" /></div>
    <div>Beskrivning: <asp:TextBox ID="txtCaseDescription" runat="server" TextMode="MultiLine" /></div>
    <div>Prioritet: <asp:DropDownList ID="cmbCasePriority" runat="server">
      <asp:ListItem Value="-1" Text="Låg" />
      <asp:ListItem Value="0" Text="Normal" Selected="True" />
      <asp:ListItem Value="1" Text="Hög" />
    </asp:DropDownList></div>
    <div>Bifoga fil: <asp:FileUpload ID="FileUpload1" runat="server" /></div>
    <asp:Button ID="btnSaveCase" runat="server" Text="Spara" OnClick="btnSaveCase_Click" />
    <asp:Button ID="btnCancel" runat="server" Text="Avbryt" OnClick="btnCancel_Click" />
  </asp:Panel>
  <asp:SqlDataSource ID="sqlCase" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    OnInserted="sqlCase_Inserted" InsertCommand="WITH c AS (INSERT INTO cases (caseuniqueid, casename, casedescription, casesolution, casestatus, casepriority, casecreated)
      VALUES (@NewCaseUid, @CaseName, @CaseDescription, '', 0, @CasePriority, @CurrentUniversalTime) RETURNING caseid)
      INSERT INTO casecontacts (caseid, userloginname, casecontactrole) SELECT caseid, @UserLoginName, 3 FROM c RETURNING caseid AS c_id">
    <InsertParameters>
      <asp:SessionParameter Name="NewCaseUid" SessionField="NewCaseUid" />
      <asp:ControlParameter Name="CaseName" ControlID="txtCaseName" PropertyName="Text" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="CaseDescription" ControlID="txtCaseDescription" PropertyName="Text" ConvertEmptyStringToNull="false" />
      <asp:ControlParameter Name="CasePriority" ControlID="cmbCasePriority" PropertyName="SelectedValue" Type="Int32" />
      <asp:SessionParameter Name="CurrentUniversalTime" SessionField="CurrentUniversalTime" />
      <asp:SessionParameter Name="UserLoginName" SessionField="UserLoginName" />
      <asp:Parameter Name="c_id" Direction="Output" Type="Int32" />
    </InsertParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlDocuments" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    InsertCommand="INSERT INTO documents (documentid, documentname, documentpath) VALUES (@NewDocumentId, @NewDocumentName, @NewDocumentPath)">
    <InsertParameters>
      <asp:SessionParameter Name="NewDocumentId" SessionField="NewDocumentId" />
      <asp:SessionParameter Name="NewDocumentName" SessionField="NewDocumentName" />
      <asp:SessionParameter Name="NewDocumentPath" SessionField="NewDocumentPath" />
    </InsertParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlDocLinks" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    InsertCommand="INSERT INTO doclinks (documentid, linktype, linkid) VALUES (@DocLinkDocumentId, @DocLinkLinkType, @DocLinkLinkId)">
    <InsertParameters>
      <asp:SessionParameter Name="DocLinkDocumentId" SessionField="DocLinkDocumentId" />
      <asp:SessionParameter Name="DocLinkLinkType" SessionField="DocLinkLinkType" />
      <asp:SessionParameter Name="DocLinkLinkId" SessionField="DocLinkLinkId" />
    </InsertParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlGetCaseEvents" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    InsertCommand="INSERT INTO caseevents (caseid, caseeventtime, userloginname, caseeventtext) VALUES (@NewCreatedCaseId, @UniversalTime, @UserLoginName, @NewCaseEventText)">
    <InsertParameters>
      <asp:SessionParameter Name="NewCreatedCaseId" SessionField="NewCreatedCaseId" Type="Int32" />
      <asp:SessionParameter Name="UniversalTime" SessionField="UniversalTime" />
      <asp:SessionParameter Name="UserLoginName" SessionField="UserLoginName" />
      <asp:SessionParameter Name="NewCaseEventText" SessionField="NewCaseEventText" />
    </InsertParameters>
  </asp:SqlDataSource>
</asp:Content>
