<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Projection_Daily_Read_Only.ascx.cs" Inherits="SAM3_Control_CM2001_Projection_Daily_Read_Only" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<asp:HiddenField ID="hf_ProjectionIndex" runat="server" Value="0" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="spCM2001_ddMonth_Selection" SelectCommandType="StoredProcedure" />
<asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="DisplayValue" DataValueField="TransactionValue"
    AutoPostBack="true" OnSelectedIndexChanged="cal_Refresh" />
<telririx:PhoenixSqlDataSource ID="sql_fv_DailyProjection" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_DailyProjection_Summary" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:FormView ID="fv_DailyProjection" runat="server" DataSourceID="sql_fv_DailyProjection" DataKeyNames="SampleSize,TotalPlanSize" OnDataBound="fv_DailyProjection_OnDataBound">
    <ItemTemplate>
        Sample size: <asp:Label ID="lbl_SampleSize" runat="server" Text='<%# Eval("SampleSize") %>' />
        Planned: <asp:Label ID="lbl_TotalPlanned" runat="server" Text='<%# Eval("TotalPlanSize") %>' />
        Actual: <asp:Label ID="lbl_TotalActual" runat="server" Text='<%# Eval("TotalActualSize") %>' />
    </ItemTemplate>
</asp:FormView>
<asp:Panel ID="pn_CalendarArea" runat="server" Visible="false">
    <telririx:PhoenixSqlDataSource ID="sql_gv_DPopulation" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_DailyProjection_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_DPopulation" runat="server" DataSourceID="sql_gv_DPopulation" DataKeyNames="SampleDate,TotalActualSize,TotalPlanSize" AutoGenerateColumns="false" Visible="false">
        <Columns><asp:BoundField DataField="SampleDate" HeaderText="Date" /></Columns>
    </asp:GridView>
    <asp:Calendar ID="cal_ProjectionDaily" runat="server" OnDayRender="cal_ProjectionDaily_OnDayRender" OnSelectionChanged="cal_Refresh" />
    <telririx:PhoenixSqlDataSource ID="sql_dv_AdjustDaySample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_DailyProjection_Day" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.spCM2001_DailyProjection_DayTotal" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="SampleDate" ControlID="cal_ProjectionDaily" PropertyName="SelectedDate" Type="String" />
        </SelectParameters>
        <UpdateParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="SampleDate" ControlID="cal_ProjectionDaily" PropertyName="SelectedDate" Type="String" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <mono:RebindDetailsView ID="dv_AdjustDaySample" runat="server" DataSourceID="sql_dv_AdjustDaySample" DefaultMode="Edit" AutoGenerateRows="false" OnItemCommand="dv_AdjustDaySample_OnItemCommand">
        <Fields>
            <asp:TemplateField HeaderText="Adjust Day Sample">
                <EditItemTemplate>
                    <asp:Label ID="lbl_SampleDate" runat="server" Text='<%# Eval("SampleDate", "{0:MM/dd/yyyy}") %>' />
                    <telririx:PhoenixSqlDataSource ID="sql_gv_AdjustDaySample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.spCM2001_DailyProjection_DayPlatform" SelectCommandType="StoredProcedure"
                        UpdateCommand="smart.spCM2001_DailyProjection_DayPlatform_Update" UpdateCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
                            <asp:ControlParameter Name="SampleDate" ControlID="cal_ProjectionDaily" PropertyName="SelectedDate" Type="String" />
                        </SelectParameters>
                    </telririx:PhoenixSqlDataSource>
                    <mono:ItemTemplateUpdateGridView ID="gv_AdjustDaySample" runat="server" DataSourceID="sql_gv_AdjustDaySample" DataKeyNames="UniqueNo" AutoGenerateColumns="false">
                        <Columns>
                            <asp:BoundField DataField="Platform" HeaderText="Platform" ReadOnly="true" />
                            <asp:TemplateField HeaderText="Plan Size">
                                <ItemTemplate><asp:TextBox ID="tb_PlanSize" runat="server" Text='<%# Bind("PlanSize") %>' Width="60px" /></ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </mono:ItemTemplateUpdateGridView>
                    <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                    <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="CancelAdjust" />
                </EditItemTemplate>
            </asp:TemplateField>
        </Fields>
    </mono:RebindDetailsView>
    <asp:Label ID="lbl_Description" runat="server" Text="Each day shows actual / planned sample size." />
</asp:Panel>
