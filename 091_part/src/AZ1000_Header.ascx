<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AZ1000_header.ascx.cs" Inherits="AZ1000_Header" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_fvSingleClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam3_E_AZ_fvSingleClaim" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" Type="Int32" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:FormView ID="fv_SingleClaim" runat="server" DataSourceID="sql_fvSingleClaim" DataKeyNames="UniqueClaimNo" OnDataBound="fv_SingleClaim_OnDataBound">
    <ItemTemplate>
        <table>
            <tr><td>Claim ID</td><td><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></td>
                <td>Unit</td><td><asp:Label ID="lbl_UnitName" runat="server" Text='<%# Eval("UnitName") %>'></asp:Label></td>
                <td>Stage</td><td><asp:Label ID="lbl_AnalyticStage" runat="server" Text='<%# Eval("AnalyticStage") %>'></asp:Label></td></tr>
            <tr><td>Processor</td><td><asp:Label ID="lbl_ProcessorID" runat="server" Text='<%# Eval("ProcessorID") %>'></asp:Label></td>
                <td>Paid Amount</td><td><asp:Label ID="lbl_PaidAmount" runat="server" Text='<%# Eval("PaidAmount", "{0:c}") %>'></asp:Label></td>
                <td>Analyst</td><td><asp:Label ID="lbl_AnalystName" runat="server" Text='<%# Eval("AnalystName") %>'></asp:Label></td></tr>
        </table>
    </ItemTemplate>
</asp:FormView>
<asp:Label ID="lbl_CLTitle" runat="server" Text="Claim level input" Font-Bold="true"></asp:Label>
<asp:FormView ID="fv_ClaimLevelInput" runat="server" DataSourceID="sql_fvSingleClaim">
    <ItemTemplate>
        <table>
                <tr><td>Account Number</td><td><asp:Label ID="lbl_AccountNumber" runat="server" Text='<%# Eval("AccountNumber") %>'></asp:Label></td></tr>
                <tr><td>Submitter ID</td><td><asp:Label ID="lbl_SubmitterID" runat="server" Text='<%# Eval("SubmitterID") %>'></asp:Label></td></tr>
                <tr><td>Provider Type</td><td><asp:Label ID="lbl_ACAProviderType" runat="server" Text='<%# Eval("ACAProviderType") %>'></asp:Label></td></tr>
                <tr><td>POS Code</td><td><asp:Label ID="lbl_ACAPOSCode" runat="server" Text='<%# Eval("ACAPOSCode") %>'></asp:Label></td></tr>
                <tr><td>Form Code</td><td><asp:Label ID="lbl_ACAFormCode" runat="server" Text='<%# Eval("ACAFormCode") %>'></asp:Label></td></tr>
                <tr><td>Media Type</td><td><asp:Label ID="lbl_ACAMediaType" runat="server" Text='<%# Eval("ACAMediaType") %>'></asp:Label></td></tr>
                <tr><td>COB Type</td><td><asp:Label ID="lbl_ACACOBType" runat="server" Text='<%# Eval("ACACOBType") %>'></asp:Label></td></tr>
                <tr><td>Site</td><td><asp:Label ID="lbl_Site" runat="server" Text='<%# Eval("Site") %>'></asp:Label></td></tr>
                <tr><td>CP Skill Level</td><td><asp:Label ID="lbl_CPSkillLevel" runat="server" Text='<%# Eval("CPSkillLevel") %>'></asp:Label></td></tr>
                <tr><td>Claim Complexity</td><td><asp:Label ID="lbl_ClaimComplexity" runat="server" Text='<%# Eval("ClaimComplexity") %>'></asp:Label></td></tr>
                <tr><td>Finalized Category</td><td><asp:Label ID="lbl_FinalizedCategory" runat="server" Text='<%# Eval("FinalizedCategory") %>'></asp:Label></td></tr>
                <tr><td>Network Type</td><td><asp:Label ID="lbl_ACANetworkType" runat="server" Text='<%# Eval("ACANetworkType") %>'></asp:Label></td></tr>
        </table>
    </ItemTemplate>
    <EditItemTemplate>
        <table>
                <tr><td>Account Number</td><td><asp:TextBox ID="tb_AccountNumber" runat="server" Text='<%# Bind("AccountNumber") %>'></asp:TextBox></td></tr>
                <tr><td>Submitter ID</td><td><asp:TextBox ID="tb_SubmitterID" runat="server" Text='<%# Bind("SubmitterID") %>'></asp:TextBox></td></tr>
                <tr><td>Provider Type</td><td><asp:TextBox ID="tb_ACAProviderType" runat="server" Text='<%# Bind("ACAProviderType") %>'></asp:TextBox></td></tr>
                <tr><td>POS Code</td><td><samctrl:CodeListRadioButtonList ID="clrbl_ACAPOSCode" runat="server" CategoryValue="E_ACAPOSCode" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbl_OnDataBound" SelectedValue='<%# Bind("ACAPOSCodeNo") %>' /></td></tr>
                <tr><td>Form Code</td><td><samctrl:CodeListRadioButtonList ID="clrbl_ACAFormCode" runat="server" CategoryValue="E_ACAFormCode" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbl_OnDataBound" SelectedValue='<%# Bind("ACAFormCodeNo") %>' /></td></tr>
                <tr><td>Media Type</td><td><samctrl:CodeListRadioButtonList ID="clrbl_ACAMediaType" runat="server" CategoryValue="E_ACAMediaType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbl_OnDataBound" SelectedValue='<%# Bind("ACAMediaTypeNo") %>' /></td></tr>
                <tr><td>COB Type</td><td><samctrl:CodeListDropDown ID="cldd_ACACOBType" runat="server" CategoryValue="E_ACACOBType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("ACACOBTypeNo") %>' /></td></tr>
                <tr><td>Site</td><td><samctrl:CodeListRadioButtonList ID="clrbl_Site" runat="server" CategoryValue="E_Site" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbl_OnDataBound" SelectedValue='<%# Bind("SiteNo") %>' /></td></tr>
                <tr><td>CP Skill Level</td><td><asp:TextBox ID="tb_CPSkillLevel" runat="server" Text='<%# Bind("CPSkillLevel") %>'></asp:TextBox></td></tr>
                <tr><td>Claim Complexity</td><td><samctrl:CodeListRadioButtonList ID="clrbl_ClaimComplexity" runat="server" CategoryValue="E_ClaimComplexity" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbl_OnDataBound" SelectedValue='<%# Bind("ClaimComplexityNo") %>' /></td></tr>
                <tr><td>Finalized Category</td><td><samctrl:CodeListRadioButtonList ID="clrbl_FinalizedCategory" runat="server" CategoryValue="E_FinalizedCategory" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbl_OnDataBound" SelectedValue='<%# Bind("FinalizedCategoryNo") %>' /></td></tr>
                <tr><td>Network Type</td><td><samctrl:CodeListRadioButtonList ID="clrbl_NetworkType" runat="server" CategoryValue="E_NetworkType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbl_OnDataBound" SelectedValue='<%# Bind("ACANetworkTypeNo") %>' /></td></tr>
        </table>
    </EditItemTemplate>
</asp:FormView>
