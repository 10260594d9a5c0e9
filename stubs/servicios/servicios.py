#!/usr/bin/env python3
"""Stand-in for two outside services Calmevia NSIIR calls and which cannot be had here.

A plain stand-in, not a rebuild: it answers, from the JSON files beside it, the GET
requests the project's C# clients make, in the shapes those clients deserialize.

1. Parametricas service (appSettings URLWebApiParametrica, base address of the
   008_WebModules clients), data in parametricas.json:
   - ParametricasCOM: api/Registros/{codigo}/{filtro}, api/Registro/{codigo}/{idRegistro},
     api/Parametricas, answered in the envelope CALMEVIA.Parametricas.Entity.Response
     {"CodigoRespuesta": "OK"|"ERROR", "MensajeRespuesta": ..., "ContenidoRespuesta": [...]}.
     The filter ("_" = none) is "Campo=valor" conditions joined by "&" or " and "
     ("!=" also accepted; 1/0 match booleans), applied to the rows of the code asked.
   - the plain-JSON clients, each under the relative path its URLWebApi* key holds:
     api/Idioma, api/IdiomaParametricas, api/IdiomaParametricasTipoDocumento/{idIdioma}/{tabla},
     api/NivelFuncionalidad, api/TipoContacto, api/TipoDocumento, api/TipoDocumentoAdopciones,
     api/TipoPerfil[/{id}], api/Tramite[/Tramite/{id}].
2. Security service "MTS" (appSettings URLWebApiMTS, the base address), a sign-in
   service that checks the users it holds in usuarios.json:
   - api/AutenticacionExterna/LoginUsuario/{login}/Contrasenia/{cifrada}/CodAplicacion/{cod|null}
     -> Usuario (IdUsuario 0 when login, password, application or state do not fit);
     .../Token/{token}/CodAplicacion/{cod} -> Usuario; .../CerrarSesion/IdUsuario/{id}/CodAplicacion/{cod}/Token/{t} -> bool
   - api/Usuario, api/Usuario/UsuarioPorRol/{codigo}/{rol}/{idAplicacion}/{codRegional} -> [Usuario]
     ("-1", "_", "null" or empty = any; regional codes compared without leading zeros)
   - api/Usuario/id/{id} -> UsuarioDTO {"PUsuario": Usuario, ...}
   - api/UnidadNegocio[/{id} | /codigo/{c}/nombre/{n}/estado/{e}],
     api/AdministrarAplicaciones/getadministracionaplicaciones,
     .../adminAplicaciones/{idAplicacion}
   The password arrives as Encriptor.Encrypt(password, keyEncriptor) (AES-256-CBC, key and IV
   from PasswordDeriveBytes): Python's standard library has no AES, so usuarios.json keeps that
   encrypted form (ContraseniaCifrada, made with keyEncriptor "CalmeviaNSIIR") and the stand-in
   compares. To make it for another key or password (Mono):
     mcs -t:library -out:/tmp/enc.dll 007_02Repositorio/src/_02.Repositorio/Calmevia.NSIIR.Utilities/Encriptor.cs
     csharp -r:/tmp/enc.dll -e 'print(Encriptor.Encrypt("Asesor1*", "CalmeviaNSIIR"))'

Other methods answer 405; unknown paths 404.

Usage: python3 servicios.py [--port 5081]   (listens on 127.0.0.1, logs each request to stderr)
"""

import argparse
import json
import os
import re
import sys
import uuid
from datetime import datetime, timedelta
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

CARPETA = os.path.dirname(os.path.abspath(__file__))
FECHA = "2026-01-01T00:00:00"
USUARIO_SISTEMA = "admin"
COMODINES = ("", "-1", "_", "null", "*")


def cargar(nombre):
    with open(os.path.join(CARPETA, nombre), encoding="utf-8") as f:
        return json.load(f)


PARAM = cargar("parametricas.json")
SEG = cargar("usuarios.json")
SESIONES = {}  # token -> IdUsuario


# ---------------------------------------------------------------- Parametricas

