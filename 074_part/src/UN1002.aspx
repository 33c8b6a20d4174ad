<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1002.aspx.cs" Inherits="UN1002" %>
<%@ Register Src="UN1000_Header.ascx" TagPrefix="uc" TagName="UN1000_Header" %>
<%@ Register Src="un1000_action.ascx" TagPrefix="uc" TagName="UN1000_Action" %>
<%@ Register Src="UN1000_Error.ascx" TagPrefix="uc" TagName="UN1000_Error" %>
<%@ Register Src="UN1000_Comments.ascx" TagPrefix="uc" TagName="UN1000_Comments" %>
<%@ Register Src="UN1000_Attached.ascx" TagPrefix="uc" TagName="UN1000_Attached" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1002</title>
</head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="sm_UN1002" runat="server" />
    <asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" />
    <asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
    <telririx:PhoenixSqlDataSource ID="sql_dd_SampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_Open_UN_SampleType_List" SelectCommandType="StoredProcedure" />
    Sample type:
    <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_dd_SampleType" DataTextField="SampleType" DataValueField="SampleTypeNo"
        AutoPostBack="True" AppendDataBoundItems="True" OnSelectedIndexChanged="dd_SampleType_OnSelectedIndexChanged">
            <asp:ListItem Value="" Text="-- Select --" />
        </asp:DropDownList>
    <asp:Panel ID="pn_BackUp" runat="server" Visible="False">
        <asp:CheckBox ID="cb_BackUp" runat="server" Text="Show back-up claims" AutoPostBack="True" OnCheckedChanged="cb_BackUp_OnCheckedChanged" />
    </asp:Panel>
    <asp:Panel ID="pn_Action2" runat="server" Visible="False">
        <asp:Button ID="bt_SubmitUp" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_HoldUp" runat="server" Text="On Hold" CausesValidation="False" />
        <asp:Button ID="bt_AnalyticsUp" runat="server" Text="Analytics" CommandName="AnalyticsDataEntry" OnCommand="bt_OnCommand" Visible="False" />
    </asp:Panel>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    <asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_WorkInProgress" runat="server">
            <telririx:PhoenixSqlDataSource ID="sql_gvWorkInProgress" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_Audit_Open_UN_WorkInProgress" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
                    <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                    <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
                    <asp:ControlParameter Name="BackUp" ControlID="cb_BackUp" PropertyName="Checked" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_WorkInProgress" runat="server" DataSourceID="sql_gvWorkInProgress" AutoGenerateColumns="False"
                DataKeyNames="ReportMonth,TeamTypeNo" ShowFooter="True" OnDataBound="gv_WorkInProgress_OnDataBound"
                OnRowCommand="gvWorkInProgress_OnRowCommand" EmptyDataText="No claims in progress.">
                <Columns>
                    <asp:BoundField DataField="ReportMonth" HeaderText="Report Month" DataFormatString="{0:MMM yyyy}" />
                    <asp:BoundField DataField="TeamType" HeaderText="Team" />
                    <asp:TemplateField HeaderText="New"><ItemTemplate><asp:LinkButton ID="lbt_New" runat="server" Text='<%# Eval("New") %>' CommandName="2" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Rebutted"><ItemTemplate><asp:LinkButton ID="lbt_Rebutted" runat="server" Text='<%# Eval("Rebutted") %>' CommandName="4" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Error Review"><ItemTemplate><asp:LinkButton ID="lbt_ErrorReview" runat="server" Text='<%# Eval("ErrorReview") %>' CommandName="3" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="CM Review"><ItemTemplate><asp:LinkButton ID="lbt_CMReview" runat="server" Text='<%# Eval("CMReview") %>' CommandName="5" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="COB"><ItemTemplate><asp:LinkButton ID="lbt_COB" runat="server" Text='<%# Eval("COB") %>' CommandName="6" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Appeal Panel"><ItemTemplate><asp:LinkButton ID="lbt_AppealPanel" runat="server" Text='<%# Eval("AppealPanel") %>' CommandName="7" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="CP Correct"><ItemTemplate><asp:LinkButton ID="lbt_CPCorrect" runat="server" Text='<%# Eval("CPCorrect") %>' CommandName="10" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="OnHold" HeaderText="On Hold" />
                    <asp:TemplateField HeaderText="Validation"><ItemTemplate><asp:LinkButton ID="lbt_Validation" runat="server" Text='<%# Eval("Validation") %>' CommandName="8" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Closed"><ItemTemplate><asp:LinkButton ID="lbt_Closed" runat="server" Text='<%# Eval("Closed") %>' CommandName="9" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Medicare" HeaderText="Medicare" />
                    <asp:BoundField DataField="Total" HeaderText="Total" />
                </Columns>
            </asp:GridView>
            <asp:Panel ID="pn_ClaimList" runat="server" Visible="False">
                <asp:Label ID="lbl_ClaimList" runat="server" />
                <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_ClaimList" OnCommand="bt_OnCommand" />
                <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="sam3_Audit_Open_UN_ClaimList" SelectCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:Parameter Name="ReportMonth" />
                        <asp:Parameter Name="TeamTypeNo" />
                        <asp:Parameter Name="AuditStageNo" />
                        <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
                        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                        <asp:ControlParameter Name="BackUp" ControlID="cb_BackUp" PropertyName="Checked" />
                    </SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="False"
                    DataKeyNames="UniqueClaimNo,AuditStageNo,PlatformNo,SampleTypeNo,TeamTypeNo"
                    OnDataBound="gv_ClaimList_OnDataBound" OnSelectedIndexChanged="gv_ClaimList_OnSelectedIndexChanged">
                    <Columns>
                        <asp:CommandField ShowSelectButton="True" SelectText="Open" />
                        <asp:BoundField DataField="VendorSampleID" HeaderText="Vendor Sample ID" />
                        <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
                        <asp:BoundField DataField="Auditor" HeaderText="Auditor" />
                        <asp:BoundField DataField="Processor" HeaderText="Processor" />
                        <asp:BoundField DataField="Supervisor" HeaderText="Supervisor" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
        </asp:View>
        <asp:View ID="Mvv_SingleClaim" runat="server">
            <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="False" />
            <uc:UN1000_Header ID="uc_Header" runat="server" />
            <uc:UN1000_Action ID="uc_Action" runat="server" />
            <uc:UN1000_Error ID="uc_Error" runat="server" OngvErrorDataBound="uc_Error_OngvErrorDataBound" />
            <uc:UN1000_Attached ID="uc_Attached" runat="server" />
            <uc:UN1000_Comments ID="uc_Comments" runat="server" />
            <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                UpdateCommand="sam3_Audit_Open_UN_Submit" UpdateCommandType="StoredProcedure" OnUpdating="sqlSubmit_OnUpdating">
                <UpdateParameters>
                    <asp:Parameter Name="UniqueClaimNo" />
                    <asp:Parameter Name="AuditStageNo" />
                    <asp:Parameter Name="ClaimErrorTypeNo" />
                    <asp:Parameter Name="ClaimTypeNo" />
                    <asp:Parameter Name="SHPaidAmount" />
                    <asp:Parameter Name="COBTypeNo" />
                    <asp:Parameter Name="COBIndNo" />
                    <asp:Parameter Name="ProjectID" />
                    <asp:Parameter Name="FERequested" />
                    <asp:Parameter Name="CETRequested" />
                    <asp:Parameter Name="NetworkType" />
                    <asp:Parameter Name="Comment" />
                    <asp:Parameter Name="OnHold" />
                    <asp:Parameter Name="OnHoldReasonNo" />
                    <asp:Parameter Name="OnHoldComments" />
                    <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                    <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
                </UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Panel ID="pn_Action" runat="server">
                <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_OnHold" runat="server" Text="On Hold" CausesValidation="False" />
                <asp:Button ID="bt_Analytics" runat="server" Text="Analytics" CommandName="AnalyticsDataEntry" OnCommand="bt_OnCommand" Visible="False" />
            </asp:Panel>
            <asp:Panel ID="pn_OnHold" runat="server">
                <asp:Label ID="lbl_OnHoldReason" runat="server" Text="On hold reason:" />
                <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="UN_OnHoldReason"
                    DataTextField="LookupTitle" DataValueField="LookupCode" />
                <asp:TextBox ID="tb_OnHoldComments" runat="server" TextMode="MultiLine" />
                <asp:Button ID="bt_SaveHoldReason" runat="server" Text="Save" CommandName="SaveHoldReason" OnCommand="bt_SaveHoldReason_OnClick" />
                <asp:Button ID="bt_CloseHoldReason" runat="server" Text="Close" CausesValidation="False" />
            </asp:Panel>
            <ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason" runat="server" TargetControlID="bt_OnHold" PopupControlID="pn_OnHold" CancelControlID="bt_CloseHoldReason" />
            <asp:Panel ID="pn_OnHold2" runat="server">
                <asp:Label ID="lbl_OnHoldReason2" runat="server" Text="On hold reason:" />
                <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason2" runat="server" CategoryValue="UN_OnHoldReason"
                    DataTextField="LookupTitle" DataValueField="LookupCode" />
                <asp:TextBox ID="tb_OnHoldComments2" runat="server" TextMode="MultiLine" />
                <asp:Button ID="bt_SaveHoldReason2" runat="server" Text="Save" CommandName="SaveHoldReason2" OnCommand="bt_SaveHoldReason_OnClick" />
                <asp:Button ID="bt_CloseHoldReason2" runat="server" Text="Close" CausesValidation="False" />
            </asp:Panel>
            <ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason2" runat="server" TargetControlID="bt_HoldUp" PopupControlID="pn_OnHold2" CancelControlID="bt_CloseHoldReason2" />
            <asp:Panel ID="pn_Analytics_DataEntry" runat="server" Visible="False">
                <iframe id="iframe_AZ1002" runat="server" style="width:900px;height:500px;border:0"></iframe>
                <asp:Button ID="bt_CloseAnalytics" runat="server" Text="Close" CommandName="CloseAnalyticsDataEntry" OnCommand="bt_OnCommand" CausesValidation="False" />
            </asp:Panel>
            <asp:Button ID="bt_CloseChangeClaimInfo" runat="server" CommandName="CloseChangeClaimInfo" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
            <asp:Button ID="bt_SubmitChangeClaimInfo" runat="server" CommandName="SubmitChangeClaimInfo" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
            <asp:Button ID="bt_CloseSMEQA" runat="server" CommandName="CloseSMEQA" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
            <asp:Button ID="bt_ClosePanel" runat="server" CommandName="ClosePanel" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
        </asp:View>
    </asp:MultiView>
</form>
</body>
</html>
