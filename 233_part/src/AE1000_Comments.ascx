<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="comments.ascx.cs" Inherits="SAM3_Control_AE1000_Comments" %>
<telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_Comments_gvComments" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:Parameter Name="UniqueClaimNo" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="False" Width="100%">
    <HeaderStyle HorizontalAlign="Left" />
    <AlternatingRowStyle BackColor="#EBEBEB" />
    <Columns>
        <asp:BoundField HeaderText="Date" DataField="CommentDate" DataFormatString="{0:MM/dd/yyyy HH:mm}" />
        <asp:BoundField HeaderText="From" DataField="CommentBy" />
        <asp:BoundField HeaderText="On" DataField="CommentSource" />
        <asp:BoundField HeaderText="Comments" DataField="Comments" ItemStyle-Width="600px" />
    </Columns>
</asp:GridView>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
