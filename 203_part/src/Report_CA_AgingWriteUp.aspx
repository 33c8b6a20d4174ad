<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Report_CA_AgingWriteUp.aspx.cs" Inherits="Report_CA_AgingWriteUp" %>
<%@ Register Src="UN1000_Header.ascx" TagPrefix="uc" TagName="UN1000_Header" %>
<%@ Register Src="un1000_action.ascx" TagPrefix="uc" TagName="UN1000_Action" %>
<%@ Register Src="UN1000e_Error.ascx" TagPrefix="uc" TagName="UN1000e_Error" %>
<%@ Register Src="UN1100_Comments.ascx" TagPrefix="uc" TagName="UN1100_Comments" %>
<%@ Register Src="UN1000_Attached.ascx" TagPrefix="uc" TagName="UN1000_Attached" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CA Aging Write Up</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="sm_Report_CA_AgingWriteUp" runat="server" />
    <asp:MultiView ID="mv_CAAging" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_Report" runat="server">
            <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
            Platform <asp:DropDownList ID="cldd_Platform" runat="server" DataSourceID="sql_cldd_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
            <telririx:PhoenixSqlDataSource ID="sql_cldd_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_CA_DailyProduction_Platform" SelectCommandType="StoredProcedure" />
            Lead Coordinator <asp:DropDownList ID="dd_LeadCoordinator" runat="server" DataSourceID="sql_ddCoordinator" DataTextField="UserName" DataValueField="UserNo" AutoPostBack="true" />
            <telririx:PhoenixSqlDataSource ID="sql_ddCoordinator" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_TimeStamp_AuditorList" SelectCommandType="StoredProcedure" />
            <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
            <asp:GridView ID="gv_AgingWriteUp" runat="server" DataSourceID="sql_gvAgingWriteUp" AutoGenerateColumns="false"
                DataKeyNames="UniqueClaimNo,AuditStageNo,PlatformNo,SampleTypeNo,Outlier" OnSelectedIndexChanged="gv_AgingWriteUp_SelectedIndexChanged" EmptyDataText="No aging claims.">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" SelectText="Open" />
                    <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
                    <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
                    <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
                    <asp:BoundField DataField="DaysOpen" HeaderText="Days Open" />
                </Columns>
            </asp:GridView>
            <telririx:PhoenixSqlDataSource ID="sql_gvAgingWriteUp" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_CA_AgingWriteUp" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
                    <asp:ControlParameter Name="LeadCoordinatorNo" ControlID="dd_LeadCoordinator" PropertyName="SelectedValue" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
        </asp:View>
        <asp:View ID="mvv_Audit" runat="server">
            <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" UpdateCommand="report_CA_AgingWriteUp_Submit" UpdateCommandType="StoredProcedure">
                <UpdateParameters>
                    <asp:Parameter Name="UniqueClaimNo" /><asp:Parameter Name="AuditStageNo" /><asp:Parameter Name="ClaimErrorTypeNo" /><asp:Parameter Name="ClaimTypeNo" />
                    <asp:Parameter Name="NetworkType" /><asp:Parameter Name="CategoryNo" /><asp:Parameter Name="OnHold" />
                    <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                </UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <telririx:PhoenixSqlDataSource ID="sql_GetNewClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" UpdateCommand="report_CA_AgingWriteUp_GetNewClaim" UpdateCommandType="StoredProcedure">
                <UpdateParameters><asp:Parameter Name="UniqueClaimNo" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Label ID="lbl_MenuTitle2" runat="server" Font-Bold="true" /> <asp:Label ID="lbl_UserName2" runat="server" />
            <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="false" />
            <asp:Panel ID="pn_Action2" runat="server" Visible="false"><asp:Button ID="bt_Submit2" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" /></asp:Panel>
            <uc:UN1000_Header ID="uc_Header" runat="server" />
            <uc:UN1000_Action ID="uc_Action" runat="server" />
            <uc:UN1000e_Error ID="uc_Error" runat="server" OngvErrorDataBound="uc_Error_OngvErrorDataBound" />
            <uc:UN1100_Comments ID="uc_Comments" runat="server" />
            <uc:UN1000_Attached ID="uc_Attached" runat="server" />
            <asp:Panel ID="pn_Action" runat="server" Visible="false"><asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" /></asp:Panel>
            <asp:Panel ID="pn_Reopen" runat="server" Visible="false">
                <asp:Button ID="bt_Reopen" runat="server" Text="Reopen" />
                <telririx:PhoenixSqlDataSource ID="sql_ReopenClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" UpdateCommand="sam3_Audit_Reopen_UNe_Transaction" UpdateCommandType="StoredProcedure">
                    <UpdateParameters>
                        <asp:ControlParameter Name="UniqueClaimNo" ControlID="gv_AgingWriteUp" PropertyName="SelectedValue" />
                        <asp:Parameter Name="Transaction" DefaultValue="RO" />
                        <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" />
                    </UpdateParameters>
                </telririx:PhoenixSqlDataSource>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    <asp:Button ID="bt_CloseChangeClaimInfo" runat="server" CommandName="CloseChangeClaimInfo" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
    <asp:Button ID="bt_CloseSMEQA" runat="server" CommandName="CloseSMEQA" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
    <asp:Button ID="bt_CloseBOValidation" runat="server" CommandName="CloseBOValidation" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
    <asp:Button ID="bt_ClosePanel" runat="server" CommandName="ClosePanel" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
</form>
</body>
</html>
