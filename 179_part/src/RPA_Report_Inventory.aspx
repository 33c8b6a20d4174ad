<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RPA_Report_Inventory.aspx.cs" Inherits="RPA_Report_Inventory" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>RPA Inventory</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_RPA_Report_Inventory" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddSampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.RPA_Report_Inventory_SampleType" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.RPA_Report_Inventory_Month" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvSampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.RPA_Report_Inventory_SampleList" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" />
<asp:Panel ID="pn_Search" runat="server">
    Sample type <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_ddSampleType" DataTextField="SampleTypeName" DataValueField="SampleTypeNo"
        AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
    Month <asp:DropDownList ID="ddd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthName" DataValueField="ReportMonth"
        AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
    Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode"
        AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
    <asp:Button ID="bt_Refresh" runat="server" Text="Refresh" CommandName="Refresh" OnCommand="bt_OnCommand" />
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
    <asp:Button ID="btn_ReleaseAll" runat="server" Text="Release All" />
</asp:Panel>
<asp:PlaceHolder ID="ph_ExportToExcel" runat="server">
<asp:GridView ID="gv_SampleList" runat="server" DataSourceID="sql_gvSampleList" AutoGenerateColumns="false" DataKeyNames="SampleNo"
    ShowFooter="true" OnDataBound="gvfooter_OnDataBound" OnSelectedIndexChanged="gv_SampleList_SelectedIndexChanged">
    <EmptyDataTemplate>No samples.</EmptyDataTemplate>
    <Columns>
        <asp:TemplateField HeaderText="Sample">
            <ItemTemplate><%# Eval("SampleName") %>
                <asp:LinkButton ID="lbt_Release" runat="server" CommandName="Select" Text="Release" Visible='<%# Convert.ToInt32(Eval("Held")) > 0 %>' />
            </ItemTemplate>
            <FooterTemplate>Total</FooterTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="Claims" DataField="ClaimCount" />
        <asp:BoundField HeaderText="Audited" DataField="Audited" />
        <asp:BoundField HeaderText="Held" DataField="Held" />
    </Columns>
</asp:GridView>
</asp:PlaceHolder>
<asp:Panel ID="pn_ReleaseAll" runat="server">
    <asp:Label ID="lbl_ReleaseAll" runat="server" Text="Number of samples to release" />
    <asp:TextBox ID="tb_ReleaseAll" runat="server" />
    <asp:RequiredFieldValidator ID="rfv_tb_ReleaseAll" runat="server" ControlToValidate="tb_ReleaseAll" ErrorMessage="Enter a number." EnableClientScript="false" Display="Dynamic" />
    <asp:CompareValidator ID="cv_tb_ReleaseAll" runat="server" ControlToValidate="tb_ReleaseAll" ErrorMessage="Enter a number." EnableClientScript="false" Display="Dynamic" Operator="DataTypeCheck" Type="Integer" />
    <asp:Button ID="bt_SaveHoldReason" runat="server" Text="Release" OnClick="bt_SaveHoldReason_Click" />
    <asp:Button ID="bt_CancelReleaseAll" runat="server" Text="Cancel" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_ReleaseAll" runat="server" TargetControlID="btn_ReleaseAll" PopupControlID="pn_ReleaseAll" CancelControlID="bt_CancelReleaseAll" />
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
