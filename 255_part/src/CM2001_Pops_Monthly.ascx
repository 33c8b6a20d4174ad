<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CM2001_Pops_Monthly.ascx.cs" Inherits="SAM3_Control_CM2001_Pops_Monthly" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="spCM2001_ddMonth_Selection" SelectCommandType="StoredProcedure" />
<asp:Panel ID="pn_Search" runat="server">
    <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="DisplayValue" DataValueField="TransactionValue"
        AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
    <asp:LinkButton ID="lbt_AddNew" runat="server" Text="Add Population" CommandName="AddNew" OnCommand="bt_OnCommand" />
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_dvPlatform" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Pops_Summary" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
        <asp:Parameter Name="WeekNo" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_Platform" runat="server">
    <mono:RebindDetailsView ID="dv_MSummary1" runat="server" DataSourceID="sql_dvPlatform" AutoGenerateRows="false">
        <Fields><asp:BoundField DataField="Platform1" HeaderText="Platform 1 Claims" /><asp:BoundField DataField="Platform1Paid" HeaderText="Platform 1 Paid" DataFormatString="{0:C}" /></Fields>
    </mono:RebindDetailsView>
    <mono:RebindDetailsView ID="dv_MSummary2" runat="server" DataSourceID="sql_dvPlatform" AutoGenerateRows="false">
        <Fields><asp:BoundField DataField="Platform2" HeaderText="Platform 2 Claims" /><asp:BoundField DataField="Platform2Paid" HeaderText="Platform 2 Paid" DataFormatString="{0:C}" /></Fields>
    </mono:RebindDetailsView>
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_gvMPopulation" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Pops_List" SelectCommandType="StoredProcedure"
    InsertCommand="smart.spCM2001_Pops_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="smart.spCM2001_Pops_Update" UpdateCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
        <asp:Parameter Name="WeekNo" DefaultValue="0" />
        <asp:Parameter Name="PlatformNo" DefaultValue="0" />
    </SelectParameters>
    <InsertParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
        <asp:Parameter Name="WeekNo" DefaultValue="0" />
        <asp:Parameter Name="PlatformNo" DefaultValue="0" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </InsertParameters>
    <UpdateParameters>
        <asp:Parameter Name="PopUpdateReasonNo" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_MSummary" runat="server">
    <asp:GridView ID="gv_MPopulation" runat="server" DataSourceID="sql_gvMPopulation" DataKeyNames="UniqueNo" AutoGenerateColumns="false"
        OnRowUpdating="gvMPopulation_OnRowUpdating" OnRowUpdated="gvMPopulation_OnRowUpdated" EmptyDataText="No population for this month.">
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
