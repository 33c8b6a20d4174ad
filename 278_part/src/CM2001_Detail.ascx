<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CM2001_Detail.ascx.cs" Inherits="SAM3_Control_CM2001_Detail" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_dvSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Sample_Detail" SelectCommandType="StoredProcedure"
    InsertCommand="smart.spCM2001_Sample_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="smart.spCM2001_Sample_Update" UpdateCommandType="StoredProcedure"
    OnInserted="sqldvSample_OnInserted">
    <SelectParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
    </SelectParameters>
    <InsertParameters>
        <asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="RoutingTemplateNo" /><asp:Parameter Name="ERTeamTypeNo" /><asp:Parameter Name="VRTeamTypeNo" />
        <asp:Parameter Name="SampleGroupNo" /><asp:Parameter Name="SampleLevelNo" /><asp:Parameter Name="SampleClassNo" /><asp:Parameter Name="DeleteButton" />
        <asp:Parameter Name="ReportPeriodNo" /><asp:Parameter Name="AuditsByLocationNo" /><asp:Parameter Name="AuditorChecklistNo" /><asp:Parameter Name="ProcessorChecklistNo" />
        <asp:Parameter Name="FeedSourceNo" /><asp:Parameter Name="Frequency" /><asp:Parameter Name="SamplingMethodNo" /><asp:Parameter Name="ProjectionMethodNo" />
        <asp:Parameter Name="StrataTemplateNo" /><asp:Parameter Name="SampleSizeType" /><asp:Parameter Name="SampleSize" /><asp:Parameter Name="zeroStrataSize" />
        <asp:Parameter Name="S_PlatformNo" /><asp:Parameter Name="SampleRule" /><asp:Parameter Name="SampleTitle" /><asp:Parameter Name="LongID" />
        <asp:Parameter Name="Alias" /><asp:Parameter Name="Comments" /><asp:Parameter Name="OfficeNo" /><asp:Parameter Name="DateEffective" />
        <asp:Parameter Name="DateExpired" /><asp:Parameter Name="SwitchDate" /><asp:Parameter Name="Analytics" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        <asp:Parameter Name="ReturnMessage" Type="String" Size="200" Direction="Output" />
    </InsertParameters>
    <UpdateParameters>
        <asp:Parameter Name="Transaction" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvPlatform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_SamplePlatform_List" SelectCommandType="StoredProcedure"
    InsertCommand="smart.spCM2001_SampleAccount_Insert" InsertCommandType="StoredProcedure"
    DeleteCommand="smart.spCM2001_SampleAccount_Delete" DeleteCommandType="StoredProcedure">
    <SelectParameters><asp:SessionParameter Name="SampleNo" SessionField="SampleNo" /></SelectParameters>
    <InsertParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        <asp:Parameter Name="PlatformNo" />
        <asp:Parameter Name="ID" />
    </InsertParameters>
    <DeleteParameters><asp:Parameter Name="UniqueNo" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Check_SampleRule" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_Check_SampleRule" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="SampleRule" ConvertEmptyStringToNull="false" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:CheckBoxList ID="cbl_Account" runat="server" Visible="false" />
<asp:Label ID="lbl_Message" runat="server" ForeColor="Red" />
<asp:CustomValidator ID="cv_SamplingRuleAndAccount" runat="server" OnServerValidate="cv_SamplingRuleAndAccount_OnServerValidate" ForeColor="Red" />

