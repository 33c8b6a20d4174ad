<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_Report_RootCause.aspx.cs" Inherits="VELLENOR_Report_RootCause" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>VELLENOR Root Cause</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('VELLENOR_ClaimDetail.aspx?UniqueClaimNo=' + no, 'VELLENOR_ClaimDetail', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="smart.QA_Dashboard_Month" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddSampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_SampleTitle" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="SampleTypeNo" DefaultValue="0" /><asp:Parameter Name="PlatformNo" DefaultValue="0" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_TeamSearch" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="BusinessOrgNo" ControlID="cldd_BusinessOrg" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_Search" runat="server">
<table>
  <tr><td>Sample type</td><td><samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="dd_SampleTitle_OnSelectedIndexChanged" /></td>
      <td>Platform</td><td><samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="dd_SampleTitle_OnSelectedIndexChanged" /></td>
      <td>Sample</td><td><asp:DropDownList ID="dd_SampleTitle" runat="server" DataSourceID="sql_ddSampleTitle" DataTextField="SampleTitle" DataValueField="SampleTitleNo" /></td></tr>
  <tr><td>Error flag</td><td><samctrl:CodeListDropDown ID="cldd_ErrorFlag" runat="server" CategoryValue="M1_ErrorFlag" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></td>
      <td>Business unit</td><td><samctrl:CodeListDropDown ID="cldd_BusinessOrg" runat="server" CategoryValue="M1_BusinessOrg" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnDataBound="cldd_BusinessOrg_OnDataBound" /></td>
      <td>Team</td><td><asp:DropDownList ID="dd_TeamName" runat="server" DataSourceID="sql_TeamSearch" DataTextField="TeamName" DataValueField="BOTeamNo" /></td></tr>
  <tr><td>Error type</td><td><samctrl:CodeListDropDown ID="cldd_ErrorType" runat="server" CategoryValue="M1_ErrorType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></td>
      <td>Claim type</td><td><samctrl:CodeListDropDown ID="cldd_ClaimType" runat="server" CategoryValue="M1_ClaimType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></td>
      <td><asp:CheckBox ID="cb_Internal" runat="server" /><asp:Label ID="lbl_Internal" runat="server" Text="Internal" /></td></tr>
  <tr><td><asp:Label ID="lbl_StartDate" runat="server" Text="From" /></td><td><asp:TextBox ID="txt_StartDate" runat="server" /><asp:ImageButton ID="ibt_StartDate" runat="server" AlternateText="..." />
        <ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" /></td>
      <td><asp:Label ID="Label2" runat="server" Text="To" /></td><td><asp:TextBox ID="txt_EndDate" runat="server" /><asp:ImageButton ID="ibt_EndDate" runat="server" AlternateText="..." />
        <ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" /></td>
      <td><asp:CheckBox ID="cb_Outlier" runat="server" Checked="true" /><asp:Label ID="lbl_Outlier" runat="server" Text="Outliers" />
          <asp:CheckBox ID="cb_NonOutlier" runat="server" Checked="true" /><asp:Label ID="lbl_NonOutlier" runat="server" Text="Non-outliers" /></td></tr>