def registro(p, pos, r):
    """A RegistroParametrica with every property, defaults filled in."""
    fila = {
        "IdRegistro": r.get("IdRegistro", p["IdParametrica"] * 1000 + pos),
        "IdParametrica": p["IdParametrica"],
        "CodigoRegistro": r["CodigoRegistro"],
        "NombreRegistro": r["NombreRegistro"],
        "DescripcionRegistro": r.get("DescripcionRegistro"),
        "EstadoRegistro": bool(r.get("EstadoRegistro", True)),
    }
    for i in range(10):
        fila["Campo%d" % i] = r.get("Campo%d" % i)
    fila["FechaCreacion"] = r.get("FechaCreacion", FECHA)
    fila["UsuarioCreacion"] = r.get("UsuarioCreacion", USUARIO_SISTEMA)
    fila["FechaModificacion"] = r.get("FechaModificacion", FECHA)  # DateTime, not nullable
    fila["UsuarioModificacion"] = r.get("UsuarioModificacion", USUARIO_SISTEMA)
    return fila


PARAMETRICAS = {}
for _p in PARAM["Parametricas"]:
    _p["_filas"] = [registro(_p, i + 1, r) for i, r in enumerate(_p["Registros"])]
    PARAMETRICAS[_p["CodigoParametrica"].upper()] = _p


def sobre(contenido, mensaje="Consulta exitosa", codigo="OK"):
    return {"CodigoRespuesta": codigo, "MensajeRespuesta": mensaje, "ContenidoRespuesta": contenido}


def error(mensaje):
    return sobre([], mensaje, "ERROR")


def condiciones(filtro):
    """'EstadoRegistro=1 and Campo0=05' -> [(campo, operador, valor)]; ValueError if malformed."""
    filtro = filtro.strip()
    if filtro in ("", "_"):
        return []
    salida = []
    for parte in re.split(r"\s*&&?\s*|\s+and\s+", filtro, flags=re.IGNORECASE):
        if not parte.strip():
            continue
        m = re.match(r"^\s*(\w+)\s*(==|=|!=|<>)\s*(.*?)\s*$", parte)
        if not m:
            raise ValueError("Condicion de filtro no valida: '%s'" % parte)
        valor = m.group(3)
        if len(valor) >= 2 and valor[0] == valor[-1] and valor[0] in "'\"":
            valor = valor[1:-1]
        salida.append((m.group(1), "=" if m.group(2) in ("=", "==") else "!=", valor))
    return salida


def cumple(fila, conds):
    for campo, op, valor in conds:
        actual = fila[campo]
        if isinstance(actual, bool):
            v = valor.strip().lower()
            if v not in ("1", "0", "true", "false"):
                raise ValueError("El campo %s es booleano; se esperaba 1/0/true/false y llego '%s'" % (campo, valor))
            igual = actual == (v in ("1", "true"))
        elif actual is None:
            igual = valor.lower() == "null"
        else:
            igual = str(actual).lower() == valor.lower()
        if igual != (op == "="):
            return False
    return True


def filtrar(p, filtro):
    conds = condiciones(filtro)
    nombres = {k.lower(): k for k in p["_filas"][0]} if p["_filas"] else {}
    normal = []
    for campo, op, valor in conds:
        if campo.lower() not in nombres:
            raise ValueError("El campo '%s' no existe en los registros de la parametrica %s" % (campo, p["CodigoParametrica"]))
        normal.append((nombres[campo.lower()], op, valor))
    return [f for f in p["_filas"] if cumple(f, normal)]


def api_registros(codigo, filtro):
    p = PARAMETRICAS.get(codigo.upper())
    if p is None:
        return error("No existe una parametrica con el codigo '%s'" % codigo)
    try:
        filas = filtrar(p, filtro)
    except ValueError as e:
        return error(str(e))
    return sobre(filas, "Se encontraron %d registros de la parametrica %s" % (len(filas), p["CodigoParametrica"]))


