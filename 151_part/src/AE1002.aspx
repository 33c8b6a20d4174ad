<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AE1002.aspx.cs" Inherits="AE1002" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="SAM3_Control_AE1000_Header.ascx" TagPrefix="uc" TagName="AE1000_Header" %>
<%@ Register Src="AE1000_Error.ascx" TagPrefix="uc" TagName="AE1000_Error" %>
<%@ Register Src="AE1000_Comments.ascx" TagPrefix="uc" TagName="AE1000_Comments" %>
<%@ Register Src="UN1000_Attached.ascx" TagPrefix="uc" TagName="UN1000_Attached" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>AE1002</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_AE1002" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="True" />
</asp:Panel>
<asp:Panel ID="pn_Screen" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    UpdateCommand="smart.AE1002_Submit" UpdateCommandType="StoredProcedure">
    <UpdateParameters>
        <asp:Parameter Name="UniqueClaimNo" />
        <asp:Parameter Name="AuditStageNo" />
        <asp:Parameter Name="ClaimErrorTypeNo" />
        <asp:Parameter Name="OnHold" />
        <asp:ControlParameter Name="OnHoldReasonNo" ControlID="clrbl_OnHoldReason" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="OnHoldComments" ControlID="tb_OnHoldComments" PropertyName="Text" />
        <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_WorkInProgress" runat="server">
        <asp:Panel ID="pn_WorkInProgress" runat="server">
            <asp:Label ID="lbl_WorkInProgress" runat="server" Text="Work In Progress" Font-Bold="True" />
            <telririx:PhoenixSqlDataSource ID="sql_gvWorkInProgress" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.AE1002_gvWorkInProgress" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_WorkInProgress" runat="server" DataSourceID="sql_gvWorkInProgress" AutoGenerateColumns="False"
                DataKeyNames="ReportMonth" ShowFooter="True" OnDataBound="gv_WorkInProgress_OnDataBound" OnRowCommand="gvWorkInProgress_OnRowCommand"
                EmptyDataText="No claim in progress.">
                <FooterStyle Font-Bold="True" />
                <Columns>
                    <asp:BoundField HeaderText="Month" DataField="ReportMonth" DataFormatString="{0:MMM yyyy}" FooterText="Total" />
                    <asp:ButtonField HeaderText="New" DataTextField="New" CommandName="2" />
                    <asp:ButtonField HeaderText="Rebutted" DataTextField="Rebutted" CommandName="4" />
                    <asp:ButtonField HeaderText="Error Review" DataTextField="ErrorReview" CommandName="3" />
                    <asp:ButtonField HeaderText="Appeal Panel" DataTextField="AppealPanel" CommandName="7" />
                    <asp:ButtonField HeaderText="Validation" DataTextField="Validation" CommandName="8" />
                    <asp:ButtonField HeaderText="Closed" DataTextField="Closed" CommandName="9" />
                </Columns>
            </asp:GridView>
        </asp:Panel>
        <asp:Panel ID="pn_ClaimList" runat="server" Visible="false">
            <asp:Label ID="lbl_ClaimList" runat="server" Font-Bold="True" />
            <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_ClaimList" OnCommand="bt_OnCommand" CausesValidation="False" />
            <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.AE1002_gvClaimList" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
                    <asp:Parameter Name="ReportMonth" />
                    <asp:Parameter Name="AuditStageNo" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="False"
                DataKeyNames="UniqueClaimNo,AuditStageNo,PlatformNo" OnDataBound="gv_ClaimList_OnDataBound"
                OnSelectedIndexChanged="gv_ClaimList_OnSelectedIndexChanged" EmptyDataText="No claim.">
                <SelectedRowStyle BackColor="#FFFFCC" />
                <Columns>
                    <asp:CommandField ShowSelectButton="True" SelectText="Open" />
                    <asp:BoundField HeaderText="Claim No" DataField="ClaimNo" />
                    <asp:BoundField HeaderText="Auditor" DataField="AuditorName" />
                    <asp:BoundField HeaderText="Platform" DataField="PlatformName" />
                    <asp:BoundField HeaderText="Paid Amount" DataField="PaidAmount" DataFormatString="{0:N2}" />
                    <asp:CheckBoxField HeaderText="On Hold" DataField="OnHold" />
                    <asp:TemplateField HeaderText="SME">
                        <ItemTemplate>
                            <asp:Label ID="lbl_SMEOpen" runat="server" Text='<%# Eval("SMEOpen") %>' Visible="false" />
                            <asp:Label ID="lbl_SMEClose" runat="server" Text='<%# Eval("SMEClose") %>' Visible="false" />
                            <asp:ImageButton ID="ibt_Open" runat="server" ImageUrl="~/images/sme_open.gif" AlternateText="SME open" Visible="false" CommandName="Select" />
                            <asp:ImageButton ID="ibt_Close" runat="server" ImageUrl="~/images/sme_close.gif" AlternateText="SME closed" Visible="false" CommandName="Select" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </asp:Panel>
    </asp:View>
    <asp:View ID="mvv_SingleClaim" runat="server">
        <asp:LinkButton ID="lbt_BackToSearch" runat="server" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="False">Back to the list</asp:LinkButton>
        <uc:AE1000_Header ID="uc_Header" runat="server" />
        <asp:Panel ID="pn_UpdateClaimInfo" runat="server">
            <asp:Image ID="img_UpdateClaimDetailInfo" runat="server" ImageUrl="~/images/edit.gif" AlternateText="" />
            <asp:LinkButton ID="lbt_UpdateClaimDetailInfo" runat="server" CausesValidation="False">Update claim detail info</asp:LinkButton>
            <asp:Image ID="ibt_ChangeClaimInfo" runat="server" ImageUrl="~/images/edit.gif" AlternateText="" />
            <asp:LinkButton ID="lbt_ChangeClaimInfo" runat="server" CausesValidation="False">Change claim info</asp:LinkButton>
        </asp:Panel>
        <uc:AE1000_Error ID="uc_Error" runat="server" OngvErrorDataBound="uc_Error_OngvErrorDataBound" />
        <uc:AE1000_Comments ID="uc_Comments" runat="server" />
        <uc:UN1000_Attached ID="uc_Attached" runat="server" />
        <asp:Panel ID="pn_Action" runat="server">
            <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
            <asp:Button ID="bt_OnHold" runat="server" Text="On Hold" CausesValidation="False" />
        </asp:Panel>
    </asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason" runat="server" TargetControlID="bt_OnHold" PopupControlID="pn_OnHold" CancelControlID="bt_CloseHoldReason" />
