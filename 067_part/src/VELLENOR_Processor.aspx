<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_Processor.aspx.cs" Inherits="VELLENOR_Processor" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="VELLENOR_uc_InventoryList.ascx" TagPrefix="uc" TagName="VELLENOR_uc_InventoryList" %>
<%@ Register Src="VELLENOR_uc_ClaimHeader.ascx" TagPrefix="uc" TagName="VELLENOR_uc_ClaimHeader" %>
<%@ Register Src="VELLENOR_uc_ClaimDetails.ascx" TagPrefix="uc" TagName="VELLENOR_uc_ClaimDetails" %>
<%@ Register Src="UN2000_ProcessorChecklist.ascx" TagPrefix="uc" TagName="UN2000_ProcessorChecklist" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>VELLENOR Processor</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_250K_Processor" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" /></asp:Panel>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" /><asp:HiddenField ID="hf_AuditStageNo" runat="server" /><asp:HiddenField ID="hf_UserNo" runat="server" />
<asp:HiddenField ID="hf_JobTypeNo" runat="server" /><asp:HiddenField ID="hf_ScreenNo" runat="server" /><asp:HiddenField ID="hf_ViewMode" runat="server" />
<asp:HiddenField ID="hf_ShowChecklist" runat="server" /><asp:HiddenField ID="hf_UniqueEntryNo" runat="server" /><asp:HiddenField ID="hf_Program" runat="server" Value="2" />
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.VELLENOR_Processor_Tabs" SelectCommandType="StoredProcedure" />
<asp:MultiView ID="mv_AuditDivider" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_Main" runat="server">
  <asp:Panel ID="pn_Menu" runat="server"><asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick" /></asp:Panel>
  <asp:Panel ID="pn_Screen" runat="server">
  <asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="1">
    <asp:View ID="mvv_LogNewClaim" runat="server">
      <telririx:PhoenixSqlDataSource ID="sql_ddl_SampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.VELLENOR_SampleTitle" SelectCommandType="StoredProcedure" />
      Sample <asp:DropDownList ID="ddl_Sample" runat="server" DataSourceID="sql_ddl_SampleList" DataTextField="SampleTitle" DataValueField="SampleTitleNo" />
      <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
          SelectCommand="smart.VELLENOR_Processor_Entries" SelectCommandType="StoredProcedure"
          InsertCommand="smart.VELLENOR_Processor_Entry_Save" InsertCommandType="StoredProcedure" OnInserted="sql_gvClaimList_Inserted">
          <SelectParameters><asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" /></SelectParameters>
          <InsertParameters>
              <asp:ControlParameter Name="UniqueEntryNo" ControlID="hf_UniqueEntryNo" PropertyName="Value" />
              <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
              <asp:ControlParameter Name="SampleNo" ControlID="ddl_Sample" PropertyName="SelectedValue" />
              <asp:Parameter Name="ClaimID" /><asp:Parameter Name="LastDigitSSN" /><asp:Parameter Name="AmountPaidByProcessor" /><asp:Parameter Name="SMEIndicatorNo" />
              <asp:Parameter Name="Comments" /><asp:Parameter Name="RushNo" /><asp:Parameter Name="FundingTypeNo" /><asp:Parameter Name="AdditionalClaims" />
              <asp:Parameter Name="ImageID" /><asp:Parameter Name="SolrarioReceivedDate" /><asp:Parameter Name="AccountName" /><asp:Parameter Name="VELLENORClaimTypeNo" />
              <asp:Parameter Name="AccountNo" /><asp:Parameter Name="BilledDollarsPending" /><asp:Parameter Name="FacilityName" /><asp:Parameter Name="FacilityTIN" />
              <asp:Parameter Name="isPar" /><asp:Parameter Name="SSCTax" /><asp:Parameter Name="BilledDRGNo" /><asp:Parameter Name="LPIDueDate" />
              <asp:Parameter Name="RenderingFacilityStateNo" /><asp:Parameter Name="Status" />
              <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="50" />
          </InsertParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gvClaimList" AutoGenerateColumns="false" DataKeyNames="UniqueEntryNo"
          OnDataBound="gv_ClaimList_DataBound" OnRowCommand="gv_ClaimList_RowCommand">
          <Columns>
              <asp:TemplateField HeaderText="Claim"><ItemTemplate>
                  Claim ID <asp:TextBox ID="txt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /><asp:Label ID="rfv_txt_ClaimID" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  SSN (last 4) <asp:TextBox ID="txt_LastDigitSSN" runat="server" Text='<%# Eval("LastDigitSSN") %>' Columns="4" />
                  Additional claims <asp:TextBox ID="txt_AdditionalClaims" runat="server" Text='<%# Eval("AdditionalClaims") %>' />
                  Received <asp:TextBox ID="tb_DateEffective" runat="server" Text='<%# Eval("SolrarioReceivedDate") %>' /><asp:Label ID="rfv_tb_DateEffective" runat="server" Text="Enter the date as MM/DD/YYYY." ForeColor="Red" Visible="false" />
                  Claim type <samctrl:CodeListDropDown ID="cldd_ClaimType" runat="server" CategoryValue="M1_ClaimType" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" /><asp:Label ID="cv_cldd_ClaimType" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  Charged <asp:TextBox ID="tb_ChargedAmount" runat="server" Text='<%# Eval("BilledDollarsPending") %>' /><asp:Label ID="rfv_tb_ChargedAmount" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  Paid <asp:TextBox ID="tb_PaidAmount" runat="server" Text='<%# Eval("AmountPaidByProcessor") %>' /><asp:Label ID="rfv_tb_PaidAmount" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  SSC tax <asp:TextBox ID="tb_SSCTax" runat="server" Text='<%# Eval("SSCTax") %>' />
                  DRG <asp:TextBox ID="tb_BilledDRGNo" runat="server" Text='<%# Eval("BilledDRGNo") %>' />
                  Par <samctrl:CodeListDropDown ID="cldd_isPar" runat="server" CategoryValue="M1_YesNo" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" /><asp:Label ID="cv_cldd_isPar" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  Rush <samctrl:CodeListDropDown ID="cldd_Rush" runat="server" CategoryValue="M1_YesNo" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" />
                  Funding <samctrl:CodeListDropDown ID="cldd_FundingType" runat="server" CategoryValue="M1_FundingType" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" /><asp:Label ID="cv_cldd_FundingType" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  Image <asp:TextBox ID="txt_ImageID" runat="server" Text='<%# Eval("ImageID") %>' />
                  Account <asp:TextBox ID="txt_AccountName" runat="server" Text='<%# Eval("AccountName") %>' /><asp:Label ID="rfv_txt_AccountName" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  <asp:TextBox ID="txt_AccountNo" runat="server" Text='<%# Eval("AccountNo") %>' /><asp:Label ID="rfv_txt_AccountNo" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  Facility <asp:TextBox ID="txt_FacilityName" runat="server" Text='<%# Eval("FacilityName") %>' /><asp:Label ID="rfv_txt_FacilityName" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  <asp:TextBox ID="txt_FacilityTIN" runat="server" Text='<%# Eval("FacilityTIN") %>' /><asp:Label ID="rfv_txt_FacilityTIN" runat="server" Text="*" ForeColor="Red" Visible="false" />
                  LPI due <asp:TextBox ID="tb_LPIDueDate" runat="server" Text='<%# Eval("LPIDueDate") %>' /><asp:Label ID="cv_tb_LPIDueDate" runat="server" Text="Enter the date as MM/DD/YYYY." ForeColor="Red" Visible="false" />
                  State <samctrl:CodeListDropDown ID="cldd_RenderingFacilityStateNo" runat="server" CategoryValue="M1_State" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" />
                  SME <samctrl:CodeListDropDown ID="cldd_SMEIndicator" runat="server" CategoryValue="M1_YesNo" HeaderText="--" DataTextField="LookupTitle" DataValueField="LookupCode" />
                  Comments <asp:TextBox ID="tb_Comments" runat="server" Text='<%# Eval("Comments") %>' />
                  <asp:LinkButton ID="lb_Checklist" runat="server" Text="Checklist" CommandName="ShowChecklist" CommandArgument='<%# Container.DataItemIndex %>' />
                  <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" CommandArgument='<%# Container.DataItemIndex %>' />
                  <asp:Button ID="bt_Hold" runat="server" Text="Hold" CommandName="HoldClaim" CommandArgument='<%# Container.DataItemIndex %>' />
              </ItemTemplate></asp:TemplateField>
          </Columns>
      </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_ReviewRelease" runat="server">
      <asp:Label ID="lbl_Review" runat="server" Text="Review" Font-Bold="true" />
      <uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_Review" runat="server" />
    </asp:View>
    <asp:View ID="mvv_Released" runat="server">
      <asp:Label ID="lbl_Released" runat="server" Text="Released" Font-Bold="true" />
      <uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_Released" runat="server" />
    </asp:View>
  </asp:MultiView>
  </asp:Panel>
