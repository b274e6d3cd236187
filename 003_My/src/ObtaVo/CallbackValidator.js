// Client side of ObtaVo.Controls.CallbackValidator. The callback result holds one
// "clientId:valid:text:tooltip" entry for each validator found, joined by "|", with valid "1" or "0".
function CallbackValidator_UpdateUI(result, context) {
    var entries = result.split("|");
    for (var i = 0; i < entries.length; i++) {
        var parts = entries[i].split(":");
        var validator = document.getElementById(parts[0]);
        if (validator == null)
            continue;
        var valid = parts[1] == "1";
        validator.innerHTML = valid ? "" : parts[2];
        validator.title = valid ? "" : parts[3];
        validator.style.display = valid ? "none" : "inline";
        validator.style.visibility = valid ? "hidden" : "visible";
    }
}
