<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Trainee.aspx.cs" Inherits="p14_Trainee" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="UN2000_ProcessorChecklist.ascx" TagPrefix="uc" TagName="UN2000_ProcessorChecklist" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>P14 Trainee</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_p14_Trainee" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /> <asp:Label ID="lbl_UserName" runat="server" /></asp:Panel>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" /><asp:HiddenField ID="hf_AuditStageNo" runat="server" /><asp:HiddenField ID="hf_ShowChecklist" runat="server" />
<asp:HiddenField ID="hf_UniqueEntryNo" runat="server" /><asp:HiddenField ID="hf_Program" runat="server" Value="1" />
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_MenuTab" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Screen" DefaultValue="Trainee" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:MultiView ID="mv_AuditDivider" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_Main" runat="server">
  <asp:Panel ID="pn_Menu" runat="server"><asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick" /></asp:Panel>
  <asp:Panel ID="pn_Screen" runat="server">
  <asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="1">
    <asp:View ID="mvv_LogNewClaim" runat="server">
      <telririx:PhoenixSqlDataSource ID="sql_ddl_SampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_SampleTitle" SelectCommandType="StoredProcedure" />
      Sample <asp:DropDownList ID="ddl_Sample" runat="server" DataSourceID="sql_ddl_SampleList" DataTextField="SampleTitle" DataValueField="SampleNo" />
      <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
          SelectCommand="p14_Audit_Open_Transaction" SelectCommandType="StoredProcedure" InsertCommand="p14_Audit_Entry_Save" InsertCommandType="StoredProcedure" OnInserted="sql_gvClaimList_Inserted">
        <SelectParameters><asp:Parameter Name="Transaction" DefaultValue="S1" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></SelectParameters>
        <InsertParameters>
          <asp:Parameter Name="ClaimID" /><asp:Parameter Name="LastDigitSSN" /><asp:Parameter Name="ABCIndicatorNo" /><asp:Parameter Name="PaidAmount" />
          <asp:Parameter Name="SMEIndicatorNo" /><asp:Parameter Name="Comments" /><asp:Parameter Name="Status" />
          <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /><asp:ControlParameter Name="SampleNo" ControlID="ddl_Sample" PropertyName="SelectedValue" />
          <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="50" />
        </InsertParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="false" OnRowCommand="gv_ClaimList_RowCommand">
        <Columns>
          <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:TextBox ID="txt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
          <asp:TemplateField HeaderText="SSN (last 4)"><ItemTemplate><asp:TextBox ID="txt_LastDigitSSN" runat="server" Columns="4" Text='<%# Eval("LastDigitSSN") %>' /></ItemTemplate></asp:TemplateField>
          <asp:TemplateField HeaderText="ABC"><ItemTemplate><samctrl:CodeListDropDown ID="cldd_ABCIndicator" runat="server" CategoryValue="p14_Indicator" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></ItemTemplate></asp:TemplateField>
          <asp:TemplateField HeaderText="Paid Amount"><ItemTemplate><asp:TextBox ID="tb_PaidAmount" runat="server" Text='<%# Eval("PaidAmount") %>' /></ItemTemplate></asp:TemplateField>
          <asp:TemplateField HeaderText="SME"><ItemTemplate><samctrl:CodeListDropDown ID="cldd_SMEIndicator" runat="server" CategoryValue="p14_Indicator" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></ItemTemplate></asp:TemplateField>
          <asp:TemplateField HeaderText="Comments"><ItemTemplate><asp:TextBox ID="tb_Comments" runat="server" Text='<%# Eval("Comments") %>' /></ItemTemplate></asp:TemplateField>
          <asp:TemplateField><ItemTemplate>
            <asp:LinkButton ID="lbt_ShowChecklist" runat="server" Text="Checklist" CommandName="ShowChecklist" CommandArgument='<%# Container.DataItemIndex %>' />
            <asp:LinkButton ID="lbt_SubmitClaim" runat="server" Text="Submit" CommandName="SubmitClaim" CommandArgument='<%# Container.DataItemIndex %>' />
            <asp:LinkButton ID="lbt_HoldClaim" runat="server" Text="Hold" CommandName="HoldClaim" CommandArgument='<%# Container.DataItemIndex %>' />
          </ItemTemplate></asp:TemplateField>
        </Columns>
      </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_ReviewRelease" runat="server">
      <telririx:PhoenixSqlDataSource ID="sql_gv_ReviewList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_Inventory" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="Role" DefaultValue="Trainee" /><asp:Parameter Name="AuditStageNo" DefaultValue="3" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_ReviewList" runat="server" DataSourceID="sql_gv_ReviewList" DataKeyNames="UniqueClaimNo,UniqueEntryNo,AuditStageNo,ShowChecklist" AutoGenerateColumns="false"
          OnSelectedIndexChanged="gv_ReviewList_SelectedIndexChanged">
        <EmptyDataTemplate>No claim to review.</EmptyDataTemplate>
        <Columns>
          <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
          <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
          <asp:BoundField DataField="Auditor" HeaderText="Auditor" />
          <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" />
          <asp:BoundField DataField="ErrorCount" HeaderText="Errors" />
        </Columns>
      </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_Released" runat="server">
      <telririx:PhoenixSqlDataSource ID="sql_gv_Released" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_Inventory" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="Role" DefaultValue="Trainee" /><asp:Parameter Name="AuditStageNo" DefaultValue="11" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_Released" runat="server" DataSourceID="sql_gv_Released" DataKeyNames="UniqueClaimNo,UniqueEntryNo,AuditStageNo,ShowChecklist" AutoGenerateColumns="false"
          OnSelectedIndexChanged="gv_Released_SelectedIndexChanged">
        <EmptyDataTemplate>No released claim.</EmptyDataTemplate>
        <Columns>
          <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
          <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
          <asp:BoundField DataField="Auditor" HeaderText="Auditor" />
          <asp:BoundField DataField="ErrorCount" HeaderText="Errors" />
          <asp:BoundField DataField="ReleasedDate" HeaderText="Released" DataFormatString="{0:MM/dd/yyyy}" />
        </Columns>
      </asp:GridView>
    </asp:View>
  </asp:MultiView>
  </asp:Panel>
