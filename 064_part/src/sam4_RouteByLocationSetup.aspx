<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="sam4_RouteByLocationSetup.aspx.cs" Inherits="sam4_RouteByLocationSetup" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Setup Vendor Routing</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label>
    <asp:HiddenField ID="hf_SamUserNo" runat="server" />
    <asp:HiddenField ID="hf_SampleNo" runat="server" />
    <asp:HiddenField ID="hf_VendorList" runat="server" />
    <asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick">
        <Items>
            <asp:MenuItem Text="Routing" Value="0" Selected="true" />
            <asp:MenuItem Text="History" Value="1" />
        </Items>
    </asp:Menu>
    <asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
        <asp:View ID="view_Routing" runat="server">
            Sample Type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="E_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" />
            Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="E_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" />
            <asp:CustomValidator ID="cv_DropDownList" runat="server" OnServerValidate="cv_DropDownList_ServerValidate" ErrorMessage="Select a sample type and platform" EnableClientScript="false" Display="Dynamic" />
            <asp:Button ID="btn_Go" runat="server" Text="Go" OnClick="btn_Go_Click" />
            <asp:Table ID="tbl_Routing" runat="server" GridLines="Both">
                <asp:TableHeaderRow><asp:TableHeaderCell Text="Location" /><asp:TableHeaderCell Text="Buddy Groups" /></asp:TableHeaderRow>
            </asp:Table>
            <asp:Button ID="btn_Save" runat="server" Text="Save" OnClick="btn_Save_Click" Visible="false" />
            <asp:Label ID="lbl_Success" runat="server" Text="Saved." Visible="false" ForeColor="Green" />
        </asp:View>
        <asp:View ID="view_History" runat="server">
            <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibt_Excel_Click" />
            <asp:GridView ID="dgv_History" runat="server" DataSourceID="sql_dgv_History" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="dgv_History_DataBound">
                <Columns>
                    <asp:BoundField DataField="SampleType" HeaderText="Sample Type" />
                    <asp:BoundField DataField="Platform" HeaderText="Platform" />
                    <asp:BoundField DataField="Location" HeaderText="Location" />
                    <asp:BoundField DataField="BuddyGroup" HeaderText="Buddy Group" />
                    <asp:BoundField DataField="Deleted" HeaderText="Deleted" />
                    <asp:BoundField DataField="UpdatedBy" HeaderText="Updated By" />
                    <asp:BoundField DataField="UpdatedDate" HeaderText="Updated" />
                </Columns>
            </asp:GridView>
            <asp:SqlDataSource ID="sql_dgv_History" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_RouteByLocation" SelectCommandType="StoredProcedure">
                <SelectParameters><asp:Parameter Name="Option" DefaultValue="GetHistory" /></SelectParameters>
            </asp:SqlDataSource>
        </asp:View>
    </asp:MultiView>
    <asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
