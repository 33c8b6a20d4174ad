<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="uc_ClaimDetails.ascx.cs" Inherits="VELLENOR_uc_ClaimDetails" %>
<asp:HiddenField ID="hf_ViewMode" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_PaymentErrorCount" runat="server" />
<asp:HiddenField ID="hf_ProcessingErrorCount" runat="server" />
<asp:HiddenField ID="hf_Transaction" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_AuditorNo" runat="server" />
<asp:HiddenField ID="hf_ClaimErrorNo" runat="server" />
<asp:HiddenField ID="hf_ErrorType" runat="server" />
<asp:HiddenField ID="hf_NotAuditedComments" runat="server" />
<asp:HiddenField ID="hf_NotAuditedReasonNo" runat="server" />
<asp:HiddenField ID="hf_OnHold" runat="server" />
<asp:HiddenField ID="hf_Option" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_ClaimDetails_Select" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="Transaction" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Submit1" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_ClaimDetails_Select" SelectCommandType="StoredProcedure"
    UpdateCommand="smart.VELLENOR_ClaimDetails_Update1" UpdateCommandType="StoredProcedure" OnUpdated="sql_Submit1_Updated">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="Transaction" DefaultValue="A2" />
    </SelectParameters>
    <UpdateParameters>
        <asp:ControlParameter Name="Option" ControlID="hf_Option" PropertyName="Value" />
        <asp:ControlParameter Name="OnHold" ControlID="hf_OnHold" PropertyName="Value" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        <asp:Parameter Name="SolrarioReceivedDate" />
        <asp:Parameter Name="LPIDueDate" />
        <asp:Parameter Name="DateOfPanelCall" />
        <asp:Parameter Name="IsPar" />
        <asp:Parameter Name="FundingType" />
        <asp:Parameter Name="AccountName" />
        <asp:Parameter Name="AccountNo" />
        <asp:ControlParameter Name="NotAuditedReasonNo" ControlID="clrbl_NotAuditedReason" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="NotAuditedComments" ControlID="tb_NotAuditedReasonComments" PropertyName="Text" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Submit2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_ClaimDetails_Select" SelectCommandType="StoredProcedure"
    UpdateCommand="smart.VELLENOR_ClaimDetails_Update2" UpdateCommandType="StoredProcedure" OnUpdated="sql_Submit2_Updated">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="Transaction" DefaultValue="A2" />
    </SelectParameters>
    <UpdateParameters>
        <asp:ControlParameter Name="Option" ControlID="hf_Option" PropertyName="Value" />
        <asp:ControlParameter Name="OnHold" ControlID="hf_OnHold" PropertyName="Value" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        <asp:Parameter Name="TotalBilledAmount" />
        <asp:Parameter Name="TotalPaidAmount" />
        <asp:Parameter Name="SHPaidAmount" />
        <asp:Parameter Name="SSCTaxAuditor" />
        <asp:Parameter Name="MepCcrMnrSavings" />
        <asp:Parameter Name="PanelAuthCorrectionAmount" />
        <asp:Parameter Name="PanelSavingsAmount" />
        <asp:Parameter Name="PanelReferral" />
        <asp:Parameter Name="StoplossNotification" />
        <asp:Parameter Name="FacilityName" />
        <asp:Parameter Name="FacilityTIN" />
        <asp:Parameter Name="PanelLOC" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Submit3" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_ClaimDetails_Select" SelectCommandType="StoredProcedure"
    UpdateCommand="smart.VELLENOR_ClaimDetails_Update3" UpdateCommandType="StoredProcedure" OnUpdated="sql_Submit3_Updated">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="Transaction" DefaultValue="A2" />
    </SelectParameters>
    <UpdateParameters>
        <asp:ControlParameter Name="Option" ControlID="hf_Option" PropertyName="Value" />
        <asp:ControlParameter Name="OnHold" ControlID="hf_OnHold" PropertyName="Value" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        <asp:Parameter Name="Comments" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PanelCall" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_ClaimDetails_Select" SelectCommandType="StoredProcedure"
    UpdateCommand="smart.VELLENOR_ClaimDetails_UpdatePanel" UpdateCommandType="StoredProcedure" OnUpdated="sql_PanelCall_Updated">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="Transaction" DefaultValue="A2" />
    </SelectParameters>
    <UpdateParameters>
        <asp:ControlParameter Name="Option" ControlID="hf_Option" PropertyName="Value" />
        <asp:ControlParameter Name="OnHold" ControlID="hf_OnHold" PropertyName="Value" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        <asp:Parameter Name="CSEAuditResponse" />
        <asp:Parameter Name="CSEBO" />
        <asp:Parameter Name="MedicalContractingAuditResponse" />
        <asp:Parameter Name="MedicalContractingBO" />
        <asp:Parameter Name="StopLossGroupAuditResponse" />
        <asp:Parameter Name="StopLossGroupBO" />
        <asp:Parameter Name="ComplianceAuditResponse" />
        <asp:Parameter Name="ComplianceBO" />
        <asp:Parameter Name="EligibilityAuditResponse" />
        <asp:Parameter Name="EligibilityBO" />
        <asp:Parameter Name="LifesourceContractingAuditResponse" />
        <asp:Parameter Name="LifesourceContractingBO" />
        <asp:Parameter Name="EmployerServicesAuditResponse" />
        <asp:Parameter Name="EmployerServicesBO" />
        <asp:Parameter Name="MedicalManagementAuditResponse" />
        <asp:Parameter Name="MedicalManagementBO" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<table width="100%"><tr><td valign="top">