<asp:Panel ID="pn_SampleInfo" runat="server">
    <b>Sample Information</b>
    <asp:LinkButton ID="lbt_ChangInfo" runat="server" Text="Change" CommandName="ChangInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
    <mono:RebindDetailsView ID="dv_SampleInfo" runat="server" DataSourceID="sql_dvSample" DataKeyNames="SampleNo" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField HeaderText="Sample Type">
                <ItemTemplate><asp:Label ID="lbl_SampleType" runat="server" Text='<%# Eval("SampleType") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lbl_SampleType" runat="server" Text='<%# Eval("SampleType") %>' /></EditItemTemplate>
                <InsertItemTemplate>
                    <samctrl:CodeListRadioButtonList ID="clrbl_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupTitle" DataValueField="LookupCode"
                        RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="clrbl_SampleType_OnSelectedIndexChanged" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sample Title">
                <ItemTemplate><asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_SampleTitle" runat="server" Text='<%# Bind("SampleTitle") %>' Width="300px" /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_SampleTitle" runat="server" Width="300px" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Long ID">
                <ItemTemplate><asp:Label ID="lbl_LongID" runat="server" Text='<%# Eval("LongID") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_LongID" runat="server" Text='<%# Bind("LongID") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_LongID" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Alias">
                <ItemTemplate><asp:Label ID="lbl_Alias" runat="server" Text='<%# Eval("Alias") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_Alias" runat="server" Text='<%# Bind("Alias") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_Alias" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Office">
                <ItemTemplate><asp:Label ID="lbl_Office" runat="server" Text='<%# Eval("Office") %>' /></ItemTemplate>
                <EditItemTemplate>
                    <samctrl:DataDropDownList ID="ddd_Office" runat="server" DataTable="[smart].[sam_Master_Office]" DataTextField="OfficeName" DataValueField="OfficeNo" SelectedValue='<%# Bind("OfficeNo") %>' />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <samctrl:DataDropDownList ID="ddd_Office" runat="server" DataTable="[smart].[sam_Master_Office]" DataTextField="OfficeName" DataValueField="OfficeNo" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Date Effective">
                <ItemTemplate><asp:Label ID="lbl_DateEffective" runat="server" Text='<%# Eval("DateEffective", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_DateEffective" runat="server" Text='<%# Bind("DateEffective", "{0:MM/dd/yyyy}") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_DateEffective" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Date Expired">
                <ItemTemplate><asp:Label ID="lbl_DateExpired" runat="server" Text='<%# Eval("DateExpired", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_DateExpired" runat="server" Text='<%# Bind("DateExpired", "{0:MM/dd/yyyy}") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_DateExpired" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Switch Date">
                <ItemTemplate><asp:Label ID="lbl_SwitchDate" runat="server" Text='<%# Eval("SwitchDate", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_SwitchDate" runat="server" Text='<%# Bind("SwitchDate", "{0:MM/dd/yyyy}") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_SwitchDate" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Analytics">
                <ItemTemplate><asp:Label ID="lbl_Analytics" runat="server" Text='<%# Eval("Analytics") %>' /></ItemTemplate>
                <EditItemTemplate>
                    <asp:RadioButtonList ID="rbl_Analytics" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Analytics") %>'>
                        <asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" />
                    </asp:RadioButtonList>
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:RadioButtonList ID="rbl_Analytics" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="Y" Text="Yes" /><asp:ListItem Value="N" Text="No" Selected="True" />
                    </asp:RadioButtonList>
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Comments">
                <ItemTemplate><asp:Label ID="lbl_Comments" runat="server" Text='<%# Eval("Comments") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_Comments" runat="server" Text='<%# Bind("Comments") %>' TextMode="MultiLine" /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" /></InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </mono:RebindDetailsView>
</asp:Panel>

