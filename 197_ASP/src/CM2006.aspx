<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM2006.aspx.cs" Inherits="ASP.CM2006" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Reallocation Schedule</title></head>
<body>
<form id="form1" runat="server">
    <asp:HiddenField ID="hf_ReallocatedActionNo" runat="server" Value="1" />
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Reallocation Schedule" Font-Bold="true" /></asp:Panel>
    <asp:Menu ID="mn_Schedule" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_Schedule_OnMenuItemClick">
        <Items>
            <asp:MenuItem Text="Schedule" Value="0" Selected="true" />
            <asp:MenuItem Text="History" Value="1" />
        </Items>
    </asp:Menu>
    <telririx:PhoenixSqlDataSource ID="sql_ScheduleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2006_Schedule_List" SelectCommandType="StoredProcedure"
        InsertCommand="smart.spCM2006_Schedule_Insert" InsertCommandType="StoredProcedure"
        DeleteCommand="smart.spCM2006_Schedule_Delete" DeleteCommandType="StoredProcedure"
        OnInserting="sql_ScheduleList_OnInserting" OnDeleted="sql_ScheduleList_OnDeleted">
        <InsertParameters>
            <asp:Parameter Name="ReallocatedActionNo" />
            <asp:Parameter Name="SampleTypeNo" />
            <asp:Parameter Name="FeedSourceNo" />
            <asp:Parameter Name="SampleNo" />
            <asp:Parameter Name="ReportMonth" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </InsertParameters>
        <DeleteParameters>
            <asp:Parameter Name="ReallocationNo" />
            <asp:Parameter Name="SampleTitle" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_AdjScheduleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2006_Schedule_List" SelectCommandType="StoredProcedure"
        InsertCommand="smart.spCM2006_AdjSchedule_Insert" InsertCommandType="StoredProcedure"
        OnInserting="sql_AdjScheduleList_OnInserting" OnInserted="sql_AdjScheduleList_OnInserted">
        <InsertParameters>
            <asp:Parameter Name="SampleTypeNo" />
            <asp:Parameter Name="PlatformNo" />
            <asp:Parameter Name="SampleNo" />
            <asp:Parameter Name="ReportMonth" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
            <asp:Parameter Name="GetReallocationNo" Type="Int32" Direction="Output" Size="10" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_AdjScheduleList_Detail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2006_AdjScheduleDetail_List" SelectCommandType="StoredProcedure"
        InsertCommand="smart.spCM2006_AdjScheduleDetail_Insert" InsertCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="ReallocationNo" DefaultValue="0" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="ReallocationNo" />
            <asp:Parameter Name="StrataNo" />
            <asp:Parameter Name="AdjustedSampleSize" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:MultiView ID="mv_ReallocationSchedule" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_ReallocationSchedule_Detail" runat="server">
            <asp:Panel ID="pn_ReallocationScheduleList" runat="server">
                <asp:Label ID="lbl_ReallocationScheduleList" runat="server" Text="Scheduled" Font-Bold="true" />
                <asp:Button ID="bt_New" runat="server" Text="New Reallocation" CommandName="Schedule" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_AdjNew" runat="server" Text="New Adjustment" CommandName="AdjSchedule" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_RetroFeed" runat="server" Text="Retro Feed" CommandName="RetroFeed" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_RetroPop" runat="server" Text="Retro Pop." CommandName="RetroPop" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_Remove" runat="server" Text="Remove" CommandName="Remove" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" Visible="false" />
                <asp:GridView ID="gv_ScheduleList" runat="server" DataSourceID="sql_ScheduleList" DataKeyNames="ReallocationNo,SampleTitle" AutoGenerateColumns="false"
                    OnDataBound="gvScheduleList_OnDataBound" OnRowCommand="gvScheduleList_OnRowCommand" EmptyDataText="No schedule.">
                    <Columns>
                        <asp:BoundField DataField="ReallocationNo" HeaderText="No" />
                        <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                        <asp:BoundField DataField="SampleType" HeaderText="Sample Type" />
                        <asp:BoundField DataField="FeedSource" HeaderText="Feed Source" />
                        <asp:BoundField DataField="Platform" HeaderText="Platform" />
                        <asp:BoundField DataField="ReportMonth" HeaderText="Report Month" />
                        <asp:BoundField DataField="ReallocatedAction" HeaderText="Action" />
                        <asp:BoundField DataField="EnteredBy" HeaderText="Entered By" />
                        <asp:BoundField DataField="DateEntered" HeaderText="Date Entered" />
                        <asp:TemplateField Visible="false">
                            <ItemTemplate><asp:Label ID="lb_ShowDetail" runat="server" Text='<%# Eval("ShowDetail") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Detail">
                            <ItemTemplate>
                                <asp:ImageButton ID="ibt_Detail" runat="server" Visible="false" AlternateText="Detail" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Remove" Visible="false">
                            <ItemTemplate>
                                <asp:LinkButton ID="lbt_Delete" runat="server" Text="Remove" CommandName="Delete" OnCommand="bt_OnCommand" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Panel ID="pn_NewSchedule" runat="server" Visible="false">
                <asp:Label ID="lbl_Title" runat="server" Font-Bold="true" />
                <mono:RebindDetailsView ID="dv_NewSchedule" runat="server" DataSourceID="sql_ScheduleList" DefaultMode="Insert" AutoGenerateRows="false">
                    <Fields>
                        <asp:TemplateField HeaderText="Sample Type">
                            <InsertItemTemplate>
                                <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" HeaderText=""
                                    DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Feed Source">
                            <InsertItemTemplate>
                                <samctrl:CodeListDropDown ID="cldd_FeedSource" runat="server" CategoryValue="CM2001_FeedSource" HeaderText=""
                                    DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Sample">
                            <InsertItemTemplate>
                                <telririx:PhoenixSqlDataSource ID="sql_ddSampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2006_ddSampleList" SelectCommandType="StoredProcedure">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
                                        <asp:ControlParameter Name="FeedSourceNo" ControlID="cldd_FeedSource" PropertyName="SelectedValue" />
                                        <asp:Parameter Name="PlatformNo" DefaultValue="0" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                                <asp:DropDownList ID="dd_SampleList" runat="server" DataSourceID="sql_ddSampleList" DataTextField="SampleTitle" DataValueField="SampleNo" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Report Month">
                            <InsertItemTemplate>
                                <telririx:PhoenixSqlDataSource ID="sql_ddReportMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_ddMonth" SelectCommandType="StoredProcedure" />
                                <asp:DropDownList ID="dd_ReportMonth" runat="server" DataSourceID="sql_ddReportMonth" DataTextField="DisplayValue" DataValueField="TransactionValue" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField ShowHeader="false">
                            <InsertItemTemplate>
                                <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" OnCommand="bt_OnCommand" />
                                <asp:Button ID="bt_CancelNew" runat="server" Text="Cancel" CommandName="Cancel_NewSchedule" OnCommand="bt_OnCommand" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                    </Fields>
                </mono:RebindDetailsView>
            </asp:Panel>
            <asp:Panel ID="pn_AdjustedDetail" runat="server" Visible="false">
                <asp:Label ID="lb_AdjustedDetail" runat="server" Font-Bold="true" />
                <asp:GridView ID="gv_AdjustedDetail" runat="server" DataSourceID="sql_AdjScheduleList_Detail" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
                        <asp:BoundField DataField="AdjustedSampleSize" HeaderText="Adjusted Sample Size" />
                    </Columns>
                </asp:GridView>
                <asp:Button ID="bt_AdjustedDetail" runat="server" Text="Close" CommandName="Cancel_AdjustedDetail" OnCommand="bt_OnCommand" />
            </asp:Panel>
            <asp:Panel ID="pn_NewAdjSchedule" runat="server" Visible="false">
                <asp:Label ID="Label1" runat="server" Text="New Adjustment Schedule" Font-Bold="true" />
                <mono:RebindDetailsView ID="dv_NewAdjSchedule" runat="server" DataSourceID="sql_AdjScheduleList" DefaultMode="Insert" AutoGenerateRows="false">
                    <Fields>
                        <asp:TemplateField HeaderText="Sample Type">
                            <InsertItemTemplate>
                                <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" HeaderText=""
                                    DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_SampleType_OnSelectedIndexChanged" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Platform">
                            <InsertItemTemplate>
                                <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="CM2001_Platform" HeaderText=""
                                    DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_SampleType_OnSelectedIndexChanged" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Sample">
                            <InsertItemTemplate>
                                <telririx:PhoenixSqlDataSource ID="sql_ddSampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2006_ddSampleList" SelectCommandType="StoredProcedure">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
                                        <asp:Parameter Name="FeedSourceNo" DefaultValue="0" />
                                        <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                                <asp:DropDownList ID="dd_SampleList" runat="server" DataSourceID="sql_ddSampleList" DataTextField="SampleTitle" DataValueField="SampleNo"
                                    AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="dd_SampleList_OnSelectedIndexChanged">
                                    <asp:ListItem Text="-- Select --" Value="" />
                                </asp:DropDownList>
                                <telririx:PhoenixSqlDataSource ID="sql_gv_SampleSize" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2006_StrataRange" SelectCommandType="StoredProcedure">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="SampleNo" ControlID="dd_SampleList" PropertyName="SelectedValue" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Report Month">
                            <InsertItemTemplate>
                                <telririx:PhoenixSqlDataSource ID="sql_ddReportMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_ddMonth" SelectCommandType="StoredProcedure" />
                                <asp:DropDownList ID="dd_ReportMonth" runat="server" DataSourceID="sql_ddReportMonth" DataTextField="DisplayValue" DataValueField="TransactionValue" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Strata">
                            <InsertItemTemplate>
                                <asp:GridView ID="gv_Layers" runat="server" AutoGenerateColumns="false">
                                    <Columns>
                                        <asp:TemplateField HeaderText="Strata">
                                            <ItemTemplate><asp:Label ID="lbl_StrataNo" runat="server" Text='<%# Eval("StrataNo") %>' /></ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Sample Size">
                                            <ItemTemplate><asp:TextBox ID="tb_SampleSize" runat="server" Text='<%# Eval("SampleSize") %>' Width="60px" /></ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                </asp:GridView>
                            </InsertItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField ShowHeader="false">
                            <InsertItemTemplate>
                                <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" OnCommand="bt_OnCommand" />
                                <asp:Button ID="bt_CancelAdj" runat="server" Text="Cancel" CommandName="Cancel_NewAdjSchedule" OnCommand="bt_OnCommand" />
                            </InsertItemTemplate>
                        </asp:TemplateField>
                    </Fields>
                </mono:RebindDetailsView>
            </asp:Panel>
        </asp:View>
        <asp:View ID="mvv_ReallocationHistory" runat="server">
            <asp:Panel ID="pn_HistoryTab" runat="server">
                <asp:Label ID="pn_HistoryList" runat="server" Text="History" Font-Bold="true" />
                <asp:Label ID="lbl_ReportMonth" runat="server" Text="Report month" />
                <telririx:PhoenixSqlDataSource ID="sql_dd_ReportMonth_History" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.spCM2006_ddReportMonth_History" SelectCommandType="StoredProcedure" />
                <asp:DropDownList ID="dd_ReportMonth_History" runat="server" DataSourceID="sql_dd_ReportMonth_History" DataTextField="DisplayValue" DataValueField="TransactionValue"
                    AutoPostBack="true" OnSelectedIndexChanged="dd_ReportMonth_History_OnSelectedIndexChanged" />
                <telririx:PhoenixSqlDataSource ID="sql_ScheduleList_History" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.spCM2006_Schedule_History" SelectCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="ReportMonth" ControlID="dd_ReportMonth_History" PropertyName="SelectedValue" />
                    </SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:GridView ID="gv_ScheduledList_History" runat="server" DataSourceID="sql_ScheduleList_History" DataKeyNames="ReallocationNo" AutoGenerateColumns="false"
                    OnSelectedIndexChanged="gv_ScheduledList_History_OnSelectedIndexChanged" EmptyDataText="No history for this month.">
                    <Columns>
                        <asp:CommandField ShowSelectButton="true" SelectText="Detail" />
                        <asp:BoundField DataField="ReallocationNo" HeaderText="No" />
                        <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                        <asp:BoundField DataField="ReallocatedAction" HeaderText="Action" />
                        <asp:BoundField DataField="ScheduleStatus" HeaderText="Status" />
                        <asp:BoundField DataField="EnteredBy" HeaderText="Entered By" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Panel ID="pn_ScheduleHistoryDetail" runat="server" Visible="false">
                <telririx:PhoenixSqlDataSource ID="sql_gv_ScheduleHistoryDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.spCM2006_AdjScheduleDetail_List" SelectCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="ReallocationNo" ControlID="gv_ScheduledList_History" PropertyName="SelectedValue" DefaultValue="0" />
                    </SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:Button ID="bt_CloseScheduleDetail" runat="server" Text="Close" CommandName="Close_HistoryDetail" OnCommand="bt_OnCommand" />
                <asp:GridView ID="gv_ScheduleHistoryDetail" runat="server" DataSourceID="sql_gv_ScheduleHistoryDetail" AutoGenerateColumns="false" EmptyDataText="No strata adjustments.">
                    <Columns>
                        <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
                        <asp:BoundField DataField="AdjustedSampleSize" HeaderText="Adjusted Sample Size" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    <asp:Label ID="lb_Test" runat="server" />
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" /></asp:Panel>
</form>
</body>
</html>
