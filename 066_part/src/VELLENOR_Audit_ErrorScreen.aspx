<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_Audit_ErrorScreen.aspx.cs" Inherits="VELLENOR_Audit_ErrorScreen" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>VELLENOR Error</title></head>
<body>
<form id="form1" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_Audit_Error_Select" SelectCommandType="StoredProcedure"
    InsertCommand="smart.VELLENOR_Audit_Error_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="smart.VELLENOR_Audit_Error_Update" UpdateCommandType="StoredProcedure">
    <SelectParameters>
        <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
    </SelectParameters>
    <InsertParameters>
        <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
        <asp:ControlParameter Name="BusinessOrgNo" ControlID="cldd_BusinessOrg" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="BOTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="NHErrorTypeNo" ControlID="clrbt_ErrorType" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPNo" ControlID="hf_SOPUniqueNo" PropertyName="Value" />
        <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
        <asp:ControlParameter Name="Driver" ControlID="dd_Driver" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RootCause1" ControlID="dd_RootCause1" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RootCause2" ControlID="dd_RootCause2" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RootCause3" ControlID="dd_RootCause3" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </InsertParameters>
    <UpdateParameters>
        <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
        <asp:ControlParameter Name="BusinessOrgNo" ControlID="cldd_BusinessOrg" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="BOTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="NHErrorTypeNo" ControlID="clrbt_ErrorType" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPNo" ControlID="hf_SOPUniqueNo" PropertyName="Value" />
        <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
        <asp:ControlParameter Name="Driver" ControlID="dd_Driver" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RootCause1" ControlID="dd_RootCause1" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RootCause2" ControlID="dd_RootCause2" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RootCause3" ControlID="dd_RootCause3" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_TeamList" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="BusinessOrgNo" DefaultValue="0" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_SOPList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_SOPSearch" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters><asp:ControlParameter Name="SOPName" ControlID="tb_SearchSOP" PropertyName="Text" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<table>
  <tr><td>Business unit</td><td><samctrl:CodeListDropDown ID="cldd_BusinessOrg" runat="server" CategoryValue="M1_BusinessOrg" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode"
        AutoPostBack="true" OnSelectedIndexChanged="cldd_BusinessOrg_OnSelectedIndexChanged" /></td></tr>
  <tr><td>Team</td><td><asp:ListBox ID="lb_TeamName" runat="server" DataSourceID="sql_TeamSearch" DataTextField="TeamName" DataValueField="BOTeamNo" Rows="3" /></td></tr>
  <tr><td>Error type</td><td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorType" runat="server" CategoryValue="M1_ErrorType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></td></tr>
  <tr><td>Error flag</td><td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="M1_ErrorFlag" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></td></tr>
  <tr><td>Error level</td><td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="M1_ErrorLevel" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></td></tr>
  <tr><td>SOP</td><td><asp:HiddenField ID="hf_SOPUniqueNo" runat="server" />
        <asp:TextBox ID="tb_SOPName" runat="server" ReadOnly="true" /> step <asp:TextBox ID="tb_SOPStep" runat="server" Columns="6" />
        <asp:TextBox ID="tb_SearchSOP" runat="server" /><asp:Button ID="bt_SearchSOP" runat="server" Text="Find SOP" OnClick="bt_SearchSOP_Click" CausesValidation="false" />
        <asp:Panel ID="pn_SOPList" runat="server" Visible="false">
            <asp:GridView ID="dgv_SOPList" runat="server" DataSourceID="sql_SOPList" AutoGenerateColumns="false" DataKeyNames="SOPNo,SOPName"
                OnSelectedIndexChanged="dgv_SOPList_SelectedIndexChanged">
                <EmptyDataTemplate>No SOP found.</EmptyDataTemplate>
                <Columns>
                    <asp:CommandField ShowSelectButton="true" SelectText="Choose" />
                    <asp:BoundField HeaderText="SOP" DataField="SOPName" />
                </Columns>
            </asp:GridView>
        </asp:Panel></td></tr>
  <tr><td>Driver</td><td><asp:DropDownList ID="dd_Driver" runat="server">
        <asp:ListItem Value="" Text="" /><asp:ListItem Value="People" /><asp:ListItem Value="Process" /><asp:ListItem Value="System" /></asp:DropDownList></td></tr>
  <tr><td>Root causes</td><td>
        <asp:DropDownList ID="dd_RootCause1" runat="server"><asp:ListItem Value="" Text="" /><asp:ListItem Value="Keying" /><asp:ListItem Value="Training" /><asp:ListItem Value="Edit missing" /><asp:ListItem Value="Policy" /></asp:DropDownList>
        <asp:DropDownList ID="dd_RootCause2" runat="server"><asp:ListItem Value="" Text="" /><asp:ListItem Value="Keying" /><asp:ListItem Value="Training" /><asp:ListItem Value="Edit missing" /><asp:ListItem Value="Policy" /></asp:DropDownList>
        <asp:DropDownList ID="dd_RootCause3" runat="server"><asp:ListItem Value="" Text="" /><asp:ListItem Value="Keying" /><asp:ListItem Value="Training" /><asp:ListItem Value="Edit missing" /><asp:ListItem Value="Policy" /></asp:DropDownList>
        <asp:CustomValidator ID="cv_dd_RootCause2" runat="server" OnServerValidate="cv_dd_RootCause2_ServerValidate" EnableClientScript="false" Display="Dynamic"
            ErrorMessage="Choose the second root cause before the third." /></td></tr>
  <tr><td>Comments</td><td><asp:TextBox ID="tb_ErrorComments" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
</table>
<asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" Visible="false" />
<asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" Visible="false" />
</form>
</body>
</html>
