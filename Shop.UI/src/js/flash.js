/*
 * Banner slideshow for the theme modules flash and rightColumnItem: they write the banner links
 * into #ibanner_pic and load this script right after them. One banner is shown at a time, the
 * next one every few seconds; numbered buttons under the banners switch by hand.
 */
(function () {
    var box = document.getElementById("ibanner_pic");
    if (!box || box.getAttribute("data-slides") == "1") {
        return;
    }
    box.setAttribute("data-slides", "1");
    var slides = [];
    for (var i = 0; i < box.childNodes.length; i++) {
        if (box.childNodes[i].nodeType == 1) {
            slides.push(box.childNodes[i]);
        }
    }
    if (slides.length == 0) {
        return;
    }
    var current = 0;
    var buttons = [];
    var bar = document.createElement("div");
    bar.id = "ibanner_btn";
    bar.className = "ibanner_btn";

    function show(index) {
        for (var i = 0; i < slides.length; i++) {
            slides[i].style.display = i == index ? "block" : "none";
            if (buttons[i]) {
                buttons[i].className = i == index ? "current" : "";
            }
        }
        current = index;
    }

    if (slides.length > 1) {
        for (var j = 0; j < slides.length; j++) {
            var b = document.createElement("span");
            b.innerHTML = String(j + 1);
            b.style.cursor = "pointer";
            b.onclick = (function (n) {
                return function () { show(n); };
            })(j);
            buttons.push(b);
            bar.appendChild(b);
        }
        box.parentNode.appendChild(bar);
        setInterval(function () {
            show((current + 1) % slides.length);
        }, 4000);
    }
    show(0);
})();
