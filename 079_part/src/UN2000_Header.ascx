<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN2000_Header.ascx.cs" Inherits="SAM3_Control_UN2000_Header" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<asp:HiddenField ID="hf_ErrorCount" runat="server" Value="0" />
<asp:HiddenField ID="hf_TotalErrorAmount" runat="server" Value="0" />
<asp:HiddenField ID="hf_InternalErrorCount" runat="server" Value="0" />
<telririx:PhoenixSqlDataSource ID="sql_fvSingleClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_SingleClaim_Select" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddClaimType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_ClaimType_List" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="SampleTypeNo" ControlID="hf_SampleTypeNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_rptDCNNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_ClaimExt_List" SelectCommandType="StoredProcedure"
    InsertCommand="smart.sam4_UN2000_ClaimExt_Insert" InsertCommandType="StoredProcedure"
    DeleteCommand="smart.sam4_UN2000_ClaimExt_Delete" DeleteCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
        <asp:Parameter Name="ExtType" DefaultValue="DCN" />
    </SelectParameters>
    <InsertParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="ExtType" DefaultValue="DCN" />
        <asp:Parameter Name="ExtValue" />
    </InsertParameters>
    <DeleteParameters>
        <asp:Parameter Name="UniqueNo" />
    </DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_rptiTNNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_ClaimExt_List" SelectCommandType="StoredProcedure"
    InsertCommand="smart.sam4_UN2000_ClaimExt_Insert" InsertCommandType="StoredProcedure"
    DeleteCommand="smart.sam4_UN2000_ClaimExt_Delete" DeleteCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
        <asp:Parameter Name="ExtType" DefaultValue="ITN" />
    </SelectParameters>
    <InsertParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="ExtType" DefaultValue="ITN" />
        <asp:Parameter Name="ExtValue" />
    </InsertParameters>
    <DeleteParameters>
        <asp:Parameter Name="UniqueNo" />
    </DeleteParameters>
</telririx:PhoenixSqlDataSource>
<samctrl:KeyedFormView ID="fv_SingleClaim" runat="server" DataSourceID="sql_fvSingleClaim" Width="100%"
    DataKeyNames="UniqueClaimNo,ClaimID,ERTeamTypeNo,CPC,PlatformNo" OnDataBound="fv_SingleClaim_OnDataBound">
    <ItemTemplate>
        <table width="100%">
            <tr>
                <td>Claim ID: <asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></td>
                <td>Stage: <asp:Label ID="lbl_AuditStage" runat="server" Text='<%# Eval("AuditStageName") %>' /></td>
                <td>Sample: <asp:Label ID="lbl_SampleType" runat="server" Text='<%# Eval("SampleTypeName") %>' /></td>
                <td>ER Team: <asp:Label ID="lbl_OMDTeam" runat="server" Text='<%# Eval("OMDTeamName") %>' /></td>
            </tr>
            <tr>
                <td>Auditor: <asp:Label ID="lbl_Auditor" runat="server" Text='<%# Eval("AuditorName") %>' /></td>
                <td>Processor: <asp:Label ID="lbl_ProcessorID_Only" runat="server" Text='<%# Eval("ProcessorID") %>' /></td>
                <td>Adjudication: <asp:Label ID="lbl_AdjudicationType" runat="server" Text='<%# Eval("AdjudicationType") %>' /></td>
                <td>Paid: <asp:Label ID="lbl_PaidAmountNoFormat" runat="server" Text='<%# Eval("PaidAmount") %>' /></td>
            </tr>
        </table>
        <asp:CustomValidator ID="cv_tbCheckProcessorID" runat="server" OnServerValidate="cvtbCheckProcessorID_OnServerValidate"
            Display="Dynamic" ErrorMessage="A manually adjudicated claim needs a processor ID." />
    </ItemTemplate>
