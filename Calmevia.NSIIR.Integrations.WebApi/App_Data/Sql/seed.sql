-- Calmevia NSIIR: datos iniciales de la base del servidor (despues de schema.sql).
-- Variables de DataAplicacion que el codigo lee por nombre y tablas de referencia que la logica de negocio
-- busca por nombre o por id. Los codigos de regionales, departamentos, municipios y roles son los del
-- sustituto de servicios externos (stubs/servicios/parametricas.json y usuarios.json).
-- Fechas en texto ISO-8601 'yyyy-MM-dd HH:mm:ss' (el formato con que System.Data.SQLite las lee y escribe).
-- Uso: sqlite3 dorvenia.db < schema.sql && sqlite3 dorvenia.db < seed.sql

BEGIN TRANSACTION;

-- ----------------------------------------------------------------------------------------------------
-- DataAplicacion (Parametrizacion): variables leidas con ParametricasBLL.GetVariable(nombre) / SeguridadFacade.ValorVariable
-- Los nombres deben coincidir exactamente (Equals). Las seis ultimas dan el CodigoParametrica del servicio externo
-- de parametricas (api/Registros/{codigo}/EstadoRegistro=1). Los roles son los Codigo de usuarios.json.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO DataAplicacion (IdVariableGenerica, NombreVariable, ValorVariable, Descripcion, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 'APO', 'APO', 'Concepto de pago SIREC (GENPAGO.CONPAG) del aporte corriente', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'DVA', 'DVA', 'Concepto de pago SIREC (GENPAGO.CONPAG) de la devolucion de aporte corriente', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'PAGO APORTE CORRIENTE', 'PAGO APORTE CORRIENTE', 'Nombre del concepto de pago que se muestra para APO', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 'DEVOLUCION APORTE CORRIENTE', 'DEVOLUCION APORTE CORRIENTE', 'Nombre del concepto de pago que se muestra para DVA', 1, 'sistema', '2026-01-01 00:00:00'),
    (5, 'ESTADO VERIFICACION EN PROCESO', 'EN PROCESO', 'NombreEstadoVerificacion (en mayusculas) que recibe un nuevo referido al planearse', 1, 'sistema', '2026-01-01 00:00:00'),
    (6, 'ADMINISTRADOR DORVENIA WEB', 'ADMINISTRADOR', 'Codigo del rol administrador web en el servicio de seguridad', 1, 'sistema', '2026-01-01 00:00:00'),
    (7, 'ROL ASESOR SEDE NACIONAL', 'ASESOR_SEDE_NACIONAL', 'Codigo del rol asesor de la sede nacional en el servicio de seguridad', 1, 'sistema', '2026-01-01 00:00:00'),
    (8, 'ROL ASESOR', 'ASESOR', 'Codigo del rol asesor en el servicio de seguridad', 1, 'sistema', '2026-01-01 00:00:00'),
    (9, 'CODIGO ROL COORDINADOR', 'COORDINADOR', 'Codigo del rol coordinador en el servicio de seguridad', 1, 'sistema', '2026-01-01 00:00:00'),
    (10, 'ID SECTOR PUBLICA', '1', 'IdNaturalezaJuridica del sector publico (entero)', 1, 'sistema', '2026-01-01 00:00:00'),
    (11, 'ID SECTOR PRIVADA', '2', 'IdNaturalezaJuridica del sector privado (entero)', 1, 'sistema', '2026-01-01 00:00:00'),
    (12, 'REGIONAL SAC', 'REGIONAL_SAC', 'CodigoParametrica de las regionales en el servicio de parametricas', 1, 'sistema', '2026-01-01 00:00:00'),
    (13, 'DEPARTAMENTOS SAC', 'DEPARTAMENTOS_SAC', 'CodigoParametrica de los departamentos en el servicio de parametricas', 1, 'sistema', '2026-01-01 00:00:00'),
    (14, 'CIUDADES SAC', 'CIUDADES_SAC', 'CodigoParametrica de los municipios en el servicio de parametricas', 1, 'sistema', '2026-01-01 00:00:00'),
    (15, 'DIAS FESTIVOS', 'DIAS_FESTIVOS', 'CodigoParametrica de los dias festivos (CodigoRegistro yyyyMMdd)', 1, 'sistema', '2026-01-01 00:00:00'),
    (16, 'ACTAS DOCUMENTOS VERIFICACION', 'ACTAS_DOCUMENTOS_VERIFICACION', 'CodigoParametrica de las actas de la verificacion', 1, 'sistema', '2026-01-01 00:00:00'),
    (17, 'DOCUMENTOS REQUERIDOS ACTAS', 'DOCUMENTOS_REQUERIDOS_ACTAS', 'CodigoParametrica de los documentos requeridos en las actas', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- EstadoVerificacion (Parametrizacion)
-- 1 EN PROCESO = valor de ESTADO VERIFICACION EN PROCESO; EXENTO y TRASLADO los busca CancelarVisita por nombre.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO EstadoVerificacion (IdEstadoVerificacion, NombreEstadoVerificacion, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 'EN PROCESO', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'EXENTO', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'TRASLADO', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 'CERRADO', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- EstadoVisita (Parametrizacion)
-- 1 CANCELADA: CancelarVisita asigna IdEstadoVisita = 1. EN PROCESO y CERRADA se buscan por nombre.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO EstadoVisita (IdEstadoVisita, NombreEstadoVisita, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 'CANCELADA', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'PROGRAMADA', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'REPROGRAMADA', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 'EN PROCESO', 1, 'sistema', '2026-01-01 00:00:00'),
    (5, 'REALIZADA', 1, 'sistema', '2026-01-01 00:00:00'),
    (6, 'CERRADA', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TipoVerificacion, TipoTiempo y TiempoAsignacionVerificacionVisita (Parametrizacion)
-- POR CLASIFICAR: InsertarInformacionInexactos toma el tiempo de asignacion de ese tipo por nombre.
-- TiempoAsignacionVerificacionVisita.Codigo: cantidad de unidades del TipoTiempo para la fecha limite.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TipoVerificacion (IdTipoVerificacion, Codigo, Nombre, Descripcion, Estado, UsuarioCreaServer, FechaCreaServer) VALUES
    (1, 1, 'POR CLASIFICAR', 'Razon social referida por la UGPP aun sin clasificar', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 2, 'MOROSO', 'Aportante con aportes liquidados y no pagados', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 3, 'INEXACTO', 'Aportante con pagos inferiores a los aportes liquidados', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 4, 'OMISO', 'Aportante que no ha realizado pagos', 1, 'sistema', '2026-01-01 00:00:00');

INSERT INTO TipoTiempo (IdTipoTiempo, CodigoTipoTiempo, NombreTipoTiempo, Descripcion, Estado, UsuarioCreaServer, FechaCreaServer) VALUES
    (1, 1, 'DIAS HABILES', 'Dias habiles (sin sabados, domingos ni festivos)', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 2, 'DIAS CALENDARIO', 'Dias calendario', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 3, 'MESES', 'Meses calendario', 1, 'sistema', '2026-01-01 00:00:00');

INSERT INTO TiempoAsignacionVerificacionVisita (IdTiempoAsignacionVerificacionVisita, IdTipoVerificacion, IdTipoTiempo, Codigo, Descripcion, Estado, UsuarioCreaServer, FechaCreaServer) VALUES
    (1, 1, 1, '15', '15 DIAS HABILES PARA CLASIFICAR LA RAZON SOCIAL', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 2, 1, '30', '30 DIAS HABILES PARA VERIFICAR UN APORTANTE MOROSO', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 3, 1, '45', '45 DIAS HABILES PARA VERIFICAR UN APORTANTE INEXACTO', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 4, 1, '30', '30 DIAS HABILES PARA VERIFICAR UN APORTANTE OMISO', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TextoComunicacionAportante (Verificacion): texto de la comunicacion al aportante por tipo de verificacion
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TextoComunicacionAportante (IdTextoComunicacionAportante, IdTipoVerificacion, DescripcionComunicacion, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 2, 'De acuerdo con la informacion de la UGPP, la razon social presenta aportes parafiscales en mora. Se programara una visita de verificacion.', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 3, 'De acuerdo con la informacion de la UGPP, la razon social presenta posibles inexactitudes en la liquidacion de sus aportes parafiscales. Se programara una visita de verificacion.', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 4, 'De acuerdo con la informacion de la UGPP, la razon social no registra pagos de aportes parafiscales. Se programara una visita de verificacion.', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- Evento (Parametrizacion): tipo de evento de una programacion de visita (ProgramacionVisita.IdEvento)
-- ----------------------------------------------------------------------------------------------------
INSERT INTO Evento (IdEvento, NombreEvento, Descripcion, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 'VISITA DE VERIFICACION', 'Visita al aportante para verificar sus aportes', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'REQUERIMIENTO DE INFORMACION', 'Solicitud de documentos al aportante', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'REUNION CON EL APORTANTE', 'Reunion de seguimiento con el aportante', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 'ENTREGA DE ACTA', 'Entrega o notificacion del acta de la verificacion', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TipoCancelacion (Parametrizacion)
-- 1 "Trasladar Razón Social": CancelarVisita compara este nombre exacto (con tilde) y marca la verificacion en TRASLADO.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TipoCancelacion (IdTipoCancelacion, NombreTipoCancelacion, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 'Trasladar Razón Social', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'Razón social liquidada o disuelta', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'Razón social no ubicada', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 'Razón social al día en sus aportes', 1, 'sistema', '2026-01-01 00:00:00'),
    (5, 'Otra causa', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TipoReporte (Parametrizacion): reportes de ReportesBLL
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TipoReporte (IdTipoReporte, NombreTipoReporte, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 'CANCELACIONES', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'TIEMPOS DE VISITA', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'TRASLADOS', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 'REPROGRAMACIONES', 1, 'sistema', '2026-01-01 00:00:00'),
    (5, 'LIQUIDACIONES', 1, 'sistema', '2026-01-01 00:00:00'),
    (6, 'TIEMPO DE PROGRAMACION', 1, 'sistema', '2026-01-01 00:00:00'),
    (7, 'EFECTIVIDAD', 1, 'sistema', '2026-01-01 00:00:00'),
    (8, 'INTERFAZ CONTABLE', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TiposDocumentos (Parametrizacion)
-- CodigoTipoDocumento: codigos PILA/UGPP (InformacionInexactosUGPP.CodigoTipoDocumento se une por este codigo).
-- Los id 1-5 son los de la lista TipoDocumento del servicio externo (1 CC, 2 CE, 3 NIT, 4 PA, 5 TI).
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TiposDocumentos (IdTipoDocumento, CodigoTipoDocumento, NombreTipoDocumento) VALUES
    (1, 'CC', 'CEDULA DE CIUDADANIA'),
    (2, 'CE', 'CEDULA DE EXTRANJERIA'),
    (3, 'NI', 'NIT'),
    (4, 'PA', 'PASAPORTE'),
    (5, 'TI', 'TARJETA DE IDENTIDAD'),
    (6, 'CD', 'CARNE DIPLOMATICO'),
    (7, 'PE', 'PERMISO ESPECIAL DE PERMANENCIA');

-- ----------------------------------------------------------------------------------------------------
-- NaturalezaJuridica (Parametrizacion): sectores; ID SECTOR PUBLICA = 1, ID SECTOR PRIVADA = 2
-- ----------------------------------------------------------------------------------------------------
INSERT INTO NaturalezaJuridica (IdNaturalezaJuridica, CodigoNaturalezaJuridica, NombreNaturalezaJuridica) VALUES
    (1, '1', 'PUBLICA'),
    (2, '2', 'PRIVADA'),
    (3, '3', 'MIXTA');

-- ----------------------------------------------------------------------------------------------------
-- Factores de las bases salariales (Parametrizacion)
-- FactoresBasesSalarialesNomina 2 = SALARIO INTEGRAL: FactoresNominaBLL.AplicarSalarioIntegral toma el 70% cuando hay valor en el id 2.
-- Balance: cuentas PUC de gastos de personal. Los Save* calculan el id nuevo como Max(id) + 1.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO FactoresBasesSalarialesNomina (IdFactoresBasesSalarialesNomina, Codigo, Nombre, Estado, Multiplicador, UsuarioCreaServer, FechaCreaServer) VALUES
    (1, 1, 'SALARIO BASICO', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (2, 2, 'SALARIO INTEGRAL', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (3, 3, 'HORAS EXTRAS Y RECARGOS', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (4, 4, 'DOMINICALES Y FESTIVOS', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (5, 5, 'COMISIONES', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (6, 6, 'BONIFICACIONES HABITUALES', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (7, 7, 'VACACIONES DISFRUTADAS', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (8, 8, 'AUXILIOS Y OTROS PAGOS SALARIALES', 1, 1.0, 'sistema', '2026-01-01 00:00:00');

INSERT INTO FactoresBasesSalarialesBalance (IdFactoresBasesSalarialesBalance, Codigo, Nombre, Estado, Multiplicador, UsuarioCreaServer, FechaCreaServer) VALUES
    (1, 510506, 'SUELDOS', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (2, 510503, 'SALARIO INTEGRAL', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (3, 510512, 'JORNALES', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (4, 510515, 'HORAS EXTRAS Y RECARGOS', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (5, 510518, 'COMISIONES', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (6, 510539, 'VACACIONES', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (7, 510548, 'BONIFICACIONES', 1, 1.0, 'sistema', '2026-01-01 00:00:00');

INSERT INTO FactoresBasesEjecucionPresupuestal (IdFactoresBasesEjecucionPresupuestal, Codigo, Nombre, Estado, Multiplicador, UsuarioCreaServer, FechaCreaServer) VALUES
    (1, 1, 'SUELDOS DE PERSONAL DE NOMINA', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (2, 2, 'HORAS EXTRAS, DOMINICALES Y FESTIVOS', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (3, 3, 'PRIMA TECNICA SALARIAL', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (4, 4, 'BONIFICACION POR SERVICIOS PRESTADOS', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (5, 5, 'GASTOS DE REPRESENTACION', 1, 1.0, 'sistema', '2026-01-01 00:00:00'),
    (6, 6, 'VACACIONES', 1, 1.0, 'sistema', '2026-01-01 00:00:00');

INSERT INTO TipoFactorBaseSalarial (IdTipoFactorBaseSalarial, NombreTipoFactorBaseSalarial, Descripcion, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 'NOMINA', 'Bases salariales segun nomina', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'BALANCE', 'Bases salariales segun balance', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'EJECUCION PRESUPUESTAL', 'Bases salariales segun ejecucion presupuestal (sector publico)', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TipoEstadoProcesoSincronizacion (Parametrizacion): un registro por EnumSincronizacion.EstadoSincronizacion,
-- IdTipoEstadoProcesoSincronizacion = (int)enum + 1; CodigoEstado = nombre del miembro del enum.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TipoEstadoProcesoSincronizacion (IdTipoEstadoProcesoSincronizacion, CodigoEstado, NombreEstado, Estado, IdUsuarioCrea, UsuarioCrea, FechaCrea) VALUES
    (1, 'PendienteSincronizacion', 'PENDIENTE DE SINCRONIZACION', 1, 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'EnSincronizacion', 'EN SINCRONIZACION', 1, 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'FallidaSincronizacion', 'SINCRONIZACION FALLIDA', 1, 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 'Sincronizado', 'SINCRONIZADO', 1, 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TipoBeneficioLey (Parametrizacion)
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TipoBeneficioLey (IdTipoBeneficioLey, Codigo, NombreTipoBeneficioLey, Estado, IdUsuarioCrea, UsuarioCrea, FechaCrea) VALUES
    (1, 'LEY1429', 'LEY 1429 DE 2010 - PROGRESIVIDAD EN EL PAGO DE PARAFISCALES', 1, 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 'LEY590', 'LEY 590 DE 2000 - MIPYMES', 1, 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 'LEY1780', 'LEY 1780 DE 2016 - EMPLEO JUVENIL', 1, 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TipoActa, TipoDocumentoActa y TipoActaTipoDocumentoActa (Verificacion)
-- TipoActa 1-3 en el orden de EnumTipoActa (Moroso, Exactitud, Concursal) + 4 Paz y salvo. Los documentos son los de
-- DOCUMENTOS_REQUERIDOS_ACTAS. TipoActaTipoDocumentoActa lleva el id del documento en IdTipoDocumento y en
-- TipoDocumentoActa_IdTipoDocumentoActa (columna de la asociacion que EF mapea).
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TipoActa (IdTipoActa, Nombre) VALUES
    (1, 'ACTA DE MOROSIDAD'),
    (2, 'ACTA DE INEXACTITUD'),
    (3, 'ACTA CONCURSAL'),
    (4, 'PAZ Y SALVO');

INSERT INTO TipoDocumentoActa (IdTipoDocumentoActa, Nombre) VALUES
    (1, 'NOMINAS'),
    (2, 'PLANILLAS PILA'),
    (3, 'BALANCE GENERAL'),
    (4, 'CERTIFICADO DE EXISTENCIA Y REPRESENTACION LEGAL'),
    (5, 'EJECUCION PRESUPUESTAL');

INSERT INTO TipoActaTipoDocumentoActa (IdTipoActaTipoDocumentoActa, IdTipoActa, IdTipoDocumento, Activo, TipoDocumentoActa_IdTipoDocumentoActa) VALUES
    (1, 1, 1, 1, 1),
    (2, 1, 2, 1, 2),
    (3, 1, 3, 1, 3),
    (4, 1, 4, 1, 4),
    (5, 2, 1, 1, 1),
    (6, 2, 2, 1, 2),
    (7, 2, 3, 1, 3),
    (8, 2, 4, 1, 4),
    (9, 2, 5, 1, 5),
    (10, 3, 2, 1, 2),
    (11, 3, 4, 1, 4),
    (12, 4, 2, 1, 2),
    (13, 4, 4, 1, 4);

-- ----------------------------------------------------------------------------------------------------
-- PlantillaReporteSeccion (Parametrizacion): secciones de las plantillas de actas y documentos (PlantillaReporte.IdSeccion)
-- ----------------------------------------------------------------------------------------------------
INSERT INTO PlantillaReporteSeccion (IdPlantillaReporteSeccion, NombreSeccion, UsuarioCrea) VALUES
    (1, 'ENCABEZADO', 'sistema'),
    (2, 'CUERPO', 'sistema'),
    (3, 'FIRMAS', 'sistema'),
    (4, 'PIE DE PAGINA', 'sistema');

-- ----------------------------------------------------------------------------------------------------
-- SalarioMinimoMensual (Parametrizacion): SMMLV por vigencia (GetSalarioMinimo filtra Vigencia y Estado = 1).
-- Inflacion: IPC del ano anterior.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO SalarioMinimoMensual (IdSalarioMinimo, Vigencia, ValorSalario, Variacion, Inflacion, NumeroDecreto, FechaDecreto, Estado, UsuarioCrea, FechaCrea) VALUES
    (1, 2016, 689455, 7.0, 6.77, 'Decreto 2552 de 2015', '2015-12-30 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (2, 2017, 737717, 7.0, 5.75, 'Decreto 2209 de 2016', '2016-12-30 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (3, 2018, 781242, 5.9, 4.09, 'Decreto 2269 de 2017', '2017-12-30 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (4, 2019, 828116, 6.0, 3.18, 'Decreto 2451 de 2018', '2018-12-27 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (5, 2020, 877803, 6.0, 3.8, 'Decreto 2360 de 2019', '2019-12-26 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (6, 2021, 908526, 3.5, 1.61, 'Decreto 1785 de 2020', '2020-12-29 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (7, 2022, 1000000, 10.07, 5.62, 'Decreto 1724 de 2021', '2021-12-15 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (8, 2023, 1160000, 16.0, 13.12, 'Decreto 2613 de 2022', '2022-12-28 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (9, 2024, 1300000, 12.07, 9.28, 'Decreto 2292 de 2023', '2023-12-29 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (10, 2025, 1423500, 9.54, 5.2, 'Decreto 1572 de 2024', '2024-12-24 00:00:00', 1, 'sistema', '2026-01-01 00:00:00'),
    (11, 2026, 1750905, 23.0, 5.1, 'Decreto 1469 de 2025 (ratificado por el Decreto 0159 de 2026)', '2025-12-29 00:00:00', 1, 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- TasaInteres (Verificacion): tasa de interes moratorio mensual que usa la liquidacion.
-- La liquidacion busca la fila con FechaInicio <= fecha < FechaFin e interes = deuda * Valor / 36600 * dias.
-- Valor = TEAMensual (tasa de usura E.A. del mes) - Puntos (2); TEADiaria = (1 + Valor/100)^(1/365) - 1.
-- Valores de referencia para pruebas (2025-2026 aproximados): reemplazar por las tasas certificadas.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO TasaInteres (IdTasaInteres, FechaInicio, FechaFin, Valor, Periodo, DiasDelMes, TEAMensual, Puntos, TEADiaria, Norma, Estado, Created, Createdby) VALUES
    (1, '2020-01-01 00:00:00', '2020-02-01 00:00:00', 26.16, 'ENERO 2020', 31, 28.16, 2.0, 0.0006368623, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (2, '2020-02-01 00:00:00', '2020-03-01 00:00:00', 26.59, 'FEBRERO 2020', 29, 28.59, 2.0, 0.0006461904, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (3, '2020-03-01 00:00:00', '2020-04-01 00:00:00', 26.43, 'MARZO 2020', 31, 28.43, 2.0, 0.0006427232, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (4, '2020-04-01 00:00:00', '2020-05-01 00:00:00', 26.04, 'ABRIL 2020', 30, 28.04, 2.0, 0.0006342535, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (5, '2020-05-01 00:00:00', '2020-06-01 00:00:00', 25.29, 'MAYO 2020', 31, 27.29, 2.0, 0.0006178918, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (6, '2020-06-01 00:00:00', '2020-07-01 00:00:00', 25.18, 'JUNIO 2020', 30, 27.18, 2.0, 0.0006154839, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (7, '2020-07-01 00:00:00', '2020-08-01 00:00:00', 25.18, 'JULIO 2020', 31, 27.18, 2.0, 0.0006154839, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (8, '2020-08-01 00:00:00', '2020-09-01 00:00:00', 25.44, 'AGOSTO 2020', 31, 27.44, 2.0, 0.0006211719, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (9, '2020-09-01 00:00:00', '2020-10-01 00:00:00', 25.53, 'SEPTIEMBRE 2020', 30, 27.53, 2.0, 0.0006231381, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (10, '2020-10-01 00:00:00', '2020-11-01 00:00:00', 25.14, 'OCTUBRE 2020', 31, 27.14, 2.0, 0.0006146078, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (11, '2020-11-01 00:00:00', '2020-12-01 00:00:00', 24.76, 'NOVIEMBRE 2020', 30, 26.76, 2.0, 0.0006062706, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (12, '2020-12-01 00:00:00', '2021-01-01 00:00:00', 24.19, 'DICIEMBRE 2020', 31, 26.19, 2.0, 0.0005937172, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (13, '2021-01-01 00:00:00', '2021-02-01 00:00:00', 23.98, 'ENERO 2021', 31, 25.98, 2.0, 0.0005890778, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (14, '2021-02-01 00:00:00', '2021-03-01 00:00:00', 24.31, 'FEBRERO 2021', 28, 26.31, 2.0, 0.0005963648, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (15, '2021-03-01 00:00:00', '2021-04-01 00:00:00', 24.12, 'MARZO 2021', 31, 26.12, 2.0, 0.0005921716, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (16, '2021-04-01 00:00:00', '2021-05-01 00:00:00', 23.97, 'ABRIL 2021', 30, 25.97, 2.0, 0.0005888566, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (17, '2021-05-01 00:00:00', '2021-06-01 00:00:00', 23.83, 'MAYO 2021', 31, 25.83, 2.0, 0.0005857591, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (18, '2021-06-01 00:00:00', '2021-07-01 00:00:00', 23.82, 'JUNIO 2021', 30, 25.82, 2.0, 0.0005855377, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (19, '2021-07-01 00:00:00', '2021-08-01 00:00:00', 23.77, 'JULIO 2021', 31, 25.77, 2.0, 0.0005844305, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (20, '2021-08-01 00:00:00', '2021-09-01 00:00:00', 23.86, 'AGOSTO 2021', 31, 25.86, 2.0, 0.0005864231, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (21, '2021-09-01 00:00:00', '2021-10-01 00:00:00', 23.79, 'SEPTIEMBRE 2021', 30, 25.79, 2.0, 0.0005848734, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (22, '2021-10-01 00:00:00', '2021-11-01 00:00:00', 23.62, 'OCTUBRE 2021', 31, 25.62, 2.0, 0.0005811062, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (23, '2021-11-01 00:00:00', '2021-12-01 00:00:00', 23.91, 'NOVIEMBRE 2021', 30, 25.91, 2.0, 0.0005875295, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (24, '2021-12-01 00:00:00', '2022-01-01 00:00:00', 24.19, 'DICIEMBRE 2021', 31, 26.19, 2.0, 0.0005937172, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (25, '2022-01-01 00:00:00', '2022-02-01 00:00:00', 24.49, 'ENERO 2022', 31, 26.49, 2.0, 0.0006003314, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (26, '2022-02-01 00:00:00', '2022-03-01 00:00:00', 25.45, 'FEBRERO 2022', 28, 27.45, 2.0, 0.0006213905, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (27, '2022-03-01 00:00:00', '2022-04-01 00:00:00', 25.71, 'MARZO 2022', 31, 27.71, 2.0, 0.0006270663, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (28, '2022-04-01 00:00:00', '2022-05-01 00:00:00', 26.58, 'ABRIL 2022', 30, 28.58, 2.0, 0.0006459738, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (29, '2022-05-01 00:00:00', '2022-06-01 00:00:00', 27.57, 'MAYO 2022', 31, 29.57, 2.0, 0.0006673323, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (30, '2022-06-01 00:00:00', '2022-07-01 00:00:00', 28.6, 'JUNIO 2022', 30, 30.6, 2.0, 0.000689379, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (31, '2022-07-01 00:00:00', '2022-08-01 00:00:00', 29.92, 'JULIO 2022', 31, 31.92, 2.0, 0.0007173769, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (32, '2022-08-01 00:00:00', '2022-09-01 00:00:00', 31.32, 'AGOSTO 2022', 31, 33.32, 2.0, 0.0007467634, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (33, '2022-09-01 00:00:00', '2022-10-01 00:00:00', 33.25, 'SEPTIEMBRE 2022', 30, 35.25, 2.0, 0.0007867665, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (34, '2022-10-01 00:00:00', '2022-11-01 00:00:00', 34.92, 'OCTUBRE 2022', 31, 36.92, 2.0, 0.0008209171, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (35, '2022-11-01 00:00:00', '2022-12-01 00:00:00', 36.67, 'NOVIEMBRE 2022', 30, 38.67, 2.0, 0.0008562543, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (36, '2022-12-01 00:00:00', '2023-01-01 00:00:00', 39.46, 'DICIEMBRE 2022', 31, 41.46, 2.0, 0.0009116691, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (37, '2023-01-01 00:00:00', '2023-02-01 00:00:00', 41.26, 'ENERO 2023', 31, 43.26, 2.0, 0.0009468369, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (38, '2023-02-01 00:00:00', '2023-03-01 00:00:00', 43.27, 'FEBRERO 2023', 28, 45.27, 2.0, 0.0009855834, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (39, '2023-03-01 00:00:00', '2023-04-01 00:00:00', 44.26, 'MARZO 2023', 31, 46.26, 2.0, 0.0010044686, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (40, '2023-04-01 00:00:00', '2023-05-01 00:00:00', 45.09, 'ABRIL 2023', 30, 47.09, 2.0, 0.0010202024, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (41, '2023-05-01 00:00:00', '2023-06-01 00:00:00', 43.41, 'MAYO 2023', 31, 45.41, 2.0, 0.0009882619, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (42, '2023-06-01 00:00:00', '2023-07-01 00:00:00', 42.64, 'JUNIO 2023', 30, 44.64, 2.0, 0.0009734976, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (43, '2023-07-01 00:00:00', '2023-08-01 00:00:00', 42.04, 'JULIO 2023', 31, 44.04, 2.0, 0.0009619378, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (44, '2023-08-01 00:00:00', '2023-09-01 00:00:00', 41.13, 'AGOSTO 2023', 31, 43.13, 2.0, 0.0009443121, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (45, '2023-09-01 00:00:00', '2023-10-01 00:00:00', 40.05, 'SEPTIEMBRE 2023', 30, 42.05, 2.0, 0.000923246, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (46, '2023-10-01 00:00:00', '2023-11-01 00:00:00', 37.8, 'OCTUBRE 2023', 31, 39.8, 2.0, 0.000878833, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (47, '2023-11-01 00:00:00', '2023-12-01 00:00:00', 36.28, 'NOVIEMBRE 2023', 30, 38.28, 2.0, 0.0008484184, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (48, '2023-12-01 00:00:00', '2024-01-01 00:00:00', 35.56, 'DICIEMBRE 2023', 31, 37.56, 2.0, 0.0008338931, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (49, '2024-01-01 00:00:00', '2024-02-01 00:00:00', 32.98, 'ENERO 2024', 31, 34.98, 2.0, 0.0007812051, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (50, '2024-02-01 00:00:00', '2024-03-01 00:00:00', 32.97, 'FEBRERO 2024', 29, 34.97, 2.0, 0.0007809989, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (51, '2024-03-01 00:00:00', '2024-04-01 00:00:00', 31.3, 'MARZO 2024', 31, 33.3, 2.0, 0.0007463458, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (52, '2024-04-01 00:00:00', '2024-05-01 00:00:00', 31.09, 'ABRIL 2024', 30, 33.09, 2.0, 0.0007419571, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (53, '2024-05-01 00:00:00', '2024-06-01 00:00:00', 29.53, 'MAYO 2024', 31, 31.53, 2.0, 0.0007091344, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (54, '2024-06-01 00:00:00', '2024-07-01 00:00:00', 28.84, 'JUNIO 2024', 30, 30.84, 2.0, 0.0006944907, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (55, '2024-07-01 00:00:00', '2024-08-01 00:00:00', 28.16, 'JULIO 2024', 31, 30.16, 2.0, 0.0006799826, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (56, '2024-08-01 00:00:00', '2024-09-01 00:00:00', 27.91, 'AGOSTO 2024', 31, 29.91, 2.0, 0.0006746294, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (57, '2024-09-01 00:00:00', '2024-10-01 00:00:00', 26.88, 'SEPTIEMBRE 2024', 30, 28.88, 2.0, 0.0006524636, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (58, '2024-10-01 00:00:00', '2024-11-01 00:00:00', 26.24, 'OCTUBRE 2024', 31, 28.24, 2.0, 0.0006386002, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (59, '2024-11-01 00:00:00', '2024-12-01 00:00:00', 25.29, 'NOVIEMBRE 2024', 30, 27.29, 2.0, 0.0006178918, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (60, '2024-12-01 00:00:00', '2025-01-01 00:00:00', 24.84, 'DICIEMBRE 2024', 31, 26.84, 2.0, 0.0006080279, 'Tasa de usura certificada por la Superintendencia Financiera menos 2 puntos (Ley 1819 de 2016)', 1, '2026-01-01 00:00:00', 'sistema'),
    (61, '2025-01-01 00:00:00', '2025-02-01 00:00:00', 24.35, 'ENERO 2025', 31, 26.35, 2.0, 0.0005972467, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (62, '2025-02-01 00:00:00', '2025-03-01 00:00:00', 24.82, 'FEBRERO 2025', 28, 26.82, 2.0, 0.0006075887, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (63, '2025-03-01 00:00:00', '2025-04-01 00:00:00', 24.02, 'MARZO 2025', 31, 26.02, 2.0, 0.0005899621, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (64, '2025-04-01 00:00:00', '2025-05-01 00:00:00', 23.38, 'ABRIL 2025', 30, 25.38, 2.0, 0.000575779, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (65, '2025-05-01 00:00:00', '2025-06-01 00:00:00', 23.66, 'MAYO 2025', 31, 25.66, 2.0, 0.0005819931, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (66, '2025-06-01 00:00:00', '2025-07-01 00:00:00', 23.28, 'JUNIO 2025', 30, 25.28, 2.0, 0.0005735562, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (67, '2025-07-01 00:00:00', '2025-08-01 00:00:00', 23.1, 'JULIO 2025', 31, 25.1, 2.0, 0.0005695508, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (68, '2025-08-01 00:00:00', '2025-09-01 00:00:00', 23.11, 'AGOSTO 2025', 31, 25.11, 2.0, 0.0005697734, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (69, '2025-09-01 00:00:00', '2025-10-01 00:00:00', 23.07, 'SEPTIEMBRE 2025', 30, 25.07, 2.0, 0.0005688826, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (70, '2025-10-01 00:00:00', '2025-11-01 00:00:00', 22.8, 'OCTUBRE 2025', 31, 24.8, 2.0, 0.000562862, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (71, '2025-11-01 00:00:00', '2025-12-01 00:00:00', 22.6, 'NOVIEMBRE 2025', 30, 24.6, 2.0, 0.0005583938, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (72, '2025-12-01 00:00:00', '2026-01-01 00:00:00', 22.4, 'DICIEMBRE 2025', 31, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (73, '2026-01-01 00:00:00', '2026-02-01 00:00:00', 22.4, 'ENERO 2026', 31, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (74, '2026-02-01 00:00:00', '2026-03-01 00:00:00', 22.4, 'FEBRERO 2026', 28, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (75, '2026-03-01 00:00:00', '2026-04-01 00:00:00', 22.4, 'MARZO 2026', 31, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (76, '2026-04-01 00:00:00', '2026-05-01 00:00:00', 22.4, 'ABRIL 2026', 30, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (77, '2026-05-01 00:00:00', '2026-06-01 00:00:00', 22.4, 'MAYO 2026', 31, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (78, '2026-06-01 00:00:00', '2026-07-01 00:00:00', 22.4, 'JUNIO 2026', 30, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (79, '2026-07-01 00:00:00', '2026-08-01 00:00:00', 22.4, 'JULIO 2026', 31, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (80, '2026-08-01 00:00:00', '2026-09-01 00:00:00', 22.4, 'AGOSTO 2026', 31, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (81, '2026-09-01 00:00:00', '2026-10-01 00:00:00', 22.4, 'SEPTIEMBRE 2026', 30, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (82, '2026-10-01 00:00:00', '2026-11-01 00:00:00', 22.4, 'OCTUBRE 2026', 31, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (83, '2026-11-01 00:00:00', '2026-12-01 00:00:00', 22.4, 'NOVIEMBRE 2026', 30, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema'),
    (84, '2026-12-01 00:00:00', '2027-01-01 00:00:00', 22.4, 'DICIEMBRE 2026', 31, 24.4, 2.0, 0.0005539182, 'VALOR APROXIMADO - reemplazar por la tasa certificada', 1, '2026-01-01 00:00:00', 'sistema');

-- ----------------------------------------------------------------------------------------------------
-- PeriodosEmergenciaSanitaria (Parametrizacion): periodos sin intereses de la emergencia sanitaria de 2020.
-- NuevaLiquidacion usa Max(Periodo): la tabla no puede estar vacia.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO PeriodosEmergenciaSanitaria (IdPeriodoEmergenciaSanitaria, Periodo, EstaActivo) VALUES
    (1, '2020-04-01 00:00:00', 1),
    (2, '2020-05-01 00:00:00', 1);

-- ----------------------------------------------------------------------------------------------------
-- DiasFestivos (Parametrizacion): festivos de Colombia 2016-2027 (Ley 51 de 1983), para el vencimiento de los aportes.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO DiasFestivos (IdRegistro, Nombreregistro) VALUES
    (1, '2016-01-01 00:00:00'),
    (2, '2016-01-11 00:00:00'),
    (3, '2016-03-21 00:00:00'),
    (4, '2016-03-24 00:00:00'),
    (5, '2016-03-25 00:00:00'),
    (6, '2016-05-01 00:00:00'),
    (7, '2016-05-09 00:00:00'),
    (8, '2016-05-30 00:00:00'),
    (9, '2016-06-06 00:00:00'),
    (10, '2016-07-04 00:00:00'),
    (11, '2016-07-20 00:00:00'),
    (12, '2016-08-07 00:00:00'),
    (13, '2016-08-15 00:00:00'),
    (14, '2016-10-17 00:00:00'),
    (15, '2016-11-07 00:00:00'),
    (16, '2016-11-14 00:00:00'),
    (17, '2016-12-08 00:00:00'),
    (18, '2016-12-25 00:00:00'),
    (19, '2017-01-01 00:00:00'),
    (20, '2017-01-09 00:00:00'),
    (21, '2017-03-20 00:00:00'),
    (22, '2017-04-13 00:00:00'),
    (23, '2017-04-14 00:00:00'),
    (24, '2017-05-01 00:00:00'),
    (25, '2017-05-29 00:00:00'),
    (26, '2017-06-19 00:00:00'),
    (27, '2017-06-26 00:00:00'),
    (28, '2017-07-03 00:00:00'),
    (29, '2017-07-20 00:00:00'),
    (30, '2017-08-07 00:00:00'),
    (31, '2017-08-21 00:00:00'),
    (32, '2017-10-16 00:00:00'),
    (33, '2017-11-06 00:00:00'),
    (34, '2017-11-13 00:00:00'),
    (35, '2017-12-08 00:00:00'),
    (36, '2017-12-25 00:00:00'),
    (37, '2018-01-01 00:00:00'),
    (38, '2018-01-08 00:00:00'),
    (39, '2018-03-19 00:00:00'),
    (40, '2018-03-29 00:00:00'),
    (41, '2018-03-30 00:00:00'),
    (42, '2018-05-01 00:00:00'),
    (43, '2018-05-14 00:00:00'),
    (44, '2018-06-04 00:00:00'),
    (45, '2018-06-11 00:00:00'),
    (46, '2018-07-02 00:00:00'),
    (47, '2018-07-20 00:00:00'),
    (48, '2018-08-07 00:00:00'),
    (49, '2018-08-20 00:00:00'),
    (50, '2018-10-15 00:00:00'),
    (51, '2018-11-05 00:00:00'),
    (52, '2018-11-12 00:00:00'),
    (53, '2018-12-08 00:00:00'),
    (54, '2018-12-25 00:00:00'),
    (55, '2019-01-01 00:00:00'),
    (56, '2019-01-07 00:00:00'),
    (57, '2019-03-25 00:00:00'),
    (58, '2019-04-18 00:00:00'),
    (59, '2019-04-19 00:00:00'),
    (60, '2019-05-01 00:00:00'),
    (61, '2019-06-03 00:00:00'),
    (62, '2019-06-24 00:00:00'),
    (63, '2019-07-01 00:00:00'),
    (64, '2019-07-20 00:00:00'),
    (65, '2019-08-07 00:00:00'),
    (66, '2019-08-19 00:00:00'),
    (67, '2019-10-14 00:00:00'),
    (68, '2019-11-04 00:00:00'),
    (69, '2019-11-11 00:00:00'),
    (70, '2019-12-08 00:00:00'),
    (71, '2019-12-25 00:00:00'),
    (72, '2020-01-01 00:00:00'),
    (73, '2020-01-06 00:00:00'),
    (74, '2020-03-23 00:00:00'),
    (75, '2020-04-09 00:00:00'),
    (76, '2020-04-10 00:00:00'),
    (77, '2020-05-01 00:00:00'),
    (78, '2020-05-25 00:00:00'),
    (79, '2020-06-15 00:00:00'),
    (80, '2020-06-22 00:00:00'),
    (81, '2020-06-29 00:00:00'),
    (82, '2020-07-20 00:00:00'),
    (83, '2020-08-07 00:00:00'),
    (84, '2020-08-17 00:00:00'),
    (85, '2020-10-12 00:00:00'),
    (86, '2020-11-02 00:00:00'),
    (87, '2020-11-16 00:00:00'),
    (88, '2020-12-08 00:00:00'),
    (89, '2020-12-25 00:00:00'),
    (90, '2021-01-01 00:00:00'),
    (91, '2021-01-11 00:00:00'),
    (92, '2021-03-22 00:00:00'),
    (93, '2021-04-01 00:00:00'),
    (94, '2021-04-02 00:00:00'),
    (95, '2021-05-01 00:00:00'),
    (96, '2021-05-17 00:00:00'),
    (97, '2021-06-07 00:00:00'),
    (98, '2021-06-14 00:00:00'),
    (99, '2021-07-05 00:00:00'),
    (100, '2021-07-20 00:00:00'),
    (101, '2021-08-07 00:00:00'),
    (102, '2021-08-16 00:00:00'),
    (103, '2021-10-18 00:00:00'),
    (104, '2021-11-01 00:00:00'),
    (105, '2021-11-15 00:00:00'),
    (106, '2021-12-08 00:00:00'),
    (107, '2021-12-25 00:00:00'),
    (108, '2022-01-01 00:00:00'),
    (109, '2022-01-10 00:00:00'),
    (110, '2022-03-21 00:00:00'),
    (111, '2022-04-14 00:00:00'),
    (112, '2022-04-15 00:00:00'),
    (113, '2022-05-01 00:00:00'),
    (114, '2022-05-30 00:00:00'),
    (115, '2022-06-20 00:00:00'),
    (116, '2022-06-27 00:00:00'),
    (117, '2022-07-04 00:00:00'),
    (118, '2022-07-20 00:00:00'),
    (119, '2022-08-07 00:00:00'),
    (120, '2022-08-15 00:00:00'),
    (121, '2022-10-17 00:00:00'),
    (122, '2022-11-07 00:00:00'),
    (123, '2022-11-14 00:00:00'),
    (124, '2022-12-08 00:00:00'),
    (125, '2022-12-25 00:00:00'),
    (126, '2023-01-01 00:00:00'),
    (127, '2023-01-09 00:00:00'),
    (128, '2023-03-20 00:00:00'),
    (129, '2023-04-06 00:00:00'),
    (130, '2023-04-07 00:00:00'),
    (131, '2023-05-01 00:00:00'),
    (132, '2023-05-22 00:00:00'),
    (133, '2023-06-12 00:00:00'),
    (134, '2023-06-19 00:00:00'),
    (135, '2023-07-03 00:00:00'),
    (136, '2023-07-20 00:00:00'),
    (137, '2023-08-07 00:00:00'),
    (138, '2023-08-21 00:00:00'),
    (139, '2023-10-16 00:00:00'),
    (140, '2023-11-06 00:00:00'),
    (141, '2023-11-13 00:00:00'),
    (142, '2023-12-08 00:00:00'),
    (143, '2023-12-25 00:00:00'),
    (144, '2024-01-01 00:00:00'),
    (145, '2024-01-08 00:00:00'),
    (146, '2024-03-25 00:00:00'),
    (147, '2024-03-28 00:00:00'),
    (148, '2024-03-29 00:00:00'),
    (149, '2024-05-01 00:00:00'),
    (150, '2024-05-13 00:00:00'),
    (151, '2024-06-03 00:00:00'),
    (152, '2024-06-10 00:00:00'),
    (153, '2024-07-01 00:00:00'),
    (154, '2024-07-20 00:00:00'),
    (155, '2024-08-07 00:00:00'),
    (156, '2024-08-19 00:00:00'),
    (157, '2024-10-14 00:00:00'),
    (158, '2024-11-04 00:00:00'),
    (159, '2024-11-11 00:00:00'),
    (160, '2024-12-08 00:00:00'),
    (161, '2024-12-25 00:00:00'),
    (162, '2025-01-01 00:00:00'),
    (163, '2025-01-06 00:00:00'),
    (164, '2025-03-24 00:00:00'),
    (165, '2025-04-17 00:00:00'),
    (166, '2025-04-18 00:00:00'),
    (167, '2025-05-01 00:00:00'),
    (168, '2025-06-02 00:00:00'),
    (169, '2025-06-23 00:00:00'),
    (170, '2025-06-30 00:00:00'),
    (171, '2025-07-20 00:00:00'),
    (172, '2025-08-07 00:00:00'),
    (173, '2025-08-18 00:00:00'),
    (174, '2025-10-13 00:00:00'),
    (175, '2025-11-03 00:00:00'),
    (176, '2025-11-17 00:00:00'),
    (177, '2025-12-08 00:00:00'),
    (178, '2025-12-25 00:00:00'),
    (179, '2026-01-01 00:00:00'),
    (180, '2026-01-12 00:00:00'),
    (181, '2026-03-23 00:00:00'),
    (182, '2026-04-02 00:00:00'),
    (183, '2026-04-03 00:00:00'),
    (184, '2026-05-01 00:00:00'),
    (185, '2026-05-18 00:00:00'),
    (186, '2026-06-08 00:00:00'),
    (187, '2026-06-15 00:00:00'),
    (188, '2026-06-29 00:00:00'),
    (189, '2026-07-20 00:00:00'),
    (190, '2026-08-07 00:00:00'),
    (191, '2026-08-17 00:00:00'),
    (192, '2026-10-12 00:00:00'),
    (193, '2026-11-02 00:00:00'),
    (194, '2026-11-16 00:00:00'),
    (195, '2026-12-08 00:00:00'),
    (196, '2026-12-25 00:00:00'),
    (197, '2027-01-01 00:00:00'),
    (198, '2027-01-11 00:00:00'),
    (199, '2027-03-22 00:00:00'),
    (200, '2027-03-25 00:00:00'),
    (201, '2027-03-26 00:00:00'),
    (202, '2027-05-01 00:00:00'),
    (203, '2027-05-10 00:00:00'),
    (204, '2027-05-31 00:00:00'),
    (205, '2027-06-07 00:00:00'),
    (206, '2027-07-05 00:00:00'),
    (207, '2027-07-20 00:00:00'),
    (208, '2027-08-07 00:00:00'),
    (209, '2027-08-16 00:00:00'),
    (210, '2027-10-18 00:00:00'),
    (211, '2027-11-01 00:00:00'),
    (212, '2027-11-15 00:00:00'),
    (213, '2027-12-08 00:00:00'),
    (214, '2027-12-25 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- Departamentos y Municipios (Parametrizacion): codigos DANE (CodigoMunicipio de tres digitos), los de CIUDADES_SAC
-- ----------------------------------------------------------------------------------------------------
INSERT INTO Departamentos (IdDepartamento, CodigoDepartamento, NombreDepartamento) VALUES
    (1, '05', 'ANTIOQUIA'),
    (2, '08', 'ATLANTICO'),
    (3, '11', 'BOGOTA D.C.'),
    (4, '13', 'BOLIVAR'),
    (5, '17', 'CALDAS'),
    (6, '25', 'CUNDINAMARCA'),
    (7, '68', 'SANTANDER'),
    (8, '76', 'VALLE DEL CAUCA'),
    (9, '88', 'ARCHIPIELAGO DE SAN ANDRES, PROVIDENCIA Y SANTA CATALINA');

INSERT INTO Municipios (IdMunicipio, IdDepartamento, CodigoDepartamento, CodigoMunicipio, NombreMunicipio) VALUES
    (1, 1, '05', '001', 'MEDELLIN'),
    (2, 1, '05', '088', 'BELLO'),
    (3, 1, '05', '266', 'ENVIGADO'),
    (4, 1, '05', '360', 'ITAGUI'),
    (5, 2, '08', '001', 'BARRANQUILLA'),
    (6, 2, '08', '433', 'MALAMBO'),
    (7, 2, '08', '758', 'SOLEDAD'),
    (8, 3, '11', '001', 'BOGOTA D.C.'),
    (9, 4, '13', '001', 'CARTAGENA DE INDIAS'),
    (10, 4, '13', '430', 'MAGANGUE'),
    (11, 4, '13', '836', 'TURBACO'),
    (12, 5, '17', '001', 'MANIZALES'),
    (13, 5, '17', '380', 'LA DORADA'),
    (14, 6, '25', '175', 'CHIA'),
    (15, 6, '25', '290', 'FUSAGASUGA'),
    (16, 6, '25', '754', 'SOACHA'),
    (17, 6, '25', '899', 'ZIPAQUIRA'),
    (18, 7, '68', '001', 'BUCARAMANGA'),
    (19, 7, '68', '081', 'BARRANCABERMEJA'),
    (20, 7, '68', '276', 'FLORIDABLANCA'),
    (21, 7, '68', '307', 'GIRON'),
    (22, 8, '76', '001', 'CALI'),
    (23, 8, '76', '109', 'BUENAVENTURA'),
    (24, 8, '76', '111', 'GUADALAJARA DE BUGA'),
    (25, 8, '76', '520', 'PALMIRA'),
    (26, 8, '76', '834', 'TULUA'),
    (27, 9, '88', '001', 'SAN ANDRES');

-- ----------------------------------------------------------------------------------------------------
-- Empresas y RegionalesEmpresa (Parametrizacion): la entidad y sus regionales (CodigoRegional = CODREG de dos digitos,
-- NombreRegional = NombreRegistro de REGIONAL_SAC, que buscan las consultas de funcionarios de FuncionariosRepository).
-- ----------------------------------------------------------------------------------------------------
INSERT INTO Empresas (IdEmpresa, NumeroDocumento, DigitoVerificacion, IdMunicipio, NombreEmpresa, Direccion, Telefono, Fax, CorreoElectronico, PaginaWeb, NumeroDocumentoRepresentanteLegal, NombreRepresentanteLegal) VALUES
    (1, '900123456', 7, 8, 'CALMEVIA', 'CALLE 57 13 40', '6015461500', '6015461501', 'contacto@calmevia.test', 'www.calmevia.test', '80567890', 'DIRECTOR GENERAL CALMEVIA');

INSERT INTO RegionalesEmpresa (IdRegionalEmpresa, IdEmpresa, CodigoRegional, NombreRegional, IdMunicipio, Direccion, Telefono, Nacional) VALUES
    (1, 1, '05', 'ANTIOQUIA', 1, 'CALLE 51 57 70', '60055461500', 0),
    (2, 1, '08', 'ATLANTICO', 5, 'CARRERA 43 42 40', '60085461500', 0),
    (3, 1, '11', 'BOGOTA D.C.', 8, 'CALLE 57 13 40', '60115461500', 1),
    (4, 1, '13', 'BOLIVAR', 9, 'CARRERA 17 25 60', '60135461500', 0),
    (5, 1, '68', 'SANTANDER', 18, 'CALLE 35 11 12', '60685461500', 0),
    (6, 1, '76', 'VALLE DEL CAUCA', 22, 'CALLE 52 2 30', '60765461500', 0),
    (7, 1, '25', 'CUNDINAMARCA', 16, 'CARRERA 7 13 80', '60255461500', 0);

-- ----------------------------------------------------------------------------------------------------
-- CODREGIONAL y CODSECTOR (SIREC): regionales de recaudo (ACTIVA = X las vigentes; DesktopBLL copia las X)
-- ----------------------------------------------------------------------------------------------------
INSERT INTO CODREGIONAL (CODREG, NOMREG, ACTIVA, DIRECTOR, DIRECCION, TELEF) VALUES
    ('05', 'ANTIOQUIA', 'X', 'DIRECTOR REGIONAL', 'CALLE 51 57 70', '60055461500'),
    ('08', 'ATLANTICO', 'X', 'DIRECTOR REGIONAL', 'CARRERA 43 42 40', '60085461500'),
    ('11', 'BOGOTA D.C.', 'X', 'DIRECTOR REGIONAL', 'CALLE 57 13 40', '60115461500'),
    ('13', 'BOLIVAR', 'X', 'DIRECTOR REGIONAL', 'CARRERA 17 25 60', '60135461500'),
    ('68', 'SANTANDER', 'X', 'DIRECTOR REGIONAL', 'CALLE 35 11 12', '60685461500'),
    ('76', 'VALLE DEL CAUCA', 'X', 'DIRECTOR REGIONAL', 'CALLE 52 2 30', '60765461500'),
    ('25', 'CUNDINAMARCA', 'N', 'DIRECTOR REGIONAL', 'CARRERA 7 13 80', '60255461500');

INSERT INTO CODSECTOR (SECTOR, CODREG, DESSEC) VALUES
    ('1', 5, 'PUBLICO'),
    ('2', 5, 'PRIVADO'),
    ('1', 8, 'PUBLICO'),
    ('2', 8, 'PRIVADO'),
    ('1', 11, 'PUBLICO'),
    ('2', 11, 'PRIVADO'),
    ('1', 13, 'PUBLICO'),
    ('2', 13, 'PRIVADO'),
    ('1', 68, 'PUBLICO'),
    ('2', 68, 'PRIVADO'),
    ('1', 76, 'PUBLICO'),
    ('2', 76, 'PRIVADO');

-- ----------------------------------------------------------------------------------------------------
-- RegionalSAC, DepartamentoSAC, CiudadSAC y HomologacionRegionales (SAC): copia local de las parametricas REGIONAL_SAC,
-- DEPARTAMENTOS_SAC y CIUDADES_SAC con los IdRegistro del sustituto (IdParametrica * 1000 + posicion).
-- ObtenerMunicipios(false) lee CiudadSAC; ObtenerDepartamentos(false) lee DepartamentoSAC.
-- ----------------------------------------------------------------------------------------------------
INSERT INTO RegionalSAC (IdRegistro, CodigoRegistro, NombreRegistro, DescripcionRegistro, EstadoRegistro, UsuarioCrea, FechaCrea, UsuarioModifica, FechaModifica) VALUES
    (1001, '5', 'ANTIOQUIA', 'Regional Antioquia', 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (1002, '8', 'ATLANTICO', 'Regional Atlantico', 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (1003, '11', 'BOGOTA D.C.', 'Regional Bogota - sede nacional', 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (1004, '13', 'BOLIVAR', 'Regional Bolivar', 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (1005, '68', 'SANTANDER', 'Regional Santander', 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (1006, '76', 'VALLE DEL CAUCA', 'Regional Valle del Cauca', 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (1007, '25', 'CUNDINAMARCA', 'Regional fusionada con Bogota D.C. (registro inactivo)', 0, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00');

INSERT INTO DepartamentoSAC (IdRegistro, CodigoRegistro, NombreRegistro, DescripcionRegistro, EstadoRegistro, UsuarioCrea, FechaCrea, UsuarioModifica, FechaModifica) VALUES
    (2001, '05', 'ANTIOQUIA', NULL, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (2002, '08', 'ATLANTICO', NULL, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (2003, '11', 'BOGOTA D.C.', NULL, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (2004, '13', 'BOLIVAR', NULL, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (2005, '17', 'CALDAS', NULL, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (2006, '25', 'CUNDINAMARCA', NULL, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (2007, '68', 'SANTANDER', NULL, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (2008, '76', 'VALLE DEL CAUCA', NULL, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (2009, '88', 'ARCHIPIELAGO DE SAN ANDRES, PROVIDENCIA Y SANTA CATALINA', 'Registro inactivo de prueba del filtro', 0, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00');

INSERT INTO CiudadSAC (IdRegistro, CodigoRegistro, NombreRegistro, DescripcionRegistro, CodigoDepartamento, IdRegistroDepartamento, EstadoRegistro, UsuarioCrea, FechaCrea, UsuarioModifica, FechaModifica) VALUES
    (3001, '05001', 'MEDELLIN', NULL, '05', 2001, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3002, '05088', 'BELLO', NULL, '05', 2001, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3003, '05266', 'ENVIGADO', NULL, '05', 2001, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3004, '05360', 'ITAGUI', NULL, '05', 2001, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3005, '08001', 'BARRANQUILLA', NULL, '08', 2002, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3006, '08433', 'MALAMBO', NULL, '08', 2002, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3007, '08758', 'SOLEDAD', NULL, '08', 2002, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3008, '11001', 'BOGOTA D.C.', NULL, '11', 2003, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3009, '13001', 'CARTAGENA DE INDIAS', NULL, '13', 2004, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3010, '13430', 'MAGANGUE', NULL, '13', 2004, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3011, '13836', 'TURBACO', NULL, '13', 2004, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3012, '17001', 'MANIZALES', NULL, '17', 2005, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3013, '17380', 'LA DORADA', NULL, '17', 2005, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3014, '25175', 'CHIA', NULL, '25', 2006, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3015, '25290', 'FUSAGASUGA', NULL, '25', 2006, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3016, '25754', 'SOACHA', NULL, '25', 2006, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3017, '25899', 'ZIPAQUIRA', NULL, '25', 2006, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3018, '68001', 'BUCARAMANGA', NULL, '68', 2007, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3019, '68081', 'BARRANCABERMEJA', NULL, '68', 2007, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3020, '68276', 'FLORIDABLANCA', NULL, '68', 2007, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3021, '68307', 'GIRON', NULL, '68', 2007, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3022, '76001', 'CALI', NULL, '76', 2008, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3023, '76109', 'BUENAVENTURA', NULL, '76', 2008, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3024, '76111', 'GUADALAJARA DE BUGA', NULL, '76', 2008, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3025, '76520', 'PALMIRA', NULL, '76', 2008, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3026, '76834', 'TULUA', NULL, '76', 2008, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3027, '88001', 'SAN ANDRES', NULL, '88', 2009, 1, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00'),
    (3028, '76999', 'MUNICIPIO DE PRUEBA INACTIVO', 'Registro inactivo de prueba del filtro', '76', 2008, 0, 'sistema', '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00');

INSERT INTO HomologacionRegionales (IdHomologacionRegional, CodigoRegistro, CodigoRegional) VALUES
    (1, '5', '05'),
    (2, '8', '08'),
    (3, '11', '11'),
    (4, '13', '13'),
    (5, '68', '68'),
    (6, '76', '76'),
    (7, '25', '25');

-- ----------------------------------------------------------------------------------------------------
-- Parametricas (SAC): encabezados de las parametricas del servicio externo (mismos IdParametrica y codigos)
-- ----------------------------------------------------------------------------------------------------
INSERT INTO Parametricas (IdParametrica, CodigoParametrica, NombreParametrica, DescripcionParametrica, TipoParametrica, TablaRelacionada, EstadoParametrica, FechaCreacion, UsuarioCreacion, FechaModificacion, UsuarioModificacion) VALUES
    (1, 'REGIONAL_SAC', 'REGIONALES SAC', 'Regionales de Calmevia (DataAplicacion ''REGIONAL SAC''). CodigoRegistro de uno o dos digitos; el servidor lo completa a dos con cero a la izquierda (CODREG).', 1, NULL, 1, '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00', 'sistema'),
    (2, 'DEPARTAMENTOS_SAC', 'DEPARTAMENTOS SAC', 'Departamentos (DataAplicacion ''DEPARTAMENTOS SAC''). CodigoRegistro: codigo DANE de dos digitos.', 1, NULL, 1, '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00', 'sistema'),
    (3, 'CIUDADES_SAC', 'CIUDADES SAC', 'Municipios (DataAplicacion ''CIUDADES SAC''). CodigoRegistro de cinco caracteres: departamento (2) + municipio (3).', 1, NULL, 1, '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00', 'sistema'),
    (4, 'DIAS_FESTIVOS', 'DIAS FESTIVOS', 'Festivos de Colombia 2026 y 2027 (DataAplicacion ''DIAS FESTIVOS''). CodigoRegistro: fecha yyyyMMdd.', 1, NULL, 1, '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00', 'sistema'),
    (5, 'ACTAS_DOCUMENTOS_VERIFICACION', 'ACTAS DOCUMENTOS VERIFICACION', 'Actas que se levantan en la verificacion (DataAplicacion ''ACTAS DOCUMENTOS VERIFICACION'').', 1, NULL, 1, '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00', 'sistema'),
    (6, 'DOCUMENTOS_REQUERIDOS_ACTAS', 'DOCUMENTOS REQUERIDOS ACTAS', 'Documentos que se piden al aportante (DataAplicacion ''DOCUMENTOS REQUERIDOS ACTAS'').', 1, NULL, 1, '2026-01-01 00:00:00', 'sistema', '2026-01-01 00:00:00', 'sistema');

-- ----------------------------------------------------------------------------------------------------
-- Funcionarios, Cargos, Profesiones, EstadosFuncionarios y RegionalesEmpresaFuncionarios (SIREC, consultas SQL de
-- FuncionariosRepository): solo entran los cargos 3, 8, 9, 15, 16 y 17. Un coordinador por regional activa (cargo 3);
-- los asesores y el coordinador son las personas de usuarios.json (mismo documento y correo).
-- ----------------------------------------------------------------------------------------------------
INSERT INTO Cargos (IdCargo, NombreCargo) VALUES
    (1, 'DIRECTOR REGIONAL'),
    (2, 'SUBDIRECTOR ADMINISTRATIVO'),
    (3, 'COORDINADOR DE APORTES'),
    (8, 'ASESOR DE APORTES'),
    (9, 'PROFESIONAL DE APORTES'),
    (15, 'TECNICO DE APORTES'),
    (16, 'ABOGADO DE COBRO COACTIVO'),
    (17, 'AUXILIAR DE APORTES');

INSERT INTO Profesiones (IdProfesion, NombreProfesion) VALUES
    (1, 'CONTADOR PUBLICO'),
    (2, 'ADMINISTRADOR DE EMPRESAS'),
    (3, 'ABOGADO'),
    (4, 'ECONOMISTA'),
    (5, 'INGENIERO INDUSTRIAL');

INSERT INTO EstadosFuncionarios (IdEstadoFuncionario, NombreEstadoFuncionario) VALUES
    (1, 'ACTIVO'),
    (2, 'RETIRADO');

INSERT INTO Funcionarios (IdFuncionario, NumeroDocumento, Nombres, Apellidos, CorreoElectronico, IdCargo, IdProfesion, IdEstadoFuncionario) VALUES
    (1, '70456789', 'JORGE', 'ALVAREZ', 'coordinador1@calmevia.test', 3, 1, 1),
    (2, '79234567', 'ANDRES', 'PINZON', 'coordinador.bogota@calmevia.test', 3, 2, 1),
    (3, '45234567', 'MARIA', 'CASTRO', 'coordinador.bolivar@calmevia.test', 3, 1, 1),
    (4, '63234567', 'SANDRA', 'RUEDA', 'coordinador.santander@calmevia.test', 3, 4, 1),
    (5, '31234567', 'PAOLA', 'OSPINA', 'coordinador.valle@calmevia.test', 3, 1, 1),
    (6, '43123456', 'LAURA', 'GOMEZ', 'asesor1@calmevia.test', 8, 1, 1),
    (7, '71234567', 'CARLOS', 'RESTREPO', 'asesor2@calmevia.test', 8, 2, 1),
    (8, '52345678', 'DIANA', 'MARTINEZ', 'asesornacional1@calmevia.test', 8, 3, 1),
    (9, '15234567', 'PEDRO', 'SALAZAR', 'director.antioquia@calmevia.test', 1, 2, 1);

INSERT INTO RegionalesEmpresaFuncionarios (IdRegionalEmpresaFuncionario, IdRegionalEmpresa, IdFuncionario) VALUES
    (1, 1, 1),
    (2, 2, 1),
    (3, 3, 2),
    (4, 4, 3),
    (5, 5, 4),
    (6, 6, 5),
    (7, 1, 6),
    (8, 1, 7),
    (9, 3, 8),
    (10, 1, 9);

-- ----------------------------------------------------------------------------------------------------
-- Asesores (Verificacion): IdAsesor = IdUsuario del servicio de seguridad (ProgramacionVisita.IdAsesor), los de usuarios.json
-- ----------------------------------------------------------------------------------------------------
INSERT INTO Asesores (IdAsesor, IdUsuarioAsesor, NombreAsesor, IdRegionalAsesor, NombreRegionalAsesor, UsuarioCrea, FechaCrea) VALUES
    (101, 101, 'LAURA GOMEZ', 5, 'ANTIOQUIA', 'sistema', '2026-01-01 00:00:00'),
    (102, 102, 'CARLOS RESTREPO', 5, 'ANTIOQUIA', 'sistema', '2026-01-01 00:00:00'),
    (103, 103, 'DIANA MARTINEZ', 11, 'BOGOTA D.C.', 'sistema', '2026-01-01 00:00:00');

-- ----------------------------------------------------------------------------------------------------
-- GENPAGO y GENEMPLEADOR (SIREC): pagos de ejemplo de un aportante (NIT 800123456, regional 05), conceptos APO y DVA
-- ----------------------------------------------------------------------------------------------------
INSERT INTO GENEMPLEADOR (NIT) VALUES
    ('800123456');

INSERT INTO GENPAGO (NUMPAG, NIT, PERINIPAG, CONPAG, CODREG, FECPAG, VALPAG) VALUES
    ('240101', '800123456', '202401', 'APO', '05', '2024-02-10 00:00:00', 1250000.0),
    ('240102', '800123456', '202402', 'APO', '05', '2024-03-10 00:00:00', 1250000.0),
    ('240103', '800123456', '202403', 'APO', '05', '2024-04-10 00:00:00', 1250000.0),
    ('240104', '800123456', '202404', 'APO', '05', '2024-05-10 00:00:00', 900000.0),
    ('240105', '800123456', '202405', 'APO', '05', '2024-06-10 00:00:00', 1250000.0),
    ('240106', '800123456', '202406', 'APO', '05', '2024-07-10 00:00:00', 1250000.0),
    ('24009999', '800123456', '202403', 'DVA', '05', '2024-05-20 00:00:00', 150000.0);

COMMIT;

-- issue 7: variables de las parametricas de las actas que lee ParametricasBLL (GetLugarVisitas, GetPersonalAutorizado,
-- GetOrigenDeLaVerificacion): codigos de stubs/servicios/parametricas.json; ACTA MORA/EXACTITUD/CONCURSAL son el Campo0
-- de los registros de ORIGEN_VERIFICACION que aplican a cada EnumTipoActa. Id siguiente al mayor.
INSERT INTO DataAplicacion (IdVariableGenerica, NombreVariable, ValorVariable, Descripcion, Estado, UsuarioCrea, FechaCrea)
    SELECT MAX(IdVariableGenerica) + 1, 'LUGAR VISITA', 'LUGAR_VISITA', 'CodigoParametrica de los lugares de la visita', 1, 'sistema', '2026-01-01 00:00:00' FROM DataAplicacion;
INSERT INTO DataAplicacion (IdVariableGenerica, NombreVariable, ValorVariable, Descripcion, Estado, UsuarioCrea, FechaCrea)
    SELECT MAX(IdVariableGenerica) + 1, 'ID PERSONAL AUTORIZADO', 'PERSONAL_AUTORIZADO', 'CodigoParametrica del personal autorizado para atender la visita', 1, 'sistema', '2026-01-01 00:00:00' FROM DataAplicacion;
INSERT INTO DataAplicacion (IdVariableGenerica, NombreVariable, ValorVariable, Descripcion, Estado, UsuarioCrea, FechaCrea)
    SELECT MAX(IdVariableGenerica) + 1, 'ORIGEN DE LA VERIFICACION', 'ORIGEN_VERIFICACION', 'CodigoParametrica del origen de la verificacion', 1, 'sistema', '2026-01-01 00:00:00' FROM DataAplicacion;
INSERT INTO DataAplicacion (IdVariableGenerica, NombreVariable, ValorVariable, Descripcion, Estado, UsuarioCrea, FechaCrea)
    SELECT MAX(IdVariableGenerica) + 1, 'ACTA MORA', '1', 'Campo0 de ORIGEN_VERIFICACION del acta de morosidad', 1, 'sistema', '2026-01-01 00:00:00' FROM DataAplicacion;
INSERT INTO DataAplicacion (IdVariableGenerica, NombreVariable, ValorVariable, Descripcion, Estado, UsuarioCrea, FechaCrea)
    SELECT MAX(IdVariableGenerica) + 1, 'ACTA EXACTITUD', '2', 'Campo0 de ORIGEN_VERIFICACION del acta de inexactitud', 1, 'sistema', '2026-01-01 00:00:00' FROM DataAplicacion;
INSERT INTO DataAplicacion (IdVariableGenerica, NombreVariable, ValorVariable, Descripcion, Estado, UsuarioCrea, FechaCrea)
    SELECT MAX(IdVariableGenerica) + 1, 'ACTA CONCURSAL', '3', 'Campo0 de ORIGEN_VERIFICACION del acta concursal', 1, 'sistema', '2026-01-01 00:00:00' FROM DataAplicacion;

-- issue 11: usuarios del ingreso sin conexion (AccountBLL.Login busca la variable cuyo NombreVariable es el usuario y
-- deserializa su ValorVariable como Usuario). Los asesores de usuarios.json; Aspnet_Membership.Clave es su ContraseniaCifrada.
INSERT INTO DataAplicacion (IdVariableGenerica, NombreVariable, ValorVariable, Descripcion, Estado, UsuarioCrea, FechaCrea) VALUES
    (1101, 'ASESOR1', '{"IdUsuario":101,"Nombre":"LAURA","Apellido":"GOMEZ","IdTipoDocumento":1,"NumeroDocumento":"43123456","CorreoElectronico":"asesor1@calmevia.test","Estado":true,"IdRegional":5,"CodigoRegional":"05","NombreRegional":"ANTIOQUIA","Aspnet_Membership":[{"IdUsuario":101,"Login":"asesor1","Clave":"326F475652784941732B6E4176545A524275706C6C434A784453566861746778724C34456E7072677657493D","Estado":"A"}]}', 'Usuario asesor1 para el ingreso sin conexion', 1, 'sistema', '2026-01-01 00:00:00'),
    (1102, 'ASESOR2', '{"IdUsuario":102,"Nombre":"CARLOS","Apellido":"RESTREPO","IdTipoDocumento":1,"NumeroDocumento":"71234567","CorreoElectronico":"asesor2@calmevia.test","Estado":true,"IdRegional":5,"CodigoRegional":"05","NombreRegional":"ANTIOQUIA","Aspnet_Membership":[{"IdUsuario":102,"Login":"asesor2","Clave":"4A4A7877322F44634F31652B7039662B4E6E4D56664A2B6B4178616B3859544A5074746C7A6967586E39553D","Estado":"A"}]}', 'Usuario asesor2 para el ingreso sin conexion', 1, 'sistema', '2026-01-01 00:00:00'),
    (1103, 'ASESORNACIONAL1', '{"IdUsuario":103,"Nombre":"DIANA","Apellido":"MARTINEZ","IdTipoDocumento":1,"NumeroDocumento":"52345678","CorreoElectronico":"asesornacional1@calmevia.test","Estado":true,"IdRegional":11,"CodigoRegional":"11","NombreRegional":"BOGOTA D.C.","Aspnet_Membership":[{"IdUsuario":103,"Login":"asesornacional1","Clave":"5A4178482B2B556D52744A33432B6F373478506C5836776D44315457745865596A694B352B2B38586E6D383D","Estado":"A"}]}', 'Usuario asesornacional1 para el ingreso sin conexion', 1, 'sistema', '2026-01-01 00:00:00');
