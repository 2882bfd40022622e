/*
 * Tests mailmensaje.aspx over HTTP: each test gets its own company from Db.NewEmpresa, opens the
 * page with a query of mode, company and message id (DSP, INS, UPD or DLT), and may post the form
 * back with an event name, changed fields and uploads. It then checks the returned fields, HTML,
 * messages, status and redirect, and reads the database to confirm what was saved or deleted. An
 * upload is passed as a triple of field name, file name and content.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Xunit;

namespace MailMensaje.Tests
{
   /* The page mailmensaje.aspx over HTTP on the running site. */
   public class WebPageTests
   {
      /// <summary>
      /// Builds a dictionary from alternating names and values, so Fields("A", "1", "B", "2") gives
      /// A=1 and B=2. An odd count throws IndexOutOfRangeException when it reads nameValues[i + 1].
      /// </summary>
      static Dictionary<string, string> Fields( params string[] nameValues )
      {
         Dictionary<string, string> fields = new Dictionary<string, string>();
         for (int i = 0; i < nameValues.Length; i += 2)
            fields[nameValues[i]] = nameValues[i + 1];
         return fields;
      }

      [Fact]
      public void DisplayShowsTheStoredMessageAndALineWithALinkPerAttachment( )
      {
         long empresa = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "Factura de diciembre", "factura.pdf", "PDF-1", "nota.txt", "hola");
         Site site = new Site(empresa);
         Page page = site.Get("mailmensaje.aspx?DSP," + empresa + "," + id);
         Assert.Equal(HttpStatusCode.OK, page.Status);
         Assert.Equal("Factura de diciembre", page.Fields["MAILMENSAJESUBJECT"]);
         Assert.Equal("01/12/2026 09:30:00", page.Fields["MAILMENSAJEFECHAHORAENVIO"]);
         Assert.Contains("id=\"MAILMENSAJESUBJECT\" class=\"ReadonlyAttribute\"", page.Html);
         // In display mode the confirm button is still rendered but is hidden.
         Assert.Contains("id=\"BTN_ENTER\" class=\"BtnEnter\" style=\"display:none;\"", page.Html);
         // One grid row is expected for each of the two stored attachments.
         Assert.Equal(2, page.Rows.Count);
         // Grid fields end in a four-digit row suffix, _0001 for the first row. The stored name
         // "factura.pdf" is shown split into the name "factura" and the type "pdf".
         Assert.Equal("factura", page.Fields["MAILMENSAJEBODYATTACHMENTFILEN_0001"]);
         Assert.Equal("pdf", page.Fields["MAILMENSAJEBODYATTACHMENTFILET_0001"]);
         // Cell takes a zero-based row. Following each row's link downloads that attachment's
         // stored content.
         Assert.Equal("PDF-1", Encoding.UTF8.GetString(site.Download(page.Cell(0, 1, "url"))));
         Assert.Equal("hola", Encoding.UTF8.GetString(site.Download(page.Cell(1, 1, "url"))));
      }

      [Fact]
      public void ConfirmInsertsTheMessageWithTheNextIdAndItsUploadedFile( )
      {
         long empresa = Db.NewEmpresa();
         Bc.Insert(empresa, "primero");
         Site site = new Site(empresa);
         Page form = site.Get("mailmensaje.aspx?INS," + empresa + ",0");
         Assert.Equal("", form.Fields["MAILMENSAJESUBJECT"]);
         // An insert form offers five empty attachment lines.
         Assert.Equal(5, form.Rows.Count);
         Page done = site.Post(form, "EENTER.", Fields("MAILMENSAJESUBJECT", "Nuevo", "MAILMENSAJEFROM", "a@b.com", "nIsMod_50_0001", "1"),
            "MAILMENSAJEBODYATTACHMENTFILE_0001", "informe.pdf", "contenido");
         Assert.Contains("Los datos fueron agregados.", done.Messages);
         // The company already has message 1 from the earlier insert, so the new message is
         // expected to get id 2.
         Assert.Equal("Nuevo", Db.Scalar("SELECT MailMensajeSubject FROM MailMensaje WHERE EmpresaId = @p0 AND MailMensajeId = 2", empresa));
         // The expected attachment string reads as line number, name, type, flag and content.
         Assert.Equal("1|informe|pdf|false|contenido", Db.Attachments(empresa, 2));
      }

      [Fact]
      public void ConfirmShowsAnUnknownCompanyAndADateOutOfRangeAndKeepsThePostedLines( )
      {
         // Adding 1000000 to a fresh company id gives an id the page reports as unknown.
         long unknown = Db.NewEmpresa() + 1000000;
         Site site = new Site(unknown);
         Page form = site.Get("mailmensaje.aspx?INS," + unknown + ",0");
         Page answer = site.Post(form, "EENTER.", Fields("MAILMENSAJEFECHAHORAENVIO", "01/01/1700 10:00", "nIsMod_50_0001", "1"),
            "MAILMENSAJEBODYATTACHMENTFILE_0001", "a.txt", "A");
         // Both errors come back in one answer, in this order, and nothing is written.
         Assert.Equal(new[] {"No existe 'Empresa'.", "Campo Mail Mensaje Fecha Hora Envio fuera de rango"}, answer.Messages);
         Assert.Equal(0, Db.Count("MailMensaje", unknown));
         // After the failed confirm the redisplayed form keeps the line flag and the uploaded
         // file.
         Assert.Equal("1", answer.Fields["nIsMod_50_0001"]);
         Assert.Equal("A", Encoding.UTF8.GetString(site.Download(answer.Cell(0, 1, "url"))));
      }

      [Fact]
      public void ConfirmUpdatesTheMessageAndItsLinesThenReturnsToTheCaller( )
      {
         long empresa = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "antes", "a.txt", "A", "b.txt", "B");
         Site site = new Site(empresa);
         // The second argument names wwmailmensaje.aspx, which is the redirect target checked
         // after the update.
         Page form = site.Get("mailmensaje.aspx?UPD," + empresa + "," + id, "wwmailmensaje.aspx");
         Page done = site.Post(form, "EENTER.", Fields("MAILMENSAJESUBJECT", "después", "nIsMod_50_0001", "1", "nRcdDeleted_50_0002", "1", "nIsMod_50_0003", "1"),
            "MAILMENSAJEBODYATTACHMENTFILE_0001", "a2.txt", "A2", "MAILMENSAJEBODYATTACHMENTFILE_0003", "c.csv", "C");
         Assert.Equal(HttpStatusCode.Found, done.Status);
         Assert.Equal(new Uri(Site.Base, "wwmailmensaje.aspx").ToString(), done.Location);
         Assert.Equal("después", Db.Scalar("SELECT MailMensajeSubject FROM MailMensaje WHERE EmpresaId = @p0", empresa));
         Assert.Equal("1|a2|txt|false|A2;2|c|csv|false|C", Db.Attachments(empresa, id));
      }

      [Fact]
      public void ConfirmOfARecordChangedSinceTheFormWasReadShowsWasChanged( )
      {
         long empresa = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "leído");
         Site site = new Site(empresa);
         Page form = site.Get("mailmensaje.aspx?UPD," + empresa + "," + id);
         // The row is changed after the form was read, so the confirm must fail the check against
         // the values that were read.
         Db.Scalar("UPDATE MailMensaje SET MailMensajeSubject = 'otro' WHERE EmpresaId = @p0", empresa);
         Page answer = site.Post(form, "EENTER.", Fields("MAILMENSAJEFROM", "x@y.com"));
         Assert.Contains("El registro de MailMensaje fue modificado por otro usuario desde que fue leído.", answer.Messages);
         // MailMensajeFrom is still empty, which shows the posted value was not saved.
         Assert.Equal("", Db.Scalar("SELECT MailMensajeFrom FROM MailMensaje WHERE EmpresaId = @p0", empresa));
      }

      [Fact]
      public void DeleteModeConfirmAndTheDeleteButtonRemoveTheMessageAndItsAttachments( )
      {
         long empresa = Db.NewEmpresa();
         long first = Bc.Insert(empresa, "uno", "a.txt", "A");
         long second = Bc.Insert(empresa, "dos", "b.txt", "B");
         Site site = new Site(empresa);
         // Without a referring page, the redirect is the relative path of the list page, not an
         // absolute URL as in the update test.
         Page deleted = site.Post(site.Get("mailmensaje.aspx?DLT," + empresa + "," + first), "EENTER.", null);
         Assert.Equal("/wwmailmensaje.aspx", deleted.Location);
         // The delete event posted from an update form also removes the record.
         site.Post(site.Get("mailmensaje.aspx?UPD," + empresa + "," + second), "EDELETE.", null);
         Assert.Equal(0, Db.Count("MailMensaje", empresa));
         Assert.Equal(0, Db.Count("MailMensajeAdjuntos", empresa));
      }

      [Fact]
      public void ToolbarBrowsesToTheFirstPreviousNextAndLastMessage( )
      {
         long empresa = Db.NewEmpresa();
         long one = Bc.Insert(empresa, "uno"), two = Bc.Insert(empresa, "dos"), three = Bc.Insert(empresa, "tres");
         Site site = new Site(empresa);
         // Every event starts from the middle message, so first, previous, next and last are all
         // measured from the same record.
         Func<string, string> browse = eventName => {
            Page page = site.Post(site.Get("mailmensaje.aspx?UPD," + empresa + "," + two), eventName, null);
            return page.Fields["EMPRESAID"] + "," + page.Fields["MAILMENSAJEID"] + "," + page.Fields["MAILMENSAJESUBJECT"];
         };
         // First and last span every company in the table, so the expected values come from a
         // query ordered by company and then id. {0} is empty for ascending order and DESC for
         // descending; || joins the columns with commas.
         string key = "SELECT EmpresaId || ',' || MailMensajeId || ',' || MailMensajeSubject FROM MailMensaje ORDER BY EmpresaId {0}, MailMensajeId {0} LIMIT 1";
         Assert.Equal(Db.Scalar(String.Format(key, "")), browse("EFIRST."));
         Assert.Equal(empresa + "," + one + ",uno", browse("EPREVIOUS."));
         Assert.Equal(empresa + "," + three + ",tres", browse("ENEXT."));
         Assert.Equal(Db.Scalar(String.Format(key, "DESC")), browse("ELAST."));
      }

      [Fact]
      public void StartSendsToNotAuthorizedWithoutASignedInCompanyOrForAnotherOne( )
      {
         long empresa = Db.NewEmpresa(), other = Db.NewEmpresa();
         long id = Bc.Insert(empresa, "privado");
         // A Site created with 0 gets a redirect to notauthorized.aspx with the program name as
         // the query.
         Page anonymous = new Site(0).Get("mailmensaje.aspx?DSP," + empresa + "," + id);
         Assert.Equal(HttpStatusCode.Found, anonymous.Status);
         Assert.Equal("/notauthorized.aspx?MailMensaje", anonymous.Location);
         Page form = new Site(empresa).Get("mailmensaje.aspx?UPD," + empresa + "," + id);
         // A form read by one company and posted by another company is rejected, and the message
         // stays.
         Page foreign = new Site(other).Post(form, "EDELETE.", null);
         Assert.Equal("/notauthorized.aspx?MailMensaje", foreign.Location);
         Assert.Equal(1, Db.Count("MailMensaje", empresa));
      }
   }
}
