/*
 * Admin scripts for the order, waybill, sender, prepaid account, sales report and settings pages
 * (shopAdmin/). Each call goes through the page or handler the site already has:
 *   Handler/insertOrderTag.ashx        ?tagname=&oids=   appends a tag to an order -> "1" / "0"
 *   Handler/updateExpressBillTag.ashx  ?tagid=           hides a waybill label     -> "1"
 * The pages include it as js/adminA.js (payments/ pages: ../js/adminA.js).
 */

function adminEl(id) {
    return document.getElementById(id);
}

function adminGet(url, done) {
    var xhr = new XMLHttpRequest();
    xhr.open("GET", url, true);
    xhr.onreadystatechange = function () {
        if (xhr.readyState == 4 && done) {
            done(xhr.status == 200 ? xhr.responseText : "");
        }
    };
    xhr.send(null);
}

/* ---------- common: dates, check boxes ---------- */

// The date boxes are read-only; a click asks for the date (yyyy-MM-dd), empty clears it.
function pickDate(box) {
    var old = /^\d{4}-\d{1,2}-\d{1,2}$/.test(box.value) ? box.value : "";
    var today = new Date();
    var def = old || (today.getFullYear() + "-" + (today.getMonth() + 1) + "-" + today.getDate());
    var v = window.prompt("请输入日期 (yyyy-MM-dd)", def);
    if (v === null) {
        return;
    }
    v = v.replace(/^\s+|\s+$/g, "");
    if (v != "" && !/^\d{4}-\d{1,2}-\d{1,2}$/.test(v)) {
        alert("日期格式不对");
        return;
    }
    var m = v.split("-");
    if (m.length == 3) {
        v = m[0] + "-" + (m[1].length == 1 ? "0" + m[1] : m[1]) + "-" + (m[2].length == 1 ? "0" + m[2] : m[2]);
    }
    box.value = v;
}

// Ticks or clears every check box inside the element with the given id.
function checkAll(box, containerId) {
    var inputs = adminEl(containerId).getElementsByTagName("input");
    for (var i = 0; i < inputs.length; i++) {
        if (inputs[i].type == "checkbox" && inputs[i] != box) {
            inputs[i].checked = box.checked;
        }
    }
}

// For the delete/restore buttons of the lists: something must be ticked, then confirm.
function confirmChecked(containerId, msg) {
    var inputs = adminEl(containerId).getElementsByTagName("input");
    var any = false;
    for (var i = 0; i < inputs.length; i++) {
        if (inputs[i].type == "checkbox" && inputs[i].checked && !inputs[i].getAttribute("data-all")) {
            any = true;
            break;
        }
    }
    if (!any) {
        alert("请先选择记录");
        return false;
    }
    return confirm(msg);
}

/* ---------- orderList: status tabs, order tags ---------- */

// Marks the tab of the current status (0 all ... 6 finished).
function switchTab(n) {
    for (var i = 0; i <= 6; i++) {
        var tab = adminEl("tab" + i);
        if (tab) {
            tab.className = (i == n) ? "current" : "";
        }
    }
}

var tagOrderID = "";
var tagOrderDiv = null;

// Opens the tag box under the tag cell of one order.
function showTag(div, orderID) {
    tagOrderID = orderID;
    tagOrderDiv = div;
    var box = adminEl("tagBox");
    box.style.display = "block";
    var r = div.getBoundingClientRect();
    box.style.left = (r.left + window.pageXOffset) + "px";
    box.style.top = (r.bottom + window.pageYOffset) + "px";
}

function hideTag() {
    adminEl("tagBox").style.display = "none";
}

function addOrderTag(name) {
    name = name.replace(/^\s+|\s+$/g, "");
    if (name == "" || tagOrderID == "") {
        return;
    }
    adminGet("Handler/insertOrderTag.ashx?tagname=" + encodeURIComponent(name) + "&oids=" + encodeURIComponent(tagOrderID),
        function (text) {
            if (text == "1") {
                var span = document.createElement("span");
                span.className = "tagSpan";
                span.appendChild(document.createTextNode(name));
                tagOrderDiv.appendChild(span);
                hideTag();
            } else {
                alert("添加标签失败");
            }
        });
}

// A click on one of the shop's tags (divtags) tags the current order with it.
function clickTag(span) {
    addOrderTag(span.innerText || span.textContent);
}

// Tags the current order with the name typed in the box.
function addNewTag(boxId) {
    var box = adminEl(boxId);
    addOrderTag(box.value);
    box.value = "";
}

// Collects the tags ticked for deletion in the hidden field (GUIDCodes, comma separated).
function markDelTag(box, guid, hidId) {
    var hid = adminEl(hidId);
    var list = hid.value == "" ? [] : hid.value.split(",");
    var pos = -1;
    for (var i = 0; i < list.length; i++) {
        if (list[i] == guid) {
            pos = i;
        }
    }
    if (box.checked && pos < 0) {
        list.push(guid);
    }
    if (!box.checked && pos >= 0) {
        list.splice(pos, 1);
    }
    hid.value = list.join(",");
}

/* ---------- orderInfo: tabs ---------- */

function showItem(n) {
    for (var i = 1; i <= 9; i++) {
        var btn = adminEl("btn" + i);
        var item = adminEl("item" + i);
        if (btn) {
            btn.className = (i == n) ? "current" : "";
        }
        if (item) {
            item.style.display = (i == n) ? "block" : "none";
        }
    }
}

/* ---------- expressBillContent: drag the waybill labels ---------- */

var dragDiv = null;
var dragX = 0;
var dragY = 0;

