<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RPA_Audit.aspx.cs" Inherits="RPA_Audit" %>
<%@ Register Src="un1000_header_only.ascx" TagPrefix="uc" TagName="UN1000_Header_Only" %>
<%@ Register Src="UN1000_Attached.ascx" TagPrefix="uc" TagName="UN1000_Attached" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>RPA Audit</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_UN1001" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" />
  <telririx:PhoenixSqlDataSource ID="sql_dd_SampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.RPA_Report_Inventory_SampleType" SelectCommandType="StoredProcedure" />
  Sample type <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_dd_SampleType" DataTextField="SampleTypeName" DataValueField="SampleTypeNo"
      AutoPostBack="true" OnSelectedIndexChanged="dd_SampleType_OnSelectedIndexChanged" />
</asp:Panel>
<asp:HiddenField ID="hf_Mode" runat="server" /><asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:Panel ID="pn_Action2" runat="server" Visible="false">
  <asp:Button ID="bt_SubmitUp" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
  <asp:Button ID="bt_HoldUp" runat="server" Text="On Hold" CausesValidation="false" />
  <asp:Button ID="bt_TransferUp" runat="server" Text="Transfer" CausesValidation="false" Visible="false" />
  <asp:Button ID="bt_CancelUp" runat="server" Text="End Session" CausesValidation="false" />
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.RPA_Audit_Tabs" SelectCommandType="StoredProcedure" />
<asp:Panel ID="pn_Menu" runat="server"><asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick" /></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_GetNewUniqueClaimNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.RPA_Audit_NewClaim" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false"
    UpdateCommand="smart.RPA_Audit_EndSession" UpdateCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
        <asp:Parameter Name="SampleNo" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </SelectParameters>
    <UpdateParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="EndSessionReasonNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    UpdateCommand="smart.RPA_Audit_Submit" UpdateCommandType="StoredProcedure">
    <UpdateParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="OnHold" /><asp:Parameter Name="OnHoldReasonNo" /><asp:Parameter Name="OnHoldComments" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_Screen" runat="server">
<asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
  <asp:View ID="mvv_WorkInProgress" runat="server">
    <asp:Panel ID="pn_ClaimList" runat="server">
      <asp:Label ID="lbl_ClaimList" runat="server" Text="Work in progress" Font-Bold="true" />
      <asp:Label ID="lbl_ClaimID" runat="server" Text="Claim ID" /> <asp:TextBox ID="tb_ClaimID" runat="server" />
      <asp:Button ID="bt_Search" runat="server" Text="Search" CommandName="Search" OnCommand="bt_Search_Command" CausesValidation="false" />
      <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
          SelectCommand="smart.RPA_Audit_ClaimList" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
          <SelectParameters>
              <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
              <asp:ControlParameter Name="ClaimID" ControlID="tb_ClaimID" PropertyName="Text" />
              <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
          </SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="false"
          DataKeyNames="UniqueClaimNo,AuditStageNo,PlatformNo,SampleTypeNo" OnSelectedIndexChanged="gv_ClaimList_OnSelectedIndexChanged">
          <EmptyDataTemplate>No claims in progress.</EmptyDataTemplate>
          <Columns>
              <asp:CommandField ShowSelectButton="true" SelectText="Open" />
              <asp:BoundField HeaderText="Claim ID" DataField="ClaimID" />
              <asp:BoundField HeaderText="Sample" DataField="SampleName" />
              <asp:BoundField HeaderText="Paid" DataField="PaidAmount" DataFormatString="{0:N2}" />
              <asp:BoundField HeaderText="On Hold" DataField="OnHold" />
          </Columns>
      </asp:GridView>
    </asp:Panel>
  </asp:View>
  <asp:View ID="Mvv_SingleClaim" runat="server">
    <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to list" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="false" />
    <uc:UN1000_Header_Only ID="uc_Header" runat="server" />
    <uc:UN1000_Attached ID="uc_Attached" runat="server" />
    <asp:Panel ID="pn_Action" runat="server">
      <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
      <asp:Button ID="bt_OnHold" runat="server" Text="On Hold" CausesValidation="false" />
      <asp:Button ID="bt_Cancel" runat="server" Text="End Session" CausesValidation="false" />
    </asp:Panel>
  </asp:View>
  <asp:View ID="mvv_NoClaim" runat="server">
    <asp:Label ID="lbl_NoNewClaim" runat="server" Text="There is no new claim to audit." /> <asp:Label ID="lbl_LastCheckupTime" runat="server" />
    <asp:LinkButton ID="lbt_CheckNewClaim" runat="server" Text="Check again" CommandName="CheckNewClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
  </asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Button ID="bt_CloseChangeClaimInfo" runat="server" CommandName="CloseChangeClaimInfo" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
