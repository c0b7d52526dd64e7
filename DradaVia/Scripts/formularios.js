// Envía el formulario por POST a su action y muestra el mensaje de la respuesta JSON; con
// codigo_error "0" va a la dirección de data-destino, si la tiene.
function enviaFormulario(formulario) {
    fetch(formulario.action, { method: 'POST', body: new URLSearchParams(new FormData(formulario)) })
        .then(function (respuesta) { return respuesta.json(); })
        .then(function (respuesta) {
            formulario.querySelector('.mensaje').textContent = respuesta.mensaje;
            if (respuesta.codigo_error === '0' && formulario.dataset.destino) {
                location.href = formulario.dataset.destino;
            }
        });
    return false;
}
