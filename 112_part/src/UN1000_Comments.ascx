<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN1000_Comments.ascx.cs" Inherits="SAM3_Control_UN1000_Comments" %>
<%@ Register Namespace="telririx" TagPrefix="telririx" %>
<telririx:PhoenixSqlDataSource 
    ID="sql_gvComments" 
    runat="server" 
    ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="SELECT Comment, Editor, Filename, Datecollected, Location, Notes, EditDate FROM tblComments WHERE UniqueClaimNo = @UniqueClaimNo AND STATUS = 'Approved' AND NotesType='Technical'" 

    >
    <SelectParameters>
       <asp:Parameter Name="UniqueClaimNo" DefaultValue="0" />
    </SelectParameters>

</telririx:PhoenixSqlDataSource>
<asp:Label 
    ID="lbl_Comments" 
    runat="server" 
    ></asp:Label>

<asp:GridView ID="gv_Comments" runat="server" 
    DataSourceID="sql_gvComments" AutoGenerateColumns="False"
    OnDataBound="gv_Comments_OnDataBound" 
  >                
                <HeaderStyle HorizontalAlign="Left" />
                <PagerSettings Mode="NumericFirstLast"  />
                <RowStyle VerticalAlign="Top" />
                <AlternatingRowStyle VerticalAlign="Top" BackColor="#EBEBEB"/>
                <Columns>                                                               
                    
                        <asp:BoundField HeaderText="Response from Expert" 
                        DataField="Comment" SortExpression="Comment" 
                        ItemStyle-Width="600px" >
                        <ItemStyle Width="600px" />
                    </asp:BoundField>
                
                </Columns>
            </asp:GridView>

<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
