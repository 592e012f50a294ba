<%@ Page Language="C#" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>Payment</title>
</head>
<body>
    <div class="payMessage">
        <h2>Payment</h2>
        <p><%= (Request.QueryString["msg"] ?? "") == "success" ? "Payment success." : "Payment failed." %></p>
        <p><a href="../memberCenter.aspx">My Account</a> | <a href="../index.htm">Home</a></p>
    </div>
</body>
</html>
