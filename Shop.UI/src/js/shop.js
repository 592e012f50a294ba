/*
 * Storefront scripts called by the pages and by the theme modules (header, search, history) and
 * the published product pages. Each one goes through the handler or page the site already has:
 *   Handler/cartCountHandler.ashx  "memberName;count;total"  (memberName "0" = not signed in)
 *   Handler/cartHandler.ashx       POST PId,PName,PPrice,Qty,PSize,PColor -> "1|2|0;count;total"
 *   Handler/checkOut.ashx          signs out -> "0"
 *   Handler/checkEmail.ashx        ?email= -> "0" or a message
 *   Handler/getPrice.ashx          ?id= -> "label;price" or ""
 *   Handler/getCarriage.ashx       ?province=&deliveryid= -> fee
 *   Handler/commentHandler.ashx    POST PID,ComSub,Contact,Content -> "1" / "0"
 *   Handler/guestBookHander.ashx   ?guestSub=&Content=&Contact= -> "1" / "0"
 *   Handler/memberInbox.ashx       ?status=&id= -> message text
 *   gallery.aspx?s=4-<keyword>     search
 */

// The site root: the folder above the js/ folder this file was loaded from, so the handlers are
// found from a page in any folder (products/, helpers/, shopMember/ ...).
var shopRoot = (function () {
    var scripts = document.getElementsByTagName("script");
    for (var i = scripts.length - 1; i >= 0; i--) {
        var src = scripts[i].getAttribute("src") || "";
        var pos = src.search(/js\/shop\.js(\?.*)?$/);
        if (pos >= 0) {
            return src.substring(0, pos);
        }
    }
    return "/";
})();

// An element by id; a server control rendered with a generated client id ("ctl00_..._name") is
// found by the end of its id.
function shopGet(name) {
    var el = document.getElementById(name);
    if (el) {
        return el;
    }
    var tags = ["input", "span", "textarea", "select", "img", "div"];
    for (var t = 0; t < tags.length; t++) {
        var list = document.getElementsByTagName(tags[t]);
        for (var i = 0; i < list.length; i++) {
            var id = list[i].id || "";
            if (id.length > name.length && id.substring(id.length - name.length - 1) == "_" + name) {
                return list[i];
            }
        }
    }
    return null;
}

function shopSetText(name, text) {
    var el = shopGet(name);
    if (el) {
        el.innerHTML = text;
    }
}

// Sends a request to a handler under the site root; callback gets the response text.
function shopAjax(method, url, data, callback) {
    var xhr = window.XMLHttpRequest ? new XMLHttpRequest() : new ActiveXObject("Microsoft.XMLHTTP");
    var full = shopRoot + url;
    if (method == "GET") {
        full += (full.indexOf("?") < 0 ? "?" : "&") + "t=" + new Date().getTime();
    }
    xhr.open(method, full, true);
    if (method == "POST") {
        xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    }
    xhr.onreadystatechange = function () {
        if (xhr.readyState == 4 && xhr.status == 200 && callback) {
            callback(xhr.responseText);
        }
    };
    xhr.send(method == "POST" ? data : null);
}

function shopForm(values) {
    var parts = [];
    for (var k in values) {
        parts.push(encodeURIComponent(k) + "=" + encodeURIComponent(values[k]));
    }
    return parts.join("&");
}

function shopEncode(s) {
    return String(s).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
}

/* ---- header: member and cart ---- */

// Fills welcomeSpan/logInSpan and the cart count and total from cartCountHandler.
function memberInfo() {
    shopAjax("GET", "Handler/cartCountHandler.ashx", null, function (text) {
        var parts = text.split(";");
        if (parts.length < 3) {
            return;
        }
        if (parts[0] != "0" && parts[0] != "") {
            shopSetText("welcomeSpan", "Welcome, " + shopEncode(parts[0]));
            shopSetText("logInSpan", "<a rel=\"nofollow\" href=\"javascript:void(0);\" onclick=\"logOut();\">Sign out</a>");
        }
        showCartCount(parts[1], parts[2]);
    });
}

function showCartCount(count, total) {
    shopSetText("cartCount", shopEncode(count));
    shopSetText("productCount", shopEncode(count));
    shopSetText("grossAmount", shopEncode(total));
}

