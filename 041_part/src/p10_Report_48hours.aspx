<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Report_48hours.aspx.cs" Inherits="p10_Report_48hours" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<html><head runat="server"><title>p10_Report_48hours</title></head><body>
<form id="form1" runat="server">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items><asp:MenuItem Text="0" Value="0" /><asp:MenuItem Text="1" Value="1" /></Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0"><asp:View ID="View0" runat="server"></asp:View><asp:View ID="View1" runat="server"></asp:View></asp:MultiView>
<asp:DropDownList ID="ddl_BusinessArea" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_BusinessOwner" runat="server" OnSelectedIndexChanged="ddl_BusinessOwner_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="ddl_Stage" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_Team" runat="server"></asp:DropDownList>
<asp:GridView ID="dgv_Primary" runat="server" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_BusinessAreaNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_BusinessOwnerNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_Stage" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TeamNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"></asp:HiddenField>
<asp:ImageButton ID="ibt_Excel" runat="server" OnClick="ibt_Excel_Click"></asp:ImageButton>
<asp:Label ID="lbl_Heading" runat="server"></asp:Label>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
<asp:Button ID="btn_Go" runat="server" OnClick="btn_Go_Click" Text="Go"></asp:Button>
<asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return"></asp:Button>
</form></body></html>