<asp:DetailsView ID="dv_ClaimDetailsCol1" runat="server" DataSourceID="sql_Submit1" AutoGenerateRows="false" DataKeyNames="UniqueClaimNo" OnDataBound="dv_ClaimDetails_DataBound">
    <Fields>
        <asp:TemplateField HeaderText="Audit Result"><ItemTemplate><asp:Label ID="lbl_AuditResultName" runat="server" Text='<%# Eval("AuditResultName") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_NHAuditResult" runat="server" SelectedValue='<%# Bind("AuditResultNo") %>' AutoPostBack="true" OnSelectedIndexChanged="dd_NHAuditResult_SelectedIndexChanged"><asp:ListItem Value="" Text="--" /><asp:ListItem Value="1" Text="No error" /><asp:ListItem Value="2" Text="Error found" /><asp:ListItem Value="3" Text="Not audited" /></asp:DropDownList><asp:CustomValidator ID="cv_dd_NHAuditResult" runat="server" ControlToValidate="dd_NHAuditResult" ValidateEmptyText="true" OnServerValidate="cv_dd_NHAuditResult_OnServerValidate" ErrorMessage="The audit result does not match the errors charged." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Solrario Received Date"><ItemTemplate><asp:Label ID="lbl_SolrarioReceivedDate" runat="server" Text='<%# Eval("SolrarioReceivedDate") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_SolrarioReceivedDate" runat="server" Text='<%# Bind("SolrarioReceivedDate") %>' /><asp:RequiredFieldValidator ID="rfv_tb_SolrarioReceivedDate" runat="server" ControlToValidate="tb_SolrarioReceivedDate" ErrorMessage="Received date is required." EnableClientScript="false" Display="Dynamic" /><asp:CustomValidator ID="cv_tb_SolrarioReceivedDate" runat="server" ControlToValidate="tb_SolrarioReceivedDate" ValidateEmptyText="false" OnServerValidate="ValidateDate" ErrorMessage="Enter a valid date." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="LPI Due Date"><ItemTemplate><asp:Label ID="lbl_LPIDueDate" runat="server" Text='<%# Eval("LPIDueDate") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_LPIDueDate" runat="server" Text='<%# Bind("LPIDueDate") %>' /><asp:CustomValidator ID="cv_tb_LPIDueDate" runat="server" ControlToValidate="tb_LPIDueDate" ValidateEmptyText="false" OnServerValidate="ValidateDate" ErrorMessage="Enter a valid date." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Date of Panel Call"><ItemTemplate><asp:Label ID="lbl_DateOfPanelCall" runat="server" Text='<%# Eval("DateOfPanelCall") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_DateOfPanelCall" runat="server" Text='<%# Bind("DateOfPanelCall") %>' /><asp:CustomValidator ID="cv_tb_DateOfPanelCall" runat="server" ControlToValidate="tb_DateOfPanelCall" ValidateEmptyText="false" OnServerValidate="ValidateDate" ErrorMessage="Enter a valid date." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Par"><ItemTemplate><asp:Label ID="lbl_IsPar" runat="server" Text='<%# Eval("IsPar") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_IsPar" runat="server" SelectedValue='<%# Bind("IsPar") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_dd_IsPar" runat="server" ControlToValidate="dd_IsPar" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose par or non-par." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Funding Type"><ItemTemplate><asp:Label ID="lbl_FundingType" runat="server" Text='<%# Eval("FundingType") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_FundingType" runat="server" SelectedValue='<%# Bind("FundingType") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="ASO" /><asp:ListItem Value="FI" /></asp:DropDownList><asp:CustomValidator ID="cv_dd_FundingType" runat="server" ControlToValidate="dd_FundingType" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the funding type." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Account Name"><ItemTemplate><asp:Label ID="lbl_AccountName" runat="server" Text='<%# Eval("AccountName") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_AccountName" runat="server" Text='<%# Bind("AccountName") %>' /><asp:RequiredFieldValidator ID="rfv_tb_AccountName" runat="server" ControlToValidate="tb_AccountName" ErrorMessage="Account name is required." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Account No"><ItemTemplate><asp:Label ID="lbl_AccountNo" runat="server" Text='<%# Eval("AccountNo") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_AccountNo" runat="server" Text='<%# Bind("AccountNo") %>' /><asp:RequiredFieldValidator ID="rfv_tb_AccountNo" runat="server" ControlToValidate="tb_AccountNo" ErrorMessage="Account number is required." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
    </Fields>
