<%@ Page Language="C#" Inherits="System.Web.UI.Page" %>
<%-- AA2002u: the frame in which Find a Claim (AA2002) updates the selected error (Session UniqueErrorNo)
     of an old claim outside sample types 3, 6 and 7 (those open AA2002b); STN is the sample type. --%>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error update</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_dvError" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_Error_Get" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam3_E_Error_Change" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueErrorNo" SessionField="UniqueErrorNo" Type="Int32" /></SelectParameters>
        <UpdateParameters>
            <asp:SessionParameter Name="UniqueErrorNo" SessionField="UniqueErrorNo" Type="Int32" />
            <asp:Parameter Name="ErrorCodeNo" Type="Int32" />
            <asp:Parameter Name="ErrorStatus" Type="String" />
            <asp:Parameter Name="ErrorLevelNo" Type="Int32" />
            <asp:Parameter Name="ErrorFlagNo" Type="Int32" />
            <asp:Parameter Name="Internal" Type="Boolean" />
            <asp:Parameter Name="OverPaidAmount" Type="Decimal" />
            <asp:Parameter Name="UnderPaidAmount" Type="Decimal" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_ErrorCode_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="Transaction" DefaultValue="S" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_Error" runat="server" DataSourceID="sql_dvError" DefaultMode="Edit" AutoGenerateRows="False">
        <Fields>
            <asp:TemplateField HeaderText="Error Code">
                <EditItemTemplate><asp:DropDownList ID="dd_ErrorCode" runat="server" DataSourceID="sql_ErrorCode" DataTextField="ErrorCode" DataValueField="ErrorCodeNo"
                    AppendDataBoundItems="True" SelectedValue='<%# Bind("ErrorCodeNo") %>'><asp:ListItem Value="" Text="" /></asp:DropDownList></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Error Status">
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbt_ErrorStatus" runat="server" CategoryValue="E_ErrorStatus" DataTextField="LookupTitle" DataValueField="LookupCode"
                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("ErrorStatus") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Error Level">
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="E_ErrorLevel" DataTextField="LookupTitle" DataValueField="LookupCode"
                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("ErrorLevelNo") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Error Flag">
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="E_ErrorFlag" DataTextField="LookupTitle" DataValueField="LookupCode"
                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("ErrorFlagNo") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Internal">
                <EditItemTemplate><asp:CheckBox ID="cb_Internal" runat="server" Checked='<%# Bind("Internal") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Over paid">
                <EditItemTemplate><asp:TextBox ID="tb_OverPaid" runat="server" Text='<%# Bind("OverPaidAmount", "{0:0.00}") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Under paid">
                <EditItemTemplate><asp:TextBox ID="tb_UnderPaid" runat="server" Text='<%# Bind("UnderPaidAmount", "{0:0.00}") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="True" ButtonType="Button" ShowCancelButton="False" />
        </Fields>
    </asp:DetailsView>
</form>
</body>
</html>
