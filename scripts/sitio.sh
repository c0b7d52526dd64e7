#!/usr/bin/env bash
# DradaVia en esta máquina: "instalar", "probar" o "arrancar" (ver README.md).
set -euo pipefail
cd "$(dirname "$0")/.."
raiz=$PWD
sitio=http://127.0.0.1:8080

instalar() {
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends \
        mono-devel mono-fastcgi-server4 libmono-microsoft-web-infrastructure1.0-cil nginx-light wkhtmltopdf postgresql curl
}

# Arranca PostgreSQL si está parado y, con "nueva" o si no existe, crea la base con el esquema y los datos.
base_de_datos() {
    if ! pg_ctlcluster 15 main status >/dev/null; then
        pg_ctlcluster 15 main start
        postgres_arrancado=1
    fi
    local psql_postgres="runuser -u postgres -- psql -q -v ON_ERROR_STOP=1"
    if [ "${1:-}" = nueva ] || ! $psql_postgres -tc "SELECT 1 FROM pg_database WHERE datname = 'dradavia'" | grep -q 1; then
        (cd /tmp && $psql_postgres \
            -c "DROP DATABASE IF EXISTS dradavia WITH (FORCE)" \
            -c "DROP ROLE IF EXISTS dradavia" \
            -c "CREATE ROLE dradavia LOGIN PASSWORD 'dradavia'" \
            -c "CREATE DATABASE dradavia OWNER dradavia ENCODING 'UTF8' LC_COLLATE 'C' LC_CTYPE 'C' TEMPLATE template0")
        PGPASSWORD=dradavia PGCLIENTENCODING=UTF8 psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U dradavia -d dradavia \
            -f database/esquema.sql -f database/datos.sql
    fi
}

# fastcgi-mono-server4 y nginx en segundo plano, en lugar de IIS; espera a que la portada responda.
arrancar_sitio() {
    mkdir -p host/tmp
    fastcgi-mono-server4 /applications=/:"$raiz/DradaVia" /socket=tcp:127.0.0.1:9000 >host/tmp/fastcgi.log 2>&1 &
    nginx -p "$raiz/host/" -c nginx.conf &
    for _ in $(seq 180); do
        curl -sf -o /dev/null "$sitio/" && return
        sleep 1
    done
    echo "El sitio no responde en $sitio" >&2
    return 1
}

parar() {
    kill $(jobs -p) 2>/dev/null || true
    wait || true
    if [ -n "${postgres_arrancado:-}" ]; then pg_ctlcluster 15 main stop; fi
}

case "${1:-}" in
    instalar)
        instalar ;;
    probar)
        dotnet build DradaVia/DradaVia.csproj
        trap parar EXIT
        base_de_datos nueva
        arrancar_sitio
        dotnet test Pruebas/Pruebas.csproj ;;
    arrancar)
        dotnet build DradaVia/DradaVia.csproj
        trap parar EXIT
        base_de_datos
        arrancar_sitio
        echo "DradaVia en $sitio (Ctrl+C para parar)"
        wait ;;
    *)
        echo "uso: $0 instalar|probar|arrancar" >&2
        exit 2 ;;
esac
