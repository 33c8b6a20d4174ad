<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1001.aspx.cs" Inherits="UN1001" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="UN1000_Header.ascx" TagPrefix="uc" TagName="UN1000_Header" %>
<%@ Register Src="un1000_action.ascx" TagPrefix="uc" TagName="UN1000_Action" %>
<%@ Register Src="UN1000_Error.ascx" TagPrefix="uc" TagName="UN1000_Error" %>
<%@ Register Src="UN1000_Comments.ascx" TagPrefix="uc" TagName="UN1000_Comments" %>
<%@ Register Src="UN1000_Attached.ascx" TagPrefix="uc" TagName="UN1000_Attached" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1001</title>
</head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="sm_UN1001" runat="server" />
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" />
        <telririx:PhoenixSqlDataSource ID="sql_dd_SampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Audit_Open_UN_SampleType_List" SelectCommandType="StoredProcedure" />
        Sample type:
        <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_dd_SampleType" DataTextField="SampleType" DataValueField="SampleTypeNo"
            AutoPostBack="True" AppendDataBoundItems="True" OnSelectedIndexChanged="dd_SampleType_OnSelectedIndexChanged">
            <asp:ListItem Value="" Text="-- Select --" />
        </asp:DropDownList>
    </asp:Panel>
    <asp:Panel ID="pn_Action2" runat="server" Visible="False">
        <asp:Button ID="bt_SubmitUp" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_HoldUp" runat="server" Text="On Hold" CausesValidation="False" />
        <asp:Button ID="bt_TransferUp" runat="server" Text="Transfer" CausesValidation="False" />
        <asp:Button ID="bt_CancelUp" runat="server" Text="Cancel" CommandName="CancelClaim" OnCommand="bt_OnCommand" CausesValidation="False" />
    </asp:Panel>
    <asp:Panel ID="pn_Menu" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Audit_Open_UN_AuditScreen_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick" />
    </asp:Panel>
    <asp:Panel ID="pn_Screen" runat="server">
        <asp:Panel ID="pn_SampleTitle" runat="server" Visible="False">
            <telririx:PhoenixSqlDataSource ID="sql_SampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_Audit_Open_UN_SampleTitle_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            Sample: <asp:DropDownList ID="dd_SampleTitle" runat="server" DataSourceID="sql_SampleTitle" DataTextField="SampleTitle" DataValueField="SampleNo" />
            <asp:Button ID="bt_GetNew" runat="server" Text="Get claim" CommandName="CheckNewClaim" OnCommand="bt_OnCommand" />
        </asp:Panel>
        <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
        <asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvv_WorkInProgress" runat="server">
                <asp:Panel ID="pn_WorkInProgress" runat="server">
                    <asp:Label ID="lbl_WorkInProgress" runat="server" Text="Work in progress" />
                    <asp:CheckBox ID="cb_ShowBuddyClaim" runat="server" AutoPostBack="True" OnCheckedChanged="cb_ShowBuddyClaim_OnCheckedChanged" />
                    <asp:Label ID="lbl_ShowBuddyClaim" runat="server" Text="Show buddy claims" />
                    <telririx:PhoenixSqlDataSource ID="sql_gvWorkInProgress" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="sam3_Audit_Open_UN_WorkInProgress" SelectCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
                            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                            <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
                            <asp:ControlParameter Name="BackUp" ControlID="cb_ShowBuddyClaim" PropertyName="Checked" />
                        </SelectParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:GridView ID="gv_WorkInProgress" runat="server" DataSourceID="sql_gvWorkInProgress" AutoGenerateColumns="False"
                        DataKeyNames="ReportMonth" ShowFooter="True" OnDataBound="gv_WorkInProgress_OnDataBound"
                        OnRowCommand="gvWorkInProgress_OnRowCommand" EmptyDataText="No claims in progress.">
                        <Columns>
                            <asp:BoundField DataField="ReportMonth" HeaderText="Report Month" DataFormatString="{0:MMM yyyy}" />
                            <asp:TemplateField HeaderText="New"><ItemTemplate><asp:LinkButton ID="lbt_New" runat="server" Text='<%# Eval("New") %>' CommandName="2" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="Error Review"><ItemTemplate><asp:LinkButton ID="lbt_ErrorReview" runat="server" Text='<%# Eval("ErrorReview") %>' CommandName="3" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="Rebutted"><ItemTemplate><asp:LinkButton ID="lbt_Rebutted" runat="server" Text='<%# Eval("Rebutted") %>' CommandName="4" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="Appeal Panel"><ItemTemplate><asp:LinkButton ID="lbt_AppealPanel" runat="server" Text='<%# Eval("AppealPanel") %>' CommandName="7" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="Validation"><ItemTemplate><asp:LinkButton ID="lbt_Validation" runat="server" Text='<%# Eval("Validation") %>' CommandName="8" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
                            <asp:BoundField DataField="Medicare" HeaderText="Medicare" />
                        </Columns>
                    </asp:GridView>
                </asp:Panel>
                <asp:Panel ID="pn_ClaimList" runat="server" Visible="False">
                    <asp:Label ID="lbl_ClaimList" runat="server" />
                    <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_ClaimList" OnCommand="bt_OnCommand" />
                    <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="sam3_Audit_Open_UN_ClaimList" SelectCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:Parameter Name="ReportMonth" />
                            <asp:Parameter Name="AuditStageNo" />
                            <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
                            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                            <asp:ControlParameter Name="BackUp" ControlID="cb_ShowBuddyClaim" PropertyName="Checked" />
                        </SelectParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="False"
                        DataKeyNames="UniqueClaimNo,AuditStageNo,PlatformNo,SampleTypeNo"
                        OnDataBound="gv_ClaimList_OnDataBound" OnSelectedIndexChanged="gv_ClaimList_OnSelectedIndexChanged">
                        <Columns>
                            <asp:CommandField ShowSelectButton="True" SelectText="Open" />
                            <asp:BoundField DataField="VendorSampleID" HeaderText="Vendor Sample ID" />
                            <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
                            <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
                            <asp:TemplateField HeaderText="SME">
                                <ItemTemplate>
                                    <asp:Label ID="lbl_SMEOpen" runat="server" Text='<%# Eval("SMEOpen") %>' Visible="False" />
                                    <asp:Label ID="lbl_SMEClose" runat="server" Text='<%# Eval("SMEClose") %>' Visible="False" />
                                    <asp:Image ID="ibt_Open" runat="server" AlternateText="SME question open" ToolTip="SME question open" Visible="False" />
                                    <asp:Image ID="ibt_Close" runat="server" AlternateText="SME question answered" ToolTip="SME question answered" Visible="False" />
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </asp:Panel>
            </asp:View>
            <asp:View ID="Mvv_SingleClaim" runat="server">
                <telririx:PhoenixSqlDataSource ID="sql_GetNewUniqueClaimNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="sam3_Audit_Open_UN_GetNewClaim" SelectCommandType="StoredProcedure"
                    UpdateCommand="sam3_Audit_Open_UN_CancelNewClaim" UpdateCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
                        <asp:Parameter Name="SampleNo" />
                        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                    </SelectParameters>
                    <UpdateParameters>
                        <asp:Parameter Name="SampleTypeNo" />
                        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                    </UpdateParameters>
                </telririx:PhoenixSqlDataSource>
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
                        <asp:Parameter Name="NetworkType" />
                        <asp:Parameter Name="OnHold" />
                        <asp:Parameter Name="OnHoldReasonNo" />
                        <asp:Parameter Name="OnHoldComments" />
                        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
                        <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
                    </UpdateParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:HiddenField ID="hf_Mode" runat="server" />
                <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="False" />
                <uc:UN1000_Header ID="uc_Header" runat="server" />
                <uc:UN1000_Action ID="uc_Action" runat="server" />
                <uc:UN1000_Error ID="uc_Error" runat="server" OngvErrorDataBound="uc_Error_OngvErrorDataBound" />
                <uc:UN1000_Comments ID="uc_Comments" runat="server" />
                <uc:UN1000_Attached ID="uc_Attached" runat="server" />
                <asp:Panel ID="pn_Action" runat="server">
                    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
                    <asp:Button ID="bt_OnHold" runat="server" Text="On Hold" CausesValidation="False" />
                    <asp:Button ID="bt_Transfer" runat="server" Text="Transfer" CausesValidation="False" />
                    <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="CancelClaim" OnCommand="bt_OnCommand" CausesValidation="False" />
                </asp:Panel>
            </asp:View>
            <asp:View ID="mvv_NoClaim" runat="server">
                <asp:Label ID="lbl_NoNewClaim" runat="server" Text="There is no new claim to audit." />
                <asp:Label ID="lbl_LastCheckupTime" runat="server" />
                <asp:LinkButton ID="lbt_CheckNewClaim" runat="server" Text="Check again" CommandName="CheckNewClaim" OnCommand="bt_OnCommand" />
            </asp:View>
        </asp:MultiView>
    </asp:Panel>
    <asp:Button ID="bt_CloseChangeClaimInfo" runat="server" CommandName="CloseChangeClaimInfo" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
    <asp:Button ID="bt_SubmitChangeClaimInfo" runat="server" CommandName="SubmitChangeClaimInfo" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
    <asp:Button ID="bt_CloseSMEQA" runat="server" CommandName="CloseSMEQA" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
    <asp:Button ID="bt_ClosePanel" runat="server" CommandName="ClosePanel" OnCommand="bt_OnCommand" style="display:none" CausesValidation="False" />
    <asp:Panel ID="pn_ErrorMessage" runat="server" />

    <asp:Panel ID="pn_Transfer" runat="server">
        <html:HtmlIframe ID="iframe_UN1000T" runat="server" style="width:700px;height:400px;border:0" />
        <asp:Button ID="bt_CancelTransfer" runat="server" Text="Close" CausesValidation="False" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_Transfer" runat="server" TargetControlID="bt_Transfer" PopupControlID="pn_Transfer" CancelControlID="bt_CancelTransfer" />
    <asp:Panel ID="pn_Transfer2" runat="server">
        <html:HtmlIframe ID="iframe_UN1000T_2" runat="server" style="width:700px;height:400px;border:0" />
        <asp:Button ID="bt_SubmitTransfer" runat="server" Text="Close" CausesValidation="False" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_Transfer2" runat="server" TargetControlID="bt_TransferUp" PopupControlID="pn_Transfer2" CancelControlID="bt_SubmitTransfer" />

    <asp:Panel ID="pn_OnHold" runat="server">
        <asp:Label ID="lbl_OnHoldReason" runat="server" Text="On hold reason:" />
        <asp:RequiredFieldValidator ID="rfv_Reason" runat="server" Display="Dynamic" EnableClientScript="false" ControlToValidate="clrbl_OnHoldReason" ValidationGroup="Hold" ErrorMessage="Select a reason." ForeColor="Red" />
        <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="UN_OnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:Label ID="lbl_OnHoldComments" runat="server" Text="Comments:" />
        <asp:TextBox ID="tb_OnHoldComments" runat="server" TextMode="MultiLine" />
        <asp:Button ID="bt_SaveHoldReason" runat="server" Text="Save" CommandName="SaveHoldReason" OnCommand="bt_SaveHoldReason_OnClick" ValidationGroup="Hold" />
        <asp:Button ID="bt_CloseHoldReason" runat="server" Text="Close" CausesValidation="False" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason" runat="server" TargetControlID="bt_OnHold" PopupControlID="pn_OnHold" CancelControlID="bt_CloseHoldReason" />
    <asp:Panel ID="pn_OnHold2" runat="server">
        <asp:Label ID="lbl_OnHoldReason2" runat="server" Text="On hold reason:" />
        <asp:RequiredFieldValidator ID="rfv_Reasonw" runat="server" Display="Dynamic" EnableClientScript="false" ControlToValidate="clrbl_OnHoldReason2" ValidationGroup="Hold2" ErrorMessage="Select a reason." ForeColor="Red" />
        <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason2" runat="server" CategoryValue="UN_OnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:Label ID="lbl_HoldComments2" runat="server" Text="Comments:" />
        <asp:TextBox ID="tb_OnHoldComments2" runat="server" TextMode="MultiLine" />
        <asp:Button ID="bt_SaveHoldReason2" runat="server" Text="Save" CommandName="SaveHoldReason2" OnCommand="bt_SaveHoldReason_OnClick" ValidationGroup="Hold2" />
        <asp:Button ID="bt_CloseHoldReason2" runat="server" Text="Close" CausesValidation="False" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason2" runat="server" TargetControlID="bt_HoldUp" PopupControlID="pn_OnHold2" CancelControlID="bt_CloseHoldReason2" />
</form>
</body>
</html>
