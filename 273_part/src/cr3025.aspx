<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" Culture="en-GB" CodeBehind="cr3025.aspx.cs" Inherits="CR3025" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Data.SqlClient" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
   <head id="Head1" runat="server">
      <title>Audit and Vendor Inspections</title>
      <link type="text/css" href="../StyleSheets/PhoenixCore.css" rel="StyleSheet" />
      <link type="text/css" href="../StyleSheets/PhoenixMenu.css" rel="StyleSheet" />
   </head>
   <body style="background-color:#EDEDED;">
      <script type="text/javascript" language="javascript" src="../Scripts/SelectRow.js"></script>
      <asp:panel ID="pn_MenuTitle" runat="server" >
         <div id="TopRightCornerMenu" class="cornerRounded" style="background:#9A949C;">
            <div id="TopLeftCornerMenu" class="cornerRounded" style="background:#9A949C;">
               <div id="BottomLeftCornerMenu" class="cornerRounded" style="background:#9A949C; width: 100%;">
                  <div id="BottomRightCornerMenu" class="cornerRounded" style="background:#9A949C;">
                     <div id="menu" style="background-color:#9A949C; overflow: hidden;" > 
                        <div Id="LogOutButton">  
                           <script type='text' language="javascript" src='../Scripts/Menu.js'></script>
                        <script type='text/javascript' language="javascript">       // <![CDATA[
                        function FromYearTextboxChanged(sender)
                           {
                           var dd_FromYear =  document.getElementById('<%= dd_FromYear.ClientID %>');
                           
                           if (dd_FromYear)
                              ChangeDropDownValue(dd_FromYear, sender.value);
                           }
                        function ToYearTextboxChanged(sender)
                           {
                           var dd_ToYear =  document.getElementById('<%= dd_ToYear.ClientID %>');
                           
                           if (dd_ToYear)
                              ChangeDropDownValue(dd_ToYear, sender.value);
                           }
                        // ]]>     
                        </script>           
                           <table style="height: 22px; width:100%; border-width: 0px;">    
                              <tr>
                                 <td nowrap align="left" valign="middle">&nbsp;&nbsp;&nbsp;
                                    <asp:Label runat="server" ID="lbl_MenuTitle" Font-Bold="true" text ="Audit and Vendor Inspections" ForeColor="White" CssClass="TitleBarText"></asp:Label>
                                 </td>
                              </tr>
                           </table>
                           <br />
                        </div>
                     </div>
                  </div>
               </div>
            </div>
         </div>
      </asp:panel>
      <telririx:PhoenixSqlDataSource ID="sql_dd_FromYear" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure"
         SelectCommand="SP_COURSEREPORT_UTILS">
         <SelectParameters>
            <asp:Parameter Name="pi_DataSetName" DefaultValue="AUTIDT_YEAR_RECORDED" />
         </SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <telririx:PhoenixSqlDataSource ID="sql_dd_ToYear" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure"
         SelectCommand="SP_COURSEREPORT_UTILS">
         <SelectParameters>
            <asp:Parameter Name="pi_DataSetName" DefaultValue="AUTIDT_YEAR_RECORDED" />
         </SelectParameters>
      </telririx:PhoenixSqlDataSource>
      <samctrl:CodeListDropDown ID="cldd_AuditVendor"  style="display:inherit" runat="server" Visible="False"/>
      <form id="form1" runat="server" action="cr3025.aspx">
         <div >
            <table class="PageTable CRHeaderThemeBackgroundColor" >
               <tr >
                  <td >
                  </td>
                  <td >
                     <table id="tbl_MonthlyReport" class="DataTable" >
                        <tr class="DataTableHeadingRow">
                           <th>
                              Select the Year Range to View the Records - 
                              Use Left Scroll to View the Vendor Names
                              Year Range To Show
                              From <asp:DropDownList ID="dd_FromYear" class="HalfWidthPhoenixDropDown"  AutoPostBack="true"
                                    runat="server"  CssClass="FormTextboxThemeWithoutWidth" DataSourceID="sql_dd_FromYear" DataTextField="Data_Value" DataValueField="Data_Value" ></asp:DropDownList>
                              To <asp:DropDownList ID="dd_ToYear" class="HalfWidthPhoenixDropDown"  AutoPostBack="true"
                                    runat="server"  CssClass="FormTextboxThemeWithoutWidth" DataSourceID="sql_dd_ToYear" DataTextField="Data_Value" DataValueField="Data_Value" ></asp:DropDownList>
                           </th>
                        </tr>
                     </table>
                  </td>
                  <td>
                  </td>
               </tr>
               <tr >
                  <td>
                  </td>
                  <td class="CRLabelStyle" style="width: 300px; color: Black; background-color: #81A9DB; text-align: right" align="Right">
                     <asp:Label ID="lbl_ViewExcel" runat="server" Text=" View Excel"></asp:Label>
                        <asp:ImageButton ID="ibt_Excel" runat="server" style="border-width: 0px;" OnClick="ibtExcel_OnClick"
                        AlternateText="View Excel" ImageUrl="../Images/excel_icon.jpg"
                        ToolTip="View Excel" Width="30px" Height="30px" />
                  </td>
               </tr>
               <tr >
                  <td />
                  <td >
                     <telririx:PhoenixSqlDataSource ID="sql_gv_RCS_Vendor" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3025_gvRCSVendor">
                        <SelectParameters>
                           <asp:ControlParameter Name="FromYear" ControlID="dd_FromYear" PropertyName="SelectedValue" />
                           <asp:ControlParameter Name="ToYear" ControlID="dd_ToYear" PropertyName="SelectedValue" />
                        </SelectParameters>
                     </telririx:PhoenixSqlDataSource>
                     <asp:GridView ID="gv_RCS_Vendor" DataSourceID="sql_gv_RCS_Vendor" Width="150px" runat="server" OnDataBound="gv_RCS_Vendor_OnDataBound"
                        AutoGenerateColumns="True" HeaderStyle-HorizontalAlign="Center">
                        <SelectedRowStyle CssClass="PhoenixGridSelectedRowStyle"></SelectedRowStyle> 
                        <HeaderStyle CssClass="PhoenixGridHeaderStyle"></HeaderStyle> 
                        <RowStyle CssClass="PhoenixGridRowStyle"></RowStyle> 
                        <AlternatingRowStyle CssClass="PhoenixGridAltRowStyle"></AlternatingRowStyle> 
                     </asp:GridView>
                  </td>
                  <td>
                  </td>
               </tr>
            </table>
         </div>
      </form>
      <br />
   </body>
</html>
