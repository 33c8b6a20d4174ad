<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AE1000E.aspx.cs" Inherits="AE1000E" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error Charge</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ErrorCharge" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Error Charge" Font-Bold="True" /></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000E_Submit_Select" SelectCommandType="StoredProcedure"
    InsertCommand="smart.AE1000E_Submit_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="smart.AE1000E_Submit_Update" UpdateCommandType="StoredProcedure">
    <SelectParameters>
        <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
    </SelectParameters>
    <InsertParameters>
        <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
        <asp:QueryStringParameter Name="AuditStageNo" QueryStringField="AS" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_OverPaid" PropertyName="Text" />
        <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_UnderPaid" PropertyName="Text" />
        <asp:ControlParameter Name="ERTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPNo" ControlID="lb_SOPName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
        <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
        <asp:ControlParameter Name="Comments" ControlID="tb_Comments" PropertyName="Text" />
        <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
    </InsertParameters>
    <UpdateParameters>
        <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_OverPaid" PropertyName="Text" />
        <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_UnderPaid" PropertyName="Text" />
        <asp:ControlParameter Name="ERTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPNo" ControlID="lb_SOPName" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
        <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
        <asp:ControlParameter Name="Comments" ControlID="tb_Comments" PropertyName="Text" />
        <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<table width="100%">
    <tr>
        <td><asp:Label ID="lbl_ErrorFlag" runat="server" Text="Error Flag" />
            <asp:RequiredFieldValidator ID="rfv_clrbtErrorFlag" runat="server" ControlToValidate="clrbt_ErrorFlag" Text="*" ForeColor="Red" /></td>
        <td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="AEErrorFlag"
                DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
            <asp:CustomValidator ID="cv_tb_CheckUnderOver" runat="server" ForeColor="Red" Display="Dynamic"
                ErrorMessage="An error is either over paid or under paid, not both." OnServerValidate="cv_tb_CheckUnderOver_OnServerValidate" /></td>
    </tr>
    <tr>
        <td><asp:Label ID="lbl_Overpaid" runat="server" Text="Over Paid" /></td>
        <td><asp:TextBox ID="tb_OverPaid" runat="server" />
            <asp:Label ID="lbl_Underpaid" runat="server" Text="Under Paid" />
            <asp:TextBox ID="tb_UnderPaid" runat="server" /></td>
    </tr>
</table>
<asp:Panel ID="pn_BO" runat="server">
    <asp:Label ID="lbl_BusinessOwner" runat="server" Text="Business Owner" />
    <asp:RequiredFieldValidator ID="rfv_lbTeamName" runat="server" ControlToValidate="lb_TeamName" Text="*" ForeColor="Red" />
    <telririx:PhoenixSqlDataSource ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.AE1000E_TeamSearch" SelectCommandType="StoredProcedure" />
    <asp:ListBox ID="lb_TeamName" runat="server" DataSourceID="sql_TeamSearch" DataTextField="OMDTeamName" DataValueField="OMDTeamNo" Rows="4" />
</asp:Panel>
<asp:UpdatePanel ID="up_SearchErrorCode" runat="server">
<ContentTemplate>
<asp:Panel ID="pn_ErrorCode" runat="server">
    <table width="100%">
        <tr>
            <td><asp:Label ID="lbl_Category" runat="server" Text="Category" /></td>
            <td><asp:Label ID="lbl_ErrorType" runat="server" Text="Error Type" /></td>
            <td><asp:Label ID="lbl_ErrorCode" runat="server" Text="Error Code" />
                <asp:RequiredFieldValidator ID="rfv_lbErrorCode" runat="server" ControlToValidate="lb_ErrorCode" Text="*" ForeColor="Red" />
                <asp:TextBox ID="tb_ErrorCodeSearch" runat="server" />
                <asp:Button ID="bt_ErrorCodeSearch" runat="server" Text="Search" CommandName="Search" OnCommand="bt_OnSearch" CausesValidation="False" />
                <asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress></td>
        </tr>
        <tr>
            <td><samctrl:CodeListListBox ID="cllb_Category" runat="server" CategoryValue="AEErrorCategory" DataTextField="LookupTitle" DataValueField="LookupCode"
                    AutoPostBack="True" OnSelectedIndexChanged="cllb_OnSelectedIndexChanged" Rows="6" /></td>
            <td><samctrl:CodeListListBox ID="cllb_ErrorType" runat="server" CategoryValue="AEErrorType" DataTextField="LookupTitle" DataValueField="LookupCode"
                    AutoPostBack="True" OnSelectedIndexChanged="cllb_OnSelectedIndexChanged" Rows="6" /></td>
            <td>
                <telririx:PhoenixSqlDataSource ID="sql_ErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.AE1000E_ErrorCode" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
                    <SelectParameters>
                        <asp:Parameter Name="Transaction" DefaultValue="S" />
                        <asp:ControlParameter Name="ErrorCode" ControlID="tb_ErrorCodeSearch" PropertyName="Text" />
                        <asp:ControlParameter Name="CategoryNo" ControlID="cllb_Category" PropertyName="SelectedValue" />
                        <asp:ControlParameter Name="ErrorTypeNo" ControlID="cllb_ErrorType" PropertyName="SelectedValue" />
                        <asp:QueryStringParameter Name="PlatformNo" QueryStringField="PN" />
                    </SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:ListBox ID="lb_ErrorCode" runat="server" DataSourceID="sql_ErrorCode" DataTextField="ErrorCode" DataValueField="ErrorCodeNo"
                    AutoPostBack="True" OnDataBound="lbErrorCode_OnDataBound" Rows="6" Width="300px" /></td>
        </tr>
    </table>