// Gives the label area the template's style and makes every label draggable.
function initExpressBill(styleId) {
    var area = adminEl("divContent");
    if (!area) {
        return;
    }
    area.style.cssText = adminEl(styleId).value;
    area.style.position = "relative";
    var divs = area.getElementsByTagName("div");
    for (var i = 0; i < divs.length; i++) {
        divs[i].style.position = "absolute";
        divs[i].onmousedown = startDrag;
    }
    document.onmousemove = function (e) {
        if (dragDiv) {
            dragDiv.style.left = (e.clientX - dragX) + "px";
            dragDiv.style.top = (e.clientY - dragY) + "px";
            return false;
        }
    };
    document.onmouseup = function () {
        dragDiv = null;
    };
}

function startDrag(e) {
    dragDiv = this;
    dragX = e.clientX - this.offsetLeft;
    dragY = e.clientY - this.offsetTop;
    return false;
}

// The close mark of a label hides it for good (isShow=0) and removes it from the area.
function closeSpan(guid) {
    if (!confirm("确定不显示此项？")) {
        return;
    }
    adminGet("Handler/updateExpressBillTag.ashx?tagid=" + encodeURIComponent(guid), function (text) {
        if (text == "1") {
            var div = adminEl(guid);
            div.parentNode.removeChild(div);
        }
    });
}

// Before saving: every label as "GUIDCode{}pointCoord{}isShow{}name", joined by "|".
function saveExpressDivs(hidId, sizeId, boldId) {
    var area = adminEl("divContent");
    var size = adminEl(sizeId).value;
    var bold = adminEl(boldId).checked ? "bold" : "normal";
    var divs = area.getElementsByTagName("div");
    var all = "";
    for (var i = 0; i < divs.length; i++) {
        var d = divs[i];
        var name = "";
        for (var k = 0; k < d.childNodes.length; k++) {
            if (d.childNodes[k].nodeType == 3) {
                name += d.childNodes[k].nodeValue;
            }
        }
        var coord = "top: " + d.offsetTop + "px; left: " + d.offsetLeft + "px;font-size:" + size + ";font-weight:" + bold + ";";
        all += d.id + "{}" + coord + "{}True{}" + name.replace(/^\s+|\s+$/g, "") + "|";
    }
    adminEl(hidId).value = all;
    return true;
}

// Before adding a label: the typed name and content go to the hidden fields the page reads.
function copyExpressDiv(nameId, contentId, hidNameId, hidContentId) {
    adminEl(hidNameId).value = adminEl(nameId).value;
    adminEl(hidContentId).value = adminEl(contentId).value;
    return true;
}

/* ---------- imageSet: watermark kind ---------- */

// 0 none, 1 text watermark, 2 image watermark.
function switchType(t) {
    adminEl("divMarkText").style.display = (t == "1") ? "block" : "none";
    adminEl("divMarkImg").style.display = (t == "2") ? "block" : "none";
}

/* ---------- deliveryAdd / deliveryUpdate: fees by region ---------- */

// The hidden field holds the region groups: "region,region|baseFee|relFee|cod!..." .
function switchFeeType(areaFee) {
    adminEl("divAllSame").style.display = areaFee ? "none" : "block";
    adminEl("divAreaFee").style.display = areaFee ? "block" : "none";
}

// A click on a region name adds it to (or removes it from) the region box.
function pickRegion(name, boxId) {
    var box = adminEl(boxId);
    var list = box.value == "" ? [] : box.value.split(",");
    for (var i = 0; i < list.length; i++) {
        if (list[i] == name) {
            list.splice(i, 1);
            box.value = list.join(",");
            return;
        }
    }
    list.push(name);
    box.value = list.join(",");
}

function addArea(hidId, regionId, fee1Id, fee2Id, codId) {
    var region = adminEl(regionId).value.replace(/^\s+|\s+$/g, "");
    var fee1 = adminEl(fee1Id).value.replace(/^\s+|\s+$/g, "");
    var fee2 = adminEl(fee2Id).value.replace(/^\s+|\s+$/g, "");
    var money = /^\d+(\.\d{1,2})?$/;
    if (region == "") {
        alert("请选择地区");
        return;
    }
    if (!money.test(fee1) || !money.test(fee2)) {
        alert("费用格式不正确");
        return;
    }
    var hid = adminEl(hidId);
    var item = region + "|" + fee1 + "|" + fee2 + "|" + (adminEl(codId).checked ? "1" : "0");
    hid.value = hid.value == "" ? item : hid.value + "!" + item;
    adminEl(regionId).value = "";
    adminEl(fee1Id).value = "";
    adminEl(fee2Id).value = "";
    showAreas(hidId);
}

function removeArea(hidId, index) {
    var hid = adminEl(hidId);
    var items = hid.value.split("!");
    items.splice(index, 1);
    hid.value = items.join("!");
    showAreas(hidId);
}

// Lists the region groups of the hidden field in the table "tabAreas".
function showAreas(hidId) {
    var table = adminEl("tabAreas");
    while (table.rows.length > 1) {
        table.deleteRow(1);
    }
    var value = adminEl(hidId).value;
    if (value == "") {
        return;
    }
    var items = value.split("!");
    for (var i = 0; i < items.length; i++) {
        var parts = items[i].split("|");
        var row = table.insertRow(-1);
        row.insertCell(-1).appendChild(document.createTextNode(parts[0]));
        row.insertCell(-1).appendChild(document.createTextNode(parts[1]));
        row.insertCell(-1).appendChild(document.createTextNode(parts[2]));
        row.insertCell(-1).appendChild(document.createTextNode(parts[3] == "1" ? "是" : "否"));
        var a = document.createElement("a");
        a.href = "javascript:removeArea('" + hidId + "'," + i + ");";
        a.appendChild(document.createTextNode("删除"));
        row.insertCell(-1).appendChild(a);
    }
}
