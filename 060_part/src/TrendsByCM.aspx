<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TrendsByCM.aspx.cs" Inherits="Report_TrendsByCM" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>Trends by CM</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('VELLENOR_ClaimDetail.aspx?UniqueClaimNo=' + no, 'VELLENOR_ClaimDetail', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="smart.VELLENOR_ErrorMonth" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_dd_Processor" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="smart.VELLENOR_ProcessorList" SelectCommandType="StoredProcedure" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_Search" runat="server">
<table>
  <tr><td>Sample type</td><td><samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" /></td>
      <td>Platform</td><td><samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" /></td>
      <td>Claims manager</td><td><asp:DropDownList ID="dd_Processor" runat="server" DataSourceID="sql_dd_Processor" DataTextField="ProcessorName" DataValueField="ProcessorNo" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" /></td></tr>
  <tr><td>Error month</td><td colspan="3">
        <asp:DropDownList ID="dd_FromMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthName" DataValueField="ErrorMonth" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
        <asp:Label ID="lbl_Between" runat="server" Text="to" />
        <asp:DropDownList ID="dd_ToMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthName" DataValueField="ErrorMonth" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
        <asp:CustomValidator ID="cv_Range" runat="server" OnServerValidate="cv_CheckRange_OnServerValidate" EnableClientScript="false" Display="Dynamic" ErrorMessage="The months must be in order and in one year." /></td>
      <td><asp:CheckBox ID="cb_Internal" runat="server" /><asp:Label ID="lbl_Internal" runat="server" Text="Internal" />
          <asp:CheckBox ID="cb_Outlier" runat="server" Checked="true" /><asp:Label ID="lbl_Outlier" runat="server" Text="Outliers" />
          <asp:CheckBox ID="cb_NonOutlier" runat="server" Checked="true" /><asp:Label ID="lbl_NonOutlier" runat="server" Text="Non-outliers" /></td></tr>
</table>
<asp:Button ID="bt_Search" runat="server" Text="Search" CommandName="Search" OnCommand="bt_OnCommand" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<asp:Label ID="lbl_Title" runat="server" />
<asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="ibtExcel_OnClick" /><asp:HyperLink ID="hl_ViewExcel" runat="server" Text="Excel" />
<asp:ImageButton ID="ibt_Excel2" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="ibtExcel_OnClick" /><asp:HyperLink ID="hl_ViewExcelDetail" runat="server" Text="Excel" />
<asp:ImageButton ID="ibt_Excel3" runat="server" AlternateText="Excel details" CommandName="notonscreen" OnCommand="ibtExcel_OnClick" /><asp:HyperLink ID="hl_ViewExcelDetail_Long" runat="server" Text="Excel details" />
<asp:ImageButton ID="ibt_Excel4" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="ibtExcel_OnClick" /><asp:Label ID="lbl_ibt_Excel4" runat="server" Text="Excel" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_ErrorTrending" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sqlgvErrorTrending_OnSelected">
    <SelectParameters>
        <asp:Parameter Name="SampleTypeNo" DefaultValue="-1" /><asp:Parameter Name="PlatformNo" />
        <asp:ControlParameter Name="ProcessorNo" ControlID="dd_Processor" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="FromDate" ControlID="dd_FromMonth" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" />
        <asp:ControlParameter Name="Outlier" ControlID="cb_Outlier" PropertyName="Checked" />
        <asp:ControlParameter Name="NonOutlier" ControlID="cb_NonOutlier" PropertyName="Checked" />
        <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="4" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_Comments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_ErrorTrending_Comments" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sql_gvErrorTrending_Comments_OnSelected">
    <SelectParameters>
        <asp:Parameter Name="SampleTypeNo" DefaultValue="-1" /><asp:Parameter Name="PlatformNo" />
        <asp:ControlParameter Name="ProcessorNo" ControlID="dd_Processor" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="FromDate" ControlID="dd_FromMonth" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" />
        <asp:ControlParameter Name="Outlier" ControlID="cb_Outlier" PropertyName="Checked" />
        <asp:ControlParameter Name="NonOutlier" ControlID="cb_NonOutlier" PropertyName="Checked" />
        <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="4" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_SOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_ErrorTrending_SOP" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sql_gvErrorTrending_SOP_OnSelected">
    <SelectParameters>
        <asp:Parameter Name="SampleTypeNo" DefaultValue="-1" /><asp:Parameter Name="PlatformNo" />
        <asp:ControlParameter Name="ProcessorNo" ControlID="dd_Processor" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="FromDate" ControlID="dd_FromMonth" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" />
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
<asp:Panel ID="pn_ErrorTrendingE2E" runat="server">
<asp:MultiView ID="mv_Report" runat="server" ActiveViewIndex="0" Visible="false">
    <asp:View ID="mvv_E2ETrend" runat="server">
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
    <asp:View ID="mvv_ErrorTrendingE2E_Comments" runat="server">
        <asp:Label ID="lbl_ClaimCount_ErrorTrendingComments" runat="server" />
        <asp:GridView ID="gv_ErrorTrendingComments" runat="server" DataSourceID="sql_gvErrorTrending_Comments" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnDataBound="gvErrorTrendingComments_OnDataBound">
            <EmptyDataTemplate>No errors found.</EmptyDataTemplate>
            <Columns>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="Comments" DataField="Comments" />
            </Columns>
        </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_E2ESOP" runat="server">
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
    <asp:View ID="mvv_E2ETrendExtract" runat="server">
        <asp:GridView ID="gv_ErrorTrendingDetail" runat="server" DataSourceID="sql_gvErrorTrending" AutoGenerateColumns="true" />
    </asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
