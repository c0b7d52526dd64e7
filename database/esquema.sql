-- Esquema de DradaVia en PostgreSQL.

CREATE TABLE valores_liquidativos (
    fondo varchar(10) NOT NULL,
    fecha date NOT NULL,
    valor_liquidativo double precision NOT NULL,
    PRIMARY KEY (fondo, fecha)
);

-- indicador: rentabilidad, sharpe o volatilidad.
CREATE TABLE indicadores (
    id serial PRIMARY KEY,
    fondo varchar(10) NOT NULL,
    indicador varchar(20) NOT NULL,
    periodo varchar(20) NOT NULL,
    valor double precision NOT NULL
);

CREATE TABLE configuracion (
    clave varchar(50) PRIMARY KEY,
    valor varchar(100) NOT NULL
);

CREATE TABLE usuarios_web (
    nif varchar(16) PRIMARY KEY,
    nombre varchar(100) NOT NULL,
    clave varchar(16) NOT NULL
);

-- codigo_cuenta_bruselas es la cuenta del fondo equity; null si el cliente no tiene cuenta en ese fondo.
CREATE TABLE clientes (
    codigo_cliente bigint PRIMARY KEY,
    codigo_cuenta_y varchar(20),
    codigo_cuenta_x varchar(20),
    codigo_cuenta_bruselas varchar(20),
    codigo_cuenta_income varchar(20)
);

CREATE TABLE grupos_titularidad (
    nif varchar(16) NOT NULL REFERENCES usuarios_web,
    codigo_cliente bigint NOT NULL REFERENCES clientes,
    PRIMARY KEY (nif, codigo_cliente)
);

CREATE TABLE cuentas (
    codigo_cuenta varchar(20) PRIMARY KEY,
    fondo varchar(10) NOT NULL,
    participaciones double precision NOT NULL
);

CREATE TABLE movimientos (
    id serial PRIMARY KEY,
    codigo_cuenta varchar(20) NOT NULL REFERENCES cuentas,
    fecha date NOT NULL,
    operacion varchar(30) NOT NULL,
    participaciones double precision NOT NULL,
    importe double precision NOT NULL
);
