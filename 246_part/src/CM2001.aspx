<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM2001.aspx.cs" Inherits="CM2001" %>
<%@ Register Src="CM2001_Detail.ascx" TagPrefix="uc" TagName="CM2001_Detail" %>
<%@ Register Src="CM2001_Neyman.ascx" TagPrefix="uc" TagName="CM2001_Neyman" %>
<%@ Register Src="CM2001_Projection_Monthly_Read_Only.ascx" TagPrefix="uc" TagName="CM2001_Projection_Monthly_Read_Only" %>
<%@ Register Src="CM2001_Pops_Weekly.ascx" TagPrefix="uc" TagName="CM2001_Pops_Weekly" %>
<%@ Register Src="CM2001_Pops_Monthly.ascx" TagPrefix="uc" TagName="CM2001_Pops_Monthly" %>
<%@ Register Src="CM2001_Projection_Daily_Read_Only.ascx" TagPrefix="uc" TagName="CM2001_Projection_Daily_Read_Only" %>
<%@ Register Src="CM2001_Rule.ascx" TagPrefix="uc" TagName="CM2001_Rule" %>
<%@ Register Src="CM2001_Intake.ascx" TagPrefix="uc" TagName="CM2001_Intake" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Sample Setup</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSearchedSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_SearchedSample" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:Parameter Name="SampleClassNo" DefaultValue="0" />
            <asp:Parameter Name="Active" DefaultValue="true" />
            <asp:ControlParameter Name="SearchText" ControlID="tb_SearchBox" PropertyName="Text" ConvertEmptyStringToNull="false" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_fvSampleHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_SampleHeader" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle">
        <SelectParameters><asp:SessionParameter Name="SampleNo" SessionField="SampleNo" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_mn_MenuTab" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_MenuTab" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="Condition1" />
            <asp:Parameter Name="Condition2" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <div>
        <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" HeaderText="" ShowAllSelectionEnabled="true" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <samctrl:CodeListDropDown ID="cldd_SampleLevel" runat="server" CategoryValue="SampleLevel" HeaderText="" ShowAllSelectionEnabled="true" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" CategoryValue="SampleGroup" HeaderText="" ShowAllSelectionEnabled="true" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:TextBox ID="tb_SearchBox" runat="server" />
        <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="mvSample_SearchedSample" CausesValidation="false" />
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="mvSample_SearchedSample" CausesValidation="false" />
        <table><tr><td id="td_AddNew" runat="server"><asp:LinkButton ID="lbt_AddNew" runat="server" Text="Add New Sample" CommandName="AddNew" OnCommand="bt_OnCommand" CausesValidation="false" /></td></tr></table>
        <asp:Button ID="bt_ClosePanel" runat="server" CommandName="ClosePanel" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
    </div>
    <asp:MultiView ID="mv_Sample" runat="server" ActiveViewIndex="0">
        <asp:View ID="vw_SearchedSample" runat="server">
            <asp:GridView ID="gv_SearchedSample" runat="server" DataSourceID="sql_gvSearchedSample" DataKeyNames="SampleNo,SampleTypeNo,SamplingMethodNo"
                AutoGenerateColumns="false" OnSelectedIndexChanged="gvSearchedSample_OnSelectedIndexChanged" EmptyDataText="No samples found.">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" SelectText="Select" />
                    <asp:BoundField DataField="SampleNo" HeaderText="No" />
                    <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                    <asp:BoundField DataField="SampleType" HeaderText="Type" />
                    <asp:BoundField DataField="SampleLevel" HeaderText="Level" />
                    <asp:BoundField DataField="SampleGroup" HeaderText="Group" />
                    <asp:BoundField DataField="SamplingMethod" HeaderText="Sampling Method" />
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="vw_SelectedSample" runat="server">
            <asp:FormView ID="fv_SampleHeader" runat="server" DataSourceID="sql_fvSampleHeader">
                <ItemTemplate><b><asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' /></b> (<%# Eval("SampleGroup") %>)</ItemTemplate>
            </asp:FormView>
            <asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick" />
            <asp:MultiView ID="mv_SelectedSample" runat="server" ActiveViewIndex="0">
                <asp:View ID="vw_Detail" runat="server"><uc:CM2001_Detail ID="uc_SampleDetail" runat="server" OngvSampleDataBound="uc_SampleDetail_OngvSampleDataBound" OnInsertCanceled="uc_SampleDetail_OnInsertCanceled" /></asp:View>
                <asp:View ID="vw_Neyman" runat="server"><uc:CM2001_Neyman ID="uc_Neyman" runat="server" /></asp:View>
                <asp:View ID="vw_ProjectionMonthly" runat="server"><uc:CM2001_Projection_Monthly_Read_Only ID="uc_ProjectionMonthly" runat="server" /></asp:View>
                <asp:View ID="vw_PopsWeekly" runat="server"><uc:CM2001_Pops_Weekly ID="uc_PopsWeekly" runat="server" /></asp:View>
                <asp:View ID="vw_PopsMonthly" runat="server"><uc:CM2001_Pops_Monthly ID="uc_PopsMonthly" runat="server" /></asp:View>
                <asp:View ID="vw_ProjectionDaily" runat="server"><uc:CM2001_Projection_Daily_Read_Only ID="uc_ProjectionDaily" runat="server" /></asp:View>
                <asp:View ID="vw_Rule" runat="server"><uc:CM2001_Rule ID="uc_Rule" runat="server" /></asp:View>
                <asp:View ID="vw_Intake" runat="server"><uc:CM2001_Intake ID="uc_Intake" runat="server" /></asp:View>
            </asp:MultiView>
        </asp:View>
    </asp:MultiView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" />
</form>
</body>
</html>
