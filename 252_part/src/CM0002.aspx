<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM0002.aspx.cs" Inherits="CM0002" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Logout</title></head>
<body>
    <form id="form1" runat="server">
        <p>You are not signed in.</p>
    </form>
</body>
</html>
