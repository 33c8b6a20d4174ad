<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AZ1001.aspx.cs" Inherits="AZ1001" %>
<%@ Register Src="AZ1000_Header.ascx" TagPrefix="uc" TagName="AZ1000_Header" %>
<%@ Register Src="AZ1000_Error.ascx" TagPrefix="uc" TagName="AZ1000_Error" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Analytics</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_AZ1001" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    UpdateCommand="smart.sam3_E_AZ_SubmitClaim" UpdateCommandType="StoredProcedure" OnUpdated="sql_Submit_OnUpdated">
    <UpdateParameters>
        <asp:Parameter Name="UniqueClaimNo" Type="Int32" />
        <asp:Parameter Name="AccountNumber" Type="String" />
        <asp:Parameter Name="SubmitterID" Type="String" />
        <asp:Parameter Name="ACAProviderType" Type="String" />
        <asp:Parameter Name="ACAPOSCodeNo" Type="Int32" />
        <asp:Parameter Name="ACAFormCodeNo" Type="Int32" />
        <asp:Parameter Name="ACAMediaTypeNo" Type="Int32" />
        <asp:Parameter Name="ACACOBTypeNo" Type="Int32" />
        <asp:Parameter Name="SiteNo" Type="Int32" />
        <asp:Parameter Name="CPSkillLevel" Type="String" />
        <asp:Parameter Name="ClaimComplexityNo" Type="Int32" />
        <asp:Parameter Name="FinalizedCategoryNo" Type="Int32" />
        <asp:Parameter Name="ACANetworkTypeNo" Type="Int32" />
        <asp:Parameter Name="OnHold" Type="Boolean" />
        <asp:Parameter Name="ScreenTypeNo" Type="Int32" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        <asp:Parameter Name="ReturnMessage" Type="String" Direction="Output" Size="300" DefaultValue="" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>

<asp:MultiView ID="mv_AnalyticsScreen" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_ClaimListByUnit" runat="server">
    <asp:Panel ID="pn_SearchArea" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_ddUnit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AZ_UnitList" SelectCommandType="StoredProcedure" />
        Unit <asp:DropDownList ID="dd_Unit" runat="server" DataSourceID="sql_ddUnit" DataTextField="UnitName" DataValueField="UnitNo" AutoPostBack="True" OnSelectedIndexChanged="gv_Reset" />
    </asp:Panel>
    <asp:Panel ID="pn_ClaimBucket" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvClaimBucket" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AZ_gvClaimBucket" SelectCommandType="StoredProcedure">
            <SelectParameters><asp:ControlParameter Name="UnitNo" ControlID="dd_Unit" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_ClaimBucket" runat="server" DataSourceID="sql_gvClaimBucket" AutoGenerateColumns="False" DataKeyNames="ReportMonth" ShowFooter="True"
            OnDataBound="gvClaimBucket_OnDataBound" OnRowCommand="gvClaimBucket_OnRowCommand">
            <EmptyDataTemplate>No claim for this unit.</EmptyDataTemplate>
            <Columns>
                <asp:BoundField DataField="ReportMonth" HeaderText="Month" DataFormatString="{0:MMM yyyy}" FooterText="Total" />
                <asp:TemplateField HeaderText="New"><ItemTemplate><asp:LinkButton ID="lbt_S6" runat="server" Text='<%# Eval("S6") %>' CommandName="6" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="New Working"><ItemTemplate><asp:LinkButton ID="lbt_S7" runat="server" Text='<%# Eval("S7") %>' CommandName="7" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Closed"><ItemTemplate><asp:LinkButton ID="lbt_S9" runat="server" Text='<%# Eval("S9") %>' CommandName="9" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_ClaimList" runat="server" Visible="false">
        <asp:Label ID="lbl_ClaimList" runat="server" Font-Bold="true"></asp:Label>
        <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_ClaimList" OnCommand="bt_OnCommand" />
        <telririx:PhoenixSqlDataSource ID="sql_GetNewClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" UpdateCommand="smart.sam3_E_AZ_GetClaim" UpdateCommandType="StoredProcedure">
            <UpdateParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="gv_ClaimList" PropertyName="SelectedValue" Type="Int32" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" /></UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AZ_gvClaimList" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:Parameter Name="ReportMonth" Type="DateTime" DefaultValue="1900-01-01" />
                <asp:Parameter Name="AnalyticStageNo" Type="Int32" DefaultValue="0" />
                <asp:ControlParameter Name="UnitNo" ControlID="dd_Unit" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="False" DataKeyNames="UniqueClaimNo,AnalyticStageNo"
            OnSelectedIndexChanged="gv_ClaimList_OnSelectedIndexChanged">
            <EmptyDataTemplate>No claim found.</EmptyDataTemplate>
            <Columns>
                <asp:CommandField ShowSelectButton="True" SelectText="Open" />
                <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
                <asp:BoundField DataField="ProcessorID" HeaderText="Processor" />
                <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" DataFormatString="{0:c}" />
                <asp:BoundField DataField="AnalystName" HeaderText="Analyst" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
</asp:View>
<asp:View ID="mvv_InputScreen" runat="server">
    <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to the counts" CommandName="BackTotheList" OnCommand="bt_OnCommand" />
    <uc:AZ1000_Header ID="uc_Header" runat="server" />
    <uc:AZ1000_Error ID="uc_Error" runat="server" />
    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
    <asp:Button ID="bt_Hold" runat="server" Text="Hold" CommandName="HoldClaim" OnCommand="bt_OnCommand" />
</asp:View>
</asp:MultiView>
</form>
</body>
</html>
