<%@ Page Language="C#" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head><meta http-equiv="refresh" content="0;URL=sam4.aspx" /><title>SAM</title></head>
<body><a href="sam4.aspx">SAM</a></body>
</html>
