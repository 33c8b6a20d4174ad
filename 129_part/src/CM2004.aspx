<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM2004.aspx.cs" Inherits="CM2004" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Retro Setup</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <div>
        Month:
        <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.spCM2004_ddMonth" SelectCommandType="StoredProcedure" />
        <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="DisplayValue" DataValueField="TransactionValue"
            AutoPostBack="true" OnSelectedIndexChanged="ddMonth_OnSelectedIndexChanged" />
        <asp:LinkButton ID="lbt_NewRetro" runat="server" Text="New Retro" CommandName="NewRetro" OnCommand="bt_OnCommand" />
        <asp:LinkButton ID="lbt_Excel" runat="server" Text="Export to Excel" OnClick="ibtExcel_OnClick" />
    </div>
    <telririx:PhoenixSqlDataSource ID="sql_gvRetro" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2004_Retro_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="RetroMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_Retro" runat="server" DataSourceID="sql_gvRetro" DataKeyNames="RetroNo,RetroPeriodNo" AutoGenerateColumns="false"
        OnDataBound="gvRetro_OnDataBound" OnSelectedIndexChanged="gvRetro_OnSelectedIndexChanged" EmptyDataText="No retro for this month.">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Select" />
            <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
            <asp:TemplateField HeaderText="Retro Period">
                <ItemTemplate>
                    <asp:Label ID="lbl_RetroWeek" runat="server" Visible="false" Text='<%# "Week of " + Eval("RetroWeek") %>' />
                    <asp:Label ID="lbl_RetroMonth" runat="server" Visible="false" Text='<%# "Month of " + Eval("RetroMonthTitle") %>' />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Complete">
                <ItemTemplate>
                    <asp:CheckBox ID="cb_Complete" runat="server" Visible="false" Checked='<%# Eval("Complete") %>' />
                    <asp:Label ID="img_Complete" runat="server" Visible="false" Text="Complete" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Canceled">
                <ItemTemplate>
                    <asp:CheckBox ID="cb_Canceled" runat="server" Visible="false" Checked='<%# Eval("Canceled") %>' />
                    <asp:Label ID="img_Canceled" runat="server" Visible="false" Text="Canceled" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="EnteredBy" HeaderText="Entered By" />
        </Columns>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_dvRetro" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2004_Retro_Detail" SelectCommandType="StoredProcedure"
        InsertCommand="smart.spCM2004_Retro_Insert" InsertCommandType="StoredProcedure"
        UpdateCommand="smart.spCM2004_Retro_Update" UpdateCommandType="StoredProcedure"
        DeleteCommand="smart.spCM2004_Retro_Cancel" DeleteCommandType="StoredProcedure"
        OnInserting="sqldvRetro_OnInserting" OnUpdating="sqldvRetro_OnUpdating" OnInserted="sqldvRetro_OnInserted" OnUpdated="sqldvRetro_OnUpdated">
        <SelectParameters>
            <asp:ControlParameter Name="RetroNo" ControlID="gv_Retro" PropertyName="SelectedValue" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="SampleNo" />
            <asp:Parameter Name="RetroPeriodNo" />
            <asp:Parameter Name="RetroMonth" />
            <asp:Parameter Name="RetroUniqueWeekNo" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="RetroNo" />
            <asp:Parameter Name="RetroPeriodNo" />
            <asp:Parameter Name="RetroMonth" />
            <asp:Parameter Name="RetroUniqueWeekNo" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:ControlParameter Name="RetroNo" ControlID="gv_Retro" PropertyName="SelectedValue" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_RetroSetup" runat="server" Visible="false">
        <asp:Button ID="bt_ChangeRetro" runat="server" Text="Change Retro" CommandName="ChangeRetro" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_RetroCancel" runat="server" Text="Cancel Retro" CommandName="RetroCancel" OnCommand="bt_OnCommand" />
        <mono:RebindDetailsView ID="dv_Retro" runat="server" DataSourceID="sql_dvRetro" DataKeyNames="RetroNo,RetroPeriodNo,Complete,Canceled" AutoGenerateRows="false"
            OnDataBound="dvRetro_OnDataBound">
            <Fields>
                <asp:TemplateField HeaderText="Sample">
                    <ItemTemplate><asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' />
                        <telririx:PhoenixSqlDataSource ID="sql_lbSearchedSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.spCM2004_SampleList" SelectCommandType="StoredProcedure" />
                        <asp:ListBox ID="lb_SearchedSample" runat="server" Visible="false" DataSourceID="sql_lbSearchedSample" DataTextField="SampleTitle" DataValueField="SampleNo"
                            SelectedValue='<%# Eval("SampleNo") %>' />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <telririx:PhoenixSqlDataSource ID="sql_lbSearchedSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.spCM2004_SampleList" SelectCommandType="StoredProcedure" />
                        <asp:ListBox ID="lb_SearchedSample" runat="server" DataSourceID="sql_lbSearchedSample" DataTextField="SampleTitle" DataValueField="SampleNo"
                            Rows="6" AutoPostBack="true" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Retro Period">
                    <ItemTemplate>
                        <asp:Label ID="lbl_RetroWeek" runat="server" Visible="false" Text='<%# "Week of " + Eval("RetroWeek") %>' />
                        <asp:Label ID="lbl_RetroMonth" runat="server" Visible="false" Text='<%# "Month of " + Eval("RetroMonthTitle") %>' />
                    </ItemTemplate>
                    <EditItemTemplate>
                        <samctrl:CodeListRadioButtonList ID="clrbl_RetroPeriod" runat="server" CategoryValue="CM2004_RetroPeriod" DataTextField="LookupTitle" DataValueField="LookupCode"
                            RepeatDirection="Horizontal" AutoPostBack="true" SelectedValue='<%# Bind("RetroPeriodNo") %>' OnSelectedIndexChanged="clrblRetroPeriod_OnSelectedIndexChanged" />
                        <asp:Label ID="lbl_RetroUniqueWeekNo" runat="server" Visible="false" Text='<%# Eval("RetroUniqueWeekNo") %>' />
                        <asp:MultiView ID="mv_RetroPeriod" runat="server" ActiveViewIndex='<%# Convert.ToInt32(Eval("RetroPeriodNo") is DBNull ? 1 : Eval("RetroPeriodNo")) - 1 %>'>
                            <asp:View ID="vw_RetroWeekly" runat="server">
                                <telririx:PhoenixSqlDataSource ID="sql_ddRetroMonth_Weekly" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_ddMonth" SelectCommandType="StoredProcedure" />
                                <asp:DropDownList ID="dd_RetroMonth_Weekly" runat="server" DataSourceID="sql_ddRetroMonth_Weekly" DataTextField="DisplayValue" DataValueField="TransactionValue"
                                    AutoPostBack="true" />
                                <telririx:PhoenixSqlDataSource ID="sql_ddWeek" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_ddWeek" SelectCommandType="StoredProcedure">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="RetroMonth" ControlID="dd_RetroMonth_Weekly" PropertyName="SelectedValue" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                                <asp:DropDownList ID="dd_Week" runat="server" DataSourceID="sql_ddWeek" DataTextField="DisplayValue" DataValueField="TransactionValue"
                                    AutoPostBack="true" OnDataBound="ddWeek_OnDataBound" />
                            </asp:View>
                            <asp:View ID="vw_RetroMonthly" runat="server">
                                <telririx:PhoenixSqlDataSource ID="sql_ddRetroMonth_Monthly" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_ddMonth" SelectCommandType="StoredProcedure" />
                                <asp:DropDownList ID="dd_RetroMonth_Monthly" runat="server" DataSourceID="sql_ddRetroMonth_Monthly" DataTextField="DisplayValue" DataValueField="TransactionValue"
                                    AutoPostBack="true" />
                            </asp:View>
                        </asp:MultiView>
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <samctrl:CodeListRadioButtonList ID="clrbl_RetroPeriod" runat="server" CategoryValue="CM2004_RetroPeriod" DataTextField="LookupTitle" DataValueField="LookupCode"
                            RepeatDirection="Horizontal" AutoPostBack="true" SelectedValue='<%# Bind("RetroPeriodNo") %>' OnSelectedIndexChanged="clrblRetroPeriod_OnSelectedIndexChanged" />
                        <asp:Label ID="lbl_RetroUniqueWeekNo" runat="server" Visible="false" />
                        <asp:MultiView ID="mv_RetroPeriod" runat="server" ActiveViewIndex="0">
                            <asp:View ID="vw_RetroWeekly" runat="server">
                                <telririx:PhoenixSqlDataSource ID="sql_ddRetroMonth_Weekly" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_ddMonth" SelectCommandType="StoredProcedure" />
                                <asp:DropDownList ID="dd_RetroMonth_Weekly" runat="server" DataSourceID="sql_ddRetroMonth_Weekly" DataTextField="DisplayValue" DataValueField="TransactionValue"
                                    AutoPostBack="true" />
                                <telririx:PhoenixSqlDataSource ID="sql_ddWeek" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_ddWeek" SelectCommandType="StoredProcedure">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="RetroMonth" ControlID="dd_RetroMonth_Weekly" PropertyName="SelectedValue" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                                <asp:DropDownList ID="dd_Week" runat="server" DataSourceID="sql_ddWeek" DataTextField="DisplayValue" DataValueField="TransactionValue"
                                    AutoPostBack="true" OnDataBound="ddWeek_OnDataBound" />
                            </asp:View>
                            <asp:View ID="vw_RetroMonthly" runat="server">
                                <telririx:PhoenixSqlDataSource ID="sql_ddRetroMonth_Monthly" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_ddMonth" SelectCommandType="StoredProcedure" />
                                <asp:DropDownList ID="dd_RetroMonth_Monthly" runat="server" DataSourceID="sql_ddRetroMonth_Monthly" DataTextField="DisplayValue" DataValueField="TransactionValue"
                                    AutoPostBack="true" />
                            </asp:View>
                        </asp:MultiView>
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Projection">
                    <EditItemTemplate>
                        <asp:Label ID="lbl_HasClaimsAssigned" runat="server" ForeColor="Red" />
                        <asp:MultiView ID="mv_RetroProjection" runat="server" ActiveViewIndex='<%# Convert.ToInt32(Eval("RetroPeriodNo") is DBNull ? 1 : Eval("RetroPeriodNo")) - 1 %>'>
                            <asp:View ID="vw_WeeklyProjection" runat="server">
                                <telririx:PhoenixSqlDataSource ID="sql_gvWeeklyProjection" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_Projection" SelectCommandType="StoredProcedure" OnSelected="sqlgv_OnSelected">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="SampleNo" ControlID="lb_SearchedSample" PropertyName="SelectedValue" />
                                        <asp:ControlParameter Name="RetroMonth" ControlID="dd_RetroMonth_Weekly" PropertyName="SelectedValue" />
                                        <asp:ControlParameter Name="RetroUniqueWeekNo" ControlID="dd_Week" PropertyName="SelectedValue" />
                                        <asp:Parameter Name="ActualCount" Type="Int32" Direction="Output" DefaultValue="0" Size="10" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                                <asp:GridView ID="gv_WeeklyProjection" runat="server" DataSourceID="sql_gvWeeklyProjection" ShowFooter="true" OnDataBound="gvWeeklyProjection_OnDataBound" />
                                <asp:TextBox ID="tb_WeeklyProjectionCount" runat="server" ReadOnly="true" Width="40px" /> days
                            </asp:View>
                            <asp:View ID="vw_MonthlyProjection" runat="server">
                                <telririx:PhoenixSqlDataSource ID="sql_gvMonthlyProjection" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_Projection" SelectCommandType="StoredProcedure" OnSelected="sqlgv_OnSelected">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="SampleNo" ControlID="lb_SearchedSample" PropertyName="SelectedValue" />
                                        <asp:ControlParameter Name="RetroMonth" ControlID="dd_RetroMonth_Monthly" PropertyName="SelectedValue" />
                                        <asp:Parameter Name="RetroUniqueWeekNo" DefaultValue="0" />
                                        <asp:Parameter Name="ActualCount" Type="Int32" Direction="Output" DefaultValue="0" Size="10" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                                <asp:GridView ID="gv_MonthlyProjection" runat="server" DataSourceID="sql_gvMonthlyProjection" ShowFooter="true" OnDataBound="gvMonthlyProjection_OnDataBound" />
                                <asp:TextBox ID="tb_MonthlyProjectionCount" runat="server" ReadOnly="true" Width="40px" /> days
                            </asp:View>
                        </asp:MultiView>
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Label ID="lbl_HasClaimsAssigned" runat="server" ForeColor="Red" />
                        <asp:MultiView ID="mv_RetroProjection" runat="server" ActiveViewIndex="0">
                            <asp:View ID="vw_WeeklyProjection" runat="server">
                                <telririx:PhoenixSqlDataSource ID="sql_gvWeeklyProjection" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_Projection" SelectCommandType="StoredProcedure" OnSelected="sqlgv_OnSelected">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="SampleNo" ControlID="lb_SearchedSample" PropertyName="SelectedValue" />
                                        <asp:ControlParameter Name="RetroMonth" ControlID="dd_RetroMonth_Weekly" PropertyName="SelectedValue" />
                                        <asp:ControlParameter Name="RetroUniqueWeekNo" ControlID="dd_Week" PropertyName="SelectedValue" />
                                        <asp:Parameter Name="ActualCount" Type="Int32" Direction="Output" DefaultValue="0" Size="10" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                                <asp:GridView ID="gv_WeeklyProjection" runat="server" DataSourceID="sql_gvWeeklyProjection" ShowFooter="true" OnDataBound="gvWeeklyProjection_OnDataBound" />
                                <asp:TextBox ID="tb_WeeklyProjectionCount" runat="server" ReadOnly="true" Width="40px" /> days
                            </asp:View>
                            <asp:View ID="vw_MonthlyProjection" runat="server">
                                <telririx:PhoenixSqlDataSource ID="sql_gvMonthlyProjection" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                    SelectCommand="smart.spCM2004_Projection" SelectCommandType="StoredProcedure" OnSelected="sqlgv_OnSelected">
                                    <SelectParameters>
                                        <asp:ControlParameter Name="SampleNo" ControlID="lb_SearchedSample" PropertyName="SelectedValue" />
                                        <asp:ControlParameter Name="RetroMonth" ControlID="dd_RetroMonth_Monthly" PropertyName="SelectedValue" />
                                        <asp:Parameter Name="RetroUniqueWeekNo" DefaultValue="0" />
                                        <asp:Parameter Name="ActualCount" Type="Int32" Direction="Output" DefaultValue="0" Size="10" />
                                    </SelectParameters>
                                </telririx:PhoenixSqlDataSource>
                                <asp:GridView ID="gv_MonthlyProjection" runat="server" DataSourceID="sql_gvMonthlyProjection" ShowFooter="true" OnDataBound="gvMonthlyProjection_OnDataBound" />
                                <asp:TextBox ID="tb_MonthlyProjectionCount" runat="server" ReadOnly="true" Width="40px" /> days
                            </asp:View>
                        </asp:MultiView>
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="false">
                    <EditItemTemplate><asp:Button ID="bt_Verify" runat="server" Text="Verify" CausesValidation="false" /></EditItemTemplate>
                    <InsertItemTemplate><asp:Button ID="bt_Verify" runat="server" Text="Verify" CausesValidation="false" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="false">
                    <EditItemTemplate>
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                        <asp:Button ID="bt_CancelUpdate" runat="server" Text="Cancel" CommandName="CancelUpdate" OnCommand="bt_OnCommand" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" />
                        <asp:Button ID="bt_CancelInsert" runat="server" Text="Cancel" CommandName="CancelInsert" OnCommand="bt_OnCommand" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </mono:RebindDetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_RetroDetail" runat="server" Visible="false">
        <telririx:PhoenixSqlDataSource ID="sql_dvRetroDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.spCM2004_Retro_Detail" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="RetroNo" ControlID="gv_Retro" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <mono:RebindDetailsView ID="dv_RetroDetail" runat="server" DataSourceID="sql_dvRetroDetail" AutoGenerateRows="false">
            <Fields>
                <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                <asp:BoundField DataField="EnteredBy" HeaderText="Entered By" />
                <asp:BoundField DataField="DateEntered" HeaderText="Date Entered" />
                <asp:BoundField DataField="ClaimsPulled" HeaderText="Claims Pulled" />
            </Fields>
        </mono:RebindDetailsView>
    </asp:Panel>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" />
</form>
</body>
</html>
