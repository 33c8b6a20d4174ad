<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="un2000r.aspx.cs" Inherits="UN2000R" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Response</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_Response" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_Response_Select" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam4_UN2000_Response_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" DefaultValue="0" />
        </SelectParameters>
        <UpdateParameters>
            <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
            <asp:ControlParameter Name="Response" ControlID="rbl_Response" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RemovalReasonNo" ControlID="clrbl_RemovalReason" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="CPAgreeReasonNo" ControlID="clrbl_CPAgreeReason" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Driver" ControlID="dd_Driver" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RootCause1" ControlID="dd_RootCause1" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RootCause2" ControlID="dd_RootCause2" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RootCause3" ControlID="dd_RootCause3" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="CPOwned" ControlID="clrbl_CPOwned" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Comments" ControlID="tb_Comment" PropertyName="Text" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
            <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_rblResponse" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_ResponseOption_List" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_ddDriver" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_RootCause_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="BOTeamNo" DefaultValue="0" /><asp:Parameter Name="Level" DefaultValue="0" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ddRootCause1" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_RootCause_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="BOTeamNo" DefaultValue="0" /><asp:Parameter Name="Level" DefaultValue="1" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ddRootCause2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_RootCause_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="BOTeamNo" DefaultValue="0" /><asp:Parameter Name="Level" DefaultValue="1" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ddRootCause3" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_RootCause_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="BOTeamNo" DefaultValue="0" /><asp:Parameter Name="Level" DefaultValue="1" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_Response" runat="server">
        <table>
            <tr><td>Business Org</td><td><asp:Label ID="lbl_BusinessOrg" runat="server" /></td>
                <td>ER Team</td><td><asp:Label ID="lbl_ERTeam" runat="server" /></td></tr>
            <tr><td>Response</td><td colspan="3">
                <asp:RadioButtonList ID="rbl_Response" runat="server" DataSourceID="sql_rblResponse" DataTextField="ResponseName" DataValueField="Response"
                    RepeatDirection="Horizontal" AutoPostBack="true" OnDataBound="rblResponse_OnDataBound" OnSelectedIndexChanged="rblResponse_OnSelectedIndexChanged" />
</td></tr>
        </table>
        <asp:Panel ID="pn_RemovalReason" runat="server" Visible="false">
            Removal reason: <samctrl:CodeListRadioButtonList ID="clrbl_RemovalReason" runat="server" CategoryValue="UN2000RemovalReason"
                DataTextField="LookupTitle" DataValueField="LookupCode" />
        </asp:Panel>
        <asp:Panel ID="pn_CPAgreeReason" runat="server" Visible="false">
            Agree reason: <samctrl:CodeListRadioButtonList ID="clrbl_CPAgreeReason" runat="server" CategoryValue="UN2000CPAgreeReason"
                DataTextField="LookupTitle" DataValueField="LookupCode" />
        </asp:Panel>
        <asp:Panel ID="pn_VRRootCauseInput" runat="server" Visible="false">
            <table>
                <tr><td>Driver</td><td><asp:DropDownList ID="dd_Driver" runat="server" DataSourceID="sql_ddDriver" DataTextField="RootCauseName"
                    DataValueField="RootCauseNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList></td></tr>
                <tr><td>Root Cause 1</td><td><asp:DropDownList ID="dd_RootCause1" runat="server" DataSourceID="sql_ddRootCause1" DataTextField="RootCauseName"
                    DataValueField="RootCauseNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList></td></tr>
                <tr><td>Root Cause 2</td><td><asp:DropDownList ID="dd_RootCause2" runat="server" DataSourceID="sql_ddRootCause2" DataTextField="RootCauseName"
                    DataValueField="RootCauseNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList></td></tr>
                <tr><td>Root Cause 3</td><td><asp:DropDownList ID="dd_RootCause3" runat="server" DataSourceID="sql_ddRootCause3" DataTextField="RootCauseName"
                    DataValueField="RootCauseNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList></td></tr>
                <tr><td>CP Owned</td><td><samctrl:CodeListRadioButtonList ID="clrbl_CPOwned" runat="server" CategoryValue="UN2000CPOwned"
                    DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></td></tr>
            </table>
        </asp:Panel>
        <table>
            <tr><td>Comment</td><td><asp:TextBox ID="tb_Comment" runat="server" TextMode="MultiLine" Rows="3" Width="400px" /></td></tr>
        </table>
        <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Response" OnCommand="bt_Click" />
        <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close" OnCommand="bt_Click" CausesValidation="false" />
    </asp:Panel>
</form>
</body>
</html>