def api_registro(codigo, id_texto):
    p = PARAMETRICAS.get(codigo.upper())
    if p is None:
        return error("No existe una parametrica con el codigo '%s'" % codigo)
    padre = next((f for f in p["_filas"] if str(f["IdRegistro"]) == id_texto), None)
    if padre is None:
        return error("No existe el registro %s en la parametrica %s" % (id_texto, p["CodigoParametrica"]))
    hijas = [h for h in PARAMETRICAS.values()
             if h.get("Padre", {}).get("CodigoParametrica", "").upper() == p["CodigoParametrica"].upper()]
    if not hijas:
        return sobre([padre], "La parametrica %s no tiene dependientes; se devuelve el registro" % p["CodigoParametrica"])
    filas = [f for h in hijas for f in h["_filas"] if f.get(h["Padre"]["Campo"]) == padre["CodigoRegistro"]]
    return sobre(filas, "Se encontraron %d registros dependientes de %s %s" % (len(filas), p["CodigoParametrica"], padre["CodigoRegistro"]))


def api_parametricas():
    lista = []
    for p in PARAMETRICAS.values():
        campos = [{"IdCampo": p["IdParametrica"] * 100 + int(n[5:]), "IdParametrica": p["IdParametrica"],
                   "NombreCampo": n, "DescripcionCampo": d, "TipoDatoCampo": "string", "EstadoCampo": True,
                   "FechaCreacion": FECHA, "UsuarioCreacion": USUARIO_SISTEMA,
                   "FechaModificacion": FECHA, "UsuarioModificacion": USUARIO_SISTEMA}
                  for n, d in sorted(p.get("Campos", {}).items())]
        lista.append({
            "IdParametrica": p["IdParametrica"], "CodigoParametrica": p["CodigoParametrica"],
            "NombreParametrica": p["NombreParametrica"], "DescripcionParametrica": p.get("DescripcionParametrica"),
            "TipoParametrica": p.get("TipoParametrica", 1), "TablaRelacionada": p.get("TablaRelacionada"),
            "EstadoParametrica": p.get("EstadoParametrica", True),
            "ListCamposParametrica": campos,
            "ListRegistroParametrica": [f for f in p["_filas"] if f["EstadoRegistro"]],
            "FechaCreacion": FECHA, "UsuarioCreacion": USUARIO_SISTEMA,
            "FechaModificacion": FECHA, "UsuarioModificacion": USUARIO_SISTEMA})
    return sobre(lista, "Se encontraron %d parametricas" % len(lista))


# audit fields of each plain list, spelled as its 009 entity class spells them
AUDITORIA = {
    "Idioma": ("usuarioCrea", "fechaCrea", "usuarioModifica", "fechaModifica"),
    "IdiomaParametricas": ("usuarioCrea", "fechaCrea", "usuarioModifica", "fechaModifica"),
    "TipoContacto": ("usuarioCrea", "fechaCrea", "usuarioModifica", "fechaModifica"),
    "NivelFuncionalidad": ("UsuarioCrea", "FechaCreacion", "UsuarioModifica", "FechaModificacion"),
    "TipoDocumento": None,            # the 009 classes TipoDocumento, TipoPerfil, Tramite
    "TipoDocumentoAdopciones": None,  # have no audit fields
    "TipoPerfil": None,
    "Tramite": None,
}


def lista(nombre):
    salida = []
    for r in PARAM[nombre]:
        fila = dict(r)
        if AUDITORIA[nombre]:
            uc, fc, um, fm = AUDITORIA[nombre]
            fila.setdefault(uc, USUARIO_SISTEMA)
            fila.setdefault(fc, FECHA)
            fila.setdefault(um, None)
            fila.setdefault(fm, None)
        salida.append(fila)
    return salida


# ---------------------------------------------------------------- Seguridad (MTS)

ROLES = {r["Codigo"].upper(): r for r in SEG["Roles"]}
APLICACIONES = {a["IdAplicacion"]: a for a in SEG["Aplicaciones"]}


def nombre_regional(codigo):
    for f in PARAMETRICAS["REGIONAL_SAC"]["_filas"]:
        if f["CodigoRegistro"].lstrip("0") == codigo.lstrip("0"):
            return f["NombreRegistro"]
    return None


