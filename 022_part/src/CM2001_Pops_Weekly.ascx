<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CM2001_Pops_Weekly.ascx.cs" Inherits="SAM3_Control_CM2001_Pops_Weekly" %>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="spCM2001_ddMonth_Selection" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddWeek" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2004_ddWeek" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="RetroMonth" ControlID="dd_Month" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_Search" runat="server">
    <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="DisplayValue" DataValueField="TransactionValue"
        AutoPostBack="true" OnDataBound="dd_Month_OnDataBound" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
    <asp:DropDownList ID="dd_Week" runat="server" DataSourceID="sql_ddWeek" DataTextField="DisplayValue" DataValueField="TransactionValue"
        AutoPostBack="true" OnDataBound="dd_Week_OnDataBound" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
    <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="CM2001_Platform" HeaderText="" ShowAllSelectionEnabled="true"
        DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
</asp:Panel>
<asp:Panel ID="pn_AddNew" runat="server" Visible="false">
    <asp:LinkButton ID="lbt_AddNew" runat="server" Text="Add Population" CommandName="AddNew" OnCommand="bt_OnCommand" />
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_gvWPopulation" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Pops_List" SelectCommandType="StoredProcedure"
    InsertCommand="smart.spCM2001_Pops_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="smart.spCM2001_Pops_Update" UpdateCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="WeekNo" ControlID="dd_Week" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
    </SelectParameters>
    <InsertParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="WeekNo" ControlID="dd_Week" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </InsertParameters>
    <UpdateParameters>
        <asp:Parameter Name="PopUpdateReasonNo" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_WSummary" runat="server">
    <asp:GridView ID="gv_WPopulation" runat="server" DataSourceID="sql_gvWPopulation" DataKeyNames="UniqueNo" AutoGenerateColumns="false"
        OnDataBound="gvWPopulation_OnDataBound" OnRowUpdating="gvWPopulation_OnRowUpdating" EmptyDataText="No population for this week.">
        <Columns>
            <asp:CommandField ShowEditButton="true" />
            <asp:BoundField DataField="Platform" HeaderText="Platform" ReadOnly="true" />
            <asp:BoundField DataField="StrataNo" HeaderText="Strata" ReadOnly="true" />
            <asp:BoundField DataField="TotalClaim" HeaderText="Claims" />
            <asp:BoundField DataField="TotalPaid" HeaderText="Paid" />
            <asp:TemplateField HeaderText="Reason">
                <ItemTemplate><asp:Label ID="lbl_PopUpdateReason" runat="server" Text='<%# Eval("PopUpdateReason") %>' /></ItemTemplate>
                <EditItemTemplate>
                    <samctrl:CodeListDropDown ID="cldd_PopUpdateReasonNo" runat="server" CategoryValue="CM2001_PopUpdateReason" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
                </EditItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" /></asp:Panel>