</asp:View>
<asp:View ID="mvv_Audit" runat="server">
  <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="false" />
  <asp:LinkButton ID="lbt_ReturnToAudit" runat="server" Text="Back to the audit" CommandName="ReturnToAudit" OnCommand="bt_OnCommand" CausesValidation="false" Visible="false" />
  <asp:LinkButton ID="lbt_ReturnToLogNewClaim" runat="server" Text="Back to Log New Claim" CommandName="ReturnToLogNewClaim" OnCommand="bt_OnCommand" CausesValidation="false" Visible="false" />
  <asp:GridView ID="gv_ClaimDetail" runat="server" AutoGenerateColumns="false">
    <Columns>
      <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
      <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
      <asp:BoundField DataField="Auditor" HeaderText="Auditor" />
      <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" />
      <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
    </Columns>
  </asp:GridView>
  <asp:MultiView ID="mv_Audit" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_Audit_Audit" runat="server">
      <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
          SelectCommand="p14_Audit_ClaimType_Select" SelectCommandType="StoredProcedure" UpdateCommand="p14_Audit_Submit" UpdateCommandType="StoredProcedure" OnUpdated="sql_Submit_Updated">
        <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
        <UpdateParameters>
          <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /><asp:Parameter Name="Transaction" DefaultValue="TS" />
          <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
          <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="500" />
        </UpdateParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:DetailsView ID="dv_ClaimType" runat="server" DataSourceID="sql_Submit" AutoGenerateRows="false">
        <Fields>
          <asp:BoundField DataField="ClaimErrorType" HeaderText="Audit Result" />
          <asp:BoundField DataField="SHPaidAmount" HeaderText="SH Paid Amount" />
          <asp:BoundField DataField="AllowedAmount" HeaderText="Allowed Amount" />
          <asp:BoundField DataField="DisbursementType" HeaderText="Disbursement Type" />
        </Fields>
      </asp:DetailsView>
      <asp:LinkButton ID="lb_Checklist" runat="server" Text="Checklist" OnClick="lbt_Checklist_Click" Visible="false" />
      <asp:Label ID="lbl_ErrorList" runat="server" Text="Errors" Font-Bold="true" />
      <telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_ErrorList" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="false" DataKeyNames="UniqueErrorNo,UniqueClaimNo,Response"
          OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand">
        <EmptyDataTemplate>No error charged.</EmptyDataTemplate>
        <Columns>
          <asp:TemplateField><ItemTemplate>
            <asp:Panel ID="pn_Resposne" runat="server" Visible="false">
              <asp:LinkButton ID="lbt_Response" runat="server" Text="Response" CommandName="OpenResponse" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
            </asp:Panel>
          </ItemTemplate></asp:TemplateField>
          <asp:BoundField DataField="ErrorType" HeaderText="Error Type" />
          <asp:BoundField DataField="ErrorFlag" HeaderText="Flag" />
          <asp:BoundField DataField="SOPName" HeaderText="SOP" />
          <asp:BoundField DataField="SOPStep" HeaderText="SOP Step" />
          <asp:BoundField DataField="Comments" HeaderText="Comments" />
          <asp:BoundField DataField="ResponseName" HeaderText="Response" />
        </Columns>
      </asp:GridView>
      <asp:Label ID="lbl_RootCause" runat="server" Text="Root Causes" Font-Bold="true" />
      <telririx:PhoenixSqlDataSource ID="sql_gvRCList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_RootCauseList" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_RootCause" runat="server" DataSourceID="sql_gvRCList" AutoGenerateColumns="false">
        <Columns>
          <asp:BoundField DataField="SOPName" HeaderText="SOP" /><asp:BoundField DataField="Driver" HeaderText="Driver" />
          <asp:BoundField DataField="RootCause1" HeaderText="Root Cause 1" /><asp:BoundField DataField="RootCause2" HeaderText="Root Cause 2" /><asp:BoundField DataField="RootCause3" HeaderText="Root Cause 3" />
        </Columns>
      </asp:GridView>
      <asp:Label ID="lbl_Comments" runat="server" Text="Comments" Font-Bold="true" />
      <telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_CommentList" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="false">
        <Columns><asp:BoundField DataField="CommentBy" HeaderText="By" /><asp:BoundField DataField="Comments" HeaderText="Comments" /></Columns>
      </asp:GridView>
      <asp:Panel ID="pn_Action" runat="server">
        <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="CancelClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
      </asp:Panel>
    </asp:View>
    <asp:View ID="mvv_Audit_Checklist" runat="server">
      <uc:UN2000_ProcessorChecklist ID="uc_Checklist" runat="server" />
    </asp:View>
  </asp:MultiView>
</asp:View>
</asp:MultiView>
<asp:LinkButton ID="lbt_RespndError" runat="server" style="display:none" />
<asp:Panel ID="pn_Response" runat="server" style="display:none">
  <html:HtmlIframe ID="iframe_UN2000R" runat="server" width="100%" height="400" />
  <asp:Button ID="bt_RespondError" runat="server" Text="Respond" CommandName="RespondError" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
  <asp:Button ID="bt_CloseResponse" runat="server" Text="Close" CommandName="RespondError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="lbt_RespndError" PopupControlID="pn_Response" />
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
