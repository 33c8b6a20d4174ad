<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN2000E.aspx.cs" Inherits="UN2000E" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Error</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_Error_Select" SelectCommandType="StoredProcedure"
        InsertCommand="smart.sam4_UN2000_Error_Insert" InsertCommandType="StoredProcedure"
        UpdateCommand="smart.sam4_UN2000_Error_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" DefaultValue="0" />
        </SelectParameters>
        <InsertParameters>
            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
            <asp:QueryStringParameter Name="UniqueAuditChecklistNo" QueryStringField="UACN" DefaultValue="0" />
            <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" />
            <asp:ControlParameter Name="BusinessOrgNo" ControlID="cldd_BusinessOrg" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="BOTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SOPNo" ControlID="hf_SOPUniqueNo" PropertyName="Value" />
            <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
            <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
            <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
            <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_Overpaid" PropertyName="Text" DefaultValue="0" />
            <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_Underpaid" PropertyName="Text" DefaultValue="0" />
            <asp:QueryStringParameter Name="AuditStageNo" QueryStringField="AS" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </InsertParameters>
        <UpdateParameters>
            <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
            <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" />
            <asp:ControlParameter Name="BusinessOrgNo" ControlID="cldd_BusinessOrg" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="BOTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SOPNo" ControlID="hf_SOPUniqueNo" PropertyName="Value" />
            <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
            <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
            <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
            <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_Overpaid" PropertyName="Text" DefaultValue="0" />
            <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_Underpaid" PropertyName="Text" DefaultValue="0" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_BOTeam_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="BusinessOrgNo" DefaultValue="-1" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_SOPList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_SOP_Search" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="SearchText" ControlID="tb_SearchSOP" PropertyName="Text" ConvertEmptyStringToNull="false" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:HiddenField ID="hf_SOPUniqueNo" runat="server" />
    <table>
        <tr>
            <td>Error Level</td>
            <td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="UN2000ErrorLevel"
                DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
        </tr>
        <tr>
            <td>Error Flag</td>
            <td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="UN2000ErrorFlag"
                DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                <asp:CheckBox ID="cb_Internal" runat="server" Text="Internal" /></td>
        </tr>
        <tr>
            <td>Business Org</td>
            <td><samctrl:CodeListDropDown ID="cldd_BusinessOrg" runat="server" CategoryValue="UN2000BusinessOrg" HeaderText="-- Select --"
                DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_BusinessOrg_OnSelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td>Team</td>
            <td><asp:ListBox ID="lb_TeamName" runat="server" DataSourceID="sql_TeamSearch" DataTextField="TeamName" DataValueField="BOTeamNo" Rows="4" Width="300px" />
        </tr>
        <tr>
            <td>SOP</td>
            <td><asp:TextBox ID="tb_SOPName" runat="server" ReadOnly="true" Width="300px" />
                <asp:TextBox ID="tb_SearchSOP" runat="server" />
                <asp:Button ID="bt_SearchSOP" runat="server" Text="Search" OnClick="bt_SearchSOP_Click" CausesValidation="false" />
                <asp:Panel ID="pn_SOPList" runat="server" Visible="false">
                    <samctrl:KeyedGridView ID="dgv_SOPList" runat="server" DataSourceID="sql_SOPList" AutoGenerateColumns="false" Visible="false"
                        DataKeyNames="SOPNo,SOPName" OnSelectedIndexChanged="dgv_SOPList_SelectedIndexChanged">
                        <Columns>
                            <asp:CommandField ShowSelectButton="true" CausesValidation="false" />
                            <asp:BoundField HeaderText="SOP" DataField="SOPName" />
                        </Columns>
                    </samctrl:KeyedGridView>
                </asp:Panel></td>
        </tr>
        <tr><td>SOP Step</td><td><asp:TextBox ID="tb_SOPStep" runat="server" /></td></tr>
        <tr><td>Vantive</td><td><asp:TextBox ID="tb_Vantive" runat="server" /></td></tr>
        <tr>
            <td><asp:Label ID="lbl_Overpaid" runat="server" Text="Overpaid" /></td>
            <td><asp:TextBox ID="tb_Overpaid" runat="server" />
                <asp:Label ID="lbl_Underpaid" runat="server" Text="Underpaid" />
                <asp:TextBox ID="tb_Underpaid" runat="server" />
                <asp:CustomValidator ID="cv_tb_CheckUnderOver" runat="server" OnServerValidate="cv_tb_CheckUnderOver_OnServerValidate"
                    Display="Dynamic" ErrorMessage="Enter either an overpaid or an underpaid amount (none for an internal error)." />
                <asp:CustomValidator ID="cv_FinancialError" runat="server" OnServerValidate="cv_FinancialError_ServerValidate"
                    Display="Dynamic" ErrorMessage="This claim already has a financial error." /></td>
        </tr>
        <tr><td>Comments</td><td><asp:TextBox ID="tb_ErrorComments" runat="server" TextMode="MultiLine" Rows="4" Width="400px" /></td></tr>
    </table>
    <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" Visible="false" />
    <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" Visible="false" />
</form>
</body>
</html>
