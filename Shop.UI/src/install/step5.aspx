<%@ Page Language="C#" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网店安装向导 - 数据表已创建</title>
</head>
<body>
    <%-- step6 checks that it is reached from this page (Referer install/step5.aspx), reads dbtype from the query string and the connection strings from the session --%>
    <form id="form1" method="get" action="step6.aspx">
    <div>
        <h1>第 5 步：数据表已创建</h1>
        <p>数据库和初始数据已经准备好。下一步可以安装体验数据（演示商品、图片和模板文件），也可以跳过。</p>
        <input type="hidden" name="dbtype" value="<%= Server.HtmlEncode(Request.QueryString["dbtype"]) %>" />
        <input type="submit" id="btnNext" value="下一步" />
    </div>
    </form>
</body>
</html>
