// Date box keys: lets through digits, '/' and editing and navigation keys, and blocks every other character.
// With autoFecha it also types the '/' after the two digits of the day and of the month.
function KeyFecha(e, autoFecha) {
    var tecla = e.key;
    if (tecla.length > 1 || e.ctrlKey || e.altKey || e.metaKey)
        return;
    if (!/[0-9\/]/.test(tecla)) {
        e.preventDefault();
        return;
    }
    var caja = e.target;
    if (autoFecha && e.type == "keypress" && tecla != "/" && caja.selectionStart == caja.value.length && /^\d\d(\/\d\d)?$/.test(caja.value))
        caja.value += "/";
}