</asp:DetailsView>
</td><td valign="top">
<asp:DetailsView ID="dv_ClaimDetailsCol2" runat="server" DataSourceID="sql_Submit2" AutoGenerateRows="false" DataKeyNames="UniqueClaimNo">
    <Fields>
        <asp:TemplateField HeaderText="Total Billed Amount"><ItemTemplate><asp:Label ID="lbl_TotalBilledAmount" runat="server" Text='<%# Eval("TotalBilledAmount") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_TotalBilledAmount" runat="server" Text='<%# Bind("TotalBilledAmount") %>' /><asp:RequiredFieldValidator ID="rfv_TotalBilledAmount" runat="server" ControlToValidate="tb_TotalBilledAmount" ErrorMessage="Billed amount is required." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Total Paid Amount"><ItemTemplate><asp:Label ID="lbl_TotalPaidAmount" runat="server" Text='<%# Eval("TotalPaidAmount") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_TotalPaidAmount" runat="server" Text='<%# Bind("TotalPaidAmount") %>' AutoPostBack="true" OnTextChanged="tb_TotalPaidAmount_TextChanged" /><asp:RequiredFieldValidator ID="rfv_TotalPaidAmount" runat="server" ControlToValidate="tb_TotalPaidAmount" ErrorMessage="Paid amount is required." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="SH Paid Amount (do not include surcharge amounts)"><ItemTemplate><asp:Label ID="lbl_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_SHPaidAmount" runat="server" Text='<%# Bind("SHPaidAmount") %>' AutoPostBack="true" OnTextChanged="tb_SHPaidAmount_TextChanged" /><asp:CustomValidator ID="cv_tb_SHPaidAmount" runat="server" ControlToValidate="tb_SHPaidAmount" ValidateEmptyText="true" OnServerValidate="cv_tb_SHPaidAmount_OnServerValidate" ErrorMessage="SH paid amount must be entered, and differ from the total paid, for a financial error only." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="SSC Tax (Auditor)"><ItemTemplate><asp:Label ID="lbl_SSCTaxAuditor" runat="server" Text='<%# Eval("SSCTaxAuditor") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_SSCTaxAuditor" runat="server" Text='<%# Bind("SSCTaxAuditor") %>' /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="MEP/CCR/MNR Savings"><ItemTemplate><asp:Label ID="lbl_MepCcrMnrSavings" runat="server" Text='<%# Eval("MepCcrMnrSavings") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_MepCcrMnrSavings" runat="server" Text='<%# Bind("MepCcrMnrSavings") %>' AutoPostBack="true" OnTextChanged="tb_MepCcrMnrSavings_TextChanged" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Panel Auth Correction Amount"><ItemTemplate><asp:Label ID="lbl_PanelAuthCorrectionAmount" runat="server" Text='<%# Eval("PanelAuthCorrectionAmount") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_PanelAuthCorrectionAmount" runat="server" Text='<%# Bind("PanelAuthCorrectionAmount") %>' AutoPostBack="true" OnTextChanged="tb_PanelAuthCorrectionAmount_TextChanged" /><asp:RequiredFieldValidator ID="rfv_tb_PanelAuthCorrectionAmount" runat="server" ControlToValidate="tb_PanelAuthCorrectionAmount" ErrorMessage="Auth correction amount is required." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Panel Savings Amount"><ItemTemplate><asp:Label ID="lbl_PanelSavingsAmount" runat="server" Text='<%# Eval("PanelSavingsAmount") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_PanelSavingsAmount" runat="server" Text='<%# Bind("PanelSavingsAmount") %>' AutoPostBack="true" OnTextChanged="tb_PanelSavingsAmount_TextChanged" /><asp:RequiredFieldValidator ID="rfv_tb_PanelSavingsAmount" runat="server" ControlToValidate="tb_PanelSavingsAmount" ErrorMessage="Panel savings amount is required." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Amount Paid by Panel"><ItemTemplate><asp:Label ID="lbl_AmtPaidByPanel" runat="server" Text='<%# Eval("AmtPaidByPanel") %>' /></ItemTemplate>
            <EditItemTemplate><asp:Label ID="lbl_AmtPaidByPanel" runat="server" Text='<%# Eval("AmtPaidByPanel") %>' /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Panel Referral"><ItemTemplate><asp:Label ID="lbl_PanelReferral" runat="server" Text='<%# Eval("PanelReferral") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_PanelReferral" runat="server" SelectedValue='<%# Bind("PanelReferral") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Stop Loss Notification"><ItemTemplate><asp:Label ID="lbl_StoplossNotification" runat="server" Text='<%# Eval("StoplossNotification") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_StoplossNotification" runat="server" SelectedValue='<%# Bind("StoplossNotification") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_dd_StoplossNotification" runat="server" ControlToValidate="dd_StoplossNotification" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the stop loss notification." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Facility Name"><ItemTemplate><asp:Label ID="lbl_FacilityName" runat="server" Text='<%# Eval("FacilityName") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_FacilityName" runat="server" Text='<%# Bind("FacilityName") %>' /><asp:RequiredFieldValidator ID="rfv_tb_FacilityName" runat="server" ControlToValidate="tb_FacilityName" ErrorMessage="Facility name is required." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Facility TIN"><ItemTemplate><asp:Label ID="lbl_FacilityTIN" runat="server" Text='<%# Eval("FacilityTIN") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_FacilityTIN" runat="server" Text='<%# Bind("FacilityTIN") %>' /><asp:RequiredFieldValidator ID="rfv_tb_FacilityTIN" runat="server" ControlToValidate="tb_FacilityTIN" ErrorMessage="Facility TIN is required." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Panel LOC"><ItemTemplate><asp:Label ID="lbl_PanelLOC" runat="server" Text='<%# Eval("PanelLOC") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_PanelLOC" runat="server" SelectedValue='<%# Bind("PanelLOC") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_dd_PanelLOC" runat="server" ControlToValidate="dd_PanelLOC" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the panel LOC." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
    </Fields>
