<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CM2001_Projection_Monthly_Read_Only.ascx.cs" Inherits="SAM3_Control_CM2001_Projection_Monthly_Read_Only" %>

<%--Page Function : Sample Setup>Sample Size Monthly Projection--%>

<telririx:PhoenixSqlDataSource ID="sql_GetPlatformInfo" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="spCM2001_GetPlatformInfo" SelectCommandType="StoredProcedure" >
    <SelectParameters>
        <asp:ControlParameter ControlID="dd_Month" Name="Month" PropertyName="SelectedValue" Type="String" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
    <%--SQL-- ddMonth(Month Drop Down)--%>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="spCM2001_ddMonth_Selection" SelectCommandType="StoredProcedure" >
</telririx:PhoenixSqlDataSource>
    <%--Month Drop Down--%>
        <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="DisplayValue" DataValueField="TransactionValue"
                OnDataBound="ddMonth_OnDataBound" OnSelectedIndexChanged="ddMonth_OnSelectedIndexChanged" AutoPostBack="True" >
        </asp:DropDownList>
    <%--End--%>
<br /><br />

    <%--NEW PROJECT SAMPLE SIZE--%>
    <div>
        <asp:Image ID="ibt_ProjectSampleSize" runat="server" ImageUrl="~/images/Charlie/copy_unicode_128x128.png" Width="16" Height="16"/>
        <asp:LinkButton ID="lbt_ProjectSampleSize" runat="server" Text="Project Sample Size" CommandName="ProjectSampleSize" OnCommand="bt_OnCommand" >
        </asp:LinkButton>
        <asp:Image ID="ibt_DummyProjectSampleSize" runat="server" ImageUrl="~/images/Charlie/copy_unicode_128x128.png" Width="16" Height="16"/>
        <asp:LinkButton ID="lbt_DummyProjectSampleSize" runat="server" Text="Project Dummy Sample Size" CommandName="ProjectDummySize" OnCommand="bt_OnCommand">
        </asp:LinkButton>
    </div>
    <asp:Panel ID="pn_ProjectSampleSize" runat="server" CssClass="ModalWindow" style="display:none" Width="920px" Visible="False">
        pn_ProjectSampleSize is visible false.
    </asp:Panel>
    <%--END--%>

    <telririx:PhoenixSqlDataSource ID="sql_gvMonthlyProjection" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="spCM2001_GetMonthlyProjection" SelectCommandType="StoredProcedure"
        UpdateCommand="spCM2001_UpdateSamplePlanSize" UpdateCommandType="StoredProcedure"
        InsertCommand="spCM2001_InsertSamplePlanSize" InsertCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter ControlID="dd_Month" Name="Month" PropertyName="SelectedValue" Type="String" />
        </SelectParameters>
        <InsertParameters>
            <asp:ControlParameter ControlID="dd_Month" Name="Month" PropertyName="SelectedValue" Type="String" />
        </InsertParameters>
        <UpdateParameters>
            <asp:ControlParameter ControlID="dd_Month" Name="Month" PropertyName="SelectedValue" Type="String" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <%--Monthly Projection--%>
    <div class="sxcLeft">
    <p>
        <asp:Label ID="lbl_Monthly" runat="server" Text="Monthly Projection" Font-Bold="True"></asp:Label>
        <asp:Label ID="lbl_Total" runat="server" Font-Bold="True"></asp:Label>
    </p>
    <asp:GridView runat="server" ID="gv_MonthlyProjection" AutoGenerateColumns="False"
                    DataSourceID="sql_gvMonthlyProjection" OnDataBound="gvMonthlyProjection_OnDataBound"
                    ShowFooter="True" DataKeyNames="UniqueNo" CssClass="GridViewStyle">
            <Columns>
                <asp:CommandField ButtonType="Image" CancelImageUrl="~/images/Charlie/cancel_unicode_16x16.png"
                        DeleteImageUrl="~/images/Charlie/delete_unicode_16x16.png"
                        EditImageUrl="~/images/Charlie/pencil_unicode_16x16.png"
                        InsertImageUrl="~/images/Charlie/arrow_down_2_unicode_16x16.png"
                        NewImageUrl="~/images/Charlie/plus_unicode_16x16.png"
                        SelectImageUrl="~/images/Charlie/custom_unicode_16x16.png"
                        ShowEditButton="True">
                    <ItemStyle HorizontalAlign="Center" />
                </asp:CommandField>
                <asp:BoundField DataField="DateCode" HeaderText="Month" ReadOnly="True" />
                <asp:BoundField DataField="Sampleset" HeaderText="Sample Set" ReadOnly="True">
                    <ItemStyle HorizontalAlign="Center" />
                </asp:BoundField>
                <asp:BoundField DataField="Sample_Plan_Size" HeaderText="Sample Plan Size">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
            <%--Function to Edit Moth Projection--%>
            <EmptyDataTemplate>
                <asp:Panel ID="pn_MonthlyProjection" runat="server" CssClass="ModalWindow" width="520px" Visible="False">
                                <h1 align="center">Project Monthly Sample Size for <asp:Label ID="lbl_Month" runat="server" Text='<%# dd_Month.SelectedItem.Text %>'></asp:Label></h1>
                            <div style="">
                                <asp:Table ID="Table1" runat="server" CellPadding="1" CellSpacing="1" Width="500px">
                                    <asp:TableHeaderRow HorizontalAlign="Center" CssClass="GridView_HeaderStyle">
                                        <asp:TableHeaderCell BorderWidth="0px">Sample Set</asp:TableHeaderCell>
                                        <asp:TableHeaderCell BorderWidth="0px">Platform 1</asp:TableHeaderCell>
                                        <asp:TableHeaderCell BorderWidth="0px">Platform 2</asp:TableHeaderCell>
                                    </asp:TableHeaderRow>
                                    
                                    <asp:TableRow CssClass="GridView_RowStyle">
                                        <asp:TableCell HorizontalAlign="Center">
                                            PME
                                        </asp:TableCell>
                                        <asp:TableCell HorizontalAlign="Center">
                                            <asp:TextBox ID="tb_PME1" ToolTip="Platform 1 Random Weekday Plan Size" runat="server" Width="96px">350</asp:TextBox>
                                        </asp:TableCell>
                                        <asp:TableCell HorizontalAlign="Center">
                                            <asp:TextBox ID="tb_PME2" ToolTip="Platform 2 Random Weekday Plan Size" runat="server" Width="96px">350</asp:TextBox>
                                        </asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow CssClass="GridView_RowStyle">
                                        <asp:TableCell HorizontalAlign="Center">
                                            POOH
                                        </asp:TableCell>
                                        <asp:TableCell HorizontalAlign="Center">
                                            <asp:TextBox ID="tb_POOH1" ToolTip="Platform 1 Random Weekend Plan Size" runat="server" Width="96px">100</asp:TextBox>
                                        </asp:TableCell>
                                        <asp:TableCell HorizontalAlign="Center">
                                            <asp:TextBox ID="tb_POOH2" ToolTip="Platform 2 Random Weekend Plan Size" runat="server" Width="96px">100</asp:TextBox>
                                        </asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow CssClass="GridView_RowStyle">
                                        <asp:TableCell HorizontalAlign="Center">
                                            Dummy
                                        </asp:TableCell>
                                        <asp:TableCell HorizontalAlign="Center">
                                            <asp:TextBox ID="tb_Dummy1" ToolTip="Platform 1 Dummy Plan Size" runat="server" Width="96px">5</asp:TextBox>
                                        </asp:TableCell>
                                        <asp:TableCell HorizontalAlign="Center">
                                            <asp:TextBox ID="tb_Dummy2" ToolTip="Platform 2 Dummy Plan Size" runat="server" Width="96px">5</asp:TextBox>
                                        </asp:TableCell>
                                    </asp:TableRow>
                                    <asp:TableRow CssClass="GridView_FooterStyle">
                                        <asp:TableCell HorizontalAlign="Center">
                                            Total
                                        </asp:TableCell>
                                        <asp:TableCell HorizontalAlign="Center">
                                            <asp:Label ID="lbl_TotalPlan1" runat="server" Text="855" BorderWidth="0px" BorderColor="White">
                                            </asp:Label>
                                        </asp:TableCell>
                                        <asp:TableCell HorizontalAlign="Center">
                                            <asp:Label ID="lbl_TotalPlan2" runat="server" Text="855" BorderWidth="0px" BorderColor="White">
                                            </asp:Label>
                                        </asp:TableCell>
                                    </asp:TableRow>
                                </asp:Table>
                            </div>
                            </asp:Panel>
                            <div style="text-align:center">
                            
                                <asp:ImageButton ID="ibt_Close_MonthlyProjection" runat="server" ImageAlign="Middle"
                                    CommandName="Close_Panel" ImageUrl="~/images/Charlie/cancel_unicode_128x128.png"
                                    OnCommand="bt_OnCommand" Width="16px" Height="16px" />
                                Close
                            
                                <asp:ImageButton ID="ibt_Save_MonthlyProjection" runat="server" ImageAlign="Middle"
                                    CommandName="Update" OnCommand="bt_OnCommand" ImageUrl="~/images/Charlie/floppy_unicode_128x128.png"
                                    ValidationGroup="ValidatePanel" Width="16px" Height="16px" />
                                Save
                            </div>
                        <%--END--%>
            </EmptyDataTemplate>
            <%--End--%>
        </asp:GridView>
    </div>
    <div class="sxcLeft">
    <p>
        <asp:Label ID="lbl_Platform1" runat="server" Text="" Font-Bold="True"></asp:Label>
    </p>
    <asp:GridView runat="server" ID="gv_MonthlyPlatform1" AutoGenerateColumns="False"
                    DataSourceID="sql_gvMonthlyProjection" OnDataBound="gv_Footer"
                    ShowFooter="True" DataKeyNames="UniqueNo" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DateCode" HeaderText="Month" ReadOnly="True" />
                    <asp:BoundField DataField="Sampleset" HeaderText="Time Type" ReadOnly="True" />
                    <asp:BoundField DataField="Platform_Sample_Size_1" HeaderText="Platform Sample Size 1">
                        <ItemStyle HorizontalAlign="Right" />
                    </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
            <%--Function to hide Monthly Projection Grid View--%>
            <EmptyDataTemplate >
                Monthly Projection Sample Size Not Found.
            </EmptyDataTemplate>
            <%--End--%>
        </asp:GridView>
    </div>
    <div class="sxcLeft">
    <p>
        <asp:Label ID="lbl_Platform2" runat="server" Text="" Font-Bold="True"></asp:Label>
    </p>
    <asp:GridView runat="server" ID="gv_MonthlyPlatform2" AutoGenerateColumns="False"
                    DataSourceID="sql_gvMonthlyProjection" OnDataBound="gv_Footer"
                    ShowFooter="True" DataKeyNames="UniqueNo" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DateCode" HeaderText="Month" ReadOnly="True" />
                    <asp:BoundField DataField="Sampleset" HeaderText="Time Type" ReadOnly="True" />
                    <asp:BoundField DataField="Platform_Sample_Size_2" HeaderText="Platform Sample Size 2">
                        <ItemStyle HorizontalAlign="Right" />
                    </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
            <%--Function to hide Monthly Projection Grid View--%>
            <EmptyDataTemplate>
                Monthly Projection Sample Size Not Found.
            </EmptyDataTemplate>
            <%--End--%>
        </asp:GridView>
    </div>

    <asp:Panel ID="pn_MonthlyProjection" runat="server" 
        Visible="False" Width="800px" style="display:none">
    
    </asp:Panel>

    <telririx:PhoenixSqlDataSource ID="sql_gvWeekly" runat="server" CancelSelectOnNullParameter="false" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="spCM2001_GetWeeklyProjection" SelectCommandType="StoredProcedure"
        UpdateCommand="spCM2001_UpdateWeeklySamplePlanSize" UpdateCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter ControlID="dd_Month" Name="Month" PropertyName="SelectedValue" Type="String" />
            <asp:Parameter Name="WeekNo" Type="String" DefaultValue="1" />
        </SelectParameters>
        <UpdateParameters>
            <asp:Parameter Name="Transaction" Type="String" />
            <asp:Parameter Name="UniqueNo" Type="String" />
            <asp:Parameter Name="NewPlanSize" Type="String" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <%--Weekly Projection--%>
    <asp:Panel ID="pn_Platform1Weekly" runat="server">
    <p>
        <asp:Label ID="lbl_WeeklyPlatform1H" runat="server" Text="Weekly Projection -" Font-Bold="True"></asp:Label>
        <asp:Label ID="lbl_WeeklyPlatform1" runat="server" Text="" Font-Bold="True"></asp:Label>
    </p>
    <div>
        <asp:Label ID="lbl_Platform1Week" runat="server" Text="Week" Font-Bold="True"></asp:Label>
        <asp:Label ID="lbt_Platform1Week1" runat="server" Text="00" Font-Bold="True" />
        <asp:Label ID="lbt_Platform1Week2" runat="server" Text="00" Font-Bold="True" />
        <asp:Label ID="lbt_Platform1Week3" runat="server" Text="00" Font-Bold="True" />
        <asp:Label ID="lbt_Platform1Week4" runat="server" Text="00" Font-Bold="True" />
        <asp:Label ID="lbt_Platform1Week5" runat="server" Text="00" Font-Bold="True" />
    </div>

    <asp:GridView runat="server" ID="gv_Platform1Week0" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform1Week1" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform1Week2" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform1Week3" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform1Week4" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform1Week5" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_Platform2Weekly" runat="server">
    <p>
        <asp:Label ID="lbl_WeeklyPlatform2H" runat="server" Text="Weekly Projection -" Font-Bold="True" ></asp:Label>
                        <asp:Label ID="lbl_WeeklyPlatform2" runat="server" Text="" Font-Bold="True"></asp:Label>
    </p>
    <div>
        <asp:Label ID="lbl_Platform2Week" runat="server" Text="Week" Font-Bold="True"></asp:Label>
        <asp:Label ID="lbt_Platform2Week1" runat="server" Text="00" Font-Bold="True" />
        <asp:Label ID="lbt_Platform2Week2" runat="server" Text="00" Font-Bold="True" />
        <asp:Label ID="lbt_Platform2Week3" runat="server" Text="00" Font-Bold="True" />
        <asp:Label ID="lbt_Platform2Week4" runat="server" Text="00" Font-Bold="True" />
        <asp:Label ID="lbt_Platform2Week5" runat="server" Text="00" Font-Bold="True" />
    </div>
    <%--GRIDVIEW PLATFORM WEEK 2 START--%>
    <asp:GridView runat="server" ID="gv_Platform2Week0" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Strata" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform2Week1" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform2Week2" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform2Week3" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform2Week4" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    <asp:GridView runat="server" ID="gv_Platform2Week5" AutoGenerateColumns="False"
                    OnDataBound="gv_Footer" ShowFooter="True" CssClass="GridViewStyle">
            <Columns>
                <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True" />
                <asp:BoundField DataField="Total" HeaderText="Count">
                    <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
            </Columns>
            <EditRowStyle CssClass="GridView_EditRowStyle" />
            <HeaderStyle CssClass="GridView_HeaderStyle" />
            <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
            <RowStyle CssClass="GridView_RowStyle" />
            <FooterStyle CssClass="GridView_FooterStyle" />
        </asp:GridView>
    </asp:Panel>
    <%--GRIDVIEW UPDATEWEEKPLAN--%>
    <asp:Panel ID="pn_UpdatePlanSize" runat="server"
         Visible="False" Width="800px" style="display:none" CssClass="ModalWindow">
                <div style="text-align: center">
                    <p>
                        <asp:Table runat="server" Width="100%" CellPadding="0" 
                            CellSpacing="0" GridLines="Both" BorderWidth="1px" BorderStyle="Inset">
                        <%--Platform Section--%>
                        <asp:TableHeaderRow runat="server" HorizontalAlign="Center" BackColor="Red" ForeColor="White">
                            <asp:TableHeaderCell ColumnSpan="4">
                            <asp:Label ID="lbl_PlatformName" runat="server" Text="Platform" BorderColor="White"></asp:Label>
                            </asp:TableHeaderCell>
                        </asp:TableHeaderRow>
                        <asp:TableRow runat="server" HorizontalAlign="Center" BackColor="Black" ForeColor="White">
                            <asp:TableCell ColumnSpan="4">
                            Week
                            <asp:Label ID="lbl_WeekNo" runat="server" Text="1" BorderColor="White"></asp:Label>
                            </asp:TableCell>
                        </asp:TableRow>
                        </asp:Table>
                    </p>
                    <asp:GridView runat="server" ID="gv_UpdateWeekPlan" 
                            AutoGenerateColumns="False"
                            CssClass="GridViewStyle"
                            Width="100%" 
                            DataKeyNames="UniqueNo">
                        <Columns>
                            <asp:BoundField DataField="Receipt" HeaderText="Receipt" ReadOnly="True">
                                <ItemStyle HorizontalAlign="Center" ForeColor="Red" Width="60px"/>
                            </asp:BoundField>
                            <asp:BoundField DataField="DescriptiveName" HeaderText="Time Type" ReadOnly="True">
                                <ItemStyle HorizontalAlign="Center" Width="250px"/>
                            </asp:BoundField>
                            <asp:TemplateField HeaderText="Plan Size">
                                <ItemTemplate>
                                    <asp:Label ID="lbl_PlanSize1" runat="server" ForeColor="Red" Width="60px" Text='<%# Bind("PlanSize") %>' >
                                    </asp:Label>
                                    <asp:Label ID="lbl_PlanSize2" runat="server" Enabled="False" Width="60px" Text='<%# Bind("PlanSize") %>' >
                                    </asp:Label>
                                    <asp:Label ID="lbl_PlanSize3" runat="server" Enabled="False" Width="60px" Text='<%# Bind("PlanSize") %>' >
                                    </asp:Label>
                                </ItemTemplate>
                                <ItemStyle HorizontalAlign="Center" Width="60px" />
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="New Plan Size">
                                <ItemTemplate>
                                        <asp:TextBox ID="tb_NewPlanSize1" runat="server" Text='<%# Bind("PlanSize") %>' Width="60px" ForeColor="Red">
                                        </asp:TextBox>
                                        <asp:TextBox ID="tb_NewPlanSize2" runat="server" Text='<%# Bind("PlanSize") %>' Width="60px" Enabled="false">
                                        </asp:TextBox>
                                        <asp:TextBox ID="tb_NewPlanSize3" runat="server" Text='<%# Bind("PlanSize") %>' Width="60px" Enabled="false">
                                        </asp:TextBox>
                                </ItemTemplate>
                                <ItemStyle HorizontalAlign="Center" Width="70px" />
                            </asp:TemplateField>
                        </Columns>
                        <EditRowStyle CssClass="GridView_EditRowStyle" />
                        <HeaderStyle CssClass="GridView_HeaderStyle" />
                        <AlternatingRowStyle CssClass="GridView_AlternatingRowStyle" />
                        <RowStyle CssClass="GridView_RowStyle" />
                        <FooterStyle CssClass="GridView_FooterStyle" />
                    </asp:GridView>
                </div>
                <div style="text-align: center">
                    <asp:Button ID="bt_Update" runat="server" Text="Update" 
                        CommandName="Update" OnCommand="bt_OnCommand" Width="200px" Height="30px" />
                    <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" 
                        CommandName="Close_Panel" OnCommand="bt_OnCommand" Width="200px" Height="30px" />
                </div>
                </asp:Panel>
        <asp:Label ID="lbl_gvName" runat="server" Text="" Visible="False"></asp:Label>
        <asp:Label ID="lbl_TransactionType" runat="server" Text="" Visible="False"></asp:Label>
    <%--UpadteWeekPlan END--%>
    <asp:Label ID="lbl_ErrorMessage" runat="server" Text="" ForeColor="red"></asp:Label>
    <asp:Panel ID="pn_ErrorMessage" runat="server" Visible="False">
    </asp:Panel>