def rol_json(r):
    app = APLICACIONES.get(r["IdAplicacion"], {})
    return {"IdRol": r["IdRol"], "Codigo": r["Codigo"], "NombreRol": r["NombreRol"], "IdAplicacion": r["IdAplicacion"],
            "TipoSeguridad": r.get("TipoSeguridad", "APLICACION"), "IdUnidadNegocioRol": r.get("IdUnidadNegocioRol", 1),
            "Descripcion": r.get("Descripcion"), "Estado": r.get("Estado", True),
            "FechaCreacion": FECHA, "UsuarioCreacion": USUARIO_SISTEMA, "FechaModificacion": None, "UsuarioModificacion": None,
            "IdAsignadoA": None, "NombreAplicacion": app.get("Nombre"), "NombreUnidadNegocio": None, "NombreAsignadoA": None,
            "IdTipoPerfil": r.get("IdTipoPerfil"), "CodigoTipoPerfil": None}


def aplicacion_json(a):
    return {"IdAplicacion": a["IdAplicacion"], "CodigoAplicacion": a["CodigoAplicacion"], "Nombre": a["Nombre"],
            "Estado": a.get("Estado", True), "Descripcion": a.get("Descripcion"), "IdTecnologia": 1, "Framework": ".NET Framework 4.8",
            "ServidorWeb": None, "IpServidorWeb": "127.0.0.1", "TipoAplicacion": "W", "NombreSitioWeb": None, "IdMotorDB": None,
            "NombreDB": None, "IpServidorInstancia": None, "ApiAuth": None, "TieneHilos": False, "TieneCache": False,
            "ServiciosWeb": None, "TieneCookies": False, "IdTipoArquitectura": 1, "IdUnidadNegocio": a.get("IdUnidadNegocio", 1),
            "IdAsignadoA": 1, "UsuarioCrea": USUARIO_SISTEMA, "FechaCrea": FECHA, "UsuarioModifica": None, "FechaModifica": None,
            "NombreTecnologia": None, "NombreMotorDB": None, "NombreTipoArquitectura": None, "MultipleSesion": False}


def usuario_json(u, token=None):
    """A Usuario (004 Calmevia.NSIIR.Entity.Entities.Usuario) with its scalar properties and the lists the server reads."""
    roles = [ROLES[c.upper()] for c in u.get("Roles", []) if c.upper() in ROLES]
    regionales = u.get("Regionales") or [u["CodigoRegional"]]
    ahora = datetime.now().replace(microsecond=0)
    return {
        "IdUsuario": u["IdUsuario"], "Nombre": u["Nombre"], "Apellido": u["Apellido"],
        "IdTipoDocumento": u.get("IdTipoDocumento", 1), "Codigo": u["Login"], "CodigoUsuario": u["Login"],
        "NumeroDocumento": u.get("NumeroDocumento"), "LinkEnviado": None, "CorreoElectronico": u.get("CorreoElectronico"),
        "Estado": u.get("Estado", True), "UsuarioCrea": USUARIO_SISTEMA, "FechaCrea": FECHA,
        "UsuarioModifica": None, "FechaModifica": None, "TipoUsuario": 1, "Direccion": None, "FechaNacimiento": None,
        "IdRegional": int(u["CodigoRegional"]), "TipoPersona": 1, "RazonSocial": None, "Genero": None,
        "CelularCodPais": None, "CelularNumero": None, "TelefonoFijoCodPais": None, "TelefonoFijoCodArea": None,
        "TelefonoFijoNumero": None, "TelefonoFijoExt": None, "DeclaranteRenta": False, "Regimen": None,
        "Autoretenedor": False, "TipoAutoretenedor": None, "SegundoNombre": None, "SegundoApellido": None,
        "OtroDocumento": None, "OtroRegimen": None,
        "NombreRegional": nombre_regional(u["CodigoRegional"]), "CodigoRegional": u["CodigoRegional"],
        "FechaInicioContrato": None, "FechaFinContrato": None, "Bloqueado": "NO",
        "IdUnidadNegocio": 1, "AsignadoA": None, "NombreTipoPersona": "NATURAL", "PLoginActiveDirectory": None,
        "Token": {"Key": token, "Inicio": ahora.isoformat(), "Expiracion": (ahora + timedelta(hours=8)).isoformat()} if token else None,
        "token": token,
        "Programas": None,
        "Aplicacion": [aplicacion_json(APLICACIONES[i]) for i in u.get("Aplicaciones", []) if i in APLICACIONES],
        "Aspnet_Membership": [], "GrupoUsuarios": [], "Menu": [], "Modulo": [], "Grupo": [],
        "MultipleSesiones": [], "UsuarioHistoricoTicket": [], "TipoUsuario1": None,
        "Rol": [rol_json(r) for r in roles],
        "UsuarioRol": [{"IdUsuarioRol": u["IdUsuario"] * 10 + i, "IdUsuario": u["IdUsuario"], "Idrol": r["IdRol"]}
                       for i, r in enumerate(roles)],
        "UsuarioRegionales": [{"IdUsuarioRegional": u["IdUsuario"] * 10 + i, "IdRegional": int(c), "IdUsuario": u["IdUsuario"],
                               "CodigoRegional": c, "NombreRegional": nombre_regional(c), "IdUsuarioModifica": None,
                               "UsuarioCrea": USUARIO_SISTEMA, "FechaModifica": None}
                              for i, c in enumerate(regionales)],
    }


