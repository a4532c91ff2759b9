const { test } = require("node:test");
const assert = require("node:assert");
const vm = require("node:vm");

// Runs the script blocks that DatePickerJQ registers on the Reserva.aspx that `make test` serves.
test("the date box's scripts keep formatoFecha as the culture's format", async () => {
    const html = await (await fetch("http://127.0.0.1:8080/Reserva.aspx")).text();
    const contexto = vm.createContext({});
    for (const [, codigo] of html.matchAll(/<script>([\s\S]*?)<\/script>/g))
        vm.runInContext(codigo, contexto);
    assert.strictEqual(contexto.formatoFecha, "dd/mm/yyyy");
    assert.strictEqual(contexto.formatoFechaDTPicker, "dd/MM/yyyy");
});
