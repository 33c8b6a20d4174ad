<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="search_groupsample.ascx.cs" Inherits="SAM3_Control_Search_GroupSample" %>
<asp:HiddenField ID="hf_QualityArea" runat="server" Value="0" />
<asp:Panel ID="pn_Searchbox" runat="server">
    <samctrl:CodeListDropDown ID="cldd_QualityArea" runat="server" Visible="false" CategoryValue="M2_QualityArea" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" AutoPostBack="true" OnSelectedIndexChanged="gv_GroupList_Reset" />
    Sample Type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" AutoPostBack="true" OnSelectedIndexChanged="gv_GroupList_Reset" />
    Sample Group <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" CategoryValue="SampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="gv_GroupList_Reset" />
    <asp:Label ID="lbl_Status" runat="server" Text="Active" /> <asp:CheckBox ID="cb_Status" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="gv_GroupList_Reset" />
</asp:Panel>
<asp:Panel ID="pn_GroupList" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvGroupList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam3_GroupSample_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="QualityAreaNo" ControlID="hf_QualityArea" PropertyName="Value" />
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_GroupList" runat="server" DataSourceID="sql_gvGroupList" AutoGenerateColumns="false"
        DataKeyNames="GroupSampleNo,GroupSampleTitle,InactivateView1,InactivateView2" OnSelectedIndexChanged="gv_GroupList_OnSelectedIndexChanged" EmptyDataText="No group samples.">
        <Columns>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="GroupSampleTitle" HeaderText="Group Sample" />
            <asp:BoundField DataField="SampleType" HeaderText="Sample Type" />
            <asp:BoundField DataField="SampleGroup" HeaderText="Sample Group" />
        </Columns>
    </asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