</table>
<asp:Button ID="bt_Search" runat="server" Text="Search" CommandName="Search" OnCommand="bt_OnCommand" />
<asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewInExcel" runat="server" Text="Excel" />
<asp:ImageButton ID="ibt_ExcelDetails" runat="server" AlternateText="Excel details" CommandName="notonscreen" OnCommand="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewInExcelDetails" runat="server" Text="Excel details" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<asp:Label ID="lbl_Title" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_ErrorTrending" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" >
    <SelectParameters>
        <asp:Parameter Name="SampleTypeNo" DefaultValue="-1" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" />
        <asp:ControlParameter Name="SampleTitleNo" ControlID="dd_SampleTitle" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="FromDate" ControlID="txt_StartDate" PropertyName="Text" />
        <asp:ControlParameter Name="ToDate" ControlID="txt_EndDate" PropertyName="Text" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="cldd_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="BOTeamNo" ControlID="dd_TeamName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorTypeNo" ControlID="cldd_ErrorType" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Outlier" ControlID="cb_Outlier" PropertyName="Checked" />
        <asp:ControlParameter Name="NonOutlier" ControlID="cb_NonOutlier" PropertyName="Checked" />
        <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="4" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_Comments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_ErrorTrending_Comments" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sql_gvErrorTrending_Comments_OnSelected">
    <SelectParameters>
        <asp:Parameter Name="SampleTypeNo" DefaultValue="-1" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" />
        <asp:ControlParameter Name="SampleTitleNo" ControlID="dd_SampleTitle" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="FromDate" ControlID="txt_StartDate" PropertyName="Text" />
        <asp:ControlParameter Name="ToDate" ControlID="txt_EndDate" PropertyName="Text" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="cldd_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="BOTeamNo" ControlID="dd_TeamName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorTypeNo" ControlID="cldd_ErrorType" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Outlier" ControlID="cb_Outlier" PropertyName="Checked" />
        <asp:ControlParameter Name="NonOutlier" ControlID="cb_NonOutlier" PropertyName="Checked" />
        <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="4" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_SOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_ErrorTrending_SOP" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sql_gvErrorTrending_SOP_OnSelected">
    <SelectParameters>
        <asp:Parameter Name="SampleTypeNo" DefaultValue="-1" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" />
        <asp:ControlParameter Name="SampleTitleNo" ControlID="dd_SampleTitle" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="FromDate" ControlID="txt_StartDate" PropertyName="Text" />
        <asp:ControlParameter Name="ToDate" ControlID="txt_EndDate" PropertyName="Text" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="cldd_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="BOTeamNo" ControlID="dd_TeamName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorTypeNo" ControlID="cldd_ErrorType" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Outlier" ControlID="cb_Outlier" PropertyName="Checked" />
        <asp:ControlParameter Name="NonOutlier" ControlID="cb_NonOutlier" PropertyName="Checked" />
        <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="4" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_Menu" runat="server">
<asp:Menu ID="Mn_ReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick">
    <Items>
        <asp:MenuItem Text="Error Trending" Value="0" />
        <asp:MenuItem Text="Comments" Value="1" />
        <asp:MenuItem Text="SOP" Value="2" />
        <asp:MenuItem Text="Extract" Value="3" />
    </Items>
</asp:Menu>
</asp:Panel>
<asp:Panel ID="pn_ErrorTrending250K" runat="server">
<asp:MultiView ID="mv_Report" runat="server" ActiveViewIndex="0" >
    <asp:View ID="mvv_250KTrending" runat="server">
        <asp:Label ID="lbl_ClaimCount_ErrorTrending" runat="server" />
        <asp:GridView ID="gv_ErrorTrending" runat="server" DataSourceID="sql_gvErrorTrending" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnDataBound="gvErrorTrending_OnDataBound">
            <EmptyDataTemplate>No errors found.</EmptyDataTemplate>
            <Columns>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate>
                    <asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' />
                    <asp:CheckBox ID="cb_Outlier" runat="server" Checked='<%# Eval("Outlier") %>' Visible="false" />
                    <asp:Image ID="img_Outlier" runat="server" AlternateText="(outlier)" Visible="false" />
                </ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="Error Date" DataField="ErrorDate" DataFormatString="{0:MM/dd/yyyy}" />
                <asp:BoundField HeaderText="Processor" DataField="ProcessorName" />
                <asp:BoundField HeaderText="Error Type" DataField="ErrorTypeName" />
                <asp:BoundField HeaderText="Root Cause" DataField="RootCause1" />
            </Columns>
        </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_250KComments" runat="server">
        <asp:Label ID="lbl_ClaimCount_ErrorTrendingComments" runat="server" />
        <asp:GridView ID="gv_ErrorTrendingComments" runat="server" DataSourceID="sql_gvErrorTrending_Comments" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnDataBound="gvErrorTrendingComments_OnDataBound">
            <EmptyDataTemplate>No errors found.</EmptyDataTemplate>
            <Columns>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="Comments" DataField="Comments" />
            </Columns>
        </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_250KSOP" runat="server">
        <asp:Label ID="lbl_ClaimCount_ErrorSOP" runat="server" />
        <asp:GridView ID="gv_ErrorTrendingSOP" runat="server" DataSourceID="sql_gvErrorTrending_SOP" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnDataBound="gv_ErrorTrendingSOP_OnDataBound">
            <EmptyDataTemplate>No errors found.</EmptyDataTemplate>
            <Columns>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="SOP" DataField="SOPName" />
                <asp:BoundField HeaderText="SOP Step" DataField="SOPStep" />
            </Columns>
        </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_250KTrendExtract" runat="server">
        <asp:GridView ID="gv_ErrorTrendingDetail" runat="server" DataSourceID="sql_gvErrorTrending" AutoGenerateColumns="true" />
    </asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
