<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN2001.aspx.cs" Inherits="UN2001" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="UN2000_Header.ascx" TagPrefix="uc" TagName="UN2000_Header" %>
<%@ Register Src="UN2000_Action.ascx" TagPrefix="uc" TagName="UN2000_Action" %>
<%@ Register Src="UN2000_Error.ascx" TagPrefix="uc" TagName="UN2000_Error" %>
<%@ Register Src="UN2000_Comments.ascx" TagPrefix="uc" TagName="UN2000_Comments" %>
<%@ Register Src="UN2000_Checklist.ascx" TagPrefix="uc" TagName="UN2000_Checklist" %>
<%@ Register Src="UN1000_Attached.ascx" TagPrefix="uc" TagName="UN1000_Attached" %>
<%@ Register Src="un1000_header_only.ascx" TagPrefix="uc" TagName="UN1000_Header_Only" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>UN2001</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_ddSampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_SampleType_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ddSampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_SampleTitle_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" DefaultValue="0" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_AuditScreen_Tab" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" DefaultValue="0" />
            <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvWorkInProgress" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_WorkInProgress" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" DefaultValue="0" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
            <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_ClaimList" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="ReportMonth" DefaultValue="1900-01-01" />
            <asp:Parameter Name="AuditStageNo" DefaultValue="0" />
            <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" DefaultValue="0" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
            <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_GetNewUniqueClaimNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_GetNewClaim" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam4_UN2000_CancelClaim" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" DefaultValue="0" />
            <asp:Parameter Name="SampleNo" DefaultValue="0" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </SelectParameters>
        <UpdateParameters>
            <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_uniqueclaimno" PropertyName="Value" />
            <asp:Parameter Name="SampleTypeNo" />
            <asp:Parameter Name="EndSessionReasonNo" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        UpdateCommand="smart.sam4_UN2000_SubmitClaim" UpdateCommandType="StoredProcedure" OnUpdating="sqlSubmit_OnUpdating">
        <UpdateParameters>
            <asp:Parameter Name="UniqueClaimNo" />
            <asp:Parameter Name="AuditStageNo" />
            <asp:Parameter Name="ClaimErrorTypeNo" />
            <asp:Parameter Name="ClaimTypeNo" />
            <asp:Parameter Name="SHPaidAmount" />
            <asp:Parameter Name="COBTypeNo" />
            <asp:Parameter Name="COBIndNo" />
            <asp:Parameter Name="ProjectID" />
            <asp:Parameter Name="NetworkType" />
            <asp:Parameter Name="OnHold" />
            <asp:Parameter Name="OnHoldReasonNo" />
            <asp:Parameter Name="OnHoldComments" />
            <asp:Parameter Name="ClaimFormNo" />
            <asp:Parameter Name="LPIPayment" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
            <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:HiddenField ID="hf_uniqueclaimno" runat="server" />
    <asp:HiddenField ID="hf_auditstageno" runat="server" />
    <asp:HiddenField ID="hf_platformno" runat="server" />
    <asp:HiddenField ID="hf_sampletypeno" runat="server" />
    <asp:HiddenField ID="hf_Checklist" runat="server" />
    <asp:HiddenField ID="hf_Mode" runat="server" />
    <table width="100%">
        <tr>
            <td><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /> <asp:Label ID="lbl_UserName" runat="server" /></td>
            <td>Sample Type:
                <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_ddSampleType" DataTextField="SampleTypeName" DataValueField="SampleTypeNo"
                    AutoPostBack="true" OnSelectedIndexChanged="dd_SampleType_OnSelectedIndexChanged" />
                <asp:Panel ID="pn_SampleTitle" runat="server" Visible="false">
                    Sample: <asp:DropDownList ID="dd_SampleTitle" runat="server" DataSourceID="sql_ddSampleTitle" DataTextField="SampleTitle" DataValueField="SampleNo" />
                </asp:Panel>
            </td>
        </tr>
    </table>
    <asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick" />
    <asp:Panel ID="pn_Action2" runat="server" Visible="false">
        <asp:LinkButton ID="lb_Checklist" runat="server" Text="Checklist" OnClick="lbt_Checklist_Click" CausesValidation="false" />
        <asp:Button ID="bt_SubmitUp" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_HoldUp" runat="server" Text="On Hold" CausesValidation="false" />
        <asp:Button ID="bt_TransferUp" runat="server" Text="Transfer" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_ChecklistAction" runat="server" Visible="false">
        <asp:LinkButton ID="lb_BackToClaim" runat="server" Text="Back to Claim" OnClick="lb_BackToClaim_Click" CausesValidation="false" />
        <asp:Button ID="bt_SubmitChecklist" runat="server" Text="Submit Checklist" CommandName="SubmitChecklist" OnCommand="bt_OnCommand" CausesValidation="false" />
    </asp:Panel>
    <asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_WorkInProgress" runat="server">
            <samctrl:KeyedGridView ID="gv_WorkInProgress" runat="server" DataSourceID="sql_gvWorkInProgress" AutoGenerateColumns="false" ShowFooter="true"
                DataKeyNames="ReportMonth" OnDataBound="gv_WorkInProgress_OnDataBound" OnRowCommand="gvWorkInProgress_OnRowCommand" EmptyDataText="No claims in progress.">
                <Columns>
                    <asp:BoundField HeaderText="Month" DataField="ReportMonth" DataFormatString="{0:MMM yyyy}" FooterText="Total" />
                    <asp:TemplateField HeaderText="New"><ItemTemplate><asp:LinkButton ID="lbt_New" runat="server" CommandName="2" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("New") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Error Review"><ItemTemplate><asp:LinkButton ID="lbt_ErrorReview" runat="server" CommandName="3" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ErrorReview") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Rebutted"><ItemTemplate><asp:LinkButton ID="lbt_Rebutted" runat="server" CommandName="4" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Rebutted") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Appeal Panel"><ItemTemplate><asp:LinkButton ID="lbt_AppealPanel" runat="server" CommandName="7" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("AppealPanel") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Validation"><ItemTemplate><asp:LinkButton ID="lbt_Validation" runat="server" CommandName="8" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Validation") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Closed"><ItemTemplate><asp:LinkButton ID="lbt_Closed" runat="server" CommandName="9" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Closed") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                </Columns>
            </samctrl:KeyedGridView>
            <asp:Panel ID="pn_ClaimList" runat="server" Visible="false">
                <asp:Label ID="lbl_ClaimList" runat="server" Font-Bold="true" />
                <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_ClaimList" OnCommand="bt_OnCommand" CausesValidation="false" />
                <samctrl:KeyedGridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="false"
                    DataKeyNames="UniqueClaimNo,AuditStageNo,PlatformNo,SampleTypeNo,ShowDetail,ShowChecklist"
                    OnDataBound="gv_ClaimList_OnDataBound" OnSelectedIndexChanged="gv_ClaimList_OnSelectedIndexChanged">
                    <Columns>
                        <asp:CommandField ShowSelectButton="true" CausesValidation="false" />
                        <asp:BoundField HeaderText="Claim ID" DataField="ClaimID" />
                        <asp:BoundField HeaderText="Stage" DataField="AuditStageName" />
                        <asp:BoundField HeaderText="Sample Type" DataField="SampleTypeName" />
                        <asp:TemplateField HeaderText="SME">
                            <ItemTemplate>
                                <asp:Label ID="lbl_SMEOpen" runat="server" Text='<%# Eval("SMEOpen") %>' Visible="false" />
                                <asp:Label ID="lbl_SMEClose" runat="server" Text='<%# Eval("SMEClose") %>' Visible="false" />
                                <asp:ImageButton ID="ibt_Open" runat="server" AlternateText="Open question" Visible="false" />
                                <asp:ImageButton ID="ibt_Close" runat="server" AlternateText="Answered question" Visible="false" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="Audit Date" DataField="AuditDate" DataFormatString="{0:MM/dd/yyyy}" />
                    </Columns>
                </samctrl:KeyedGridView>
            </asp:Panel>
        </asp:View>
        <asp:View ID="mvv_SingleClaim" runat="server">
            <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="false" />
            <uc:UN2000_Header ID="uc_Header" runat="server" />
            <uc:UN2000_Action ID="uc_Action" runat="server" />
            <uc:UN2000_Error ID="uc_Error" runat="server" OngvErrorDataBound="uc_Error_OngvErrorDataBound" />
            <uc:UN2000_Comments ID="uc_Comments" runat="server" />
            <uc:UN1000_Attached ID="uc_Attached" runat="server" />
            <asp:LinkButton ID="lbt_Checklist" runat="server" Text="Checklist" OnClick="lbt_Checklist_Click" CausesValidation="false" />
            <asp:Panel ID="pn_Action" runat="server" Visible="false">
                <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_OnHold" runat="server" Text="On Hold" CausesValidation="false" />
                <asp:Button ID="bt_Transfer" runat="server" Text="Transfer" CausesValidation="false" />
                <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CausesValidation="false" Visible="false" />
            </asp:Panel>
        </asp:View>
        <asp:View ID="mvv_NoClaim" runat="server">
            No claim is waiting for you. <asp:Label ID="lbl_LastCheckupTime" runat="server" />
            <asp:Button ID="bt_CheckNewClaim" runat="server" Text="Check again" CommandName="CheckNewClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
            <asp:Button ID="bt_BackTotheList" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="false" />
        </asp:View>
        <asp:View ID="mvv_Checklist" runat="server">
            <uc:UN1000_Header_Only ID="uc_Header_Checklist" runat="server" />
            <uc:UN2000_Checklist ID="uc_Checklist" runat="server" />
        </asp:View>
    </asp:MultiView>
    <asp:Button ID="bt_CloseChangeClaimInfo" runat="server" CommandName="CloseChangeClaimInfo" OnCommand="bt_OnCommand" CausesValidation="false" Style="display: none" />
    <asp:Button ID="bt_SubmitChangeClaimInfo" runat="server" CommandName="SubmitChangeClaimInfo" OnCommand="bt_OnCommand" CausesValidation="false" Style="display: none" />
    <asp:Button ID="bt_CloseSMEQA" runat="server" CommandName="CloseSMEQA" OnCommand="bt_OnCommand" CausesValidation="false" Style="display: none" />
    <asp:Button ID="bt_ClosePanel" runat="server" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" Style="display: none" />
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    <asp:Panel ID="pn_Transfer" runat="server">
        <html:HtmlIframe ID="iframe_UN1000T" runat="server" style="width:700px;height:400px;border:0" />
        <asp:Button ID="bt_CancelTransfer" runat="server" Text="Close" CausesValidation="false" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_Transfer" runat="server" TargetControlID="bt_Transfer" PopupControlID="pn_Transfer" CancelControlID="bt_CancelTransfer" />
    <asp:Panel ID="pn_Transfer2" runat="server">
        <html:HtmlIframe ID="iframe_UN1000T_2" runat="server" style="width:700px;height:400px;border:0" />
        <asp:Button ID="bt_SubmitTransfer" runat="server" Text="Close" CausesValidation="false" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_Transfer2" runat="server" TargetControlID="bt_TransferUp" PopupControlID="pn_Transfer2" CancelControlID="bt_SubmitTransfer" />
    <ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason" runat="server" TargetControlID="bt_OnHold" PopupControlID="pn_OnHold" CancelControlID="bt_CloseHoldReason" />
    <asp:Panel ID="pn_OnHold" runat="server" BackColor="White" Style="display: none">
        On hold reason: <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="UN2000OnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:RequiredFieldValidator ID="rfv_Reason" runat="server" ControlToValidate="clrbl_OnHoldReason" ValidationGroup="Hold" ErrorMessage="Required" Display="Dynamic" />
        Comments: <asp:TextBox ID="tb_OnHoldComments" runat="server" TextMode="MultiLine" />
        <asp:Button ID="bt_SaveHoldReason" runat="server" Text="Save" CommandName="SaveHoldReason" OnCommand="bt_SaveHoldReason_OnClick" ValidationGroup="Hold" />
        <asp:Button ID="bt_CloseHoldReason" runat="server" Text="Close" CausesValidation="false" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason2" runat="server" TargetControlID="bt_HoldUp" PopupControlID="pn_OnHold2" CancelControlID="bt_CloseHoldReason2" />
    <asp:Panel ID="pn_OnHold2" runat="server" BackColor="White" Style="display: none">
        On hold reason: <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason2" runat="server" CategoryValue="UN2000OnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:RequiredFieldValidator ID="rfv_Reasonw" runat="server" ControlToValidate="clrbl_OnHoldReason2" ValidationGroup="Hold2" ErrorMessage="Required" Display="Dynamic" />
        Comments: <asp:TextBox ID="tb_OnHoldComments2" runat="server" TextMode="MultiLine" />
        <asp:Button ID="bt_SaveHoldReason2" runat="server" Text="Save" CommandName="SaveHoldReason2" OnCommand="bt_SaveHoldReason_OnClick" ValidationGroup="Hold2" />
        <asp:Button ID="bt_CloseHoldReason2" runat="server" Text="Close" CausesValidation="false" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_EndSession" runat="server" TargetControlID="bt_Cancel" PopupControlID="pn_EndSession" CancelControlID="bt_CloseEndSession" />
    <asp:Panel ID="pn_EndSession" runat="server" BackColor="White" Style="display: none">
        End session reason: <samctrl:CodeListRadioButtonList ID="clrbl_EndSessionReason" runat="server" CategoryValue="UN2000EndSessionReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:Button ID="bt_CancelClaim" runat="server" Text="Cancel the claim" CommandName="CancelClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
        <asp:Button ID="bt_CloseEndSession" runat="server" Text="Close" CausesValidation="false" />
    </asp:Panel>
</form>
</body>
</html>
