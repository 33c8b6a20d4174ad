<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM2005.aspx.cs" Inherits="CM2005" %>
<%@ Register Src="Search_GroupSample.ascx" TagPrefix="uc" TagName="Search_GroupSample" %>
<html>
<head runat="server"><title>Group Sample Setup</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="lbl_MenuTitle" runat="server" /></h3>
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" />
<asp:MultiView ID="mv_GroupSample" runat="server" ActiveViewIndex="0">
    <asp:View ID="v_List" runat="server">
        <asp:Button ID="bt_AddNewGroupSample" runat="server" Text="Add New Group Sample" CommandName="AddNewGroupSample" OnCommand="bt_OnCommand" />
        <uc:Search_GroupSample ID="uc_SearchGroupSample" runat="server" OngvSelectedIndexChanged="uc_SearchGroupSample_OngvSelectedIndexChanged" />
    </asp:View>
    <asp:View ID="v_Selected" runat="server">
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" OnClick="lbt_BackTotheList_OnClick" />
        <h4><asp:Label ID="lbl_GroupSampleTitle" runat="server" /></h4>
        <asp:Menu ID="Mn_ReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="Mn_ReportType_OnMenuItemClick">
            <Items>
                <asp:MenuItem Text="Details" Value="0" />
                <asp:MenuItem Text="Recalculate History" Value="1" />
            </Items>
        </asp:Menu>
        <asp:MultiView ID="mv_SelectedGroupSample" runat="server" ActiveViewIndex="0">
            <asp:View ID="v_Details" runat="server">
                <asp:Panel ID="pn_GroupDetail" runat="server">
                    <asp:Button ID="bt_ChangeDetail" runat="server" Text="Change Detail" CommandName="ChangeDetail" OnCommand="bt_OnCommand" />
                    <samctrl:SteadyModeDetailsView ID="dv_GroupDetail" runat="server" DataSourceID="sql_dvGroupDetail" AutoGenerateRows="false"
                        DataKeyNames="GroupSampleNo,QualityAreaNo" OnDataBound="dv_OnDataBound"
                        OnItemInserting="dv_GroupDetail_OnItemInserting" OnItemInserted="dv_GroupDetail_OnItemInserted">
                        <Fields>
                            <asp:TemplateField HeaderText="Group Sample Title">
                                <ItemTemplate><%# Eval("GroupSampleTitle") %></ItemTemplate>
                                <EditItemTemplate><asp:TextBox ID="tb_GroupSampleTitle" runat="server" Text='<%# Bind("GroupSampleTitle") %>' /></EditItemTemplate>
                                <InsertItemTemplate><asp:TextBox ID="tb_GroupSampleTitle" runat="server" Text='<%# Bind("GroupSampleTitle") %>' /></InsertItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Quality Area">
                                <ItemTemplate><%# Eval("QualityArea") %></ItemTemplate>
                                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_QualityAreaNo" runat="server" CategoryValue="M2_QualityArea" DataTextField="LookupTitle" DataValueField="LookupCode"
                                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("QualityAreaNo") %>' AutoPostBack="true" OnSelectedIndexChanged="clrbl_QualityAreaNo_OnSelectedIndexChanged" /></EditItemTemplate>
                                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_QualityAreaNo" runat="server" CategoryValue="M2_QualityArea" DataTextField="LookupTitle" DataValueField="LookupCode"
                                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("QualityAreaNo") %>' AutoPostBack="true" OnSelectedIndexChanged="clrbl_QualityAreaNo_OnSelectedIndexChanged" /></InsertItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Sample Type">
                                <ItemTemplate><%# Eval("SampleType") %></ItemTemplate>
                                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleTypeNo" runat="server" CategoryValue="SampleType" DataTextField="LookupTitle" DataValueField="LookupCode"
                                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleTypeNo") %>' /></EditItemTemplate>
                                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleTypeNo" runat="server" CategoryValue="SampleType" DataTextField="LookupTitle" DataValueField="LookupCode"
                                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleTypeNo") %>' /></InsertItemTemplate>
                            </asp:TemplateField>
                            <asp:CheckBoxField DataField="InactivateView1" HeaderText="Inactivate View 1" />
                            <asp:CheckBoxField DataField="InactivateView2" HeaderText="Inactivate View 2" />
                            <asp:TemplateField HeaderText="Sample Group">
                                <ItemTemplate><%# Eval("SampleGroup") %></ItemTemplate>
                                <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleGroupNo" runat="server" CategoryValue="SampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode"
                                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleGroupNo") %>' /></EditItemTemplate>
                                <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleGroupNo" runat="server" CategoryValue="SampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode"
                                    RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleGroupNo") %>' /></InsertItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Date Effective">
                                <ItemTemplate><%# Eval("DateEffective", "{0:MM/dd/yyyy}") %></ItemTemplate>
                                <EditItemTemplate><asp:TextBox ID="tb_DateEffective" runat="server" Text='<%# Bind("DateEffective", "{0:MM/dd/yyyy}") %>' /></EditItemTemplate>
                                <InsertItemTemplate><asp:TextBox ID="tb_DateEffective" runat="server" Text='<%# Bind("DateEffective", "{0:MM/dd/yyyy}") %>' /></InsertItemTemplate>
                            </asp:TemplateField>
                            <asp:CheckBoxField DataField="Status" HeaderText="Active" />
                            <asp:CommandField ShowEditButton="true" ShowInsertButton="true" />
                        </Fields>
                    </samctrl:SteadyModeDetailsView>
                </asp:Panel>
                <asp:Panel ID="pn_AssociatedSample" runat="server">
                    <asp:Button ID="bt_ChangeSampleList" runat="server" Text="Change Sample List" CommandName="ChangeSampleList" OnCommand="bt_OnCommand" />
                    <samctrl:SteadyModeDetailsView ID="dv_SampleList" runat="server" DataSourceID="sql_dvSampleList" AutoGenerateRows="false"
                        DataKeyNames="GroupSampleNo" OnDataBound="dv_OnDataBound">
                        <Fields>
                            <asp:TemplateField HeaderText="Samples">
                                <ItemTemplate><%# Eval("SampleList") %></ItemTemplate>
                                <EditItemTemplate>
                                    <asp:CheckBoxList ID="cbl_SampleNo" runat="server" DataSourceID="sql_cblSample" DataTextField="SampleTitle" DataValueField="SampleNo" />
                                    <asp:Button ID="bt_RemoveSample" runat="server" Text="Remove" CommandName="RemoveSample" OnCommand="btSampleList_OnCommand" />
                                    <asp:Button ID="bt_AddSample" runat="server" Text="Add" CommandName="AddSample" OnCommand="btSampleList_OnCommand" />
                                    <asp:ListBox ID="lb_SearchedSample" runat="server" DataSourceID="sql_lbSample" DataTextField="SampleTitle" DataValueField="SampleNo" Rows="8" />
                                    <div style="display:none"><asp:CheckBoxList ID="cbl_OriginSampleNo" runat="server" DataSourceID="sql_cblSample" DataTextField="SampleTitle" DataValueField="SampleNo" /></div>
                                </EditItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField>
                                <EditItemTemplate>
                                    <asp:Button ID="bt_UpdateSampleList" runat="server" Text="Update" CommandName="UpdateSampleList" OnCommand="dv_SampleList_OnCommand" />
                                </EditItemTemplate>
                            </asp:TemplateField>
                        </Fields>
                    </samctrl:SteadyModeDetailsView>
                </asp:Panel>
            </asp:View>
            <asp:View ID="v_History" runat="server">
                <asp:Button ID="bt_ReCalculate" runat="server" Text="Recalculate" CommandName="ReCalculate" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_RefreshHistory" runat="server" Text="Refresh" CommandName="RefreshHistory" OnCommand="bt_OnCommand" />
                <asp:GridView ID="gv_RecalculateHistory" runat="server" DataSourceID="sql_gvRecalculateHistory" AutoGenerateColumns="false" EmptyDataText="No recalculation yet.">
                    <Columns>
                        <asp:BoundField DataField="DateRecalculated" HeaderText="Recalculated" />
                        <asp:BoundField DataField="SampleCount" HeaderText="Samples" />
                        <asp:BoundField DataField="UserName" HeaderText="By" />
                    </Columns>
                </asp:GridView>
            </asp:View>
        </asp:MultiView>
    </asp:View>
</asp:MultiView>
<asp:SqlDataSource ID="sql_dvGroupDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="cm2_GroupSample_Detail" SelectCommandType="StoredProcedure"
    InsertCommand="cm2_GroupSample_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="cm2_GroupSample_Update" UpdateCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
    <InsertParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></InsertParameters>
    <UpdateParameters><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_dvSampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="cm2_GroupSample_SampleList" SelectCommandType="StoredProcedure"
    InsertCommand="cm2_GroupSample_SampleAdd" InsertCommandType="StoredProcedure"
    UpdateCommand="cm2_GroupSample_SampleRemove" UpdateCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
    <InsertParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /><asp:Parameter Name="SampleNo" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></InsertParameters>
    <UpdateParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /><asp:Parameter Name="SampleNo" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></UpdateParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_cblSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="cm2_GroupSample_Samples" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_lbSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="cm2_GroupSample_OtherSamples" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sql_gvRecalculateHistory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="cm2_GroupSample_RecalculateHistory" SelectCommandType="StoredProcedure"
    InsertCommand="cm2_GroupSample_Recalculate" InsertCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
    <InsertParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></InsertParameters>
</asp:SqlDataSource>
</form>
</body>
</html>
