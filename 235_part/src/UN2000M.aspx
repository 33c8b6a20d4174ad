<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN2000M.aspx.cs" Inherits="UN2000M" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Root Cause</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_rblResponse" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_ResponseOption_List" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_Response" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_Response_Select" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam4_UN2000_RootCause_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" DefaultValue="0" />
        </SelectParameters>
        <UpdateParameters>
            <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
            <asp:ControlParameter Name="Driver" ControlID="dd_Driver" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RootCause1" ControlID="dd_RootCause1" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RootCause2" ControlID="dd_RootCause2" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RootCause3" ControlID="dd_RootCause3" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="CPOwned" ControlID="clrbl_CPOwned" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Comments" ControlID="tb_Comment" PropertyName="Text" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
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
            <tr><td><asp:Label ID="lbl_BusinessOrgH" runat="server" Text="Business Org" /></td><td><asp:Label ID="lbl_BusinessOrg" runat="server" /></td>
                <td><asp:Label ID="lbl_ERTeamH" runat="server" Text="ER Team" /></td><td><asp:Label ID="lbl_ERTeam" runat="server" /></td></tr>
        </table>
        <asp:Panel ID="pn_VRRootCauseInput" runat="server">
            <table>
                <tr><td><asp:Label ID="lbl_Driver" runat="server" Text="Driver" /></td>
                    <td><asp:DropDownList ID="dd_Driver" runat="server" DataSourceID="sql_ddDriver" DataTextField="RootCauseName"
                        DataValueField="RootCauseNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList>
                        <asp:CompareValidator ID="cv_cldd_Driver" runat="server" ControlToValidate="dd_Driver" ValueToCompare="-1" Operator="NotEqual"
                            ErrorMessage="Required" Display="Dynamic" /></td></tr>
                <tr><td><asp:Label ID="lbl_RootCause1" runat="server" Text="Root Cause 1" /></td>
                    <td><asp:DropDownList ID="dd_RootCause1" runat="server" DataSourceID="sql_ddRootCause1" DataTextField="RootCauseName"
                        DataValueField="RootCauseNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList>
                        <asp:CompareValidator ID="cv_cldd_RootCause1" runat="server" ControlToValidate="dd_RootCause1" ValueToCompare="-1" Operator="NotEqual"
                            ErrorMessage="Required" Display="Dynamic" /></td></tr>
                <tr><td><asp:Label ID="lbl_RootCause2" runat="server" Text="Root Cause 2" /></td>
                    <td><asp:DropDownList ID="dd_RootCause2" runat="server" DataSourceID="sql_ddRootCause2" DataTextField="RootCauseName"
                        DataValueField="RootCauseNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList></td></tr>
                <tr><td><asp:Label ID="lbl_RootCause3" runat="server" Text="Root Cause 3" /></td>
                    <td><asp:DropDownList ID="dd_RootCause3" runat="server" DataSourceID="sql_ddRootCause3" DataTextField="RootCauseName"
                        DataValueField="RootCauseNo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList></td></tr>
                <tr><td><asp:Label ID="lbl_CPOwned" runat="server" Text="CP Owned" /></td>
                    <td><samctrl:CodeListRadioButtonList ID="clrbl_CPOwned" runat="server" CategoryValue="UN2000CPOwned"
                        DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                        <asp:RequiredFieldValidator ID="rfv_clrblCPOwned" runat="server" ControlToValidate="clrbl_CPOwned" ErrorMessage="Required" Display="Dynamic" /></td></tr>
            </table>
        </asp:Panel>
        <table>
            <tr><td><asp:Label ID="lbl_Comment" runat="server" Text="Comment" /></td>
                <td><asp:TextBox ID="tb_Comment" runat="server" TextMode="MultiLine" Rows="3" Width="400px" />
                    <asp:RequiredFieldValidator ID="rfv_tb_Comment" runat="server" ControlToValidate="tb_Comment" ErrorMessage="Required" Display="Dynamic" /></td></tr>
        </table>
        <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Response" OnCommand="bt_Click" />
        <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close" OnCommand="bt_Click" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server">
        <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
        <asp:Label ID="lbl_ErrorMessage1" runat="server" ForeColor="Red" />
    </asp:Panel>
</form>
</body>
</html>
