<%@ Page Language="C#" MasterPageFile="~/Default.master" CodeFile="Case.aspx.cs" Inherits="Case" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <asp:FormView ID="FormView1" runat="server" DataSourceID="sqlGetCase" OnLoad="FormView1_Load"><ItemTemplate>
    <h2>Ärende <%# Eval("caseid") %>: <%# Server.HtmlEncode(Eval("casename").ToString()) %></h2>
    <div>Status: <%# Util.GetEnumTranslation((CaseStatus)Eval("casestatus")) %></div>
    <div>Prioritet: <%# Util.GetEnumTranslation((CasePriority)Eval("casepriority")) %></div>
    <div>Skapat: <%# Eval("casecreated") %></div>
  </ItemTemplate></asp:FormView>
  <asp:FormView ID="FormView2" runat="server" DataSourceID="sqlGetCase"><ItemTemplate>
    <div>Beskrivning: <asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Text='<%# Eval("casedescription") %>' /></div>
    <div>Lösning: <asp:TextBox ID="txtSolution" runat="server" TextMode="MultiLine" Text='<%# Eval("casesolution") %>' /></div>
  </ItemTemplate></asp:FormView>
  <asp:Button ID="btnSave" runat="server" Text="Spara" OnClick="btnSave_Click" />
  <asp:Button ID="btnDontSave" runat="server" Text="Spara inte" OnClick="btnDontSave_Click" />
  <asp:Button ID="btnFinishCase" runat="server" Text="Avsluta ärendet" OnClick="btnFinishCase_click" />
  <asp:Button ID="btnNotFinished" runat="server" Text="Ej avslutat" OnClick="btnNotFinished_click" />
  <asp:Button ID="btnApproved" runat="server" Text="Godkänn" OnClick="btnApproved_click" />
  <asp:Button ID="btnNotApproved" runat="server" Text="Godkänn inte" OnClick="btnNotApproved_Click" />
  <asp:Button ID="btnBack" runat="server" Text="Tillbaka" OnClick="btnBack_Click" />
  <h3>Kontakter</h3>
  <asp:Repeater ID="rptCaseContacts" runat="server" DataSourceID="sqlCaseContacts"><ItemTemplate>
    <div><%# Server.HtmlEncode(Eval("userfullname").ToString()) %>: <%# Util.GetEnumTranslation((CaseContactRole)Eval("casecontactrole")) %></div>
  </ItemTemplate></asp:Repeater>
  <h3>Händelser</h3>
  <asp:GridView ID="gvCaseEvents" runat="server" DataSourceID="sqlGetCaseEvents" />
  <asp:TextBox ID="txtCaseEventText" runat="server" />
  <asp:Button ID="btnAddCaseEvent" runat="server" Text="Lägg till händelse" OnClick="btnAddCaseEvent_Click" />
  <h3>Dokument</h3>
  <asp:GridView ID="gvDocuments" runat="server" DataSourceID="sqlDocLinks" />
  <asp:FileUpload ID="FileUpload1" runat="server" />
  <asp:Button ID="btnUpload" runat="server" Text="Ladda upp" OnClick="btnUpload_Click" />

  <asp:SqlDataSource ID="sqlGetCase" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    OnSelected="sqlGetCase_Selected" SelectCommand="SELECT * FROM cases WHERE caseid = @Id"
    UpdateCommand="UPDATE cases SET casedescription = COALESCE(NULLIF(@UpdateCaseDescription, ''), casedescription),
      casesolution = COALESCE(NULLIF(@UpdateCaseSolution, ''), casesolution), casestatus = @UpdateCaseStatus WHERE caseid = @Id">
    <SelectParameters><asp:QueryStringParameter Name="Id" QueryStringField="Id" Type="Int32" /></SelectParameters>
    <UpdateParameters>
      <asp:SessionParameter Name="UpdateCaseDescription" SessionField="UpdateCaseDescription" DefaultValue="" ConvertEmptyStringToNull="false" />
      <asp:SessionParameter Name="UpdateCaseSolution" SessionField="UpdateCaseSolution" DefaultValue="" ConvertEmptyStringToNull="false" />
      <asp:SessionParameter Name="UpdateCaseStatus" SessionField="UpdateCaseStatus" Type="Int32" />
      <asp:QueryStringParameter Name="Id" QueryStringField="Id" Type="Int32" />
    </UpdateParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlIsCaseContact" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    SelectCommand="SELECT COALESCE(bool_or(casecontactrole = 1), false) AS CaseHandler, COALESCE(bool_or(casecontactrole = 5), false) AS CaseDecisionMaker
      FROM casecontacts WHERE caseid = @Id AND userloginname = @UserLoginName">
    <SelectParameters>
      <asp:QueryStringParameter Name="Id" QueryStringField="Id" Type="Int32" />
      <asp:SessionParameter Name="UserLoginName" SessionField="UserLoginName" />
    </SelectParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlCaseContacts" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    SelectCommand="SELECT u.userfullname, c.casecontactrole FROM casecontacts c JOIN users u ON u.userloginname = c.userloginname WHERE c.caseid = @Id ORDER BY c.casecontactrole">
    <SelectParameters><asp:QueryStringParameter Name="Id" QueryStringField="Id" Type="Int32" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:SqlDataSource ID="sqlGetCaseEvents" runat="server" ConnectionString="<%$ ConnectionStrings:Helpdesk %>" ProviderName="<%$ ConnectionStrings:Helpdesk.ProviderName %>"
    SelectCommand="SELECT caseeventtime AS &quot;Tid&quot;, userloginname AS &quot;Användare&quot;, caseeventtext AS &quot;Händelse&quot; FROM caseevents WHERE caseid = @Id ORDER BY caseeventid"
    InsertCommand="INSERT INTO caseevents (caseid, caseeventtime, userloginname, caseeventtext) VALUES (@Id, @UniversalTime, @UserLoginName, @CaseEventText)">
    <SelectParameters><asp:QueryStringParameter Name="Id" QueryStringField="Id" Type="Int32" /></SelectParameters>
    <InsertParameters>
      <asp:QueryStringParameter Name="Id" QueryStringField="Id" Type="Int32" />
      <asp:SessionParameter Name="UniversalTime" SessionField="UniversalTime" />
      <asp:SessionParameter Name="UserLoginName" SessionField="UserLoginName" />
      <asp:ControlParameter Name="CaseEventText" ControlID="txtCaseEventText" PropertyName="Text" ConvertEmptyStringToNull="false" />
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
    SelectCommand="SELECT d.documentname AS &quot;Dokument&quot; FROM documents d JOIN doclinks l ON l.documentid = d.documentid
      WHERE l.linktype = 'CSE' AND l.linkid = (SELECT caseuniqueid FROM cases WHERE caseid = @Id)"
    InsertCommand="INSERT INTO doclinks (documentid, linktype, linkid) VALUES (@DocLinkDocumentId, @DocLinkLinkType, @DocLinkLinkId)">
    <SelectParameters><asp:QueryStringParameter Name="Id" QueryStringField="Id" Type="Int32" /></SelectParameters>
    <InsertParameters>
      <asp:SessionParameter Name="DocLinkDocumentId" SessionField="DocLinkDocumentId" />
      <asp:SessionParameter Name="DocLinkLinkType" SessionField="DocLinkLinkType" />
      <asp:SessionParameter Name="DocLinkLinkId" SessionField="DocLinkLinkId" />
    </InsertParameters>
  </asp:SqlDataSource>
</asp:Content>
