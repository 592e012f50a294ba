<%@ Page Language="C#" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网店安装向导 - 安装须知</title>
</head>
<body>
    <%-- step3 checks that it is reached from this page (Referer install/step2.aspx) --%>
    <form id="form1" method="get" action="step3.aspx">
    <div>
        <h1>第 2 步：安装须知</h1>
        <ul>
            <li>需要一个 SQL Server 数据库服务器，以及可以创建数据库和登录名的帐号（如 sa）；也可以使用已有的数据库。</li>
            <li>网站目录下的 web.config 必须可写，安装完成时将写入数据库连接字符串 connStr。</li>
            <li>网站目录必须可写：安装时将创建 DB、products、notices、blogs、helpers 等目录并生成静态页。</li>
        </ul>
        <input type="submit" id="btnNext" value="下一步" />
    </div>
    </form>
</body>
</html>
