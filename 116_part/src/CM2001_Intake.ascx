<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CM2001_Intake.ascx.cs" Inherits="SAM3_Control_CM2001_Intake" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<telririx:PhoenixSqlDataSource ID="sql_ddYear" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Intake_Year" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:SessionParameter Name="SampleNo" SessionField="SampleNo" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
Intake:
<asp:DropDownList ID="dd_Year" runat="server" DataSourceID="sql_ddYear" DataTextField="DisplayValue" DataValueField="TransactionValue" AutoPostBack="true" OnDataBound="dd_Year_OnDataBound" />
<asp:LinkButton ID="lbl_ibtAddNewIntake" runat="server" Text="Add New Intake" CommandName="AddNew" OnCommand="bt_OnCommand" />
<asp:Button ID="bt_ChangeIntakeInfo" runat="server" Text="Change Intake Info" CommandName="ChangeIntakeInfo" OnCommand="bt_OnCommand" />
<asp:LinkButton ID="lbt_ReCalc" runat="server" Text="Recalculate" CommandName="ReCalc" OnCommand="bt_OnCommand" />
<telririx:PhoenixSqlDataSource ID="sql_ReCalc" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Intake_ReCalc" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="IntakeNo" ControlID="dd_Year" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_dv_SampleIntake" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Intake_Detail" SelectCommandType="StoredProcedure"
    InsertCommand="smart.spCM2001_Intake_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="smart.spCM2001_Intake_Update" UpdateCommandType="StoredProcedure"
    OnInserted="sql_dv_SampleIntake_OnInserted">
    <SelectParameters><asp:ControlParameter Name="IntakeNo" ControlID="dd_Year" PropertyName="SelectedValue" /></SelectParameters>
    <InsertParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        <asp:Parameter Name="NewIntakeNo" Type="Int32" Direction="Output" Size="10" />
    </InsertParameters>
    <UpdateParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
</telririx:PhoenixSqlDataSource>
<mono:RebindDetailsView ID="dv_SampleIntake" runat="server" DataSourceID="sql_dv_SampleIntake" DataKeyNames="IntakeNo" AutoGenerateRows="false" OnDataBound="dv_SampleIntake_OnDataBound">
    <Fields>
        <asp:BoundField DataField="IntakeYear" HeaderText="Year" />
        <asp:BoundField DataField="ConfidenceLevel" HeaderText="Confidence Level" />
        <asp:BoundField DataField="PrecisionRate" HeaderText="Precision" />
        <asp:BoundField DataField="ExpectedErrorRate" HeaderText="Expected Error Rate" />
        <asp:BoundField DataField="TotalParameter" HeaderText="Total Parameter" />
        <asp:CommandField ShowEditButton="true" ShowCancelButton="true" />
    </Fields>
</mono:RebindDetailsView>
<telririx:PhoenixSqlDataSource ID="sql_gvSampleListSharingIntake" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Intake_SharingSamples" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:SessionParameter Name="SampleNo" SessionField="SampleNo" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_SampleListSharingIntake" runat="server" DataSourceID="sql_gvSampleListSharingIntake" AutoGenerateColumns="false" EmptyDataText="No other sample shares this intake.">
    <Columns><asp:BoundField DataField="SampleNo" HeaderText="No" /><asp:BoundField DataField="SampleTitle" HeaderText="Samples sharing the intake" /></Columns>
</asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_gvStrataDetails" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_IntakeStrata_List" SelectCommandType="StoredProcedure"
    InsertCommand="smart.spCM2001_IntakeStrata_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="smart.spCM2001_IntakeStrata_Update" UpdateCommandType="StoredProcedure"
    DeleteCommand="smart.spCM2001_IntakeStrata_Delete" DeleteCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="IntakeNo" ControlID="dd_Year" PropertyName="SelectedValue" /></SelectParameters>
    <InsertParameters>
        <asp:ControlParameter Name="IntakeNo" ControlID="dd_Year" PropertyName="SelectedValue" />
        <asp:Parameter Name="StrataNo" />
    </InsertParameters>
    <UpdateParameters>
        <asp:Parameter Name="IS_UniqueNo" /><asp:Parameter Name="MP_UniqueNo" /><asp:Parameter Name="StrataNo" />
        <asp:Parameter Name="StartAmount" /><asp:Parameter Name="EndAmount" /><asp:Parameter Name="TotalClaim" /><asp:Parameter Name="TotalPaid" />
    </UpdateParameters>
    <DeleteParameters><asp:ControlParameter Name="IS_UniqueNo" ControlID="gv_StrataDetails" PropertyName="SelectedValue" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<div>
    <asp:Button ID="btn_ChangePop" runat="server" Text="Change Population" CommandName="ChangePop" OnCommand="bt_OnCommand" />
    <asp:Button ID="btn_AddStrata" runat="server" Text="Add Strata" CommandName="AddStrata" OnCommand="bt_OnCommand" />
    <asp:Button ID="btn_SavePop" runat="server" Text="Save" CommandName="SavePop" OnCommand="bt_OnCommand" />
    <asp:Button ID="btn_Cancel" runat="server" Text="Cancel" CommandName="ChangePopCancel" OnCommand="bt_OnCommand" />
</div>
<asp:Panel ID="pn_StrataSize" runat="server">
    Number of strata:
    <asp:DropDownList ID="dd_StrataSize" runat="server">
        <asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" Selected="True" />
        <asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" /><asp:ListItem Value="9" /><asp:ListItem Value="10" />
    </asp:DropDownList>
    <asp:Button ID="btn_AddTemplate" runat="server" Text="Add Strata Template" CommandName="AddTemplate" OnCommand="bt_OnCommand" />
</asp:Panel>
<asp:GridView ID="gv_StrataDetails" runat="server" DataSourceID="sql_gvStrataDetails" DataKeyNames="IS_UniqueNo" AutoGenerateColumns="false"
    OnDataBound="gv_StrataDetails_OndataBound" OnRowCommand="gv_StrataDetail_OnRowCommand">
    <Columns>
        <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
        <asp:BoundField DataField="StartAmount" HeaderText="Start Amount" />
        <asp:BoundField DataField="EndAmount" HeaderText="End Amount" />
        <asp:BoundField DataField="TotalClaim" HeaderText="Total Claims" />
        <asp:BoundField DataField="TotalPaid" HeaderText="Total Paid" />
        <asp:TemplateField>
            <ItemTemplate><asp:LinkButton ID="btn_DeletePop" runat="server" Text="Delete" CommandName="DeleteRow" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:GridView ID="gv_StrataDetaisEdit" runat="server" DataSourceID="sql_gvStrataDetails" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField DataField="IS_UniqueNo" HeaderText="No" />
        <asp:BoundField DataField="MP_UniqueNo" HeaderText="Pop. No" />
        <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
        <asp:TemplateField HeaderText="Start Amount"><ItemTemplate><asp:TextBox ID="tb_StartAmount" runat="server" Text='<%# Eval("StartAmount") %>' Width="80px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="End Amount"><ItemTemplate><asp:TextBox ID="tb_EndAmount" runat="server" Text='<%# Eval("EndAmount") %>' Width="80px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Total Claims"><ItemTemplate><asp:TextBox ID="tb_TotalClaim" runat="server" Text='<%# Eval("TotalClaim") %>' Width="80px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Total Paid"><ItemTemplate><asp:TextBox ID="tb_TotalPaid" runat="server" Text='<%# Eval("TotalPaid") %>' Width="80px" /></ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" />
