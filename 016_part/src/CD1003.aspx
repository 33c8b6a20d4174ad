<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" EnableEventValidation="true" MaintainScrollPositionOnPostback="true" CodeBehind="CD1003.aspx.cs" Inherits="CD1003" %>
<%@ Register TagPrefix="samctrl" Namespace="Sam3_Controls" Assembly="Sam3_Controls" %>
<%@ Register TagPrefix="telririx" Namespace="telririx" Assembly="Sam3_Controls" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
    
    <asp:Panel ID="pn_MenuTitle" runat="server" Width="100%" Height="30px" Wrap="false">
        <table width="100%">
		    <tr valign="middle">
			    <td style="width: 40%" align="left">
                    <samctrl:CodeListDropDown runat="server" ID="cldd_FeedSource" CategoryValue="FeedSource"
                        DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" ShowAllSelectionEnabled="True" ExtraCondition="order by 1" Width="200px" />
			    </td>
			    <td style="width: 20%" align="right">
                    <asp:Label ID="lbl_Hide" runat="server" Text="忽略不顯示"></asp:Label> 
                    <asp:CheckBox ID="cb_Hide" runat="server" AutoPostBack="True" />
			    </td>
			    <td style="width: 20%" align="right">
			    </td>
			    <td style="width: 20%" align="right">
			    </td>
			</tr>
        </table>
    </asp:Panel>
    <asp:Panel ID="pn_Searchbox" runat="server" Width="100%" Height="600px" Wrap="true" ScrollBars="Both" BackColor="White">
        <telririx:PhoenixSqlDataSource ID="sql_gvFeedSource" runat="server" SelectCommand="Q2103_gvList2" SelectCommandType="StoredProcedure"
            ConnectionString='<%$ ConnectionStrings:Minera %>'>
                    <SelectParameters>
                       <asp:ControlParameter ControlID="cldd_FeedSource" Name="FeedSource" PropertyName="SelectedValue" DefaultValue="" Type="String" />
                       <asp:ControlParameter ControlID="cb_Hide" Name="Hide" PropertyName="Checked" Type="Boolean" />
                    </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_FeedSource" runat="server" BackColor="White" 
            BorderColor="#CCCCCC" BorderStyle="None" BorderWidth="1px" AutoGenerateColumns="False"
            AllowSorting="True" CellPadding="4" DataKeyNames="Code" DataSourceID="sql_gvFeedSource" 
            Height="74px" ShowFooter="True" 
            Width="100%" ForeColor="Black" GridLines="Vertical" onrowdatabound="gvFeedSource_OnDataBound">
            <FooterStyle BackColor="#CCCC99" ForeColor="Black" />
            <EmptyDataTemplate>
                <asp:Label ID="lbl_NoDataMessage" runat="server" ForeColor="Red" 
                   ></asp:Label>
            </EmptyDataTemplate>                              
            <Columns>
                <asp:BoundField DataField="FeedSource" HeaderText="供应来源" SortExpression="FeedSource">
                </asp:BoundField>
                <asp:BoundField DataField="Code" HeaderText="Code" SortExpression="Code">
                    <ItemStyle HorizontalAlign="Center" />
                </asp:BoundField>
                <asp:BoundField DataField="Desc" HeaderText="描述" SortExpression="Desc">
                    <ItemStyle Width="50%" />
                </asp:BoundField>
            </Columns>
            <HeaderStyle BackColor="#006699" Font-Bold="True" ForeColor="White" />
            <PagerSettings Mode="NumericFirstLast" />
            <AlternatingRowStyle BackColor="White" />
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_FeedSource" runat="server" Width="100%" Height="550px" Wrap="true" 
        ScrollBars="Both" BackColor="White">

        <asp:Panel ID="pn_ErrorMessage" runat="server" Wrap="true">
            <br />
            <center>
                <asp:Label ID="lbl_ErrorMessage" runat="server" 
                   ></asp:Label>
            </center>
        </asp:Panel>
    </asp:Panel>
</form>
</body>
</html>
