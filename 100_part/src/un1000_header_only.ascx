<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="un1000_header_only.ascx.cs" Inherits="SAM3_Control_UN1000_Header_Only" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_fvSingleClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="sam3_Audit_Open_Header" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<samctrl:KeyedFormView ID="fv_SingleClaim" runat="server" DataSourceID="sql_fvSingleClaim" DataKeyNames="ClaimID,UniqueClaimNo" Width="100%">
    <ItemTemplate>
        <table width="100%">
            <tr>
                <td>Claim ID: <asp:Label ID="lbl_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></td>
                <td>Sample: <asp:Label ID="lbl_SampleName" runat="server" Text='<%# Eval("SampleName") %>' /></td>
                <td>Member: <asp:Label ID="lbl_MemberName" runat="server" Text='<%# Eval("MemberName") %>' /></td>
                <td>Provider: <asp:Label ID="lbl_ProviderName" runat="server" Text='<%# Eval("ProviderName") %>' /></td>
                <td>Paid: <asp:Label ID="lbl_PaidAmount" runat="server" Text='<%# Eval("PaidAmount") %>' /></td>
                <td>Stage: <asp:Label ID="lbl_AuditStage" runat="server" Text='<%# Eval("AuditStage") %>' /></td>
            </tr>
        </table>
    </ItemTemplate>
</samctrl:KeyedFormView>