function logOut() {
    shopAjax("GET", "Handler/checkOut.ashx", null, function () {
        window.location.href = shopRoot + "index.htm";
    });
}

function showCart(el) {
    var tip = document.getElementById("cartTip");
    if (tip) {
        tip.style.display = "block";
    }
}

function hideCart() {
    var tip = document.getElementById("cartTip");
    if (tip) {
        tip.style.display = "none";
    }
}

/* ---- search ---- */

var searchPlaceholder = "Enter your keywords";

function deliverSearch() {
    var box = document.getElementById("keyWord");
    var word = box ? box.value.replace(/^\s+|\s+$/g, "") : "";
    if (word == "" || word == searchPlaceholder) {
        alert("Please enter your keywords.");
        if (box) {
            box.focus();
        }
        return;
    }
    window.location.href = shopRoot + "gallery.aspx?s=4-" + encodeURIComponent(word);
}

// Enter in the search box searches.
function searchItem(e) {
    e = e || window.event;
    var key = e.keyCode || e.which;
    if (key == 13) {
        if (e.preventDefault) {
            e.preventDefault();
        }
        e.returnValue = false;
        deliverSearch();
        return false;
    }
    return true;
}

/* ---- recently viewed products (cookie) ---- */

var historyCookie = "productHistory";
var historySplit1 = "{pelrelinSplit1}";
var historySplit2 = "{pelrelinSplit2}";
var historyMax = 10;

function readCookie(name) {
    var list = document.cookie.split(";");
    for (var i = 0; i < list.length; i++) {
        var c = list[i].replace(/^\s+/, "");
        if (c.indexOf(name + "=") == 0) {
            return decodeURIComponent(c.substring(name.length + 1));
        }
    }
    return "";
}

function writeCookie(name, value, days) {
    var expires = new Date();
    expires.setTime(expires.getTime() + days * 24 * 3600 * 1000);
    document.cookie = name + "=" + encodeURIComponent(value) + ";expires=" + expires.toGMTString() + ";path=/";
}

// Called by a product page with "htmlID{pelrelinSplit2}name{pelrelinSplit2}imageSmall": keeps the
// last products viewed, newest first.
function setCookie(item) {
    var htmlID = item.split(historySplit2)[0];
    var old = readCookie(historyCookie);
    var list = [item];
    if (old != "") {
        var items = old.split(historySplit1);
        for (var i = 0; i < items.length && list.length < historyMax; i++) {
            if (items[i] != "" && items[i].split(historySplit2)[0] != htmlID) {
                list.push(items[i]);
            }
        }
    }
    writeCookie(historyCookie, list.join(historySplit1), 30);
}

