<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SAM3_Control_AE1000_Header.ascx.cs" Inherits="SAM3_Control_AE1000_Header" %>
<telririx:PhoenixSqlDataSource ID="sql_fvSingleClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_Header_fvSingleClaim" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter ControlID="hf_UniqueClaimNo" Name="UniqueClaimNo" PropertyName="Value" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:FormView ID="fv_SingleClaim" runat="server" DataSourceID="sql_fvSingleClaim" Width="100%">
    <ItemTemplate>
        <table width="100%">
            <tr>
                <td>Claim No: <asp:Label ID="lbl_ClaimNo" runat="server" Text='<%# Eval("ClaimNo") %>' /></td>
                <td>Platform: <asp:Label ID="lbl_PlatformName" runat="server" Text='<%# Eval("PlatformName") %>' /></td>
                <td>Sample: <asp:Label ID="lbl_SampleName" runat="server" Text='<%# Eval("SampleName") %>' /></td>
                <td>Report Month: <asp:Label ID="lbl_ReportMonth" runat="server" Text='<%# Eval("ReportMonth", "{0:MMM yyyy}") %>' /></td>
            </tr>
            <tr>
                <td>Paid Amount: <asp:Label ID="lbl_PaidAmount" runat="server" Text='<%# Eval("PaidAmount", "{0:N2}") %>' /></td>
                <td>Processor ID: <asp:Label ID="lbl_ProcessorID_Only" runat="server" Text='<%# Eval("ProcessorID") %>' /></td>
                <td>Adjudication Type: <asp:Label ID="lbl_AdjudicationType" runat="server" Text='<%# Eval("AdjudicationType") %>' /></td>
                <td>Stage: <asp:Label ID="lbl_AuditStageName" runat="server" Text='<%# Eval("AuditStageName") %>' /></td>
            </tr>
        </table>
        <asp:CustomValidator ID="cv_tbCheckProcessorID" runat="server" Display="Dynamic" ForeColor="Red"
            ErrorMessage="A manually adjudicated claim needs a processor ID." OnServerValidate="cvtbCheckProcessorID_OnServerValidate" />
    </ItemTemplate>
</asp:FormView>
<telririx:PhoenixSqlDataSource ID="sql_dvClaimType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_Header_dvClaimType" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter ControlID="hf_UniqueClaimNo" Name="UniqueClaimNo" PropertyName="Value" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddClaimType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_Header_ddClaimType" SelectCommandType="StoredProcedure" />
<asp:DetailsView ID="dv_ClaimType" runat="server" DataSourceID="sql_dvClaimType"
    AutoGenerateRows="False" Width="100%">
    <Fields>
        <asp:TemplateField HeaderText="Claim Error Type">
            <ItemTemplate>
                <asp:Label ID="lbl_ClaimErrorType" runat="server" Text='<%# Eval("ClaimErrorTypeName") %>' />
            </ItemTemplate>
            <EditItemTemplate>
                <samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="AEClaimErrorType"
                    DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal"
                    SelectedValue='<%# Bind("ClaimErrorTypeNo") %>' />
                <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" Display="Dynamic" ForeColor="Red"
                    ErrorMessage="The claim error type does not match the errors charged." OnServerValidate="cvclrblClaimErrorType_OnServerValidate" />
            </EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Claim Type">
            <ItemTemplate>
                <asp:Label ID="lbl_ClaimType" runat="server" Text='<%# Eval("ClaimTypeName") %>' />
            </ItemTemplate>
            <EditItemTemplate>
                <asp:DropDownList ID="dd_ClaimType" runat="server" DataSourceID="sql_ddClaimType"
                    DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("ClaimTypeNo") %>' />
            </EditItemTemplate>
        </asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_ErrorCount" runat="server" />
<asp:HiddenField ID="hf_TotalErrorAmount" runat="server" />