def por_login(login):
    return next((u for u in SEG["Usuarios"] if u["Login"].lower() == login.strip().lower()), None)


def por_id(texto):
    return next((u for u in SEG["Usuarios"] if str(u["IdUsuario"]) == texto.strip()), None)


def id_aplicacion(texto):
    """None for any application, else the number (ValueError if not a number)."""
    return None if texto.strip().lower() in COMODINES else int(texto)


def login(usuario, cifrada, cod):
    """Returns (Usuario, motivo de rechazo o None)."""
    u = por_login(usuario)
    if u is None:
        return {"IdUsuario": 0}, "usuario '%s' no existe" % usuario
    if cifrada.strip().upper() != u["ContraseniaCifrada"].upper():
        return {"IdUsuario": 0}, "contrasena incorrecta para '%s' (o keyEncriptor distinto de %s)" % (usuario, SEG.get("keyEncriptor"))
    try:
        app = id_aplicacion(cod)
    except ValueError:
        return {"IdUsuario": 0}, "CodAplicacion '%s' no es un numero" % cod
    if app is not None and app not in u.get("Aplicaciones", []):
        return {"IdUsuario": 0}, "'%s' no tiene acceso a la aplicacion %s" % (usuario, app)
    if not u.get("Estado", True):
        return {"IdUsuario": 0}, "'%s' esta inactivo" % usuario
    token = uuid.uuid4().hex
    SESIONES[token] = u["IdUsuario"]
    return usuario_json(u, token), None


def regional_de(u, codigo):
    codigo = codigo.strip()
    if codigo.lower() in COMODINES:
        return True
    propias = [u["CodigoRegional"]] + list(u.get("Regionales", []))
    return any(c.lstrip("0") == codigo.lstrip("0") for c in propias)


def usuarios_por_rol(codigo, nombre_rol, app_texto, regional):
    """Each of codigo / nombre_rol selects a role (by Codigo or NombreRol) or, failing that, a user
    (by login or IdUsuario); wildcards select nothing. A user is returned when it has one of the
    roles selected (if any), is one of the users selected (if any), and works in the regional."""
    app = id_aplicacion(app_texto)
    roles_app = [r for r in SEG["Roles"] if app is None or r["IdAplicacion"] == app]
    sel_roles, sel_usuarios = set(), set()
    for s in (codigo, nombre_rol):
        s = s.strip()
        if s.lower() in COMODINES:
            continue
        rs = [r["Codigo"].upper() for r in roles_app if s.upper() in (r["Codigo"].upper(), r["NombreRol"].upper())]
        if rs:
            sel_roles.update(rs)
        elif por_login(s) or por_id(s):
            sel_usuarios.add((por_login(s) or por_id(s))["IdUsuario"])
        else:
            sel_roles.add("\0ninguno:" + s)
    salida = []
    for u in SEG["Usuarios"]:
        if app is not None and app not in u.get("Aplicaciones", []):
            continue
        if sel_roles and not sel_roles.intersection(c.upper() for c in u.get("Roles", [])):
            continue
        if sel_usuarios and u["IdUsuario"] not in sel_usuarios:
            continue
        if regional_de(u, regional):
            salida.append(usuario_json(u))
    return salida