function getHistoryProductPic() {
    var ul = document.getElementById("historyUL");
    if (!ul) {
        return;
    }
    var old = readCookie(historyCookie);
    var html = "";
    if (old != "") {
        var items = old.split(historySplit1);
        for (var i = 0; i < items.length; i++) {
            var f = items[i].split(historySplit2);
            if (f.length < 3) {
                continue;
            }
            var url = shopRoot + "products/" + encodeURIComponent(f[0]) + ".htm";
            var img = f[2];
            if (img.indexOf("http") != 0 && img.indexOf("/") != 0) {
                img = shopRoot + img.replace(/^\.\//, "");
            }
            html += "<li><a href=\"" + shopEncode(url) + "\"><img src=\"" + shopEncode(img) + "\" alt=\"\" /></a>"
                + "<a href=\"" + shopEncode(url) + "\">" + shopEncode(f[1]) + "</a></li>";
        }
    }
    ul.innerHTML = html;
}

function clearHistoryPic() {
    writeCookie(historyCookie, "", -1);
    var ul = document.getElementById("historyUL");
    if (ul) {
        ul.innerHTML = "";
    }
}

/* ---- product page ---- */

// Marks one option of a spec list (the spans in specColorDIV / specSizeDIV) and shows it.
function shopSelectSpec(el, target) {
    var items = el.parentNode.getElementsByTagName("span");
    for (var i = 0; i < items.length; i++) {
        items[i].className = "";
    }
    el.className = "itemSelected";
    var shown = document.getElementById(target);
    if (shown) {
        shown.innerHTML = el.innerHTML;
    }
}

function setSpecColor(el) {
    shopSelectSpec(el, "specColor");
}

function setSpecSize(el) {
    shopSelectSpec(el, "specSize");
}

// The chosen value of a spec list, "" when there is none; null when one must be chosen.
function shopSpecValue(divID) {
    var div = document.getElementById(divID);
    if (!div) {
        return "";
    }
    var items = div.getElementsByTagName("span");
    for (var i = 0; i < items.length; i++) {
        if (items[i].className == "itemSelected") {
            return items[i].innerHTML.replace(/&amp;/g, "&");
        }
    }
    return null;
}

// A thumbnail was clicked: show it as the main picture; its big picture is kept in jqimg.
function setProductImg(el, bigImg) {
    var main = shopGet("ImageMiddle");
    if (main) {
        main.src = el.src;
        main.setAttribute("jqimg", bigImg);
    }
    var zoom = document.getElementById("litPicZoom");
    if (zoom) {
        var divs = zoom.getElementsByTagName("div");
        for (var i = 0; i < divs.length; i++) {
            divs[i].className = "";
        }
    }
    el.parentNode.className = "currentPic";
}

// The main picture opens its big picture (jqimg) in album.aspx.
function magnifyProductImg() {
    var main = shopGet("ImageMiddle");
    if (!main) {
        return;
    }
    main.style.cursor = "pointer";
    main.onclick = function () {
        var big = main.getAttribute("jqimg") || main.src;
        window.open(shopRoot + "album.aspx?src=" + encodeURIComponent(big), "album");
    };
}

// The member or trade price of the product, if the visitor has one.
var memberPrice = "";
function getMemberPrice() {
    var id = shopGet("HdProductID");
    if (!id || id.value == "") {
        return;
    }
    shopAjax("GET", "Handler/getPrice.ashx?id=" + encodeURIComponent(id.value), null, function (text) {
        var parts = text.split(";");
        if (parts.length >= 2) {
            memberPrice = parts[1];
            shopSetText("memberPrice", shopEncode(parts[0]));
        }
    });
}

function addToCart() {
    var id = shopGet("HdProductID");
    var name = shopGet("HdProductName");
    var price = shopGet("HdDiscountPrice");
    if (!id || id.value == "") {
        return;
    }
    var color = shopSpecValue("specColorDIV");
    if (color == null) {
        alert("Please choose the color.");
        return;
    }
    var size = shopSpecValue("specSizeDIV");
    if (size == null) {
        alert("Please choose the size.");
        return;
    }
    var qtyBox = document.getElementById("productQty");
    var qty = qtyBox ? qtyBox.value.replace(/^\s+|\s+$/g, "") : "1";
    if (!/^[1-9][0-9]{0,2}$/.test(qty)) {
        alert("Qty error");
        return;
    }
    var data = shopForm({
        PId: id.value,
        PName: name ? name.value : "",
        PPrice: memberPrice != "" ? memberPrice : (price ? price.value : "0"),
        Qty: qty,
        PSize: size,
        PColor: color
    });
    shopAjax("POST", "Handler/cartHandler.ashx", data, function (text) {
        var parts = text.split(";");
        if (parts[0] == "0" || parts.length < 3) {
            alert("Sorry, system error, please try again later.");
            return;
        }
        memberInfo();
        var msg = parts[0] == "2" ? "This product is already in your cart." : "The product has been added to your cart.";
        if (confirm(msg + "\nGo to the cart now?")) {
            window.location.href = shopRoot + "cart.aspx";
        }
    });
}

// Product tabs: shows the panel of the clicked tab and hides the others.
function switchTab(el, panelID) {
    var tabs = el.parentNode.getElementsByTagName("li");
    for (var i = 0; i < tabs.length; i++) {
        tabs[i].className = "";
        var attr = tabs[i].getAttribute("onclick") || "";
        var m = /'([^']+)'\)/.exec(String(attr));
        if (m && document.getElementById(m[1])) {
            document.getElementById(m[1]).style.display = "none";
        }
    }
    el.className = "current";
    var panel = document.getElementById(panelID);
    if (panel) {
        panel.style.display = "block";
    }
}