<asp:Panel ID="pn_SampleDetail" runat="server">
    <b>Sample Detail</b>
    <asp:LinkButton ID="lbt_ChangeSampleDetail" runat="server" Text="Change" CommandName="ChangeSampleDetail" OnCommand="bt_OnCommand" CausesValidation="false" />
    <mono:RebindDetailsView ID="dv_SampleDetail" runat="server" DataSourceID="sql_dvSample" DataKeyNames="SampleNo" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField HeaderText="Routing">
                <ItemTemplate><asp:Label ID="lbl_Routing" runat="server" Text='<%# Eval("RoutingTemplate") %>' /></ItemTemplate>
                <EditItemTemplate>
                    <samctrl:DataDropDownList ID="dd_Routing" runat="server" DataTable="[smart].[sam_Master_RoutingTemplate]" DataTextField="RoutingTemplateTitle" DataValueField="RoutingTemplateNo" SelectedValue='<%# Bind("RoutingTemplateNo") %>' />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <samctrl:DataDropDownList ID="dd_Routing" runat="server" DataTable="[smart].[sam_Master_RoutingTemplate]" DataTextField="RoutingTemplateTitle" DataValueField="RoutingTemplateNo" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="ER Team Type">
                <ItemTemplate><asp:Label ID="lbl_ERTeamType" runat="server" Text='<%# Eval("ERTeamType") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_ERTeamType" runat="server" CategoryValue="CM2001_TeamType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("ERTeamTypeNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_ERTeamType" runat="server" CategoryValue="CM2001_TeamType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="VR Team Type">
                <ItemTemplate><asp:Label ID="lbl_VRTeamType" runat="server" Text='<%# Eval("VRTeamType") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_VRTeamType" runat="server" CategoryValue="CM2001_TeamType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("VRTeamTypeNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_VRTeamType" runat="server" CategoryValue="CM2001_TeamType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sample Group">
                <ItemTemplate><asp:Label ID="lbl_SampleGroup" runat="server" Text='<%# Eval("SampleGroup") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleGroup" runat="server" CategoryValue="SampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleGroupNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleGroup" runat="server" CategoryValue="SampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sample Level">
                <ItemTemplate><asp:Label ID="lbl_SampleLevel" runat="server" Text='<%# Eval("SampleLevel") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleLevel" runat="server" CategoryValue="SampleLevel" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleLevelNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleLevel" runat="server" CategoryValue="SampleLevel" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sample Class">
                <ItemTemplate><asp:Label ID="lbl_SampleClass" runat="server" Text='<%# Eval("SampleClass") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_SampleClass" runat="server" CategoryValue="SampleClass" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("SampleClassNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_SampleClass" runat="server" CategoryValue="SampleClass" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Delete Button">
                <ItemTemplate><asp:CheckBox ID="cb_DeleteButtonView" runat="server" Enabled="false" Checked='<%# Convert.ToBoolean(Eval("DeleteButton")) %>' /></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cb_DeleteButton" runat="server" Checked='<%# Bind("DeleteButton") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:CheckBox ID="cb_DeleteButton" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Report Period">
                <ItemTemplate><asp:Label ID="lbl_ReportPeriod" runat="server" Text='<%# Eval("ReportPeriod") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_ReportPeriod" runat="server" CategoryValue="CM2001_ReportPeriod" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("ReportPeriodNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_ReportPeriod" runat="server" CategoryValue="CM2001_ReportPeriod" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Audits by Location">
                <ItemTemplate><asp:Label ID="lbl_AuditLocationTemplate" runat="server" Text='<%# Eval("AuditsByLocation") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_AuditLocationTemplate" runat="server" CategoryValue="CM2001_AuditLocationTemplate" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("AuditsByLocationNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_AuditLocationTemplate" runat="server" CategoryValue="CM2001_AuditLocationTemplate" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Auditor Checklist">
                <ItemTemplate><asp:Label ID="lbl_AuditorChecklist" runat="server" Text='<%# Eval("AuditorChecklist") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:DataDropDownList ID="ddd_AuditorChecklist" runat="server" DataTable="[smart].[sam_Master_SampleChecklist]" DataTextField="ChecklistTitle" DataValueField="ChecklistNo" SelectedValue='<%# Bind("AuditorChecklistNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:DataDropDownList ID="ddd_AuditorChecklist" runat="server" DataTable="[smart].[sam_Master_SampleChecklist]" DataTextField="ChecklistTitle" DataValueField="ChecklistNo" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Processor Checklist">
                <ItemTemplate><asp:Label ID="lbl_ProcessorChecklist" runat="server" Text='<%# Eval("ProcessorChecklist") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:DataDropDownList ID="ddd_ProcessorChecklist" runat="server" DataTable="[smart].[sam_Master_SampleChecklist]" DataTextField="ChecklistTitle" DataValueField="ChecklistNo" SelectedValue='<%# Bind("ProcessorChecklistNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:DataDropDownList ID="ddd_ProcessorChecklist" runat="server" DataTable="[smart].[sam_Master_SampleChecklist]" DataTextField="ChecklistTitle" DataValueField="ChecklistNo" /></InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </mono:RebindDetailsView>
</asp:Panel>