def unidad_json(x):
    fila = dict(x)
    fila.update({"UsuarioCrea": USUARIO_SISTEMA, "FechaCrea": FECHA, "UsuarioModifica": None, "FechaModifica": None, "IdAsignadoA": None})
    return fila


def admin_json(x):
    fila = dict(x)
    fila.update({"UsuarioCrea": USUARIO_SISTEMA, "FechaCrea": FECHA, "UsuarioMod": None, "FechaMod": None})
    return fila


# ---------------------------------------------------------------- HTTP

class NoEncontrado(Exception):
    pass


def rutear(handler, seg):
    """seg: decoded path segments. Returns (status, body) or raises NoEncontrado."""
    s = [x.lower() for x in seg]
    n = len(seg)
    if n < 2 or s[0] != "api":
        raise NoEncontrado()
    recurso = s[1]

    # --- Parametricas
    if recurso == "registros" and n == 4:
        return 200, api_registros(seg[2], seg[3])
    if recurso == "registro" and n == 4:
        return 200, api_registro(seg[2], seg[3])
    if recurso == "parametricas" and n == 2:
        return 200, api_parametricas()
    planos = {k.lower(): k for k in AUDITORIA}
    if recurso in planos and n == 2:
        return 200, lista(planos[recurso])
    if recurso == "idiomaparametricastipodocumento" and n == 4:
        idioma, tabla = seg[2], seg[3]
        columna = {"1": "idDocumento", "2": "idTipoContacto"}.get(tabla.strip())
        return 200, [f for f in lista("IdiomaParametricas")
                     if str(f.get("idIdioma")) == idioma.strip() and (columna is None or f.get(columna) is not None)]
    if recurso == "tipoperfil" and n == 3:
        return uno(lista("TipoPerfil"), seg[2], "IdTipoPerfil")
    if recurso == "tramite" and n == 4 and s[2] == "tramite":
        return uno(lista("Tramite"), seg[3], "IdTramite")

    # --- Seguridad (MTS)
    if recurso == "autenticacionexterna":
        if n == 8 and s[2] == "loginusuario" and s[4] == "contrasenia" and s[6] == "codaplicacion":
            usuario, motivo = login(seg[3], seg[5], seg[7])
            handler.nota = "login %s: %s" % (seg[3], motivo or "aceptado (IdUsuario %s)" % usuario["IdUsuario"])
            return 200, usuario
        if n == 6 and s[2] == "token" and s[4] == "codaplicacion":
            u = por_id(str(SESIONES.get(seg[3], "")))
            return 200, usuario_json(u, seg[3]) if u else {"IdUsuario": 0}
        if n == 9 and s[2] == "cerrarsesion" and s[3] == "idusuario" and s[5] == "codaplicacion" and s[7] == "token":
            ok = str(SESIONES.get(seg[8])) == seg[4].strip()
            if ok:
                del SESIONES[seg[8]]
            return 200, ok
    if recurso == "usuario":
        if n == 2:
            return 200, [usuario_json(u) for u in SEG["Usuarios"]]
        if n == 7 and s[2] == "usuarioporrol":
            try:
                return 200, usuarios_por_rol(seg[3], seg[4], seg[5], seg[6])
            except ValueError:
                return 400, {"Message": "pIdAplicacion '%s' no es un numero" % seg[5]}
        if n == 4 and s[2] == "id":
            u = por_id(seg[3])
            if u is None:
                return 404, {"Message": "No existe el usuario con id %s" % seg[3]}
            return 200, {"PUsuario": usuario_json(u), "PDatosUsuarioProteccion": None, "PDatosUsuarioPrevencion": None,
                         "PRegistrarUsuario": False, "PActivarUsuario": False}
    if recurso == "unidadnegocio":
        unidades = [unidad_json(x) for x in SEG["UnidadesNegocio"]]
        if n == 2:
            return 200, unidades
        if n == 3:
            return uno(unidades, seg[2], "IdUnidadNegocio")
        if n == 8 and (s[2], s[4], s[6]) == ("codigo", "nombre", "estado"):
            c, nom, e = (seg[3].strip(), seg[5].strip(), seg[7].strip().lower())
            return 200, [x for x in unidades
                         if (c.lower() in COMODINES or x["CodigoUnidadNegocio"].lower() == c.lower())
                         and (nom.lower() in COMODINES or nom.lower() in x["Nombre"].lower())
                         and (e in COMODINES or bool(x.get("Estado")) == (e in ("1", "true")))]
    if recurso == "administraraplicaciones":
        filas = [admin_json(x) for x in SEG["AdministracionAplicaciones"]]
        if n == 3 and s[2] == "getadministracionaplicaciones":
            return 200, filas
        if n == 4 and s[2] == "adminaplicaciones":
            return 200, [x for x in filas if str(x["IdAplicacion"]) == seg[3].strip()]
    raise NoEncontrado()