function addComment() {
    var id = shopGet("HdProductID");
    var subject = shopGet("TbCommentSubject");
    var contact = shopGet("TbContact");
    var content = shopGet("TbContent");
    if (!id || !subject || !content) {
        return;
    }
    if (subject.value == "" || content.value == "") {
        alert("Please enter the subject and your review.");
        return;
    }
    var data = shopForm({
        PID: id.value,
        ComSub: subject.value,
        Contact: contact ? contact.value : "",
        Content: content.value
    });
    shopAjax("POST", "Handler/commentHandler.ashx", data, function (text) {
        if (text == "1") {
            subject.value = "";
            content.value = "";
            alert("Thank you! Your review will be shown after it is checked.");
        } else {
            alert("Sorry, system error, please try again later.");
        }
    });
}

/* ---- help centre guest book ---- */

// Sends the guest book form through guestBookHander; returns false so the form is not posted.
function guestBook() {
    var subject = shopGet("tbBookSubject");
    var content = shopGet("tbBookContent");
    var contact = shopGet("tbContact");
    var name = shopGet("tbMemberID");
    if (!subject || !content) {
        return true;
    }
    if (subject.value == "" || content.value == "") {
        alert("Please enter the subject and your message.");
        return false;
    }
    var url = "Handler/guestBookHander.ashx?" + shopForm({
        guestSub: subject.value,
        Content: content.value,
        Contact: contact ? contact.value : "",
        Name: name ? name.value : ""
    });
    shopAjax("GET", url, null, function (text) {
        if (text == "1") {
            subject.value = "";
            content.value = "";
            alert("your requests have submited!");
        } else {
            alert("Sorry system error,please try again later!");
        }
    });
    return false;
}

/* ---- register, shipping, member centre ---- */

// Tells at once whether the e-mail is already used.
function checkEmail(box, labelName) {
    var value = box.value.replace(/^\s+|\s+$/g, "");
    if (value == "") {
        return;
    }
    shopAjax("GET", "Handler/checkEmail.ashx?email=" + encodeURIComponent(value), null, function (text) {
        shopSetText(labelName, text == "0" ? "" : shopEncode(text));
    });
}

// Radio buttons in a repeater get a name per item; this keeps one of them checked in the list.
function checkOnly(el, containerID) {
    var input = el.tagName == "INPUT" ? el : el.getElementsByTagName("input")[0];
    var box = document.getElementById(containerID);
    if (!input || !box) {
        return;
    }
    var list = box.getElementsByTagName("input");
    for (var i = 0; i < list.length; i++) {
        if (list[i].type == "radio" && list[i] != input) {
            list[i].checked = false;
        }
    }
    input.checked = true;
}

// Shows the shipping fee of the chosen delivery for the state typed in the address.
function getCarriage(el) {
    var deliveryID = el.tagName == "INPUT" ? (el.parentNode.className || "") : (el.className || "");
    var state = shopGet("tbState");
    var url = "Handler/getCarriage.ashx?" + shopForm({ province: state ? state.value : "", deliveryid: deliveryID });
    shopAjax("GET", url, null, function (text) {
        shopSetText("carriageFee", shopEncode(text));
    });
}

// Shows a message under its subject (status 1 also marks it read).
function showMessage(id, status, boxID) {
    var box = document.getElementById(boxID);
    if (!box) {
        return;
    }
    if (box.style.display == "block") {
        box.style.display = "none";
        return;
    }
    shopAjax("GET", "Handler/memberInbox.ashx?status=" + status + "&id=" + encodeURIComponent(id), null, function (text) {
        box.innerHTML = shopEncode(text).replace(/\n/g, "<br />");
        box.style.display = "block";
    });
}

// A date box that the page makes read-only.
function pickDate(box) {
    var value = prompt("Date (yyyy-mm-dd)", box.value);
    if (value == null) {
        return;
    }
    value = value.replace(/^\s+|\s+$/g, "");
    if (value == "" || /^\d{4}-\d{1,2}-\d{1,2}$/.test(value)) {
        box.value = value;
    } else {
        alert("Please enter the date as yyyy-mm-dd.");
    }
}
