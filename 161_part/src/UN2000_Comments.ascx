<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN2000_Comments.ascx.cs" Inherits="SAM3_Control_UN2000_Comments" %>
<telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_Comments_List" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:Parameter Name="UniqueClaimNo" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:Label ID="lbl_Comments" runat="server" Text="Comments" Font-Bold="true"></asp:Label>
<samctrl:KeyedGridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="false"
    EmptyDataText="No comments." Width="100%">
    <Columns>
        <asp:BoundField HeaderText="Date" DataField="CommentDate" />
        <asp:BoundField HeaderText="By" DataField="CommentBy" />
        <asp:BoundField HeaderText="Stage" DataField="AuditStageName" />
        <asp:BoundField HeaderText="Comment" DataField="Comment" />
    </Columns>
</samctrl:KeyedGridView>
