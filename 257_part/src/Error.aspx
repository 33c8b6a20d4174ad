<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Error.aspx.cs" Inherits="CustomError" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error</title></head>
<body>
    <form id="form1" runat="server">
        <h3>An error occurred.</h3>
        <pre id="errorMessage" runat="server"></pre>
    </form>
</body>
</html>