def uno(filas, id_texto, campo):
    for f in filas:
        if str(f.get(campo)) == id_texto.strip():
            return 200, f
    return 404, {"Message": "No existe el registro con id %s" % id_texto}


class Manejador(BaseHTTPRequestHandler):
    server_version = "ServiciosStandIn/1.0"

    def log_message(self, formato, *args):
        sys.stderr.write("%s [%s] %s\n" % (self.address_string(), self.log_date_time_string(), formato % args))

    def responder(self, status, cuerpo):
        datos = json.dumps(cuerpo, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(datos)))
        if status == 405:
            self.send_header("Allow", "GET")
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(datos)

    def log_request(self, code="-", size="-"):
        ruta = unquote(urlsplit(self.path).path)
        nota = getattr(self, "nota", None)
        self.log_message('%s %s -> %s%s', self.command, ruta, code, (" (%s)" % nota) if nota else "")

    def do_GET(self):
        self.nota = None
        seg = urlsplit(self.path).path.split("/")[1:]
        if seg and seg[-1] == "":
            seg = seg[:-1]  # trailing slash
        seg = [unquote(x) for x in seg]
        try:
            status, cuerpo = rutear(self, seg)
        except NoEncontrado:
            status, cuerpo = 404, {"Message": "El sustituto no atiende la ruta /%s" % "/".join(seg)}
        except Exception as e:  # a stand-in: report, do not die
            status, cuerpo = 500, {"Message": "%s: %s" % (type(e).__name__, e)}
            self.nota = repr(e)
        self.responder(status, cuerpo)

    def no_permitido(self):
        self.nota = "solo GET"
        self.responder(405, {"Message": "El sustituto solo atiende GET"})

    do_POST = do_PUT = do_DELETE = do_PATCH = do_HEAD = no_permitido


def main():
    ap = argparse.ArgumentParser(description="Stand-in for the Parametricas and MTS services of Calmevia NSIIR")
    ap.add_argument("--port", type=int, default=5081)
    args = ap.parse_args()
    servidor = ThreadingHTTPServer(("127.0.0.1", args.port), Manejador)
    sys.stderr.write("servicios.py escuchando en http://127.0.0.1:%d/ (parametricas: %s; usuarios: %s)\n"
                     % (args.port, ", ".join(sorted(PARAMETRICAS)), ", ".join(u["Login"] for u in SEG["Usuarios"])))
    try:
        servidor.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        servidor.server_close()


if __name__ == "__main__":
    main()