</samctrl:KeyedFormView>
<asp:MultiView ID="mv_ClaimType" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_PAClaimType" runat="server">
        <samctrl:KeyedFormView ID="fv_PAClaimType" runat="server" DataSourceID="sql_fvSingleClaim" DataKeyNames="UniqueClaimNo"
            OnDataBound="fv_PAClaimType_OnDataBound" Width="100%">
            <EditItemTemplate>
                <table width="100%">
                    <tr>
                        <td>Claim Error Type</td>
                        <td>
                            <samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="UN2000ClaimErrorType"
                                DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                            <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" OnServerValidate="cvclrblClaimErrorType_OnServerValidate"
                                Display="Dynamic" ErrorMessage="The claim error type does not agree with the errors." />
                            <asp:CustomValidator ID="cv_clrblClaimErrorTypeInternal" runat="server" OnServerValidate="cvClaimErrorTypeWithOnlyInternalError_OnServerValidate"
                                Display="Dynamic" ErrorMessage="A claim with internal errors only is error type 2." />
                        </td>
                        <td>Claim Type</td>
                        <td>
                            <asp:DropDownList ID="dd_ClaimType" runat="server" DataSourceID="sql_ddClaimType" DataTextField="ClaimTypeName"
                                DataValueField="ClaimTypeNo" AppendDataBoundItems="true" SelectedValue='<%# Eval("ClaimTypeNo") %>'>
                                <asp:ListItem Value="-1" Text="-- Select --" />
                            </asp:DropDownList>
                        </td>
                    </tr>
                    <tr>
                        <td>Claim Form</td>
                        <td>
                            <asp:Label ID="lbl_ClaimForm" runat="server" Text='<%# Eval("ClaimFormNo") %>' Visible="false" />
                            <samctrl:CodeListRadioButtonList ID="clrb_ClaimForm" runat="server" CategoryValue="UN2000ClaimForm"
                                DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                        </td>
                        <td>LPI Payment</td>
                        <td>
                            <asp:Label ID="lbl_LPIPayment" runat="server" Text='<%# Eval("LPIPayment") %>' Visible="false" />
                            <samctrl:CodeListRadioButtonList ID="clrbl_LPIPayment" runat="server" CategoryValue="UN2000LPIPayment"
                                DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                        </td>
                    </tr>
                    <tr>
                        <td id="td_SHPaidAmountH" runat="server">SH Paid Amount</td>
                        <td id="td_SHPaidAmount" runat="server"><asp:TextBox ID="tb_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' /></td>
                        <td>Project ID</td>
                        <td><asp:TextBox ID="tb_ProjectID" runat="server" Text='<%# Eval("ProjectID") %>' /></td>
                    </tr>
                    <tr>
                        <td>COB Type</td>
                        <td><samctrl:CodeListDropDown ID="cldd_COBType" runat="server" CategoryValue="UN2000COBType" HeaderText="-- Select --"
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Eval("COBTypeNo") %>' /></td>
                        <td>COB Ind</td>
                        <td><samctrl:CodeListDropDown ID="cldd_COBIND" runat="server" CategoryValue="UN2000COBInd" HeaderText="-- Select --"
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Eval("COBIndNo") %>' /></td>
                    </tr>
                    <tr>
                        <td>DCN</td>
                        <td>
                            <asp:TextBox ID="tb_DCNNo" runat="server" />
                            <asp:Button ID="bt_AddDCNNo" runat="server" Text="Add" CommandName="Add_DCNNo" OnCommand="btLogin_OnCommand" ValidationGroup="DCN" />
                            <asp:Button ID="bt_RemoveDCNNo" runat="server" Text="Remove" CommandName="Remove_DCNNo" OnCommand="btLogin_OnCommand" CausesValidation="false" />
                            <asp:CustomValidator ID="cv_cblDCNNo" runat="server" OnServerValidate="cvcblDCNNo_OnServerValidate" Display="Dynamic" ErrorMessage="A DCN is a number." ValidationGroup="DCN" />
                            <asp:CheckBoxList ID="cbl_DCNNo" runat="server" DataSourceID="sql_rptDCNNo" DataTextField="ExtValue" DataValueField="UniqueNo" RepeatDirection="Horizontal" />
                            <asp:CheckBoxList ID="cbl_OriginDCNNo" runat="server" DataSourceID="sql_rptDCNNo" DataTextField="ExtValue" DataValueField="UniqueNo" Style="display: none" />
                        </td>
                        <td>iTN</td>
                        <td>
                            <asp:TextBox ID="tb_iTNNo" runat="server" />
                            <asp:Button ID="bt_AddiTNNo" runat="server" Text="Add" CommandName="Add_iTNNo" OnCommand="btAddiTNNo_OnCommand" CausesValidation="false" />
                            <asp:Button ID="bt_RemoveiTNNo" runat="server" Text="Remove" CommandName="Remove_iTNNo" OnCommand="btAddiTNNo_OnCommand" CausesValidation="false" />
                            <asp:CheckBoxList ID="cbl_iTNNo" runat="server" DataSourceID="sql_rptiTNNo" DataTextField="ExtValue" DataValueField="UniqueNo" RepeatDirection="Horizontal" />
                            <asp:CheckBoxList ID="cbl_OriginiTNNo" runat="server" DataSourceID="sql_rptiTNNo" DataTextField="ExtValue" DataValueField="UniqueNo" Style="display: none" />
                        </td>
                    </tr>
                </table>
            </EditItemTemplate>
            <ItemTemplate>
                <table width="100%">
                    <tr>
                        <td>Claim Error Type</td>
                        <td>
                            <samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="UN2000ClaimErrorType" Enabled="false"
                                DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Eval("ClaimErrorTypeNo") %>' />
                            <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" OnServerValidate="cvclrblClaimErrorType_OnServerValidate"
                                Display="Dynamic" ErrorMessage="The claim error type does not agree with the errors." />
                        </td>
                        <td>Claim Type</td>
                        <td>
                            <asp:Label ID="lbl_ClaimTypeName" runat="server" Text='<%# Eval("ClaimTypeName") %>' />
                            <asp:DropDownList ID="dd_ClaimType" runat="server" DataSourceID="sql_ddClaimType" DataTextField="ClaimTypeName" Visible="false"
                                DataValueField="ClaimTypeNo" AppendDataBoundItems="true" SelectedValue='<%# Eval("ClaimTypeNo") %>'>
                                <asp:ListItem Value="-1" Text="-- Select --" />
                            </asp:DropDownList>
                        </td>
                    </tr>
                    <tr>
                        <td id="td_SHPaidAmountH" runat="server">SH Paid Amount</td>
                        <td id="td_SHPaidAmount" runat="server"><asp:Label ID="lbl_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' /></td>
                        <td>Project ID</td>
                        <td><asp:Label ID="lbl_ProjectID" runat="server" Text='<%# Eval("ProjectID") %>' /></td>
                    </tr>
                    <tr>
                        <td>Comment</td>
                        <td colspan="3"><asp:TextBox ID="tb_Comment" runat="server" Width="400px" /></td>
                    </tr>
                </table>
                <asp:Panel ID="pn_CPC" runat="server" Visible="false">
                    <asp:Panel ID="pn_CPC_Edit" runat="server">
                        CET requested: <asp:RadioButtonList ID="rbtl_CETYesNo" runat="server" RepeatDirection="Horizontal">
                            <asp:ListItem Value="Yes" /><asp:ListItem Value="No" />
                        </asp:RadioButtonList>
                    </asp:Panel>
                    <asp:Panel ID="pn_CPC_RO" runat="server">CP corrected.</asp:Panel>
                </asp:Panel>
            </ItemTemplate>
        </samctrl:KeyedFormView>
    </asp:View>
    <asp:View ID="mvv_FPGClaimType" runat="server">
        <asp:DetailsView ID="dv_ClaimType" runat="server" DataSourceID="sql_fvSingleClaim" DataKeyNames="ClaimErrorTypeNo"
            AutoGenerateRows="false" OnDataBound="dv_ClaimType_OnDataBound">
            <Fields>
                <asp:TemplateField HeaderText="Claim Error Type"><ItemTemplate>
                    <samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="UN2000ClaimErrorType"
                        DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Claim Type"><ItemTemplate>
                    <asp:DropDownList ID="dd_ClaimType" runat="server" DataSourceID="sql_ddClaimType" DataTextField="ClaimTypeName"
                        DataValueField="ClaimTypeNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList>
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="SH Paid Amount"><ItemTemplate>
                    <asp:TextBox ID="tb_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' />
                </ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="Paid Amount" DataField="PaidAmount" ReadOnly="true" />
                <asp:TemplateField HeaderText="FE Requested"><ItemTemplate>
                    <asp:Label ID="lbl_YesNo" runat="server" Text='<%# Eval("FERequested") %>' Visible="false" />
                    <asp:Panel ID="pn_FERequestName" runat="server"><%# Eval("FERequested") %></asp:Panel>
                    <asp:Panel ID="pn_FERequest" runat="server"><asp:RadioButtonList ID="rbtl_YesNo" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="Yes" /><asp:ListItem Value="No" /></asp:RadioButtonList></asp:Panel>
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="CET Requested"><ItemTemplate>
                    <asp:Panel ID="pn_CETRequestRO" runat="server"><%# Eval("CETRequested") %></asp:Panel>
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="CET Request"><ItemTemplate>
                    <asp:Panel ID="pn_CETRequest" runat="server"><asp:RadioButtonList ID="rbtl_CETRequest" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="Yes" /><asp:ListItem Value="No" /></asp:RadioButtonList></asp:Panel>
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Network"><ItemTemplate>
                    <asp:Label ID="lbl_Network" runat="server" Text='<%# Eval("NetworkType") %>' Visible="false" />
                    <asp:RadioButtonList ID="rbtl_NetworkType" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="1" Text="In" /><asp:ListItem Value="2" Text="Out" /></asp:RadioButtonList>
                </ItemTemplate></asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:View>
</asp:MultiView>
