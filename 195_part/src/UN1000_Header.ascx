<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN1000_Header.ascx.cs" Inherits="SAM3_Control_UN1000_Header" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<asp:HiddenField ID="hf_ErrorCount" runat="server" />
<asp:HiddenField ID="hf_TotalErrorAmount" runat="server" />
<asp:HiddenField ID="hf_InternalErrorCount" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_fvSingleClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="sam3_Audit_Open_Header" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddClaimType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="sam3_Audit_Open_ClaimType" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_rptDCNNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="sam3_Audit_DCN_List" SelectCommandType="StoredProcedure"
    InsertCommand="sam3_Audit_DCN_Insert" InsertCommandType="StoredProcedure"
    DeleteCommand="sam3_Audit_DCN_Delete" DeleteCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
    <InsertParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" />
        <asp:Parameter Name="ExtValue" />
    </InsertParameters>
    <DeleteParameters>
        <asp:Parameter Name="UniqueNo" />
    </DeleteParameters>
</telririx:PhoenixSqlDataSource>
<samctrl:KeyedFormView ID="fv_SingleClaim" runat="server" DataSourceID="sql_fvSingleClaim" DataKeyNames="ClaimID,UniqueClaimNo" Width="100%"
    OnDataBound="fv_SingleClaim_OnDataBound">
    <ItemTemplate>
        <table width="100%">
            <tr>
                <td>Claim ID: <asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></td>
                <td>Sample: <asp:Label ID="lbl_SampleName" runat="server" Text='<%# Eval("SampleName") %>' /></td>
                <td>Member: <asp:Label ID="lbl_MemberName" runat="server" Text='<%# Eval("MemberName") %>' /></td>
                <td>Provider: <asp:Label ID="lbl_ProviderName" runat="server" Text='<%# Eval("ProviderName") %>' /></td>
            </tr>
            <tr>
                <td>Paid: <asp:Label ID="lbl_PaidAmount" runat="server" Text='<%# Eval("PaidAmount", "{0:C}") %>' />
                    <asp:Label ID="lbl_PaidAmountNoFormat" runat="server" Text='<%# Eval("PaidAmount") %>' Visible="false" /></td>
                <td>Processor: <asp:Label ID="lbl_ProcessorID_Only" runat="server" Text='<%# Eval("ProcessorID") %>' />
                    <asp:CustomValidator ID="cv_tbCheckProcessorID" runat="server" OnServerValidate="cvtbCheckProcessorID_OnServerValidate"
                        ErrorMessage="A manual claim needs a processor ID." Display="Dynamic" /></td>
                <td>Adjudication: <asp:Label ID="lbl_AdjudicationType" runat="server" Text='<%# Eval("AdjudicationType") %>' /></td>
                <td>Stage: <asp:Label ID="lbl_AuditStage" runat="server" Text='<%# Eval("AuditStage") %>' /></td>
            </tr>
        </table>
    </ItemTemplate>