</asp:View>
<asp:View ID="mvv_Audit" runat="server">
  <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to list" CommandName="BackToList" OnCommand="bt_OnCommand" />
  <asp:LinkButton ID="lbt_ReturnToAudit" runat="server" Text="Back to the audit" CommandName="ReturnToAudit" OnCommand="bt_OnCommand" Visible="false" />
  <asp:LinkButton ID="lbt_ReturnToLogNewClaim" runat="server" Text="Back to log new claim" CommandName="ReturnToLogNewClaim" OnCommand="bt_OnCommand" Visible="false" />
  <asp:MultiView ID="mv_Audit" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_Audit_Audit" runat="server">
      <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
          UpdateCommand="smart.VELLENOR_Processor_Submit" UpdateCommandType="StoredProcedure" OnUpdated="sql_Submit_Updated">
          <UpdateParameters>
              <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
              <asp:ControlParameter Name="JobTypeNo" ControlID="hf_JobTypeNo" PropertyName="Value" />
              <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
              <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
          </UpdateParameters>
      </telririx:PhoenixSqlDataSource>
      <uc:VELLENOR_uc_ClaimHeader ID="uc_ClaimHeader" runat="server" />
      <uc:VELLENOR_uc_ClaimDetails ID="uc_ClaimDetails" runat="server" />
      <telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
          SelectCommand="smart.VELLENOR_Processor_ErrorList" SelectCommandType="StoredProcedure">
          <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <telririx:PhoenixSqlDataSource ID="sql_gvRCList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
          SelectCommand="smart.VELLENOR_Audit_ErrorList" SelectCommandType="StoredProcedure">
          <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
          SelectCommand="smart.VELLENOR_Audit_ErrorList" SelectCommandType="StoredProcedure">
          <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <asp:Label ID="lbl_ErrorList" runat="server" Text="Errors" Font-Bold="true" />
      <asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="false"
          DataKeyNames="UniqueErrorNo,UniqueClaimNo,NeedToRespond,BusinessOrgNo,ErrorStatus,Response"
          OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand">
          <EmptyDataTemplate>No error charged.</EmptyDataTemplate>
          <Columns>
              <asp:TemplateField><ItemTemplate><asp:Panel ID="pn_Response" runat="server">
                  <asp:LinkButton ID="lbt_Response" runat="server" CommandName="OpenResponse" CommandArgument='<%# Container.DataItemIndex %>' Text="Respond" />
              </asp:Panel></ItemTemplate></asp:TemplateField>
              <asp:BoundField HeaderText="Error Type" DataField="ErrorTypeName" />
              <asp:BoundField HeaderText="Team" DataField="TeamName" />
              <asp:BoundField HeaderText="SOP" DataField="SOPName" />
              <asp:BoundField HeaderText="Comments" DataField="Comments" />
              <asp:BoundField HeaderText="Response" DataField="ResponseName" />
          </Columns>
      </asp:GridView>
      <asp:Label ID="lbl_RootCause" runat="server" Text="Root causes" Font-Bold="true" />
      <asp:GridView ID="gv_RootCause" runat="server" DataSourceID="sql_gvRCList" AutoGenerateColumns="false">
          <Columns><asp:BoundField HeaderText="Root Cause" DataField="RootCause1" /></Columns>
      </asp:GridView>
      <asp:Label ID="lbl_Comments" runat="server" Text="Comments" Font-Bold="true" />
      <asp:GridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="false">
          <Columns><asp:BoundField HeaderText="Comments" DataField="Comments" /></Columns>
      </asp:GridView>
      <asp:LinkButton ID="lb_Checklist" runat="server" Text="Checklist" Visible="false" OnClick="lbt_Checklist_Click" />
      <asp:Panel ID="pn_Action" runat="server" Visible="false">
        <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_Cancel" runat="server" Text="Back" CommandName="BackToList" OnCommand="bt_OnCommand" CausesValidation="false" />
      </asp:Panel>
    </asp:View>
    <asp:View ID="mv_Audit_Checklist" runat="server">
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
