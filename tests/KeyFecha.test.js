const { test } = require("node:test");
const assert = require("node:assert");
const fs = require("node:fs");
const path = require("node:path");

const KeyFecha = new Function(fs.readFileSync(path.join(__dirname, "../src/Web/Includes/JS/KeyFecha.js"), "utf8") + "\nreturn KeyFecha;")();

// Presses one key on a date box holding valor, with the caret at its end; returns whether the key was blocked and the box's value.
function pulsar(tecla, valor, autoFecha) {
    const caja = { value: valor, selectionStart: valor.length };
    let bloqueada = false;
    KeyFecha({ type: "keypress", key: tecla, target: caja, preventDefault: () => { bloqueada = true; } }, autoFecha);
    return { bloqueada, valor: caja.value };
}

test("blocks a letter and lets a digit through", () => {
    assert.strictEqual(pulsar("a", "", true).bloqueada, true);
    assert.deepStrictEqual(pulsar("7", "", true), { bloqueada: false, valor: "" });
});

test("types the '/' after the day and the month only with autoFecha", () => {
    assert.strictEqual(pulsar("0", "01", true).valor, "01/");
    assert.strictEqual(pulsar("2", "01/02", true).valor, "01/02/");
    assert.strictEqual(pulsar("0", "01", false).valor, "01");
});
