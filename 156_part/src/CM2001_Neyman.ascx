<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CM2001_Neyman.ascx.cs" Inherits="SAM3_Control_CM2001_Neyman" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="spCM2001_ddMonth_Selection" SelectCommandType="StoredProcedure" />
<asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="DisplayValue" DataValueField="TransactionValue" AutoPostBack="true" />
<telririx:PhoenixSqlDataSource ID="sql_CalculatingNeyman" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Neyman_Calculate" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_CalculatingNeyman" runat="server">
    <asp:LinkButton ID="lbt_CalculatingNeyman" runat="server" Text="Calculate Neyman Allocation" CommandName="CalculateNeyman" OnCommand="bt_OnCommand" />
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_dvMSummary" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Neyman_Summary" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_MSummary" runat="server">
    <mono:RebindDetailsView ID="dv_Title" runat="server" DataSourceID="sql_dvMSummary" AutoGenerateRows="false">
        <Fields><asp:BoundField DataField="SampleTitle" HeaderText="Sample" /><asp:BoundField DataField="MonthTitle" HeaderText="Month" /></Fields>
    </mono:RebindDetailsView>
    <mono:RebindDetailsView ID="dv_MSummary1" runat="server" DataSourceID="sql_dvMSummary" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField HeaderText="Platform 1 Sample Size">
                <ItemTemplate><asp:Label ID="lbl_Platform1" runat="server" Text='<%# Eval("Platform1") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Platform 2 Sample Size">
                <ItemTemplate><asp:Label ID="lbl_Platform2" runat="server" Text='<%# Eval("Platform2") %>' /></ItemTemplate>
            </asp:TemplateField>
        </Fields>
    </mono:RebindDetailsView>
    <mono:RebindDetailsView ID="dv_MSummary2" runat="server" DataSourceID="sql_dvMSummary" AutoGenerateRows="false">
        <Fields><asp:BoundField DataField="SampleSize" HeaderText="Total Sample Size" /><asp:BoundField DataField="TotalPopulation" HeaderText="Total Population" /></Fields>
    </mono:RebindDetailsView>
    <telririx:PhoenixSqlDataSource ID="sql_gvMPopulation" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_Neyman_Strata" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
            <asp:Parameter Name="PlatformNo" DefaultValue="0" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_MPopulation" runat="server" DataSourceID="sql_gvMPopulation" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="gvMPopulation_OnDataBound">
        <Columns>
            <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
            <asp:BoundField DataField="TotalClaim" HeaderText="Claims" />
            <asp:BoundField DataField="TotalPaid" HeaderText="Paid" />
            <asp:BoundField DataField="StdDev" HeaderText="Std. Dev." />
            <asp:BoundField DataField="NeymanWeight" HeaderText="N x S" />
            <asp:BoundField DataField="Allocation" HeaderText="Allocation" />
        </Columns>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_gvDetail" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_Neyman_Distribution" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_Detail" runat="server" DataSourceID="sql_gvDetail" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="gvDetail_OnDataBound">
        <Columns>
            <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
            <asp:BoundField DataField="P1Claim" HeaderText="Platform 1 Claims" />
            <asp:BoundField DataField="P1Paid" HeaderText="Platform 1 Paid" />
            <asp:BoundField DataField="P1Size" HeaderText="Platform 1 Size" />
            <asp:BoundField DataField="P2Claim" HeaderText="Platform 2 Claims" />
            <asp:BoundField DataField="P2Paid" HeaderText="Platform 2 Paid" />
            <asp:BoundField DataField="P2Size" HeaderText="Platform 2 Size" />
        </Columns>
    </asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" /></asp:Panel>
