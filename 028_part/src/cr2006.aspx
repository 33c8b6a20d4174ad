<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cr2006.aspx.cs" Inherits="CR2006" %>
<%@ Register Src="CM2001_Pops_Weekly_Read_Only.ascx" TagPrefix="uc" TagName="CM2001_Pops_Weekly_Read_Only" %>
<%@ Register Src="CM2001_Rule_Read_Only.ascx" TagPrefix="uc" TagName="CM2001_Rule_Read_Only" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Sample Accuracy Report</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSearchedSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_SearchedSample" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleClassNo" ControlID="cldd_SampleClass" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Active" ControlID="cb_Active" PropertyName="Checked" />
            <asp:ControlParameter Name="SearchText" ControlID="tb_SearchBox" PropertyName="Text" ConvertEmptyStringToNull="false" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_fvSampleHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001_SampleHeader" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
    <asp:Panel ID="pn_SearchSampleType" runat="server">
        <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" HeaderText="" ShowAllSelectionEnabled="true" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <samctrl:CodeListDropDown ID="cldd_SampleLevel" runat="server" CategoryValue="SampleLevel" HeaderText="" ShowAllSelectionEnabled="true" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <samctrl:CodeListDropDown ID="cldd_SampleClass" runat="server" CategoryValue="SampleClass" HeaderText="" ShowAllSelectionEnabled="true" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" CategoryValue="SampleGroup" HeaderText="" ShowAllSelectionEnabled="true" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:CheckBox ID="cb_Active" runat="server" Text="Active" Checked="true" />
        <asp:TextBox ID="tb_SearchBox" runat="server" />
        <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="mvSample_SearchedSample" />
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="mvSample_SearchedSample" />
    </asp:Panel>
    <asp:MultiView ID="mv_Sample" runat="server" ActiveViewIndex="0">
        <asp:View ID="vw_SearchedSample" runat="server">
            <asp:Panel ID="pn_SearchedSample" runat="server">
                <asp:GridView ID="gv_SearchedSample" runat="server" DataSourceID="sql_gvSearchedSample" DataKeyNames="SampleNo,SampleGroup,Offshore,PlatformNo,SampleTypeNo,SamplingMethodNo"
                    AutoGenerateColumns="false" OnSelectedIndexChanged="gvSearchedSample_OnSelectedIndexChanged" EmptyDataText="No samples found.">
                    <Columns>
                        <asp:CommandField ShowSelectButton="true" SelectText="Select" />
                        <asp:BoundField DataField="SampleNo" HeaderText="No" />
                        <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                        <asp:BoundField DataField="SampleType" HeaderText="Type" />
                        <asp:BoundField DataField="SampleLevel" HeaderText="Level" />
                        <asp:BoundField DataField="SampleGroup" HeaderText="Group" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
        </asp:View>
        <asp:View ID="vw_SelectedSample" runat="server">
            <asp:FormView ID="fv_SampleHeader" runat="server" DataSourceID="sql_fvSampleHeader" OnDataBound="fvSampleHeader_OnDataBound">
                <ItemTemplate>
                    <asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' Font-Bold="true" />
                    (<asp:Label ID="lbl_SampleGroup" runat="server" Text='<%# Eval("SampleGroup") %>' />)
                </ItemTemplate>
            </asp:FormView>
            <table>
                <tr>
                    <td id="td1" runat="server"><asp:LinkButton ID="lbl_Tab2" runat="server" Text="Dental" OnClientClick="document.getElementById('iframe_Sample').src='CR2006b.aspx'; return false;" /></td>
                    <td id="td2" runat="server"><asp:LinkButton ID="lbl_Tab3" runat="server" Text="Offshore" OnClientClick="document.getElementById('iframe_Sample').src='CR2006c.aspx'; return false;" /></td>
                    <td id="td3" runat="server"><asp:LinkButton ID="lbl_Tab4" runat="server" Text="Accuracy" OnClientClick="document.getElementById('iframe_Sample').src='CR2006d.aspx'; return false;" /></td>
                    <td id="td4" runat="server"><asp:LinkButton ID="lbl_Tab5" runat="server" Text="Errors" OnClientClick="document.getElementById('iframe_Sample').src='CR2006e.aspx'; return false;" /></td>
                    <td id="td5" runat="server"><asp:LinkButton ID="lbl_Tab6" runat="server" Text="Trend" OnClientClick="document.getElementById('iframe_Sample').src='CR2006f.aspx'; return false;" /></td>
                    <td id="td6" runat="server"><asp:LinkButton ID="lbl_Tab7" runat="server" Text="Summary" OnClientClick="document.getElementById('iframe_Sample').src='CR2006a.aspx'; return false;" /></td>
                </tr>
            </table>
            <html:HtmlIframe ID="iframe_Sample" runat="server" width="100%" height="600" frameborder="0" />
            <uc:CM2001_Pops_Weekly_Read_Only ID="uc_PopsWeekly" runat="server" />
            <uc:CM2001_Rule_Read_Only ID="uc_Rule" runat="server" />
        </asp:View>
    </asp:MultiView>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" /></asp:Panel>
</form>
</body>
</html>
