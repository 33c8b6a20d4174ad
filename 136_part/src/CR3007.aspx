<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3007.aspx.cs" Inherits="CR3007" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>SME QA Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
<telririx:PhoenixSqlDataSource ID="sql_ddSampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddSampleType" />
Sample type <asp:DropDownList ID="dd_UserSampleType" runat="server" DataSourceID="sql_ddSampleType" DataTextField="SampleType" DataValueField="SampleTypeNo" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
Month <asp:DropDownList ID="ddd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:Menu ID="MnReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick">
  <Items><asp:MenuItem Text="Questions" Value="0" /><asp:MenuItem Text="Files" Value="1" /></Items>
</asp:Menu>
<asp:PlaceHolder ID="ph_ExportToExcel" runat="server">
<asp:MultiView ID="mv_SMEQAReport" runat="server" ActiveViewIndex="0">
  <asp:View ID="mvv_Questions" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvReportAuditQA" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3007_gvReportAuditQA"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_UserSampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ReportAuditQA" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvReportAuditQA" DataKeyNames="QuestionNo,ClaimID" OnDataBound="gv_ReportAuditQA_OnDataBound" OnSelectedIndexChanged="gv_ReportAuditQA_OnSelectedIndexChanged" EmptyDataText="No SME questions.">
      <Columns>
        <asp:CommandField ShowSelectButton="true" SelectText="View" />
        <asp:TemplateField HeaderText="Status"><ItemTemplate>
          <asp:CheckBox ID="cb_Closed" runat="server" Checked='<%# Eval("Closed") %>' Visible="false" />
          <asp:CheckBox ID="cb_OnHold" runat="server" Checked='<%# Eval("OnHold") %>' Visible="false" />
          <asp:Label ID="img_Closed" runat="server" Text="Closed" Visible="false" />
          <asp:Label ID="img_OnHold" runat="server" Text="On hold" Visible="false" />
          <asp:Label ID="img_Open" runat="server" Text="Open" Visible="false" />
        </ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
        <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
        <asp:BoundField DataField="Question" HeaderText="Question" />
        <asp:BoundField DataField="Answer" HeaderText="Answer" />
        <asp:BoundField DataField="UniqueClaimNo" HeaderText="Audit No" />
        <asp:BoundField DataField="QuestionNo" HeaderText="Question No" />
        <asp:BoundField DataField="OnHold" HeaderText="On Hold" Visible="false" />
      </Columns>
    </asp:GridView>
    <asp:Panel ID="pn_DetailClaimQA" runat="server" Visible="false">
      <asp:Label ID="lbl_DetailClaimQA" runat="server"></asp:Label>
      <asp:Button ID="bt_CloseDetail" runat="server" Text="Close" CommandName="Close" OnCommand="bt_OnCommand" />
      <telririx:PhoenixSqlDataSource ID="sql_dvDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3007_dvDetail"><SelectParameters><asp:ControlParameter Name="QuestionNo" ControlID="gv_ReportAuditQA" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
      <asp:DetailsView ID="dv_Detail" runat="server" AutoGenerateRows="false" DataSourceID="sql_dvDetail" DataKeyNames="UniqueClaimNo" OnDataBound="dvDetail_OnDataBound">
        <Fields>
          <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
          <asp:BoundField DataField="Question" HeaderText="Question" />
          <asp:BoundField DataField="Answer" HeaderText="Answer" />
        </Fields>
      </asp:DetailsView>
    </asp:Panel>
  </asp:View>
  <asp:View ID="mvv_Files" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvReportAuditQADetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3007_gvFileList"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_UserSampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ReportAuditQADetail" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvReportAuditQADetail" DataKeyNames="QuestionNo" OnSelectedIndexChanged="gvFilelist_OnSelectedIndexChanged" EmptyDataText="No files.">
      <Columns>
        <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
        <asp:TemplateField HeaderText="File"><ItemTemplate><asp:LinkButton ID="lbt_FileName" runat="server" CommandName="Select" Text='<%# Eval("FileName") %>' /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3007_FileUpload"><SelectParameters><asp:ControlParameter Name="QuestionNo" ControlID="gv_ReportAuditQADetail" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
  </asp:View>
</asp:MultiView>
</asp:PlaceHolder>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