<asp:Panel ID="pn_SamplingMethod" runat="server">
    <b>Sampling Method</b>
    <asp:LinkButton ID="lbt_ChangeSamplingMethod" runat="server" Text="Change" CommandName="ChangeSamplingMethod" OnCommand="bt_OnCommand" CausesValidation="false" />
    <mono:RebindDetailsView ID="dv_SamplingMethod" runat="server" DataSourceID="sql_dvSample" DataKeyNames="SamplingMethodNo,SampleNo" AutoGenerateRows="false"
        OnDataBound="dv_SamplingMethod_OnDataBound">
        <Fields>
            <asp:TemplateField HeaderText="Feed Source">
                <ItemTemplate><asp:Label ID="lbl_FeedSource" runat="server" Text='<%# Eval("FeedSource") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_FeedSource" runat="server" CategoryValue="CM2001_FeedSource" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("FeedSourceNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_FeedSource" runat="server" CategoryValue="CM2001_FeedSource" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Frequency">
                <ItemTemplate><asp:Label ID="lbl_Frequency" runat="server" Text='<%# Eval("FrequencyTitle") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_Frequency" runat="server" CategoryValue="CM2001_Frequency" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Frequency") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_Frequency" runat="server" CategoryValue="CM2001_Frequency" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sampling Method">
                <ItemTemplate><asp:Label ID="lbl_SamplingMethod" runat="server" Text='<%# Eval("SamplingMethod") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lbl_SamplingMethod" runat="server" Text='<%# Eval("SamplingMethod") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_SamplingMethod" runat="server" CategoryValue="CM2001_SamplingMethod" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_SamplingMethod_OnSelectedIndexChanged" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Projection Method">
                <ItemTemplate><asp:Label ID="lbl_ProjectionMethod" runat="server" Text='<%# Eval("ProjectionMethod") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_ProjectionMethod" runat="server" CategoryValue="CM2001_ProjectionMethod" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("ProjectionMethodNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_ProjectionMethod" runat="server" CategoryValue="CM2001_ProjectionMethod" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Strata">
                <ItemTemplate><asp:Label ID="lbl_Strata" runat="server" Text='<%# Eval("StrataTemplate") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:DataDropDownList ID="dd_Strata" runat="server" DataTable="[smart].[sam_Master_StrataTemplate]" DataTextField="StrataTemplateTitle" DataValueField="StrataTemplateNo" SelectedValue='<%# Bind("StrataTemplateNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:DataDropDownList ID="dd_Strata" runat="server" DataTable="[smart].[sam_Master_StrataTemplate]" DataTextField="StrataTemplateTitle" DataValueField="StrataTemplateNo" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Platform">
                <ItemTemplate><asp:Label ID="lbl_Platform_Rule" runat="server" Text='<%# Eval("S_Platform") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListDropDown ID="cldd_Platform_Rule" runat="server" CategoryValue="CM2001_Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("S_PlatformNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListDropDown ID="cldd_Platform_Rule" runat="server" CategoryValue="CM2001_Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sample Size (Month)">
                <ItemTemplate><asp:Label ID="lbl_SampleSize" runat="server" Text='<%# Eval("SampleSize") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_SampleSize" runat="server" Text='<%# Bind("SampleSize") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_SampleSize" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sample Size Type">
                <ItemTemplate><asp:Label ID="lbl_SampleSizeType" runat="server" Text='<%# Eval("SampleSizeTypeTitle") %>' /></ItemTemplate>
                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleSizeType" runat="server" CategoryValue="CM2001_SampleSizeType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleSizeType") %>' /></EditItemTemplate>
                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleSizeType" runat="server" CategoryValue="CM2001_SampleSizeType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Zero Strata Size">
                <ItemTemplate><asp:Label ID="lbl_zeroStrataSize" runat="server" Text='<%# Eval("zeroStrataSize") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_zeroStrataSize" runat="server" Text='<%# Bind("zeroStrataSize") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_zeroStrataSize" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Sample Rule">
                <ItemTemplate><asp:Label ID="lbl_Rule" runat="server" Text='<%# Eval("SampleRule") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="tb_Rule" runat="server" Text='<%# Bind("SampleRule") %>' Width="300px" /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="tb_Rule" runat="server" Width="300px" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Account IDs">
                <ItemTemplate>
                    <asp:Repeater ID="rpt_Account" runat="server" DataSourceID="sql_gvPlatform">
                        <ItemTemplate><%# Eval("Platform") %>: <%# Eval("IDs") %><br /></ItemTemplate>
                    </asp:Repeater>
                </ItemTemplate>
                <EditItemTemplate>
                    <telririx:PhoenixSqlDataSource ID="sql_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.spCM2001_Platform_List" SelectCommandType="StoredProcedure" />
                    <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="CM2001_Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
                    <asp:TextBox ID="tb_NewID" runat="server" />
                    <asp:Button ID="bt_AddID" runat="server" Text="Add ID" CommandName="AddID" OnCommand="btNewID_OnCommand" CausesValidation="false" />
                    <asp:Button ID="bt_RemoveID" runat="server" Text="Remove Checked" CommandName="RemoveID" OnCommand="btNewID_OnCommand" CausesValidation="false" />
                    <asp:GridView ID="gv_Platform" runat="server" DataSourceID="sql_gvPlatform" DataKeyNames="PlatformNo" AutoGenerateColumns="false" OnDataBound="gvPlatform_OnDataBound">
                        <Columns>
                            <asp:BoundField DataField="Platform" HeaderText="Platform" />
                            <asp:TemplateField HeaderText="IDs">
                                <ItemTemplate>
                                    <telririx:PhoenixSqlDataSource ID="sql_rptAccount" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                        SelectCommand="smart.spCM2001_SampleAccount_List" SelectCommandType="StoredProcedure">
                                        <SelectParameters>
                                            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
                                            <asp:Parameter Name="PlatformNo" />
                                        </SelectParameters>
                                    </telririx:PhoenixSqlDataSource>
                                    <asp:CheckBoxList ID="cbl_Account" runat="server" DataSourceID="sql_rptAccount" DataTextField="ID" DataValueField="PlatformNo" RepeatDirection="Horizontal" />
                                    <asp:CheckBoxList ID="cbl_OriginAccount" runat="server" DataSourceID="sql_rptAccount" DataTextField="ID" DataValueField="UniqueNo" Style="display:none" />
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </EditItemTemplate>
                <InsertItemTemplate>
                    <telririx:PhoenixSqlDataSource ID="sql_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.spCM2001_Platform_List" SelectCommandType="StoredProcedure" />
                    <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="CM2001_Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
                    <asp:TextBox ID="tb_NewID" runat="server" />
                    <asp:Button ID="bt_AddID" runat="server" Text="Add ID" CommandName="AddID" OnCommand="btNewID_OnCommand" CausesValidation="false" />
                    <asp:Button ID="bt_RemoveID" runat="server" Text="Remove Checked" CommandName="RemoveID" OnCommand="btNewID_OnCommand" CausesValidation="false" />
                    <asp:GridView ID="gv_Platform" runat="server" DataSourceID="sql_gvPlatform" DataKeyNames="PlatformNo" AutoGenerateColumns="false" OnDataBound="gvPlatform_OnDataBound">
                        <Columns>
                            <asp:BoundField DataField="Platform" HeaderText="Platform" />
                            <asp:TemplateField HeaderText="IDs">
                                <ItemTemplate>
                                    <telririx:PhoenixSqlDataSource ID="sql_rptAccount" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                        SelectCommand="smart.spCM2001_SampleAccount_List" SelectCommandType="StoredProcedure">
                                        <SelectParameters>
                                            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
                                            <asp:Parameter Name="PlatformNo" />
                                        </SelectParameters>
                                    </telririx:PhoenixSqlDataSource>
                                    <asp:CheckBoxList ID="cbl_Account" runat="server" DataSourceID="sql_rptAccount" DataTextField="ID" DataValueField="PlatformNo" RepeatDirection="Horizontal" />
                                    <asp:CheckBoxList ID="cbl_OriginAccount" runat="server" DataSourceID="sql_rptAccount" DataTextField="ID" DataValueField="UniqueNo" Style="display:none" />
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </mono:RebindDetailsView>
</asp:Panel>

<asp:Panel ID="pn_Update" runat="server" Visible="false">
    <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_dvCommand" />
    <asp:Button ID="bt_CancelUpdate" runat="server" Text="Cancel" CommandName="Cancel_Update" OnCommand="bt_dvCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_Insert" runat="server" Visible="false">
    <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" OnCommand="bt_dvCommand" />
    <asp:Button ID="bt_CancelInsert" runat="server" Text="Cancel" CommandName="Insert_Cancel" OnCommand="bt_dvCommand" CausesValidation="false" />
</asp:Panel>
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" />