</samctrl:KeyedFormView>
<asp:MultiView ID="mv_ClaimType" runat="server">
    <asp:View ID="mvv_PAClaimType" runat="server">
        <samctrl:KeyedFormView ID="fv_PAClaimType" runat="server" DataSourceID="sql_ddClaimType" DataKeyNames="ClaimErrorTypeNo">
            <ItemTemplate>
                Claim Error Type: <asp:Label ID="lbl_ClaimErrorType" runat="server" Text='<%# Eval("ClaimErrorType") %>' />
                Claim Type: <asp:Label ID="lbl_ClaimType" runat="server" Text='<%# Eval("ClaimType") %>' />
                SH Paid Amount: <asp:Label ID="lbl_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' />
                Project ID: <asp:Label ID="lbl_ProjectID" runat="server" Text='<%# Eval("ProjectID") %>' />
            </ItemTemplate>
            <EditItemTemplate>
                Claim Error Type:
                <samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="ClaimErrorType" DataTextField="LookupTitle"
                    DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("ClaimErrorTypeNo") %>' />
                <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" OnServerValidate="cvclrblClaimErrorType_OnServerValidate"
                    ErrorMessage="The claim error type does not fit the errors." Display="Dynamic" />
                Claim Type:
                <samctrl:CodeListDropDown ID="dd_ClaimType" runat="server" CategoryValue="ClaimType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- Select --" />
                SH Paid Amount: <asp:TextBox ID="tb_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' />
                COB Type: <samctrl:CodeListDropDown ID="cldd_COBType" runat="server" CategoryValue="COBType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- Select --" />
                COB Ind: <samctrl:CodeListDropDown ID="cldd_COBIND" runat="server" CategoryValue="COBIND" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- Select --" />
                Project ID: <asp:TextBox ID="tb_ProjectID" runat="server" Text='<%# Eval("ProjectID") %>' />
                DCN: <asp:TextBox ID="tb_DCNNo" runat="server" />
                <asp:CustomValidator ID="cv_cblDCNNo" runat="server" OnServerValidate="cvcblDCNNo_OnServerValidate" ErrorMessage="DCN must be a number." Display="Dynamic" />
                <asp:Button ID="bt_AddDCNNo" runat="server" Text="Add" CommandName="Add_DCNNo" OnCommand="btLogin_OnCommand" />
                <asp:Button ID="bt_RemoveDCNNo" runat="server" Text="Remove" CommandName="Remove_DCNNo" OnCommand="btLogin_OnCommand" CausesValidation="false" />
                <asp:CheckBoxList ID="cbl_DCNNo" runat="server" DataSourceID="sql_rptDCNNo" DataTextField="ExtValue" DataValueField="UniqueNo" />
                <asp:CheckBoxList ID="cbl_OriginDCNNo" runat="server" DataSourceID="sql_rptDCNNo" DataTextField="ExtValue" DataValueField="UniqueNo" Visible="false" />
            </EditItemTemplate>
        </samctrl:KeyedFormView>
    </asp:View>
    <asp:View ID="mvv_FPGClaimType" runat="server">
        <samctrl:KeyedDetailsView ID="dv_ClaimType" runat="server" DataSourceID="sql_ddClaimType" DataKeyNames="ClaimErrorTypeNo" AutoGenerateRows="False"
            OnDataBound="dv_ClaimType_OnDataBound">
            <Fields>
                <asp:TemplateField HeaderText="Claim Error Type">
                    <ItemTemplate><asp:Label ID="lbl_ClaimErrorType" runat="server" Text='<%# Eval("ClaimErrorType") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <samctrl:CodeListRadioButtonList ID="clrbl_ClaimErrorType" runat="server" CategoryValue="ClaimErrorType" DataTextField="LookupTitle"
                            DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("ClaimErrorTypeNo") %>' />
                        <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" OnServerValidate="cvclrblClaimErrorType_OnServerValidate"
                            ErrorMessage="The claim error type does not fit the errors." Display="Dynamic" />
                        <asp:CustomValidator ID="cv_ClaimErrorTypeWithOnlyInternalError" runat="server" OnServerValidate="cvClaimErrorTypeWithOnlyInternalError_OnServerValidate"
                            ErrorMessage="With internal errors only, the claim error type must be 2." Display="Dynamic" />
                    </EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Claim Type">
                    <ItemTemplate><asp:Label ID="lbl_ClaimType" runat="server" Text='<%# Eval("ClaimType") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <samctrl:CodeListDropDown ID="dd_ClaimType" runat="server" CategoryValue="ClaimType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- Select --" />
                        <asp:CompareValidator ID="cv_ddClaimType" runat="server" ControlToValidate="dd_ClaimType" Operator="NotEqual" ValueToCompare="-1"
                            ErrorMessage="Choose a claim type." Display="Dynamic" />
                    </EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="SH Paid Amount">
                    <ItemTemplate><asp:Label ID="lbl_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' /></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="FE Requested">
                    <ItemTemplate>
                        <asp:RadioButtonList ID="rbtl_YesNo" runat="server" RepeatDirection="Horizontal" Enabled="false">
                            <asp:ListItem Value="True">Yes</asp:ListItem><asp:ListItem Value="False">No</asp:ListItem>
                        </asp:RadioButtonList>
                    </ItemTemplate>
                    <EditItemTemplate>
                        <asp:RadioButtonList ID="rbtl_YesNo" runat="server" RepeatDirection="Horizontal">
                            <asp:ListItem Value="True">Yes</asp:ListItem><asp:ListItem Value="False">No</asp:ListItem>
                        </asp:RadioButtonList>
                    </EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Category">
                    <ItemTemplate><asp:Label ID="lbl_Category" runat="server" Text='<%# Eval("Category") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_Category" runat="server" CategoryValue="DCCategory" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- Select --" />
                    </EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="CET Requested">
                    <ItemTemplate>
                        <asp:Panel ID="pn_CETRequestRO" runat="server"><asp:Label ID="lbl_CETRequest" runat="server" Text='<%# Eval("CETRequested") %>' /></asp:Panel>
                        <asp:Panel ID="pn_CETRequest" runat="server" Visible="false">
                            <asp:RadioButtonList ID="rbtl_CETYesNo" runat="server" RepeatDirection="Horizontal">
                                <asp:ListItem Value="True">Yes</asp:ListItem><asp:ListItem Value="False">No</asp:ListItem>
                            </asp:RadioButtonList>
                        </asp:Panel>
                    </ItemTemplate>
                    <EditItemTemplate>
                        <asp:Panel ID="pn_CETRequestRO" runat="server"><asp:Label ID="lbl_CETRequest" runat="server" Text='<%# Eval("CETRequested") %>' /></asp:Panel>
                        <asp:Panel ID="pn_CETRequest" runat="server" Visible="false">
                            <asp:RadioButtonList ID="rbtl_CETYesNo" runat="server" RepeatDirection="Horizontal">
                                <asp:ListItem Value="True">Yes</asp:ListItem><asp:ListItem Value="False">No</asp:ListItem>
                            </asp:RadioButtonList>
                        </asp:Panel>
                    </EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Comment">
                    <ItemTemplate><asp:TextBox ID="tb_Comment" runat="server" Text='<%# Eval("Comment") %>' TextMode="MultiLine" /></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_Comment" runat="server" Text='<%# Eval("Comment") %>' TextMode="MultiLine" /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Network">
                    <ItemTemplate><asp:Label ID="lbl_Network" runat="server" Text='<%# Eval("NetworkTypeNo") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <asp:Label ID="lbl_Network" runat="server" Text='<%# Eval("NetworkTypeNo") %>' Visible="false" />
                        <asp:RadioButtonList ID="rbtl_NetworkType" runat="server" RepeatDirection="Horizontal">
                            <asp:ListItem Value="1">In Network</asp:ListItem><asp:ListItem Value="2">Out of Network</asp:ListItem>
                        </asp:RadioButtonList>
                        <asp:RequiredFieldValidator ID="rfv_rbtlNetworkType" runat="server" ControlToValidate="rbtl_NetworkType" ErrorMessage="Choose the network." Display="Dynamic" />
                    </EditItemTemplate>
                </asp:TemplateField>
            </Fields>
        </samctrl:KeyedDetailsView>
    </asp:View>
</asp:MultiView>
