<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="az1000_error.ascx.cs" Inherits="AZ1000_Error" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_mn_Tab_ErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam3_E_AZ_ErrorTab" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" Type="Int32" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_CLTitle" runat="server" Text="Errors" Font-Bold="true"></asp:Label>
<asp:Menu ID="mn_Tab_ErrorCode" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_Tab_ErrorCode_OnMenuItemClick"></asp:Menu>
<telririx:PhoenixSqlDataSource ID="sql_fv_SingleError" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam3_E_AZ_SingleError" SelectCommandType="StoredProcedure"
    UpdateCommand="smart.sam3_E_AZ_SingleError_Update" UpdateCommandType="StoredProcedure" OnUpdating="sql_fv_SingleError_OnUpdating">
    <SelectParameters><asp:ControlParameter Name="UniqueErrorNo" ControlID="mn_Tab_ErrorCode" PropertyName="SelectedValue" Type="Int32" />
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" Type="Int32" /></SelectParameters>
    <UpdateParameters>
        <asp:Parameter Name="SOPNo" Type="Int32" />
        <asp:Parameter Name="RootCause" Type="String" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_SOPName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" CancelSelectOnNullParameter="false"
    SelectCommand="smart.sam3_E_AZ_SOPName" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="SOPTopicNo" Type="Int32" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_Screen" runat="server">
<asp:FormView ID="fv_SingleError" runat="server" DataSourceID="sql_fv_SingleError" DataKeyNames="UniqueErrorNo" OnDataBound="fv_SingleError_OnDataBound">
    <EmptyDataTemplate>No error on this claim.</EmptyDataTemplate>
    <ItemTemplate>
        <table>
            <tr><td>Error</td><td><asp:Label ID="lbl_ErrorCode" runat="server" Text='<%# Eval("ErrorCode") + " " + Eval("ErrorDescription") %>'></asp:Label></td></tr>
            <tr><td>SOP</td><td><asp:Label ID="lbl_SOPName" runat="server" Text='<%# Eval("SOPTopic") + " / " + Eval("SOPName") %>'></asp:Label></td></tr>
            <tr><td>Root cause</td><td><asp:Label ID="lbl_RootCause" runat="server" Text='<%# Eval("RootCause") %>'></asp:Label></td></tr>
        </table>
    </ItemTemplate>
    <EditItemTemplate>
        <table>
            <tr><td>Error</td><td><asp:Label ID="lbl_ErrorCode" runat="server" Text='<%# Eval("ErrorCode") + " " + Eval("ErrorDescription") %>'></asp:Label></td></tr>
            <tr><td>SOP topic</td><td><samctrl:CodeListListBox ID="cllb_SOPTopic" runat="server" CategoryValue="E_SOPTopic" DataTextField="LookupTitle" DataValueField="LookupCode" Rows="4"
                AutoPostBack="True" OnSelectedIndexChanged="cllb_SOPTopic_OnSelectedIndexChanged" SelectedValue='<%# Eval("SOPTopicNo") %>' /></td></tr>
            <tr><td>SOP</td><td><asp:ListBox ID="lb_SOPName" runat="server" DataSourceID="sql_SOPName" DataTextField="SOPName" DataValueField="SOPNo" Rows="4" />
                <asp:Label ID="lbl_SOPNo" runat="server" Text='<%# Eval("SOPNo") %>' Visible="false"></asp:Label></td></tr>
            <tr><td>Root cause</td><td><asp:TextBox ID="tb_RootCause" runat="server" TextMode="MultiLine" Rows="3" Columns="60" Text='<%# Bind("RootCause") %>'></asp:TextBox></td></tr>
        </table>
        <asp:Button ID="bt_SaveErrorInput" runat="server" Text="Save error" CommandName="SaveErrorInput" OnCommand="bt_OnCommand" />
    </EditItemTemplate>
</asp:FormView>
</asp:Panel>
