<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM2003.aspx.cs" Inherits="CM2003" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error Code Setup</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
        <asp:LinkButton ID="lbl_ibtAddNewErrorCode" runat="server" Text="Add New Error Code" CommandName="AddNewErrorCode" OnCommand="bt_Command" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_Searchbox" runat="server">
        Error group:
        <samctrl:CodeListDropDown ID="cldd_ErrorGroup" runat="server" CategoryValue="CM2003_ErrorGroup" HeaderText="" ShowAllSelectionEnabled="true"
            DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="gv_ErrorCode_Reset" />
        Business owner:
        <samctrl:CodeListDropDown ID="cldd_BusinessOwner" runat="server" CategoryValue="CM2003_BusinessOwner" HeaderText="" ShowAllSelectionEnabled="true"
            DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="gv_ErrorCode_Reset" />
        Category:
        <samctrl:CodeListDropDown ID="cldd_Category" runat="server" CategoryValue="CM2003_Category" HeaderText="" ShowAllSelectionEnabled="true"
            DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="gv_ErrorCode_Reset" />
        <asp:Label ID="lbl_Status" runat="server" Text="Active" />
        <asp:CheckBox ID="cb_Status" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="gv_ErrorCode_Reset" />
        <asp:Label ID="lbl_ErrorCode" runat="server" Text="Error code" />
        <asp:TextBox ID="tb_ErrorCode" runat="server" />
        <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="gv_ErrorCode_Reset" CausesValidation="false" />
    </asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_ErrorCodeList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2003_ErrorCode_List" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="ErrorGroupNo" ControlID="cldd_ErrorGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="BusinessOwnerNo" ControlID="cldd_BusinessOwner" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="CategoryNo" ControlID="cldd_Category" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" />
            <asp:ControlParameter Name="ErrorCode" ControlID="tb_ErrorCode" PropertyName="Text" ConvertEmptyStringToNull="false" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ErrorCodeDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2003_ErrorCode_Detail" SelectCommandType="StoredProcedure"
        InsertCommand="smart.spCM2003_ErrorCode_Insert" InsertCommandType="StoredProcedure"
        UpdateCommand="smart.spCM2003_ErrorCode_Update" UpdateCommandType="StoredProcedure"
        OnInserted="sqldvErrorCode_OnInserted" OnUpdated="sqldvErrorCode_OnUpdated">
        <SelectParameters>
            <asp:ControlParameter Name="ErrorCodeNo" ControlID="gv_ErrorCode" PropertyName="SelectedValue" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="ErrorCode" />
            <asp:Parameter Name="ErrorTitle" />
            <asp:Parameter Name="ErrorGroupNo" />
            <asp:Parameter Name="BusinessOwnerNo" />
            <asp:Parameter Name="CategoryNo" />
            <asp:Parameter Name="Status" Type="Boolean" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="ErrorCodeNo" />
            <asp:Parameter Name="ErrorTitle" />
            <asp:Parameter Name="ErrorGroupNo" />
            <asp:Parameter Name="BusinessOwnerNo" />
            <asp:Parameter Name="CategoryNo" />
            <asp:Parameter Name="Status" Type="Boolean" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_ErrorCode" runat="server">
        <asp:GridView ID="gv_ErrorCode" runat="server" DataSourceID="sql_ErrorCodeList" DataKeyNames="ErrorCodeNo" AutoGenerateColumns="false"
            OnSelectedIndexChanged="gvErrorCode_OnSelectedIndexChanged" EmptyDataText="No error codes found.">
            <Columns>
                <asp:CommandField ShowSelectButton="true" SelectText="Select" />
                <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" />
                <asp:BoundField DataField="ErrorTitle" HeaderText="Description" />
                <asp:BoundField DataField="ErrorGroup" HeaderText="Error Group" />
                <asp:BoundField DataField="BusinessOwner" HeaderText="Business Owner" />
                <asp:CheckBoxField DataField="Status" HeaderText="Active" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorCodeDetail" runat="server" Visible="false">
        <asp:Label ID="lb_ErrorDetail" runat="server" Font-Bold="true" />
        <asp:Button ID="bt_ChangeDetails" runat="server" Text="Change Details" CommandName="ChangeDetails" OnCommand="bt_Command" CausesValidation="false" />
        <mono:RebindDetailsView ID="dv_ErrorCode" runat="server" DataSourceID="sql_ErrorCodeDetail" DataKeyNames="ErrorCodeNo" AutoGenerateRows="false">
            <Fields>
                <asp:TemplateField HeaderText="Error Code">
                    <ItemTemplate><asp:Label ID="lbl_ErrorCodeDisplay" runat="server" Text='<%# Eval("ErrorCode") %>' /></ItemTemplate>
                    <EditItemTemplate><asp:Label ID="lbl_ErrorCodeDisplay" runat="server" Text='<%# Eval("ErrorCode") %>' /></EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:TextBox ID="tb_ErrorCode" runat="server" Text='<%# Bind("ErrorCode") %>' MaxLength="4" />
                        <asp:CustomValidator ID="cv_tbErrorCode" runat="server" OnServerValidate="cvtbErrorCode_OnServerValidate" ForeColor="Red" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Description">
                    <ItemTemplate><asp:Label ID="lbl_ErrorTitle" runat="server" Text='<%# Eval("ErrorTitle") %>' /></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_ErrorTitle" runat="server" Text='<%# Bind("ErrorTitle") %>' Width="400px" /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_ErrorTitle" runat="server" Text='<%# Bind("ErrorTitle") %>' Width="400px" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Error Group">
                    <ItemTemplate><asp:Label ID="lbl_ErrorGroup" runat="server" Text='<%# Eval("ErrorGroup") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_ErrorGroup" runat="server" CategoryValue="CM2003_ErrorGroup" HeaderText=""
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("ErrorGroupNo") %>' />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_ErrorGroup" runat="server" CategoryValue="CM2003_ErrorGroup" HeaderText=""
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("ErrorGroupNo") %>' />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Business Owner">
                    <ItemTemplate><asp:Label ID="lbl_BusinessOwner" runat="server" Text='<%# Eval("BusinessOwner") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_BusinessOwner" runat="server" CategoryValue="CM2003_BusinessOwner" HeaderText=""
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("BusinessOwnerNo") %>' />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_BusinessOwner" runat="server" CategoryValue="CM2003_BusinessOwner" HeaderText=""
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("BusinessOwnerNo") %>' />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Category">
                    <ItemTemplate><asp:Label ID="lbl_Category" runat="server" Text='<%# Eval("Category") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_Category" runat="server" CategoryValue="CM2003_Category" HeaderText=""
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("CategoryNo") %>' />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_Category" runat="server" CategoryValue="CM2003_Category" HeaderText=""
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("CategoryNo") %>' />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Active">
                    <ItemTemplate><asp:CheckBox ID="cb_StatusView" runat="server" Enabled="false" Checked='<%# Convert.ToBoolean(Eval("Status")) %>' /></ItemTemplate>
                    <EditItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="false">
                    <EditItemTemplate>
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_Command" CausesValidation="false" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" />
                        <asp:Button ID="bt_CancelInsert" runat="server" Text="Cancel" CommandName="CancelInsert" OnCommand="bt_Command" CausesValidation="false" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </mono:RebindDetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" /></asp:Panel>
</form>
</body>
</html>
