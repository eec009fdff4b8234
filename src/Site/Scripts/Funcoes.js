// The client functions that the pages' server scripts call.
function NavigatePopup(url) {
    window.open(url, '_blank', 'width=900,height=650,scrollbars=yes,resizable=yes');
}

// Run after every postback: a full postback leaves nothing to set up again.
function InitializeClient() {
}

// Enter moves to the next field of the form.
function TabOnEnter(field, e) {
    if (e.keyCode != 13) return true;
    var fields = field.form.elements;
    for (var i = 0; i < fields.length - 1; i++)
        if (fields[i] == field) { fields[i + 1].focus(); break; }
    return false;
}
