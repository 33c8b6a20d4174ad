<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3014.aspx.cs" Inherits="CR3014" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Sample Trending</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
<asp:Label ID="lbl_Title" runat="server" Font-Bold="true"></asp:Label>
Search <asp:TextBox ID="tb_SearchBox" runat="server" /> <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="mvSample_SearchedSample" />
Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="I_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="mvSample_SearchedSample" />
Level <samctrl:CodeListDropDown ID="cldd_SampleLevel" runat="server" HeaderText="" CategoryValue="SampleLevel" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="mvSample_SearchedSample" />
Class <samctrl:CodeListDropDown ID="cldd_SampleClass" runat="server" HeaderText="" CategoryValue="SampleClass" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="mvSample_SearchedSample" />
Group <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" HeaderText="" CategoryValue="I_SampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="mvSample_SearchedSample" />
<asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="mvSample_SearchedSample" />
<asp:MultiView ID="mv_Sample" runat="server" ActiveViewIndex="0">
  <asp:View ID="mvv_SearchedSample" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSearchedSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3014_gvSearchedSample" OnSelected="SQL_ExceptionHandle">
      <SelectParameters><asp:ControlParameter Name="SearchText" ControlID="tb_SearchBox" PropertyName="Text" ConvertEmptyStringToNull="false" /><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" /><asp:ControlParameter Name="SampleClassNo" ControlID="cldd_SampleClass" PropertyName="SelectedValue" /><asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_SearchedSample" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvSearchedSample" DataKeyNames="SampleNo,SampleGroupNo" OnSelectedIndexChanged="gvSearchedSample_OnSelectedIndexChanged" EmptyDataText="No samples.">
      <Columns>
        <asp:TemplateField HeaderText="Sample"><ItemTemplate><asp:LinkButton ID="lbt_SampleTitle" runat="server" CommandName="Select" Text='<%# Eval("SampleTitle") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Claims" HeaderText="Claims" />
      </Columns>
    </asp:GridView>
  </asp:View>
  <asp:View ID="mvv_Trending" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_fvSampleHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3014_fvSampleHeader"><SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:FormView ID="fv_SampleHeader" runat="server" DataSourceID="sql_fvSampleHeader" DataKeyNames="SampleNo" Visible="false">
      <ItemTemplate>Sample: <%# Eval("SampleTitle") %> (<%# Eval("SampleType") %>, <%# Eval("SampleGroup") %>)</ItemTemplate>
    </asp:FormView>
    From <asp:DropDownList ID="dd_FromMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" />
    To <asp:DropDownList ID="dd_ToMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" />
    Claim type <samctrl:CodeListDropDown ID="cldd_ClaimType" runat="server" HeaderText="" CategoryValue="I_ClaimType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" />
    <asp:CustomValidator ID="cv_Range" runat="server" ErrorMessage="The months must be in order and in one year." OnServerValidate="cv_CheckRange_OnServerValidate" EnableClientScript="false" Display="Dynamic" />
    <asp:Button ID="bt_subSearch" runat="server" Text="Run" OnClick="bt_subSearch_OnClick" />
    <asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
    <br /><asp:Label ID="lbl_MoreThan5000_ETR" runat="server"></asp:Label>
    <telririx:PhoenixSqlDataSource ID="sql_gv_SampleTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3014_gvSampleTrending" OnSelected="sql_gv_SampleTrending_OnSelected">
      <SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" /><asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" /><asp:Parameter Name="ToMonth" /><asp:ControlParameter Name="ClaimTypeNo" ControlID="cldd_ClaimType" PropertyName="SelectedValue" />
        <asp:Parameter Name="ReturnRowCount" Type="Int32" Direction="Output" Size="4" /><asp:Parameter Name="ReturnMessage" Type="String" Direction="Output" Size="200" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_SampleTrending" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gv_SampleTrending" DataKeyNames="UniqueClaimNo" OnDataBound="gv_SampleTrending_OnDataBound">
      <Columns>
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="ReportMonth" HeaderText="ReportMonth" />
<asp:BoundField DataField="AuditorName" HeaderText="AuditorName" />
<asp:BoundField DataField="AuditStage" HeaderText="AuditStage" />
<asp:BoundField DataField="PaidAmount" HeaderText="PaidAmount" />
<asp:BoundField DataField="Errors" HeaderText="Errors" />
<samctrl:SteadyBoundField DataField="UnderPaid" HeaderText="UnderPaid" />
<samctrl:SteadyBoundField DataField="OverPaid" HeaderText="OverPaid" />
<asp:BoundField DataField="FinalError" HeaderText="FinalError" />
<asp:BoundField DataField="OnHold" HeaderText="OnHold" />
<asp:BoundField DataField="Platform" HeaderText="Platform" />
<asp:BoundField DataField="UniqueClaimNo" HeaderText="Audit No" />
<asp:BoundField DataField="OldErrorCode" HeaderText="OldErrorCode" />
<asp:BoundField DataField="OldErrorLevel" HeaderText="OldErrorLevel" />
<asp:BoundField DataField="NewErrorFlag" HeaderText="NewErrorFlag" />
<asp:BoundField DataField="NewInternal" HeaderText="NewInternal" />
<asp:BoundField DataField="NewComments" HeaderText="NewComments" />
      </Columns>
    </asp:GridView>
  </asp:View>
</asp:MultiView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
