<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.shipping" Title="Shipping" EnableEventValidation="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
    <div class="shipping">
        <h2>Shipping &amp; Payment</h2>
        <div class="currency">Currency: <asp:DropDownList ID="ddlCurrency" runat="server"></asp:DropDownList></div>
        <h3>Shipping Address</h3>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <table class="addressTable" cellpadding="4" cellspacing="0">
                    <tr>
                        <td>Address Book:</td>
                        <td><asp:DropDownList ID="ddlShipping" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlShipping_SelectedIndexChanged"></asp:DropDownList></td>
                    </tr>
                    <tr>
                        <td>First Name:</td>
                        <td><asp:TextBox ID="tbFirstName" runat="server" MaxLength="100"></asp:TextBox>
                            <asp:Label ID="lblFirstName" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>Middle Name:</td>
                        <td><asp:TextBox ID="tbMiddleName" runat="server" MaxLength="100"></asp:TextBox>
                            <asp:Label ID="lblMiddleName" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>Last Name:</td>
                        <td><asp:TextBox ID="tbLastName" runat="server" MaxLength="100"></asp:TextBox>
                            <asp:Label ID="lblLastName" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>E-Mail:</td>
                        <td><asp:TextBox ID="tbEMail" runat="server" MaxLength="100"></asp:TextBox>
                            <asp:Label ID="lblEMail" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>Address:</td>
                        <td><asp:TextBox ID="tbAddress" runat="server" MaxLength="300" Columns="50"></asp:TextBox>
                            <asp:Label ID="lblAddress" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>City:</td>
                        <td><asp:TextBox ID="tbCity" runat="server" MaxLength="50"></asp:TextBox>
                            <asp:Label ID="lblCity" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>State/Province:</td>
                        <td><asp:TextBox ID="tbState" runat="server" MaxLength="100"></asp:TextBox>
                            <asp:Label ID="lblState" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>Country:</td>
                        <td><asp:DropDownList ID="ddlCountry" runat="server">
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
                            <asp:Label ID="lblCountry" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>Zip:</td>
                        <td><asp:TextBox ID="tbZip" runat="server" MaxLength="20"></asp:TextBox>
                            <asp:Label ID="lblZip" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                    <tr>
                        <td>Phone:</td>
                        <td><asp:TextBox ID="tbPhone" runat="server" MaxLength="100"></asp:TextBox>
                            <asp:Label ID="lblPhone" runat="server" CssClass="red"></asp:Label></td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
        <h3>Payment Method</h3>
        <div class="payList" id="payList">
            <asp:Repeater ID="repPay" runat="server">
                <ItemTemplate>
                    <div class="payItem">
                        <asp:RadioButton ID="rbtPayType" runat="server" GroupName="payType" onclick="checkOnly(this,'payList');"
                            Text='<%# Eval("paymentName") %>' CssClass='<%# Eval("paymentID") %>' Checked='<%# Eval("isDefault") %>' />
                        <span class="payBrief"><%# Eval("payBrief") %></span>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <h3>Shipping Method</h3>
        <div class="deliverList" id="deliverList">
            <asp:Repeater ID="repDeliver" runat="server">
                <ItemTemplate>
                    <div class="deliverItem">
                        <asp:RadioButton ID="rbtDeliverType" runat="server" GroupName="deliverType" onclick="checkOnly(this,'deliverList');getCarriage(this);"
                            Text='<%# Eval("deliveryName") %>' CssClass='<%# Eval("deliveryID") %>' Checked='<%# Eval("isDefault") %>' />
                        <span class="deliveryBrief"><%# Eval("deliveryBrief") %></span>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
            <div>Shipping fee: <span id="carriageFee" class="red"></span></div>
        </div>
        <div id="CouponDIV" runat="server" class="coupon">
            Coupon: <asp:TextBox ID="tbCouponID" runat="server" MaxLength="50"></asp:TextBox>
            <asp:LinkButton ID="lbtnCheckCoupon" runat="server" OnClick="lbtnCheckCoupon_Click">Check</asp:LinkButton>
            <asp:Label ID="lblCheckCoupon" runat="server" CssClass="red"></asp:Label>
        </div>
        <div class="buttons">
            <asp:Label ID="lblTip" runat="server" CssClass="red"></asp:Label>
            <a href="cart.aspx">Back to cart</a>
            <asp:ImageButton ID="ibtnNext" runat="server" ImageUrl="images/next.gif" AlternateText="Continue" OnClick="ibtnNext_Click" />
        </div>
    </div>
</asp:Content>
