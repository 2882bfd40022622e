/*
 * Exercises the message transaction as a caller's code would, through the Bc helper against the
 * real database. Each test gets its own company and drives LoadKey, Save, Check or SetMode on the
 * component and its SDT. It then commits or rolls back through the context and reads the tables
 * over a separate connection to see what was kept.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace MailMensaje.Tests
{
   /* A caller's code through mailmensaje_bc and SdtMailMensaje, on PostgreSQL. */
   public class BusinessComponentTests
   {
      [Fact]
      public void LoadKeyReadsTheMessageWithItsAttachments( )
      {
         long empresa = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "Factura", "factura.pdf", "PDF-1", "nota.txt", "hola");
         Bc bc = Bc.Loaded(empresa, id);
         Assert.Equal(0, bc.Trn.Errors());
         // LoadKey of an existing record leaves the component in update mode, so a later Save
         // updates that record.
         Assert.Equal("UPD", bc.Sdt.gxTpr_Mode);
         Assert.Equal("Factura", bc.Sdt.gxTpr_Mailmensajesubject);
         Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), bc.Sdt.gxTpr_Mailmensajefechahoraenvio);
         Assert.Equal(2, bc.Sdt.gxTpr_Adjuntos.Count);
         // The component splits the stored file name at the dot into name and type, e.g.
         // "factura.pdf" becomes "factura" and "pdf".
         Assert.Equal("factura", bc.Sdt.gxTpr_Adjuntos.Item(1).gxTpr_Mailmensajebodyattachmentfilename);
         Assert.Equal("pdf", bc.Sdt.gxTpr_Adjuntos.Item(1).gxTpr_Mailmensajebodyattachmentfiletype);
         // After loading, the attachment's file property is a path to a file on disk that carries
         // the stored content.
         Assert.Equal("PDF-1", File.ReadAllText(bc.Sdt.gxTpr_Adjuntos.Item(1).gxTpr_Mailmensajebodyattachmentfile));
         Assert.Equal("hola", File.ReadAllText(bc.Sdt.gxTpr_Adjuntos.Item(2).gxTpr_Mailmensajebodyattachmentfile));
      }

      [Fact]
      public void LoadKeyOfAMissingMessageReportsKeyNotFound( )
      {
         Bc bc = new Bc();
         // Id 99 does not exist in a fresh company, since that company has no messages yet.
         bc.Trn.LoadKey(new object[] {Db.NewEmpresa(), 99L});
         Assert.Equal(1, bc.Trn.Errors());
         Assert.Contains("No existe un registro con esa clave.", bc.Messages());
      }

      [Fact]
      public void SaveInsertsWithTheNextIdOfTheCompanyAndItsAttachments( )
      {
         long empresa = Db.NewEmpresa();
         // Ids are numbered per company: a fresh company's first message gets 1 and its next one
         // gets 2.
         Assert.Equal(1, Bc.Insert(empresa, "uno"));
         long id = Bc.Insert(empresa, "dos", "a.txt", "A", "b.csv", "B");
         Assert.Equal(2, id);
         Assert.Equal("dos", Db.Scalar("SELECT MailMensajeSubject FROM MailMensaje WHERE EmpresaId = @p0 AND MailMensajeId = 2", empresa));
         // Attachments keep the ids that Insert gave them, 1 and 2, and are stored unprocessed.
         Assert.Equal("1|a|txt|false|A;2|b|csv|false|B", Db.Attachments(empresa, id));
      }

      [Fact]
      public void SaveUpdatesTheMessageAndAddsChangesAndRemovesAttachments( )
      {
         long empresa = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "antes", "a.txt", "A", "b.txt", "B");
         Bc bc = Bc.Loaded(empresa, id);
         bc.Sdt.gxTpr_Mailmensajesubject = "después";
         // In one Save, item 1 keeps its processed flag and rewritten file content, item 2, set to
         // DLT, is deleted, and item 3 is inserted.
         bc.Sdt.gxTpr_Adjuntos.Item(1).gxTpr_Mailmensajebodyattachmentfileprocesado = true;
         File.WriteAllText(bc.Sdt.gxTpr_Adjuntos.Item(1).gxTpr_Mailmensajebodyattachmentfile, "A2");
         bc.Sdt.gxTpr_Adjuntos.Item(2).gxTpr_Mode = "DLT";
         bc.Sdt.gxTpr_Adjuntos.Add(bc.Attachment(3, "c.txt", "C"), 0);
         bc.Trn.Save();
         Assert.Equal(0, bc.Trn.Errors());
         // Save leaves its work in the context's open transaction, so it is committed before the
         // separate connection reads the tables.
         bc.Context.CommitDataStores("test");
         Assert.Equal("después", Db.Scalar("SELECT MailMensajeSubject FROM MailMensaje WHERE EmpresaId = @p0", empresa));
         Assert.Equal("1|a|txt|true|A2;3|c|txt|false|C", Db.Attachments(empresa, id));
         // The item in DLT mode no longer counts in the collection after Save.
         Assert.Equal(2, bc.Sdt.gxTpr_Adjuntos.Count);
      }

      [Fact]
      public void SaveInDeleteModeRemovesTheMessageAndItsAttachments( )
      {
         long empresa = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "borrar", "a.txt", "A", "b.txt", "B");
         Bc bc = Bc.Loaded(empresa, id);
         // In delete mode Save removes the attachment rows as well as the message.
         bc.Trn.SetMode("DLT");
         bc.Trn.Save();
         Assert.Equal(0, bc.Trn.Errors());
         bc.Context.CommitDataStores("test");
         Assert.Equal(0, Db.Count("MailMensaje", empresa));
         Assert.Equal(0, Db.Count("MailMensajeAdjuntos", empresa));
      }

      [Fact]
      public void ASaveThatTheCallerRollsBackIsNotKept( )
      {
         long empresa = Db.NewEmpresa();
         Bc bc = new Bc();
         bc.Sdt.gxTpr_Empresaid = empresa;
         bc.Sdt.gxTpr_Adjuntos.Add(bc.Attachment(1, "a.txt", "A"), 0);
         // No message id is set here; Save assigns one, and the rollback then undoes both the
         // message and its attachment.
         bc.Trn.Save();
         Assert.Equal(0, bc.Trn.Errors());
         bc.Context.RollbackDataStores("test");
         Assert.Equal(0, Db.Count("MailMensaje", empresa));
         Assert.Equal(0, Db.Count("MailMensajeAdjuntos", empresa));
      }

      [Fact]
      public void SaveOfARecordChangedSinceItWasReadReportsWasChanged( )
      {
         long empresa = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "leído");
         Bc bc = Bc.Loaded(empresa, id);
         // Db.Scalar commits this change at once on its own connection, after LoadKey has read the
         // record, so the stored row no longer matches what the component read.
         Db.Scalar("UPDATE MailMensaje SET MailMensajeSubject = 'otro' WHERE EmpresaId = @p0", empresa);
         bc.Sdt.gxTpr_Mailmensajefrom = "x@y.com";
         bc.Trn.Save();
         Assert.Equal(1, bc.Trn.Errors());
         Assert.Contains("El registro de MailMensaje fue modificado por otro usuario desde que fue leído.", bc.Messages());
         bc.Context.CommitDataStores("test");
         // The from field keeps its empty stored value, so the refused Save wrote nothing.
         Assert.Equal("", Db.Scalar("SELECT MailMensajeFrom FROM MailMensaje WHERE EmpresaId = @p0", empresa));
      }

      [Fact]
      public void SaveOfARecordLockedByAnotherTransactionReportsTheLock( )
      {
         long empresa = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "bloqueado");
         Bc bc = Bc.Loaded(empresa, id);
         bc.Sdt.gxTpr_Mailmensajefrom = "x@y.com";
         // The other connection's transaction holds a row lock on the message while Save runs;
         // disposing it without a commit releases the lock.
         using (var other = Db.Open())
         using (var transaction = other.BeginTransaction())
         {
            Db.Command(other, "SELECT 1 FROM MailMensaje WHERE EmpresaId = @p0 FOR UPDATE", empresa).ExecuteScalar();
            bc.Trn.Save();
         }
         Assert.Equal(1, bc.Trn.Errors());
         Assert.Contains("El registro de MailMensaje está bloqueado por otro usuario.", bc.Messages());
      }

      [Fact]
      public void CheckReportsAnUnknownCompanyAndADateBefore1753AndWritesNothing( )
      {
         long unknown = Db.NewEmpresa() + 1000000;
         Bc bc = new Bc();
         bc.Sdt.gxTpr_Empresaid = unknown;
         bc.Sdt.gxTpr_Mailmensajefechahorarecepcion = new DateTime(1700, 1, 1);
         // Check validates without writing: it reports both problems, in this order, while Errors
         // still reads 1.
         bc.Trn.Check();
         Assert.Equal(1, bc.Trn.Errors());
         Assert.Equal(new[] {"No existe 'Empresa'.", "Campo Mail Mensaje Fecha Hora Recepcion fuera de rango"}, bc.Messages());

         long empresa = Db.NewEmpresa();
         Bc valid = new Bc();
         valid.Sdt.gxTpr_Empresaid = empresa;
         valid.Sdt.gxTpr_Adjuntos.Add(valid.Attachment(1, "a.txt", "A"), 0);
         // A valid Check writes nothing either: even after a commit, no message row or attachment
         // row exists.
         valid.Trn.Check();
         Assert.Equal(0, valid.Trn.Errors());
         valid.Context.CommitDataStores("test");
         Assert.Equal(0, Db.Count("MailMensaje", empresa));
         Assert.Equal(0, Db.Count("MailMensajeAdjuntos", empresa));
      }
   }
}
