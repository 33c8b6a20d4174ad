<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErrorPage.aspx.cs" Inherits="ojt_ErrorPage" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body id="MyBody" runat="server">
<form id="form1" runat="server">
<asp:DropDownList ID="ddl_BusinessOrganization" runat="server" OnSelectedIndexChanged="ddl_BusinessOrganization_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<telririx:PhoenixSqlDataSource ID="sql_ojt_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    InsertCommand="ojt_Update_Errors" InsertCommandType="StoredProcedure" UpdateCommand="ojt_Update_Errors" UpdateCommandType="StoredProcedure">
    <InsertParameters>
        <asp:Parameter Name="Option" DefaultValue="I" />
        <asp:ControlParameter Name="ClaimNo" ControlID="hf_ClaimNo" PropertyName="Value" />
        <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
        <asp:ControlParameter Name="UserType" ControlID="hf_UserType" PropertyName="Value" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="rbt_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorLevelNo" ControlID="rbt_ErrorLevel" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="InternalError" ControlID="rbt_Internal" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="OverPaidAmount" ControlID="txt_OverPaidAmount" PropertyName="Text" />
        <asp:ControlParameter Name="UnderPaidAmount" ControlID="txt_UnderPaidAmount" PropertyName="Text" />
        <asp:ControlParameter Name="BoNo" ControlID="ddl_BusinessOrganization" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SubTeamNo" ControlID="lbx_SubTeam" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPNo" ControlID="lbx_SOP" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPStep" ControlID="txt_SOPStep" PropertyName="Text" />
        <asp:ControlParameter Name="Comments" ControlID="txt_Comments" PropertyName="Text" />
    </InsertParameters>
    <UpdateParameters>
        <asp:Parameter Name="Option" DefaultValue="U" />
        <asp:ControlParameter Name="UniqueErrorNo" ControlID="hf_UniqueErrorNo" PropertyName="Value" />
        <asp:ControlParameter Name="ClaimNo" ControlID="hf_ClaimNo" PropertyName="Value" />
        <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
        <asp:ControlParameter Name="UserType" ControlID="hf_UserType" PropertyName="Value" />
        <asp:ControlParameter Name="ErrorFlagNo" ControlID="rbt_ErrorFlag" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorLevelNo" ControlID="rbt_ErrorLevel" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="InternalError" ControlID="rbt_Internal" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="OverPaidAmount" ControlID="txt_OverPaidAmount" PropertyName="Text" />
        <asp:ControlParameter Name="UnderPaidAmount" ControlID="txt_UnderPaidAmount" PropertyName="Text" />
        <asp:ControlParameter Name="BoNo" ControlID="ddl_BusinessOrganization" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SubTeamNo" ControlID="lbx_SubTeam" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPNo" ControlID="lbx_SOP" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="SOPStep" ControlID="txt_SOPStep" PropertyName="Text" />
        <asp:ControlParameter Name="Comments" ControlID="txt_Comments" PropertyName="Text" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<asp:ListBox ID="lbx_SubTeam" runat="server"></asp:ListBox>
<asp:HiddenField ID="hf_New" runat="server"></asp:HiddenField>
<asp:TextBox ID="txt_SOPStep" runat="server"></asp:TextBox>
<asp:RadioButtonList ID="rbt_Internal" runat="server" OnSelectedIndexChanged="rbt_Internal_SelectedIndexChanged" AutoPostBack="true" RepeatDirection="Horizontal"><asp:ListItem Value="1">Internal</asp:ListItem><asp:ListItem Value="0">External</asp:ListItem></asp:RadioButtonList>
<asp:TextBox ID="txt_OverPaidAmount" runat="server"></asp:TextBox>
<asp:TextBox ID="txt_UnderPaidAmount" runat="server"></asp:TextBox>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:HiddenField ID="hf_ClaimNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UniqueErrorNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UserType" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_StageNote" runat="server"></asp:HiddenField>
<asp:Button ID="btn_Update" runat="server" Text="Update" CommandName="Update" OnCommand="btn_OnCommand"></asp:Button>
<asp:Button ID="btn_Save" runat="server" Text="Save" CommandName="Insert" OnCommand="btn_OnCommand"></asp:Button>
<asp:RadioButtonList ID="rbt_ErrorFlag" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">Primary</asp:ListItem><asp:ListItem Value="2">Secondary</asp:ListItem></asp:RadioButtonList>
<asp:RadioButtonList ID="rbt_ErrorLevel" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">Claim Level</asp:ListItem><asp:ListItem Value="2">Line Level</asp:ListItem></asp:RadioButtonList>
<asp:ListBox ID="lbx_SOP" runat="server" OnSelectedIndexChanged="lbx_SOP_SelectedIndexChanged" AutoPostBack="true"></asp:ListBox>
<asp:TextBox ID="txt_Comments" runat="server"></asp:TextBox>
</form>
</body>
</html>