<asp:Panel ID="pn_OnHold" runat="server" BackColor="White" Width="500px">
    <asp:Label ID="lbl_OnHoldReason" runat="server" Text="On hold reason" />
    <asp:RequiredFieldValidator ID="rfv_Reason" runat="server" ControlToValidate="clrbl_OnHoldReason" Text="*" ForeColor="Red" ValidationGroup="OnHold" />
    <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="AEOnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
    <asp:Label ID="lbl_OnHoldComments" runat="server" Text="Comments" />
    <asp:TextBox ID="tb_OnHoldComments" runat="server" TextMode="MultiLine" Rows="3" Width="450px" /><br />
    <asp:Button ID="bt_SaveHoldReason" runat="server" Text="Save" OnClick="bt_SaveHoldReason_OnClick" ValidationGroup="OnHold" />
    <asp:Button ID="bt_CloseHoldReason" runat="server" Text="Close" CausesValidation="False" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_UpdateClaimDetailInfo" runat="server" TargetControlID="lbt_UpdateClaimDetailInfo" PopupControlID="pn_UpdateClaimDetailInfo" CancelControlID="bt_CloseUpdateClaimDetailInfo" />
<asp:Panel ID="pn_UpdateClaimDetailInfo" runat="server" BackColor="White" Width="920px">
    <html:HtmlIframe ID="iframe_AE1000K" runat="server" width="900" height="560" frameborder="0" />
    <asp:Button ID="bt_CloseUpdateClaimDetailInfo" runat="server" Text="Close" CausesValidation="False" />
    <%-- UN2000K, the page in the frame, closes the popup through the id the UN2000 screens give this button. --%>
    <input type="button" id="uc_Action_bt_CloseUpdateClaimDetailInfo" style="display:none" onclick="document.getElementById('bt_CloseUpdateClaimDetailInfo').click();" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ChangeClaimInfo" runat="server" TargetControlID="lbt_ChangeClaimInfo" PopupControlID="pn_ChangeClaimInfo" CancelControlID="bt_CloseChangeClaimInfo" />
<asp:Panel ID="pn_ChangeClaimInfo" runat="server" BackColor="White" Width="720px">
    <html:HtmlIframe ID="iframe_AE1000C" runat="server" width="700" height="460" frameborder="0" />
    <asp:Button ID="bt_SubmitChangeClaimInfo" runat="server" Text="Done" CommandName="SubmitChangeClaimInfo" OnCommand="bt_OnCommand" CausesValidation="False" />
    <asp:Button ID="bt_CloseChangeClaimInfo" runat="server" Text="Close" CommandName="CloseChangeClaimInfo" OnCommand="bt_OnCommand" CausesValidation="False" />
</asp:Panel>
</form>
</body>
</html>
