<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN1100_Comments.ascx.cs" Inherits="SAM3_Control_UN1100_Comments" %>
<telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="sam3_Audit_Comment_List" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:Parameter Name="UniqueClaimNo" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_Comments" runat="server" Text="Comments" Font-Bold="true" />
<samctrl:KeyedGridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="False">
    <Columns>
        <asp:BoundField DataField="DateEntered" HeaderText="Date" />
        <asp:BoundField DataField="CommentBy" HeaderText="By" />
        <asp:BoundField DataField="Comments" HeaderText="Comments" ItemStyle-Width="600px" />
    </Columns>
</samctrl:KeyedGridView>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
