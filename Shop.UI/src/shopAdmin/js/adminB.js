// Scripts of the content, layout and admin pages (blogList, editIndex, addModule, ...).

// Ticks or clears every checkbox whose id ends with the given name (Repeater rows).
function checkAll(box, name) {
    var inputs = document.getElementsByTagName("input");
    for (var i = 0; i < inputs.length; i++) {
        var id = inputs[i].id || "";
        if (inputs[i].type == "checkbox" && id.substr(id.length - name.length) == name) {
            inputs[i].checked = box.checked;
        }
    }
}

// blogList: shows the batch-edit panel chosen in ddlBatch (div batch1 ... batch8).
function showBatch(value) {
    var divs = document.getElementsByTagName("div");
    for (var i = 0; i < divs.length; i++) {
        if (divs[i].className == "batch") {
            divs[i].style.display = (divs[i].id == "batch" + value) ? "block" : "none";
        }
    }
}

// blogList: the batch edit mode (1 replace, 2 prefix/suffix, 3 find and replace) goes to hidvalue.
function setBatchMode(value) {
    document.getElementById("hidvalue").value = value;
}

// Date boxes are read-only (friendsUpdate tbDate): the date is asked for and written back.
function pickDate(box) {
    var value = prompt("日期 (yyyy-MM-dd)", box.value);
    if (value != null) {
        box.value = value;
    }
}

// editIndex, addModule: a module is an element whose id starts with "moduleItem" (moduleItem<GUIDCode>,
// or moduleItemnew<n> for a new custom module); a module list is the element holding them.
function moduleItemOf(el) {
    while (el && !(el.id && el.id.indexOf("moduleItem") == 0)) {
        el = el.parentNode;
    }
    return el;
}

function nextModuleItem(item, dir) {
    var s = item;
    do {
        s = dir < 0 ? s.previousSibling : s.nextSibling;
    } while (s && !(s.nodeType == 1 && s.id && s.id.indexOf("moduleItem") == 0));
    return s;
}

// Moves a module one place up (dir -1) or down (dir 1) in its list.
function moveModule(el, dir) {
    var item = moduleItemOf(el);
    var other = nextModuleItem(item, dir);
    if (!other) {
        return;
    }
    if (dir < 0) {
        item.parentNode.insertBefore(item, other);
    } else {
        item.parentNode.insertBefore(other, item);
    }
}

function listModules(listId) {
    var box = document.getElementById(listId);
    var ids = [];
    for (var c = box.firstChild; c; c = c.nextSibling) {
        if (c.nodeType == 1 && c.id && c.id.indexOf("moduleItem") == 0) {
            ids.push(c.id);
        }
    }
    return ids.join(",");
}

// Writes "left;right;footer" (module ids in page order) into the hidden field before the save posts.
function saveModuleOrder(hidId, lists) {
    var parts = [];
    for (var i = 0; i < lists.length; i++) {
        parts.push(listModules(lists[i]));
    }
    document.getElementById(hidId).value = parts.join(";");
    return true;
}

// editIndex: opens a module's editor (editCusModule.aspx?id=.., editflash.aspx?id=.., addModule.aspx?tpl=..)
// in the frame on the page; the editor reloads this page (window.parent) when it has saved.
function editModule2(url) {
    document.getElementById("editFrameBody").src = url;
    document.getElementById("editFrame").style.display = "block";
}

function closeModule() {
    document.getElementById("editFrame").style.display = "none";
    document.getElementById("editFrameBody").src = "about:blank";
}

// addModule: takes a module out of the page; a saved module (numeric id) is listed in hiddDeleModule.
function removeModule(el) {
    var item = moduleItemOf(el);
    var id = item.id.replace("moduleItem", "");
    if (/^[0-9]+$/.test(id)) {
        document.getElementById("hiddDeleModule").value += id + ",";
    }
    item.parentNode.removeChild(item);
}

// addModule: moves a usable (hidden) module into the page's list.
function addUsableModule(el, listId) {
    var item = moduleItemOf(el);
    var buttons = item.getElementsByTagName("span");
    for (var i = 0; i < buttons.length; i++) {
        if (buttons[i].className == "usableBar") {
            buttons[i].style.display = "none";
        } else if (buttons[i].className == "existBar") {
            buttons[i].style.display = "";
        }
    }
    document.getElementById(listId).appendChild(item);
}

// addModule: adds a new custom module to the list; the save creates it (editCusModule edits it).
var newModuleCount = 0;
function addNewModule(listId) {
    newModuleCount++;
    var item = document.createElement("div");
    item.id = "moduleItemnew" + newModuleCount;
    item.innerHTML = "自定义模块（新） <span class=\"existBar\"><a href=\"javascript:void(0)\" onclick=\"moveModule(this, -1)\">上移</a> "
        + "<a href=\"javascript:void(0)\" onclick=\"moveModule(this, 1)\">下移</a> "
        + "<a href=\"javascript:void(0)\" onclick=\"removeModule(this)\">删除</a></span>";
    document.getElementById(listId).appendChild(item);
}

// onlineServerTmp: Repeater radio buttons get different names, so only the clicked one stays checked.
// The onclick sits on the span around the radio button, so the radio button is looked up inside it.
function checkOnly(box, name) {
    if (box.tagName != "INPUT") {
        box = box.getElementsByTagName("input")[0];
    }
    var inputs = document.getElementsByTagName("input");
    for (var i = 0; i < inputs.length; i++) {
        var id = inputs[i].id || "";
        if (inputs[i] != box && id.substr(id.length - name.length) == name) {
            inputs[i].checked = false;
        }
    }
}