</asp:Panel>
<asp:Label ID="lbl_ErrorDescription" runat="server" Text="Error Description" />
<telririx:PhoenixSqlDataSource ID="sql_fvErrorDescription" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000E_fvErrorDescription" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:FormView ID="fv_ErrorDescription" runat="server" DataSourceID="sql_fvErrorDescription">
    <ItemTemplate><asp:Label ID="lbl_Description" runat="server" Text='<%# Eval("ErrorDescription") %>' /></ItemTemplate>
</asp:FormView>
<asp:Panel ID="pn_SOP" runat="server">
    <table width="100%">
        <tr>
            <td><asp:Label ID="lbl_SOPTopic" runat="server" Text="SOP Topic" />
                <asp:RequiredFieldValidator ID="rfv_SOPTopic" runat="server" ControlToValidate="cllb_SOPTopic" Text="*" ForeColor="Red" /></td>
            <td><asp:Label ID="lvl_SOPName" runat="server" Text="SOP" />
                <asp:RequiredFieldValidator ID="rfv_SOPName" runat="server" ControlToValidate="lb_SOPName" Text="*" ForeColor="Red" /></td>
            <td><asp:Label ID="lbl_SOPStep" runat="server" Text="SOP Step" />
                <asp:RequiredFieldValidator ID="rfv_SOPStep" runat="server" ControlToValidate="tb_SOPStep" Text="*" ForeColor="Red" /></td>
        </tr>
        <tr>
            <td><telririx:PhoenixSqlDataSource ID="sql_SOPTopic" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.AE1000E_SOPTopic" SelectCommandType="StoredProcedure" />
                <asp:ListBox ID="cllb_SOPTopic" runat="server" DataSourceID="sql_SOPTopic" DataTextField="SOPTopic" DataValueField="SOPTopicNo" AutoPostBack="True" Rows="4" /></td>
            <td><telririx:PhoenixSqlDataSource ID="sql_SOPName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.AE1000E_SOPName" SelectCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="SOPTopicNo" ControlID="cllb_SOPTopic" PropertyName="SelectedValue" />
                    </SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:ListBox ID="lb_SOPName" runat="server" DataSourceID="sql_SOPName" DataTextField="SOPName" DataValueField="SOPNo" Rows="4" /></td>
            <td><asp:TextBox ID="tb_SOPStep" runat="server" /></td>
        </tr>
    </table>
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
<table width="100%">
    <tr>
        <td><asp:Label ID="lbl_Vantive" runat="server" Text="Vantive" /></td>
        <td><asp:TextBox ID="tb_Vantive" runat="server" /></td>
    </tr>
    <tr>
        <td><asp:Label ID="lbl_Comments" runat="server" Text="Comments" />
            <asp:RequiredFieldValidator ID="rfv_Comments" runat="server" ControlToValidate="tb_Comments" Text="*" ForeColor="Red" /></td>
        <td><asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" Rows="4" Width="600px" /></td>
    </tr>
</table>
<asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" Visible="false" />
<asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" Visible="false" />
<asp:Button ID="bt_Close" runat="server" Text="Close" CausesValidation="False" OnClientClick="parent.document.getElementById('uc_Error_bt_CloseError').click(); return false;" />
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
