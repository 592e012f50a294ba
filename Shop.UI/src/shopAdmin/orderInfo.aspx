<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.orderInfo" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>订单详情</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        #tabs li { display: inline; margin-right: 10px; cursor: pointer; }
        #tabs li.current { font-weight: bold; }
        .item { display: none; }
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <p>
        <a href="orderList.aspx">返回订单列表</a> |
        <a href='printOrder.aspx?id=<%= Server.UrlEncode(Request.QueryString["id"] ?? "") %>' target="_blank">打印订单</a> |
        <a href='printExpress.aspx?id=<%= Server.UrlEncode(Request.QueryString["id"] ?? "") %>' target="_blank">打印快递单</a> |
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" OnClientClick="return confirm('确定作废此订单？');">作废订单</asp:LinkButton> |
        <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click" OnClientClick="return confirm('确定完成此订单？');">完成订单</asp:LinkButton>
        <asp:Image ID="orderStamp" runat="server" AlternateText="订单状态" />
    </p>
    <ul id="tabs">
        <li id="btn1" runat="server" onclick="showItem(1)">订单信息</li>
        <li id="btn2" runat="server" onclick="showItem(2)">会员信息</li>
        <li id="btn3" runat="server" onclick="showItem(3)">收款</li>
        <li id="btn4" runat="server" onclick="showItem(4)">退款</li>
        <li id="btn5" runat="server" onclick="showItem(5)">发货</li>
        <li id="btn6" runat="server" onclick="showItem(6)">退货</li>
        <li id="btn7" runat="server" onclick="showItem(7)">订单日志</li>
        <li id="btn8" runat="server" onclick="showItem(8)">预存款记录</li>
        <li id="btn9" runat="server" onclick="showItem(9)">留言</li>
    </ul>

    <div id="item1" runat="server" class="item">
        <h4>收货信息</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>名</td><td><asp:Literal ID="litFirstName" runat="server"></asp:Literal></td>
                <td>姓</td><td><asp:Literal ID="litLastName" runat="server"></asp:Literal></td></tr>
            <tr><td>城市</td><td><asp:Literal ID="litCity" runat="server"></asp:Literal></td>
                <td>省/州</td><td><asp:Literal ID="litState" runat="server"></asp:Literal></td></tr>
            <tr><td>国家</td><td>
                <asp:DropDownList ID="litCountry1" runat="server" style="display:none">
                    <asp:ListItem Value="-1">Please select</asp:ListItem>
                    <asp:ListItem Value="af">Afghanistan</asp:ListItem>
                    <asp:ListItem Value="al">Albania</asp:ListItem>
                    <asp:ListItem Value="dz">Algeria</asp:ListItem>
                    <asp:ListItem Value="as">American Samoa</asp:ListItem>
                    <asp:ListItem Value="ad">Andorra</asp:ListItem>
                    <asp:ListItem Value="ao">Angola</asp:ListItem>
                    <asp:ListItem Value="ai">Anguilla</asp:ListItem>
                    <asp:ListItem Value="aq">Antarctica</asp:ListItem>
                    <asp:ListItem Value="ag">Antigua & Barbuda</asp:ListItem>
                    <asp:ListItem Value="ar">Argentina</asp:ListItem>
                    <asp:ListItem Value="am">Armenia</asp:ListItem>
                    <asp:ListItem Value="aw">Aruba</asp:ListItem>
                    <asp:ListItem Value="au">Australia</asp:ListItem>
                    <asp:ListItem Value="at">Austria</asp:ListItem>
                    <asp:ListItem Value="az">Azerbaijan</asp:ListItem>
                    <asp:ListItem Value="bh">Bahrain</asp:ListItem>
                    <asp:ListItem Value="bd">Bangladesh</asp:ListItem>
                    <asp:ListItem Value="bb">Barbados</asp:ListItem>
                    <asp:ListItem Value="by">Belarus</asp:ListItem>
                    <asp:ListItem Value="be">Belgium</asp:ListItem>
                    <asp:ListItem Value="bz">Belize</asp:ListItem>
                    <asp:ListItem Value="bj">Benin</asp:ListItem>
                    <asp:ListItem Value="bm">Bermuda</asp:ListItem>
                    <asp:ListItem Value="bt">Bhutan</asp:ListItem>
                    <asp:ListItem Value="bo">Bolivia</asp:ListItem>
                    <asp:ListItem Value="ba">Bosnia & Herzegovina</asp:ListItem>
                    <asp:ListItem Value="bw">Botswana</asp:ListItem>
                    <asp:ListItem Value="bv">Bouvet Island</asp:ListItem>
                    <asp:ListItem Value="br">Brazil</asp:ListItem>
                    <asp:ListItem Value="io">British Indian Ocean Territory</asp:ListItem>
                    <asp:ListItem Value="vg">British Virgin Islands</asp:ListItem>
                    <asp:ListItem Value="bn">Brunei</asp:ListItem>
                    <asp:ListItem Value="bg">Bulgaria</asp:ListItem>
                    <asp:ListItem Value="bf">Burkina</asp:ListItem>
                    <asp:ListItem Value="bi">Burundi</asp:ListItem>
                    <asp:ListItem Value="kh">Cambodia</asp:ListItem>
                    <asp:ListItem Value="cm">Cameroon</asp:ListItem>
                    <asp:ListItem Value="ca">Canada</asp:ListItem>
                    <asp:ListItem Value="cv">Cape Verde</asp:ListItem>
                    <asp:ListItem Value="ky">Cayman Islands</asp:ListItem>
                    <asp:ListItem Value="cf">Central African Republic</asp:ListItem>
                    <asp:ListItem Value="td">Chad</asp:ListItem>
                    <asp:ListItem Value="cl">Chile</asp:ListItem>
                    <asp:ListItem Value="cn">China</asp:ListItem>
                    <asp:ListItem Value="cx">Christmas Island</asp:ListItem>
                    <asp:ListItem Value="cc">Cocos (Keeling) Islands</asp:ListItem>
                    <asp:ListItem Value="co">Colombia</asp:ListItem>
                    <asp:ListItem Value="ck">Cook Islands</asp:ListItem>
                    <asp:ListItem Value="cr">Costa Rica</asp:ListItem>
                    <asp:ListItem Value="hr">Croatia</asp:ListItem>
                    <asp:ListItem Value="cu">Cuba</asp:ListItem>
                    <asp:ListItem Value="cy">Cyprus</asp:ListItem>
                    <asp:ListItem Value="cz">Czech Republic</asp:ListItem>
                    <asp:ListItem Value="ci">Côte d'Ivoire</asp:ListItem>
                    <asp:ListItem Value="cd">Democratic Republic of the Congo</asp:ListItem>
                    <asp:ListItem Value="dk">Denmark</asp:ListItem>
                    <asp:ListItem Value="dj">Djibouti</asp:ListItem>
                    <asp:ListItem Value="dm">Dominica</asp:ListItem>
                    <asp:ListItem Value="do">Dominican Republic</asp:ListItem>
                    <asp:ListItem Value="ec">Ecuador</asp:ListItem>
                    <asp:ListItem Value="eg">Egypt</asp:ListItem>
                    <asp:ListItem Value="sv">El Salvador</asp:ListItem>
                    <asp:ListItem Value="gq">Equatorial Guinea</asp:ListItem>
                    <asp:ListItem Value="er">Eritrea</asp:ListItem>
                    <asp:ListItem Value="ee">Estonia</asp:ListItem>
                    <asp:ListItem Value="et">Ethiopia</asp:ListItem>
                    <asp:ListItem Value="fk">Falkland Islands</asp:ListItem>
                    <asp:ListItem Value="fo">Faroe Islands</asp:ListItem>
                    <asp:ListItem Value="fm">Federated States of Micronesia</asp:ListItem>
                    <asp:ListItem Value="fj">Fiji</asp:ListItem>
                    <asp:ListItem Value="fi">Finland</asp:ListItem>
                    <asp:ListItem Value="fr">France</asp:ListItem>
                    <asp:ListItem Value="gf">French Guiana</asp:ListItem>
                    <asp:ListItem Value="pf">French polynesia</asp:ListItem>
                    <asp:ListItem Value="tf">French Southern Territories</asp:ListItem>
                    <asp:ListItem Value="ga">Gabon</asp:ListItem>
                    <asp:ListItem Value="gm">Gambia</asp:ListItem>
                    <asp:ListItem Value="ge">Georgia</asp:ListItem>
                    <asp:ListItem Value="de">Germany</asp:ListItem>
                    <asp:ListItem Value="gh">Ghana</asp:ListItem>
                    <asp:ListItem Value="gi">Gibraltar</asp:ListItem>
                    <asp:ListItem Value="gb">Great Britain (United Kingdom; England)</asp:ListItem>
                    <asp:ListItem Value="gr">Greece</asp:ListItem>
                    <asp:ListItem Value="gl">Greenland</asp:ListItem>
                    <asp:ListItem Value="gd">Grenada</asp:ListItem>
                    <asp:ListItem Value="gp">Guadeloupe</asp:ListItem>
                    <asp:ListItem Value="gu">Guam</asp:ListItem>
                    <asp:ListItem Value="gt">Guatemala</asp:ListItem>
                    <asp:ListItem Value="gg">Guernsey</asp:ListItem>
                    <asp:ListItem Value="gn">Guinea</asp:ListItem>
                    <asp:ListItem Value="gw">Guinea-Bissau</asp:ListItem>
                    <asp:ListItem Value="gy">Guyana</asp:ListItem>
                    <asp:ListItem Value="ht">Haiti</asp:ListItem>
                    <asp:ListItem Value="hm">Heard Island and McDonald Islands</asp:ListItem>
                    <asp:ListItem Value="hn">Honduras</asp:ListItem>
                    <asp:ListItem Value="hk">Hong Kong</asp:ListItem>
                    <asp:ListItem Value="hu">Hungary</asp:ListItem>
                    <asp:ListItem Value="is">Iceland</asp:ListItem>
                    <asp:ListItem Value="in">India</asp:ListItem>
                    <asp:ListItem Value="id">Indonesia</asp:ListItem>
                    <asp:ListItem Value="ir">Iran</asp:ListItem>
                    <asp:ListItem Value="iq">Iraq</asp:ListItem>
                    <asp:ListItem Value="ie">Ireland</asp:ListItem>
                    <asp:ListItem Value="im">Isle of Man</asp:ListItem>
                    <asp:ListItem Value="il">Israel</asp:ListItem>
                    <asp:ListItem Value="it">Italy</asp:ListItem>
                    <asp:ListItem Value="jm">Jamaica</asp:ListItem>
                    <asp:ListItem Value="jp">Japan</asp:ListItem>
                    <asp:ListItem Value="je">Jersey</asp:ListItem>
                    <asp:ListItem Value="jo">Jordan</asp:ListItem>
                    <asp:ListItem Value="kz">Kazakhstan</asp:ListItem>
                    <asp:ListItem Value="ke">Kenya</asp:ListItem>
                    <asp:ListItem Value="ki">Kiribati</asp:ListItem>
                    <asp:ListItem Value="kw">Kuwait</asp:ListItem>
                    <asp:ListItem Value="kg">Kyrgyzstan</asp:ListItem>
                    <asp:ListItem Value="la">Laos</asp:ListItem>
                    <asp:ListItem Value="lv">Latvia</asp:ListItem>
                    <asp:ListItem Value="lb">Lebanon</asp:ListItem>
                    <asp:ListItem Value="ls">Lesotho</asp:ListItem>
                    <asp:ListItem Value="lr">Liberia</asp:ListItem>
                    <asp:ListItem Value="ly">Libya</asp:ListItem>
                    <asp:ListItem Value="li">Liechtenstein</asp:ListItem>
                    <asp:ListItem Value="lt">Lithuania</asp:ListItem>
                    <asp:ListItem Value="lu">Luxembourg</asp:ListItem>
                    <asp:ListItem Value="mo">Macao</asp:ListItem>
                    <asp:ListItem Value="mg">Madagascar</asp:ListItem>
                    <asp:ListItem Value="mw">Malawi</asp:ListItem>
                    <asp:ListItem Value="my">Malaysia</asp:ListItem>
                    <asp:ListItem Value="mv">Maldives</asp:ListItem>
                    <asp:ListItem Value="ml">Mali</asp:ListItem>
                    <asp:ListItem Value="mt">Malta</asp:ListItem>
                    <asp:ListItem Value="mh">Marshall islands</asp:ListItem>
                    <asp:ListItem Value="mq">Martinique</asp:ListItem>
                    <asp:ListItem Value="mr">Mauritania</asp:ListItem>
                    <asp:ListItem Value="mu">Mauritius</asp:ListItem>
                    <asp:ListItem Value="yt">Mayotte</asp:ListItem>
                    <asp:ListItem Value="mx">Mexico</asp:ListItem>
                    <asp:ListItem Value="md">Moldova</asp:ListItem>
                    <asp:ListItem Value="mc">Monaco</asp:ListItem>
                    <asp:ListItem Value="mn">Mongolia</asp:ListItem>
                    <asp:ListItem Value="me">Montenegro</asp:ListItem>
                    <asp:ListItem Value="ms">Montserrat</asp:ListItem>
                    <asp:ListItem Value="ma">Morocco</asp:ListItem>
                    <asp:ListItem Value="mz">Mozambique</asp:ListItem>
                    <asp:ListItem Value="mm">Myanmar (Burma)</asp:ListItem>
                    <asp:ListItem Value="na">Namibia</asp:ListItem>
                    <asp:ListItem Value="nr">Nauru</asp:ListItem>
                    <asp:ListItem Value="np">Nepal</asp:ListItem>
                    <asp:ListItem Value="nl">Netherlands</asp:ListItem>
                    <asp:ListItem Value="an">Netherlands Antilles</asp:ListItem>
                    <asp:ListItem Value="nc">New</asp:ListItem>
                    <asp:ListItem Value="nz">New Zealand</asp:ListItem>
                    <asp:ListItem Value="ni">Nicaragua</asp:ListItem>
                    <asp:ListItem Value="ne">Niger</asp:ListItem>
                    <asp:ListItem Value="ng">Nigeria</asp:ListItem>
                    <asp:ListItem Value="nu">Niue</asp:ListItem>
                    <asp:ListItem Value="nf">Norfolk Island</asp:ListItem>
                    <asp:ListItem Value="kp">North Korea</asp:ListItem>
                    <asp:ListItem Value="mp">Northern Mariana Islands</asp:ListItem>
                    <asp:ListItem Value="no">Norway</asp:ListItem>
                    <asp:ListItem Value="om">Oman</asp:ListItem>
                    <asp:ListItem Value="pk">Pakistan</asp:ListItem>
                    <asp:ListItem Value="pw">Palau</asp:ListItem>
                    <asp:ListItem Value="ps">Palestinian territories</asp:ListItem>
                    <asp:ListItem Value="pa">Panama</asp:ListItem>
                    <asp:ListItem Value="pg">Papua New Guinea</asp:ListItem>
                    <asp:ListItem Value="py">Paraguay</asp:ListItem>
                    <asp:ListItem Value="pe">Peru</asp:ListItem>
                    <asp:ListItem Value="pn">Pitcairn Islands</asp:ListItem>
                    <asp:ListItem Value="pl">Poland</asp:ListItem>
                    <asp:ListItem Value="pt">Portugal</asp:ListItem>
                    <asp:ListItem Value="pr">Puerto Rico</asp:ListItem>
                    <asp:ListItem Value="qa">Qatar</asp:ListItem>
                    <asp:ListItem Value="mk">Republic of Macedonia (FYROM)</asp:ListItem>
                    <asp:ListItem Value="cg">Republic of the Congo</asp:ListItem>
                    <asp:ListItem Value="ro">Romania</asp:ListItem>
                    <asp:ListItem Value="ru">Russian</asp:ListItem>
                    <asp:ListItem Value="rw">Rwanda</asp:ListItem>
                    <asp:ListItem Value="re">Réunion</asp:ListItem>
                    <asp:ListItem Value="bl">Saint Barthélemy</asp:ListItem>
                    <asp:ListItem Value="mf">Saint Martin (France)</asp:ListItem>
                    <asp:ListItem Value="pm">Saint-Pierre and Miquelon</asp:ListItem>
                    <asp:ListItem Value="ws">Samoa</asp:ListItem>
                    <asp:ListItem Value="sm">San Marino</asp:ListItem>
                    <asp:ListItem Value="st">Sao Tome & Principe</asp:ListItem>
                    <asp:ListItem Value="sa">Saudi</asp:ListItem>
                    <asp:ListItem Value="sn">Senegal</asp:ListItem>
                    <asp:ListItem Value="rs">Serbia</asp:ListItem>
                    <asp:ListItem Value="sc">Seychelles</asp:ListItem>
                    <asp:ListItem Value="sl">Sierra Leone</asp:ListItem>
                    <asp:ListItem Value="sg">Singapore</asp:ListItem>
                    <asp:ListItem Value="sk">Slovakia</asp:ListItem>
                    <asp:ListItem Value="si">Slovenia</asp:ListItem>
                    <asp:ListItem Value="sb">Solomon Islands</asp:ListItem>
                    <asp:ListItem Value="so">Somalia</asp:ListItem>
                    <asp:ListItem Value="za">South Africa</asp:ListItem>
                    <asp:ListItem Value="gs">South Georgia and the South Sandwich Islands</asp:ListItem>
                    <asp:ListItem Value="kr">South Korea</asp:ListItem>
                    <asp:ListItem Value="es">Spain</asp:ListItem>
                    <asp:ListItem Value="lk">Sri Lanka</asp:ListItem>
                    <asp:ListItem Value="sh">St. Helena & Dependencies</asp:ListItem>
                    <asp:ListItem Value="kn">St. Kitts & Nevis</asp:ListItem>
                    <asp:ListItem Value="lc">St. Lucia</asp:ListItem>
                    <asp:ListItem Value="vc">St. Vincent & the Grenadines</asp:ListItem>
                    <asp:ListItem Value="sd">Sudan</asp:ListItem>
                    <asp:ListItem Value="sr">Suriname</asp:ListItem>
                    <asp:ListItem Value="sj">Svalbard</asp:ListItem>
                    <asp:ListItem Value="sz">Swaziland</asp:ListItem>
                    <asp:ListItem Value="se">Sweden</asp:ListItem>
                    <asp:ListItem Value="ch">Switzerland</asp:ListItem>
                    <asp:ListItem Value="sy">Syria</asp:ListItem>
                    <asp:ListItem Value="tw">Taiwan</asp:ListItem>
                    <asp:ListItem Value="tj">Tajikistan</asp:ListItem>
                    <asp:ListItem Value="tz">Tanzania</asp:ListItem>
                    <asp:ListItem Value="th">Thailand</asp:ListItem>
                    <asp:ListItem Value="bs">The Bahamas</asp:ListItem>
                    <asp:ListItem Value="km">The Comoros</asp:ListItem>
                    <asp:ListItem Value="ph">The Philippines</asp:ListItem>
                    <asp:ListItem Value="tl">Timor-Leste (East Timor)</asp:ListItem>
                    <asp:ListItem Value="tg">Togo</asp:ListItem>
                    <asp:ListItem Value="tk">Tokelau</asp:ListItem>
                    <asp:ListItem Value="to">Tonga</asp:ListItem>
                    <asp:ListItem Value="tt">Trinidad & Tobago</asp:ListItem>
                    <asp:ListItem Value="tn">Tunisia</asp:ListItem>
                    <asp:ListItem Value="tr">Turkey</asp:ListItem>
                    <asp:ListItem Value="tm">Turkmenistan</asp:ListItem>
                    <asp:ListItem Value="tc">Turks & Caicos Islands</asp:ListItem>
                    <asp:ListItem Value="tv">Tuvalu</asp:ListItem>
                    <asp:ListItem Value="ug">Uganda</asp:ListItem>
                    <asp:ListItem Value="ua">Ukraine</asp:ListItem>
                    <asp:ListItem Value="ae">United Arab Emirates</asp:ListItem>
                    <asp:ListItem Value="um">United States Minor Outlying Islands</asp:ListItem>
                    <asp:ListItem Value="us">United States of America (USA)</asp:ListItem>
                    <asp:ListItem Value="vi">United States Virgin Islands</asp:ListItem>
                    <asp:ListItem Value="uy">Uruguay</asp:ListItem>
                    <asp:ListItem Value="uz">Uzbekistan</asp:ListItem>
                    <asp:ListItem Value="vu">Vanuatu</asp:ListItem>
                    <asp:ListItem Value="va">Vatican City (The Holy See)</asp:ListItem>
                    <asp:ListItem Value="ve">Venezuela</asp:ListItem>
                    <asp:ListItem Value="vn">Vietnam</asp:ListItem>
                    <asp:ListItem Value="wf">Wallis and Futuna</asp:ListItem>
                    <asp:ListItem Value="eh">Western Sahara</asp:ListItem>
                    <asp:ListItem Value="ye">Yemen</asp:ListItem>
                    <asp:ListItem Value="zm">Zambia</asp:ListItem>
                    <asp:ListItem Value="zw">Zimbabwe</asp:ListItem>
                    <asp:ListItem Value="ax">Åaland Island</asp:ListItem>
                </asp:DropDownList>
                <asp:Literal ID="litCountry" runat="server"></asp:Literal></td>
                <td>邮编</td><td><asp:Literal ID="litZip" runat="server"></asp:Literal></td></tr>
            <tr><td>地址</td><td colspan="3"><asp:Literal ID="litAddress" runat="server"></asp:Literal></td></tr>
            <tr><td>电话</td><td><asp:Literal ID="litPhone" runat="server"></asp:Literal></td>
                <td>配送方式</td><td><asp:Literal ID="litDelivery" runat="server"></asp:Literal></td></tr>
            <tr><td>支付方式</td><td><asp:Literal ID="litPayment" runat="server"></asp:Literal></td>
                <td>下单时间</td><td><asp:Literal ID="litOrderDate" runat="server"></asp:Literal></td></tr>
            <tr><td>下单IP</td><td><asp:Literal ID="litIP" runat="server"></asp:Literal></td>
                <td>指定送货时间</td><td><asp:Literal ID="litAppoint" runat="server"></asp:Literal></td></tr>
            <tr><td>订单金额</td><td><asp:Literal ID="litGrossAmount" runat="server"></asp:Literal></td>
                <td>备注</td><td><asp:Literal ID="litRemark" runat="server"></asp:Literal></td></tr>
        </table>
        <h4>订单商品</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>商品编号</th><th>商品名称</th><th>尺寸</th><th>颜色</th><th>单价</th><th>数量</th><th>小计</th><th>已发货</th><th>已退货</th></tr>
            <asp:Repeater ID="repOrderProduct" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("productID") %></td>
                        <td><%# Eval("productName") %></td>
                        <td><%# Eval("productSize") %></td>
                        <td><%# Eval("productColor") %></td>
                        <td><%# Eval("buyPrice", "{0:0.00}") %></td>
                        <td><%# Eval("buyQty") %></td>
                        <td><%# Eval("productSum", "{0:0.00}") %></td>
                        <td><%# Eval("sentQty") %></td>
                        <td><%# Eval("returnQty") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </div>

    <div id="item2" runat="server" class="item">
        <h4>会员信息</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>会员名</td><td><asp:Literal ID="litMemberID" runat="server"></asp:Literal>
                (<a href='accountInfo.aspx?id=<%= Server.UrlEncode(hidMemberID.Value) %>'>预存款</a>)</td></tr>
            <tr><td>电子邮件</td><td><asp:Literal ID="litEmail" runat="server"></asp:Literal></td></tr>
            <tr><td>会员等级</td><td><asp:Literal ID="litLeve" runat="server"></asp:Literal></td></tr>
            <tr><td>注册时间</td><td><asp:Literal ID="litRegDate" runat="server"></asp:Literal></td></tr>
            <tr><td>真实姓名</td><td><asp:Literal ID="litName" runat="server"></asp:Literal></td></tr>
            <tr><td>QQ</td><td><asp:Literal ID="litQQ" runat="server"></asp:Literal></td></tr>
            <tr><td>旺旺</td><td><asp:Literal ID="litWW" runat="server"></asp:Literal></td></tr>
            <tr><td>电话</td><td><asp:Literal ID="litMemTel" runat="server"></asp:Literal></td></tr>
            <tr><td>手机</td><td><asp:Literal ID="litMemMobile" runat="server"></asp:Literal></td></tr>
        </table>
    </div>

    <div id="item3" runat="server" class="item">
        <h4>收款</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>订单号</td><td><asp:Literal ID="litOrderID" runat="server"></asp:Literal></td></tr>
            <tr><td>订单金额</td><td><asp:Label ID="lblOrderSum" runat="server"></asp:Label></td></tr>
            <tr><td>已收金额</td><td><asp:Label ID="lblPaidSum" runat="server"></asp:Label></td></tr>
            <tr><td>已退金额</td><td><asp:Literal ID="litRefundSum" runat="server"></asp:Literal></td></tr>
            <tr><td>收款金额</td><td><asp:TextBox ID="tbReceipt" runat="server"></asp:TextBox>
                <asp:Label ID="lblReceipt" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>收款方式</td><td><asp:DropDownList ID="ddlPayType" runat="server"></asp:DropDownList>
                <asp:Label ID="lblPayType" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>收款日期</td><td><asp:TextBox ID="tbReceiptDate" runat="server" onclick="pickDate(this)"></asp:TextBox></td></tr>
            <tr><td>备注</td><td><asp:TextBox ID="tbResume" runat="server" TextMode="MultiLine"></asp:TextBox>
                <asp:Label ID="lblResume" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td></td><td><asp:LinkButton ID="lbtnSaveReceipt" runat="server" OnClick="lbtnSaveReceipt_Click">保存收款</asp:LinkButton></td></tr>
        </table>
        <asp:PlaceHolder ID="phReceiptHistory" runat="server">
            <h4>收款记录</h4>
            <table border="1" cellspacing="0" cellpadding="3">
                <tr><th>收款单号</th><th>金额</th><th>收款方式</th><th>收款日期</th><th>付款人</th><th>经手人</th><th>备注</th></tr>
                <asp:Repeater ID="repReceipt" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("receiptBillID") %></td>
                            <td><%# Eval("receiptAmount", "{0:0.00}") %></td>
                            <td><%# Eval("paymentType") %></td>
                            <td><%# Eval("receiptDate", "{0:yyyy-MM-dd}") %></td>
                            <td><%# Eval("receipter") %></td>
                            <td><%# Eval("handler") %></td>
                            <td><%# Eval("remark") %></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </asp:PlaceHolder>
    </div>

    <div id="item4" runat="server" class="item">
        <h4>退款</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>订单号</td><td><asp:Literal ID="litOrderIDRed" runat="server"></asp:Literal></td></tr>
            <tr><td>订单金额</td><td><asp:Label ID="lblOrderSumRef" runat="server"></asp:Label></td></tr>
            <tr><td>已收金额</td><td><asp:Label ID="lblPaidSumRef" runat="server"></asp:Label></td></tr>
            <tr><td>已退金额</td><td><asp:Label ID="lblRefundSumRef" runat="server"></asp:Label></td></tr>
            <tr><td>退款金额</td><td><asp:TextBox ID="tbRefund" runat="server"></asp:TextBox>
                <asp:Label ID="lblRefund" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>退款方式</td><td><asp:DropDownList ID="ddlPayTypeRef" runat="server"></asp:DropDownList>
                <asp:Label ID="lblPayTypeRef" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>退款日期</td><td><asp:TextBox ID="tbRefundDate" runat="server" onclick="pickDate(this)"></asp:TextBox></td></tr>
            <tr><td>备注</td><td><asp:TextBox ID="tbResumeRef" runat="server" TextMode="MultiLine"></asp:TextBox>
                <asp:Label ID="lblResumeRef" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td></td><td><asp:LinkButton ID="lbtnSaveRefund" runat="server" OnClick="lbtnSaveRefund_Click">保存退款</asp:LinkButton></td></tr>
        </table>
        <asp:PlaceHolder ID="phRefundHistory" runat="server">
            <h4>退款记录</h4>
            <table border="1" cellspacing="0" cellpadding="3">
                <tr><th>退款单号</th><th>金额</th><th>退款方式</th><th>退款日期</th><th>操作人</th><th>备注</th></tr>
                <asp:Repeater ID="reprefundHistory" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><a href='refundInfo.aspx?id=<%# Server.UrlEncode(Eval("refundBillID").ToString()) %>'><%# Eval("refundBillID") %></a></td>
                            <td><%# Eval("refundSum", "{0:0.00}") %></td>
                            <td><%# Eval("refundType") %></td>
                            <td><%# Eval("refundDate", "{0:yyyy-MM-dd}") %></td>
                            <td><%# Eval("refunder") %></td>
                            <td><%# Eval("remark") %></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </asp:PlaceHolder>
    </div>

    <div id="item5" runat="server" class="item">
        <h4>发货</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>商品编号</th><th>商品名称</th><th>尺寸</th><th>颜色</th><th>单价</th><th>购买数量</th><th>已发货</th><th>本次发货</th></tr>
            <asp:Repeater ID="repOrderShipping" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><asp:Label ID="lblproductID" runat="server" Text='<%# Eval("productID") %>'></asp:Label></td>
                        <td><%# Eval("productName") %></td>
                        <td><asp:Label ID="lblproductSize" runat="server" Text='<%# Eval("productSize") %>'></asp:Label></td>
                        <td><asp:Label ID="lblproductColor" runat="server" Text='<%# Eval("productColor") %>'></asp:Label></td>
                        <td><asp:Label ID="lblbuyPrice" runat="server" Text='<%# Eval("buyPrice", "{0:0.00}") %>'></asp:Label></td>
                        <td><asp:Label ID="lblbuyQty" runat="server" Text='<%# Eval("buyQty") %>'></asp:Label></td>
                        <td><asp:Label ID="lblsentQty" runat="server" Text='<%# Eval("sentQty") %>'></asp:Label></td>
                        <td><asp:TextBox ID="tbShipCount" runat="server" Columns="4"></asp:TextBox>
                            <asp:Label ID="lblTip" runat="server" CssClass="tip"></asp:Label></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:Label ID="lblMesage1" runat="server" CssClass="tip"></asp:Label>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>收货人名</td><td><asp:TextBox ID="tbFirstName" runat="server"></asp:TextBox>
                <asp:Label ID="lblFirstName" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>收货人姓</td><td><asp:TextBox ID="tbLastName" runat="server"></asp:TextBox>
                <asp:Label ID="lblLastName" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>邮编</td><td><asp:TextBox ID="tbZip" runat="server"></asp:TextBox>
                <asp:Label ID="lblZip" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>电话</td><td><asp:TextBox ID="tbPhone" runat="server"></asp:TextBox>
                <asp:Label ID="lblPhone" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>地址</td><td><asp:TextBox ID="tbAddress" runat="server" Columns="50"></asp:TextBox>
                <asp:Label ID="lblAddress" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>物流单号</td><td><asp:TextBox ID="tbDeliveryBillID" runat="server"></asp:TextBox>
                <asp:Label ID="lblDeliveryBillID" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>配送方式</td><td><asp:DropDownList ID="DDLDeliveryID" runat="server"></asp:DropDownList>
                <asp:Label ID="lblDeliveryID" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>运费</td><td><asp:TextBox ID="tbShippingFee" runat="server"></asp:TextBox>
                <asp:Label ID="lblShippingFee" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>保价费</td><td><asp:TextBox ID="tbInsuranceFee" runat="server"></asp:TextBox>
                <asp:Label ID="lblInsuranceFee" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>发货日期</td><td><asp:TextBox ID="tbShippingDate" runat="server" onclick="pickDate(this)"></asp:TextBox>
                <asp:Label ID="lblShippingDate" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>备注</td><td><asp:TextBox ID="tbRemarkShipp" runat="server" TextMode="MultiLine"></asp:TextBox>
                <asp:Label ID="lblRemarkShipp" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td></td><td><asp:LinkButton ID="lbtnSaveShipp" runat="server" OnClick="lbtnSaveShipp_Click">保存发货</asp:LinkButton></td></tr>
        </table>
        <asp:PlaceHolder ID="phShippingHistory" runat="server">
            <h4>发货记录</h4>
            <table border="1" cellspacing="0" cellpadding="3">
                <tr><th>发货单号</th><th>配送方式</th><th>物流单号</th><th>发货日期</th><th>收货人</th><th>运费</th></tr>
                <asp:Repeater ID="repShippingHistory" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><a href='shippingInfo.aspx?id=<%# Server.UrlEncode(Eval("orderID").ToString()) %>&amp;sid=<%# Server.UrlEncode(Eval("shippBillID").ToString()) %>'><%# Eval("shippBillID") %></a></td>
                            <td><%# Eval("deliveryName") %></td>
                            <td><%# Eval("deliveryBillID") %></td>
                            <td><%# Eval("shippingDate", "{0:yyyy-MM-dd}") %></td>
                            <td><%# HttpUtility.HtmlEncode(Eval("receiptor").ToString()) %></td>
                            <td><%# Eval("shippingFee", "{0:0.00}") %></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </asp:PlaceHolder>
    </div>

    <div id="item6" runat="server" class="item">
        <h4>退货</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>商品编号</th><th>商品名称</th><th>尺寸</th><th>颜色</th><th>单价</th><th>已发货</th><th>已退货</th><th>本次退货</th></tr>
            <asp:Repeater ID="RepShipping" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><asp:Label ID="lblproductID" runat="server" Text='<%# Eval("productID") %>'></asp:Label></td>
                        <td><%# Eval("productName") %></td>
                        <td><asp:Label ID="lblproductSize" runat="server" Text='<%# Eval("productSize") %>'></asp:Label></td>
                        <td><asp:Label ID="lblproductColor" runat="server" Text='<%# Eval("productColor") %>'></asp:Label></td>
                        <td><asp:Label ID="lblbuyPrice" runat="server" Text='<%# Eval("buyPrice", "{0:0.00}") %>'></asp:Label></td>
                        <td><asp:Label ID="lblsentQty" runat="server" Text='<%# Eval("sentQty") %>'></asp:Label></td>
                        <td><asp:Label ID="lblReturnQty" runat="server" Text='<%# Eval("returnQty") %>'></asp:Label></td>
                        <td><asp:TextBox ID="tbShipCount" runat="server" Columns="4"></asp:TextBox>
                            <asp:Label ID="lblTip" runat="server" CssClass="tip"></asp:Label></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:Label ID="lblMesage2" runat="server" CssClass="tip"></asp:Label>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>物流单号</td><td><asp:TextBox ID="tbDeliveryBillIDRtn" runat="server"></asp:TextBox>
                <asp:Label ID="lblDeliveryBillIDRtn" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>配送方式</td><td><asp:DropDownList ID="ddlDeliveryIDRtn" runat="server"></asp:DropDownList>
                <asp:Label ID="lblDeliveryIDRtn" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>运费</td><td><asp:TextBox ID="tbShippingFeeRtn" runat="server"></asp:TextBox>
                <asp:Label ID="lblShippingFeeRtn" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>保价费</td><td><asp:TextBox ID="tbInsuranceFeeRtn" runat="server"></asp:TextBox>
                <asp:Label ID="lblInsuranceFeeRtn" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>退货人</td><td><asp:TextBox ID="tbReturner" runat="server"></asp:TextBox>
                <asp:Label ID="lblReturner" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>电话</td><td><asp:TextBox ID="tbReturnTel" runat="server"></asp:TextBox>
                <asp:Label ID="lblReturnTel" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>手机</td><td><asp:TextBox ID="tbReturnMobi" runat="server"></asp:TextBox>
                <asp:Label ID="lblReturnMobi" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>邮编</td><td><asp:TextBox ID="tbReturnZip" runat="server"></asp:TextBox>
                <asp:Label ID="lblReturnZip" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>退货地址</td><td><asp:TextBox ID="tbReturnAddress" runat="server" Columns="50"></asp:TextBox>
                <asp:Label ID="lblReturnAddress" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>退货原因</td><td><asp:TextBox ID="tbReturnReason" runat="server"></asp:TextBox>
                <asp:Label ID="lblReturnReason" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>退货日期</td><td><asp:TextBox ID="tbReturnDate" runat="server" onclick="pickDate(this)"></asp:TextBox>
                <asp:Label ID="lblReturnDate" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td>备注</td><td><asp:TextBox ID="tbRemark" runat="server" TextMode="MultiLine"></asp:TextBox>
                <asp:Label ID="lblRemark" runat="server" CssClass="tip"></asp:Label></td></tr>
            <tr><td></td><td><asp:LinkButton ID="lbtnSaveReturn" runat="server" OnClick="lbtnSaveReturn_Click">保存退货</asp:LinkButton></td></tr>
        </table>
        <asp:PlaceHolder ID="phReturnHistory" runat="server">
            <h4>退货记录</h4>
            <table border="1" cellspacing="0" cellpadding="3">
                <tr><th>退货单号</th><th>配送方式</th><th>物流单号</th><th>退货日期</th><th>退货人</th><th>退货原因</th></tr>
                <asp:Repeater ID="repReturnHistory" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("reshippingID") %></td>
                            <td><%# Eval("deliveryName") %></td>
                            <td><%# Eval("deliveryBillID") %></td>
                            <td><%# Eval("returnDate", "{0:yyyy-MM-dd}") %></td>
                            <td><%# Eval("returner") %></td>
                            <td><%# Eval("returnReason") %></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </asp:PlaceHolder>
    </div>

    <div id="item7" runat="server" class="item">
        <h4>订单日志</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>时间</th><th>内容</th><th>操作人</th></tr>
            <asp:Repeater ID="repOrderLog" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("logDate") %></td>
                        <td><%# Eval("logContent") %></td>
                        <td><%# Eval("handler") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </div>

    <div id="item8" runat="server" class="item">
        <h4>预存款记录</h4>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>时间</th><th>充值</th><th>消费</th><th>余额</th><th>订单号</th><th>经手人</th><th>备注</th></tr>
            <asp:Repeater ID="repAccount" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("occurTime") %></td>
                        <td><%# Eval("recharge", "{0:0.00}") %></td>
                        <td><%# Eval("consume", "{0:0.00}") %></td>
                        <td><%# Eval("balance", "{0:0.00}") %></td>
                        <td><%# Eval("orderID") %></td>
                        <td><%# Eval("handler") %></td>
                        <td><%# Eval("remark") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <webdiyer:AspNetPager ID="netPageOrder" runat="server" OnPageChanged="netPageOrder_PageChanged" />
    </div>

    <div id="item9" runat="server" class="item">
        <h4>留言</h4>
        <p>标题：<asp:TextBox ID="tbNoteTitle" runat="server" Columns="50"></asp:TextBox></p>
        <p>内容：<asp:TextBox ID="tbNoteContent" runat="server" TextMode="MultiLine" Rows="5" Columns="50"></asp:TextBox></p>
        <p><asp:LinkButton ID="lbtnSendNote" runat="server" OnClick="lbtnSendNote_Click">发送留言</asp:LinkButton></p>
        <div id="orderNoteDiv" runat="server">
            <asp:Repeater ID="repNote" runat="server">
                <ItemTemplate>
                    <div>
                        <p><b><%# Eval("noteTitle") %></b> <%# Eval("adminID") %> <%# Eval("noteDate") %></p>
                        <p><%# Eval("noteContent") %></p>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
        </div>
    </div>
    <asp:HiddenField ID="hidMemberID" runat="server" />
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    </form>
</body>
</html>