<asp:Button ID="bt_SubmitChangeClaimInfo" runat="server" CommandName="SubmitChangeClaimInfo" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
<asp:Button ID="bt_CloseSMEQA" runat="server" CommandName="CloseSMEQA" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
<asp:Button ID="bt_ClosePanel" runat="server" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
<asp:Panel ID="pn_OnHold" runat="server" style="display:none">
  <asp:Label ID="lbl_OnHoldReason" runat="server" Text="Hold reason" />
  <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="M1_OnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
  <asp:RequiredFieldValidator ID="rfv_Reason" runat="server" ControlToValidate="clrbl_OnHoldReason" ErrorMessage="Choose a reason." EnableClientScript="false" Display="Dynamic" ValidationGroup="Hold" />
  <asp:Label ID="lbl_OnHoldComments" runat="server" Text="Comments" /><asp:TextBox ID="tb_OnHoldComments" runat="server" TextMode="MultiLine" />
  <asp:Button ID="bt_SaveHoldReason" runat="server" Text="Save" CommandName="SaveHoldReason" OnCommand="bt_SaveHoldReason_OnClick" ValidationGroup="Hold" />
  <asp:Button ID="bt_CloseHoldReason" runat="server" Text="Close" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason" runat="server" TargetControlID="bt_OnHold" PopupControlID="pn_OnHold" CancelControlID="bt_CloseHoldReason" />
<asp:Panel ID="pn_OnHold2" runat="server" style="display:none">
  <asp:Label ID="lbl_OnHoldReason2" runat="server" Text="Hold reason" />
  <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason2" runat="server" CategoryValue="M1_OnHoldReason2" DataTextField="LookupTitle" DataValueField="LookupCode" />
  <asp:RequiredFieldValidator ID="rfv_Reasonw" runat="server" ControlToValidate="clrbl_OnHoldReason2" ErrorMessage="Choose a reason." EnableClientScript="false" Display="Dynamic" ValidationGroup="Hold2" />
  <asp:Label ID="lbl_HoldComments2" runat="server" Text="Comments" /><asp:TextBox ID="tb_OnHoldComments2" runat="server" TextMode="MultiLine" />
  <asp:Button ID="bt_SaveHoldReason2" runat="server" Text="Save" CommandName="SaveHoldReason2" OnCommand="bt_SaveHoldReason_OnClick" ValidationGroup="Hold2" />
  <asp:Button ID="bt_CloseHoldReason2" runat="server" Text="Close" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason2" runat="server" TargetControlID="bt_HoldUp" PopupControlID="pn_OnHold2" CancelControlID="bt_CloseHoldReason2" />
<asp:Panel ID="pn_EndSession" runat="server" style="display:none">
  <asp:Label ID="Label1" runat="server" Text="Reason to end the session" />
  <samctrl:CodeListRadioButtonList ID="clrbl_EndSessionReason" runat="server" CategoryValue="M1_EndSessionReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
  <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="clrbl_EndSessionReason" ErrorMessage="Choose a reason." EnableClientScript="false" Display="Dynamic" ValidationGroup="End" />
  <asp:Button ID="bt_SaveEndSessionReason" runat="server" Text="Save" CommandName="CancelClaim" OnCommand="bt_OnCommand" ValidationGroup="End" />
  <asp:Button ID="bt_CloseEndSessionReason" runat="server" Text="Close" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_EndSession" runat="server" TargetControlID="bt_Cancel" PopupControlID="pn_EndSession" CancelControlID="bt_CloseEndSessionReason" />
</form>
</body>
</html>
