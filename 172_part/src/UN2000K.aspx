<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN2000K.aspx.cs" Inherits="UN2000K" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Claim Details</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_dvBenefitInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_ClaimDetail_Select" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam4_UN2000_ClaimDetail_Benefit_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_dvProviderInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_ClaimDetail_Select" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam4_UN2000_ClaimDetail_Provider_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_dvClaimDocDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_ClaimDetail_Select" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam4_UN2000_ClaimDetail_Doc_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_dvClaimDocDetail2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_ClaimDetail_Select" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam4_UN2000_ClaimDetail_DCP_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" /></SelectParameters>
        <UpdateParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_BenefitInfo" runat="server" DataSourceID="sql_dvBenefitInfo" DataKeyNames="UniqueClaimNo"
        DefaultMode="Edit" AutoGenerateRows="false" HeaderText="Benefit">
        <Fields>
            <asp:BoundField HeaderText="Benefit Plan" DataField="BenefitPlan" />
            <asp:BoundField HeaderText="Benefit Code" DataField="BenefitCode" />
        </Fields>
    </asp:DetailsView>
    <asp:DetailsView ID="dv_ProviderInfo" runat="server" DataSourceID="sql_dvProviderInfo" DataKeyNames="UniqueClaimNo"
        DefaultMode="Edit" AutoGenerateRows="false" HeaderText="Provider">
        <Fields>
            <asp:BoundField HeaderText="Provider ID" DataField="ProviderID" />
            <asp:BoundField HeaderText="Provider Name" DataField="ProviderName" />
        </Fields>
    </asp:DetailsView>
    <asp:DetailsView ID="dv_ClaimDocDetail" runat="server" DataSourceID="sql_dvClaimDocDetail" DataKeyNames="UniqueClaimNo"
        DefaultMode="Edit" AutoGenerateRows="false" HeaderText="Document">
        <Fields>
            <asp:BoundField HeaderText="Document Type" DataField="DocType" />
            <samctrl:SteadyBoundField HeaderText="Received Date" DataField="ReceivedDate" DataFormatString="{0:MM/dd/yyyy}" ApplyFormatInEditMode="true" />
        </Fields>
    </asp:DetailsView>
    <asp:DetailsView ID="dv_ClaimDocDetail2" runat="server" DataSourceID="sql_dvClaimDocDetail2" DataKeyNames="UniqueClaimNo"
        DefaultMode="Edit" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField HeaderText="DCP Roll">
                <EditItemTemplate>
                    <asp:RadioButtonList ID="rbtl_DCP_Roll" runat="server" RepeatDirection="Horizontal" AutoPostBack="true"
                        OnSelectedIndexChanged="rbtl_OnSelectedIndexChanged" SelectedValue='<%# Bind("DCPRoll") %>'>
                        <asp:ListItem Value="True" Text="Yes" /><asp:ListItem Value="False" Text="No" />
                    </asp:RadioButtonList>
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Comments">
                <EditItemTemplate>
                    <asp:TextBox ID="tb_Comments" runat="server" Text='<%# Bind("DCPComments") %>' Width="300px" />
                    <asp:RequiredFieldValidator ID="rfv_tbComments" runat="server" ControlToValidate="tb_Comments" Enabled="false"
                        ErrorMessage="A DCP roll needs a comment." Display="Dynamic" />
                    <asp:CompareValidator ID="rfv_tbComments_Null" runat="server" ControlToValidate="tb_Comments" Enabled="false"
                        Operator="Equal" ValueToCompare="" ErrorMessage="No comment without a DCP roll." Display="Dynamic" />
                </EditItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    <asp:Button ID="bt_SaveDetail" runat="server" Text="Save" CommandName="SaveDetail" OnCommand="dv_OnCommand" />
</form>
</body>
</html>