</asp:DetailsView>
</td></tr></table>
<asp:DetailsView ID="dv_ClaimDetailsComments" runat="server" DataSourceID="sql_Submit3" AutoGenerateRows="false" DataKeyNames="UniqueClaimNo">
    <Fields>
        <asp:TemplateField HeaderText="Comments"><ItemTemplate><asp:Label ID="lbl_Comments" runat="server" Text='<%# Eval("Comments") %>' /></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" Text='<%# Bind("Comments") %>' /></EditItemTemplate></asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:Label ID="lbl_PanelSignOff" runat="server" Text="Panel sign-off" Font-Bold="true" />
<asp:DetailsView ID="dv_PanelSignOff" runat="server" DataSourceID="sql_PanelCall" AutoGenerateRows="false" DataKeyNames="UniqueClaimNo">
    <Fields>
        <asp:TemplateField HeaderText="CSE Audit Response"><ItemTemplate><asp:Label ID="lbl_CSEAuditResponse" runat="server" Text='<%# Eval("CSEAuditResponse") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_CSEAuditResponse" runat="server" SelectedValue='<%# Bind("CSEAuditResponse") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="A" Text="Agree" /><asp:ListItem Value="D" Text="Disagree" /><asp:ListItem Value="X" Text="Not applicable" /></asp:DropDownList><asp:CustomValidator ID="cv_CSEAuditResponse" runat="server" ControlToValidate="dd_CSEAuditResponse" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the CSE response." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="CSE BO"><ItemTemplate><asp:Label ID="lbl_CSEBO" runat="server" Text='<%# Eval("CSEBO") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_CSEBO" runat="server" SelectedValue='<%# Bind("CSEBO") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_CSEBO" runat="server" ControlToValidate="dd_CSEBO" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the CSE BO." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="MedicalContracting Audit Response"><ItemTemplate><asp:Label ID="lbl_MedicalContractingAuditResponse" runat="server" Text='<%# Eval("MedicalContractingAuditResponse") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_MedicalContractingAuditResponse" runat="server" SelectedValue='<%# Bind("MedicalContractingAuditResponse") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="A" Text="Agree" /><asp:ListItem Value="D" Text="Disagree" /><asp:ListItem Value="X" Text="Not applicable" /></asp:DropDownList><asp:CustomValidator ID="cv_MedicalContractingAuditResponse" runat="server" ControlToValidate="dd_MedicalContractingAuditResponse" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the MedicalContracting response." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="MedicalContracting BO"><ItemTemplate><asp:Label ID="lbl_MedicalContractingBO" runat="server" Text='<%# Eval("MedicalContractingBO") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_MedicalContractingBO" runat="server" SelectedValue='<%# Bind("MedicalContractingBO") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_MedicalContractingBO" runat="server" ControlToValidate="dd_MedicalContractingBO" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the MedicalContracting BO." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="StopLossGroup Audit Response"><ItemTemplate><asp:Label ID="lbl_StopLossGroupAuditResponse" runat="server" Text='<%# Eval("StopLossGroupAuditResponse") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_StopLossGroupAuditResponse" runat="server" SelectedValue='<%# Bind("StopLossGroupAuditResponse") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="A" Text="Agree" /><asp:ListItem Value="D" Text="Disagree" /><asp:ListItem Value="X" Text="Not applicable" /></asp:DropDownList><asp:CustomValidator ID="cv_StopLossGroupAuditResponse" runat="server" ControlToValidate="dd_StopLossGroupAuditResponse" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the StopLossGroup response." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="StopLossGroup BO"><ItemTemplate><asp:Label ID="lbl_StopLossGroupBO" runat="server" Text='<%# Eval("StopLossGroupBO") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_StopLossGroupBO" runat="server" SelectedValue='<%# Bind("StopLossGroupBO") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_StopLossGroupBO" runat="server" ControlToValidate="dd_StopLossGroupBO" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the StopLossGroup BO." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Compliance Audit Response"><ItemTemplate><asp:Label ID="lbl_ComplianceAuditResponse" runat="server" Text='<%# Eval("ComplianceAuditResponse") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_ComplianceAuditResponse" runat="server" SelectedValue='<%# Bind("ComplianceAuditResponse") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="A" Text="Agree" /><asp:ListItem Value="D" Text="Disagree" /><asp:ListItem Value="X" Text="Not applicable" /></asp:DropDownList><asp:CustomValidator ID="cv_ComplianceAuditResponse" runat="server" ControlToValidate="dd_ComplianceAuditResponse" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the Compliance response." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Compliance BO"><ItemTemplate><asp:Label ID="lbl_ComplianceBO" runat="server" Text='<%# Eval("ComplianceBO") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_ComplianceBO" runat="server" SelectedValue='<%# Bind("ComplianceBO") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_ComplianceBO" runat="server" ControlToValidate="dd_ComplianceBO" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the Compliance BO." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Eligibility Audit Response"><ItemTemplate><asp:Label ID="lbl_EligibilityAuditResponse" runat="server" Text='<%# Eval("EligibilityAuditResponse") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_EligibilityAuditResponse" runat="server" SelectedValue='<%# Bind("EligibilityAuditResponse") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="A" Text="Agree" /><asp:ListItem Value="D" Text="Disagree" /><asp:ListItem Value="X" Text="Not applicable" /></asp:DropDownList><asp:CustomValidator ID="cv_EligibilityAuditResponse" runat="server" ControlToValidate="dd_EligibilityAuditResponse" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the Eligibility response." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Eligibility BO"><ItemTemplate><asp:Label ID="lbl_EligibilityBO" runat="server" Text='<%# Eval("EligibilityBO") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_EligibilityBO" runat="server" SelectedValue='<%# Bind("EligibilityBO") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_EligibilityBO" runat="server" ControlToValidate="dd_EligibilityBO" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the Eligibility BO." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="LifesourceContracting Audit Response"><ItemTemplate><asp:Label ID="lbl_LifesourceContractingAuditResponse" runat="server" Text='<%# Eval("LifesourceContractingAuditResponse") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_LifesourceContractingAuditResponse" runat="server" SelectedValue='<%# Bind("LifesourceContractingAuditResponse") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="A" Text="Agree" /><asp:ListItem Value="D" Text="Disagree" /><asp:ListItem Value="X" Text="Not applicable" /></asp:DropDownList><asp:CustomValidator ID="cv_LifesourceContractingAuditResponse" runat="server" ControlToValidate="dd_LifesourceContractingAuditResponse" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the LifesourceContracting response." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="LifesourceContracting BO"><ItemTemplate><asp:Label ID="lbl_LifesourceContractingBO" runat="server" Text='<%# Eval("LifesourceContractingBO") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_LifesourceContractingBO" runat="server" SelectedValue='<%# Bind("LifesourceContractingBO") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_LifesourceContractingBO" runat="server" ControlToValidate="dd_LifesourceContractingBO" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the LifesourceContracting BO." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="EmployerServices Audit Response"><ItemTemplate><asp:Label ID="lbl_EmployerServicesAuditResponse" runat="server" Text='<%# Eval("EmployerServicesAuditResponse") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_EmployerServicesAuditResponse" runat="server" SelectedValue='<%# Bind("EmployerServicesAuditResponse") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="A" Text="Agree" /><asp:ListItem Value="D" Text="Disagree" /><asp:ListItem Value="X" Text="Not applicable" /></asp:DropDownList><asp:CustomValidator ID="cv_EmployerServicesAuditResponse" runat="server" ControlToValidate="dd_EmployerServicesAuditResponse" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the EmployerServices response." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="EmployerServices BO"><ItemTemplate><asp:Label ID="lbl_EmployerServicesBO" runat="server" Text='<%# Eval("EmployerServicesBO") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_EmployerServicesBO" runat="server" SelectedValue='<%# Bind("EmployerServicesBO") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_EmployerServicesBO" runat="server" ControlToValidate="dd_EmployerServicesBO" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the EmployerServices BO." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="MedicalManagement Audit Response"><ItemTemplate><asp:Label ID="lbl_MedicalManagementAuditResponse" runat="server" Text='<%# Eval("MedicalManagementAuditResponse") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_MedicalManagementAuditResponse" runat="server" SelectedValue='<%# Bind("MedicalManagementAuditResponse") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="A" Text="Agree" /><asp:ListItem Value="D" Text="Disagree" /><asp:ListItem Value="X" Text="Not applicable" /></asp:DropDownList><asp:CustomValidator ID="cv_MedicalManagementAuditResponse" runat="server" ControlToValidate="dd_MedicalManagementAuditResponse" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the MedicalManagement response." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="MedicalManagement BO"><ItemTemplate><asp:Label ID="lbl_MedicalManagementBO" runat="server" Text='<%# Eval("MedicalManagementBO") %>' /></ItemTemplate>
            <EditItemTemplate><asp:DropDownList ID="dd_MedicalManagementBO" runat="server" SelectedValue='<%# Bind("MedicalManagementBO") %>'><asp:ListItem Value="" Text="--" /><asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" /></asp:DropDownList><asp:CustomValidator ID="cv_MedicalManagementBO" runat="server" ControlToValidate="dd_MedicalManagementBO" ValidateEmptyText="true" OnServerValidate="cv_dd_SelectedIndex_OnServerValidate" ErrorMessage="Choose the MedicalManagement BO." EnableClientScript="false" Display="Dynamic" /></EditItemTemplate></asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:Panel ID="pn_NotAuditedReason" runat="server" style="display:none">
    Reason the claim was not audited
    <samctrl:CodeListRadioButtonList ID="clrbl_NotAuditedReason" runat="server" CategoryValue="M1_NotAuditedReason" DataTextField="LookupTitle" DataValueField="LookupCode"
        AutoPostBack="true" OnSelectedIndexChanged="clrbl_NotAuditedReason_SelectedIndexChanged" />
    <asp:TextBox ID="tb_NotAuditedReasonComments" runat="server" TextMode="MultiLine" />
    <asp:CustomValidator ID="cv_tb_NotAuditedReasonComments" runat="server" OnServerValidate="cv_tb_NotAuditedReasonComments_ServerValidate" EnableClientScript="false" Display="Dynamic" ErrorMessage="Comments are required for this reason." />
    <asp:Button ID="bt_SaveNotAuditedReason" runat="server" Text="Save" CommandName="NotAuditedReason" OnCommand="bt_OnCommand" />
    <asp:Button ID="bt_CloseNotAuditedReason" runat="server" Text="Close" CausesValidation="false" />
</asp:Panel>
<asp:Button ID="bt_mpe_NotAuditedReason" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_NotAuditedReason" runat="server" TargetControlID="bt_mpe_NotAuditedReason" PopupControlID="pn_NotAuditedReason" CancelControlID="bt_CloseNotAuditedReason" />
