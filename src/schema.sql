-- MailMensaje: tables read and written by the transaction's cursors (PostgreSQL).
CREATE TABLE IF NOT EXISTS Empresa (
   EmpresaId bigint NOT NULL PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS MailMensaje (
   EmpresaId bigint NOT NULL REFERENCES Empresa (EmpresaId),
   MailMensajeId bigint NOT NULL,
   MailMensajeFrom varchar NOT NULL,
   MailMensajeTo varchar NOT NULL,
   MailMensajeFechaHoraEnvio timestamp(0),
   MailMensajeFechaHoraRecepcion timestamp(0),
   MailMensajeEntradaSalida varchar(1) NOT NULL,
   MailMensajeProcesado smallint NOT NULL,
   MailMensajeSubject varchar NOT NULL,
   MailMensajeBodyHTML text NOT NULL,
   MailMensajeUniqueId varchar NOT NULL,
   MailMensajeRefInterna varchar,
   MailMensajeError varchar NOT NULL,
   MailMensajeErrorBool smallint NOT NULL,
   PRIMARY KEY (EmpresaId, MailMensajeId)
);

CREATE TABLE IF NOT EXISTS MailMensajeAdjuntos (
   EmpresaId bigint NOT NULL,
   MailMensajeId bigint NOT NULL,
   MailMensajeBodyAttachmentId bigint NOT NULL,
   MailMensajeBodyAttachmentFile bytea,
   MailMensajeBodyAttachmentFileP boolean NOT NULL,
   MailMensajeBodyAttachmentFileT varchar NOT NULL,
   MailMensajeBodyAttachmentFileN varchar NOT NULL,
   PRIMARY KEY (EmpresaId, MailMensajeId, MailMensajeBodyAttachmentId),
   FOREIGN KEY (EmpresaId, MailMensajeId) REFERENCES MailMensaje (EmpresaId, MailMensajeId)
);
