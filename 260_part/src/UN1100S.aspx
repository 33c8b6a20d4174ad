<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1100S.aspx.cs" Inherits="UN1100S" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1100S</title>
</head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_ManualDataEntry" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_Open_UNe_Manual_Get" SelectCommandType="StoredProcedure"
        InsertCommand="sam3_Audit_Open_UNe_Manual_Save" InsertCommandType="StoredProcedure"
        UpdateCommand="sam3_Audit_Open_UNe_Manual_Save" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" />
        </SelectParameters>
        <InsertParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </InsertParameters>
        <UpdateParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_CheckRule" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_Open_UNe_Manual_CheckRule" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="VendorSampleID" />
            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_ManualDataEntry" runat="server" DataSourceID="sql_ManualDataEntry" DataKeyNames="UniqueClaimNo"
        AutoGenerateRows="False" EmptyDataText="No claim.">
        <Fields>
            <asp:BoundField DataField="UniqueClaimNo" HeaderText="Unique Claim #" ReadOnly="True" InsertVisible="False" />
            <asp:TemplateField HeaderText="Vendor Sample ID">
                <ItemTemplate><asp:Label ID="lbl_VendorSampleID" runat="server" Text='<%# Eval("VendorSampleID") %>' /></ItemTemplate>
                <EditItemTemplate>
                    <asp:TextBox ID="tb_VendorSampleID" runat="server" Text='<%# Bind("VendorSampleID") %>' />
                    <asp:CustomValidator ID="cv_tbVendorSampleID" runat="server" Display="Dynamic" EnableClientScript="false" ErrorMessage="Vendor Sample ID is already in use or blank."
                        OnServerValidate="cvtbVendorSampleID_OnServerValidate" ForeColor="Red" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:TextBox ID="tb_VendorSampleID" runat="server" Text='<%# Bind("VendorSampleID") %>' />
                    <asp:CustomValidator ID="cv_tbVendorSampleID" runat="server" Display="Dynamic" EnableClientScript="false" ErrorMessage="Vendor Sample ID is already in use or blank."
                        OnServerValidate="cvtbVendorSampleID_OnServerValidate" ForeColor="Red" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="ClaimID" HeaderText="Claim ID (DCN)" />
            <asp:BoundField DataField="MemberID" HeaderText="Member ID" />
            <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" />
            <asp:BoundField DataField="PaidDate" HeaderText="Paid Date" DataFormatString="{0:d}" ApplyFormatInEditMode="True" />
            <asp:BoundField DataField="Comments" HeaderText="Comments" />
        </Fields>
    </asp:DetailsView>
    <asp:Button ID="bt_InsertClaim" runat="server" Text="Save" CommandName="InsertClaim" OnCommand="bt_OnCommand" />
    <asp:Button ID="bt_UpdateClaim" runat="server" Text="Update" CommandName="UpdateClaim" OnCommand="bt_OnCommand" />
</form>
</body>
</html>
