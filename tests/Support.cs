/*
 * Shared helpers for the tests. Db runs SQL on PostgreSQL over its own short-lived connections,
 * and Bc wraps the message business component in a context of its own. Site acts as a browser
 * session over HttpClient, and Page parses an answer's HTML into form fields, grid rows and
 * messages. Site.Post builds its request from a Page, so a form round trip is Get followed by Post
 * with changes. Test parallelization is off for the assembly, which keeps NewEmpresa's MAX plus
 * one from handing the same id to two tests at once.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MailMensaje.Tests
{
   /* The database, reached with the same setting as the code. */
   static class Db
   {
      /// <summary>
      /// The caller owns the open connection and must dispose it.
      /// </summary>
      public static NpgsqlConnection Open( )
      {
         NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.AppSettings["Connection-Default"]);
         connection.Open();
         return connection;
      }

      /// <summary>
      /// Each call opens and disposes its own connection, so each statement is committed by itself,
      /// outside any Bc transaction. The result is the first column of the first row, or null when
      /// the command returns no rows, as an UPDATE does.
      /// </summary>
      public static object Scalar( string sql, params object[] args )
      {
         using (NpgsqlConnection connection = Open())
            return Command(connection, sql, args).ExecuteScalar();
      }

      public static NpgsqlCommand Command( NpgsqlConnection connection, string sql, params object[] args )
      {
         NpgsqlCommand command = new NpgsqlCommand(sql, connection);
         for (int i = 0; i < args.Length; i++)
            command.Parameters.AddWithValue("p" + i, args[i]);
         return command;
      }

      public static long Count( string table, long empresaId )
      {
         // The table name goes into the SQL as text; only the company is a parameter.
         return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM " + table + " WHERE EmpresaId = @p0", empresaId));
      }

      /* A message's attachments as "id|name|type|processed|content;…". */
      public static string Attachments( long empresaId, long id )
      {
         // Rows are joined with ";" in id order, each with its fields separated by "|" and its
         // stored file bytes read as UTF-8 text. Two attachments therefore read, for example,
         // "1|a|txt|false|A;2|b|csv|false|B".
         return (string)Scalar("SELECT string_agg(MailMensajeBodyAttachmentId || '|' || MailMensajeBodyAttachmentFileN || '|' || MailMensajeBodyAttachmentFileT || '|' || MailMensajeBodyAttachmentFileP || '|' || convert_from(MailMensajeBodyAttachmentFile, 'UTF8'), ';' ORDER BY MailMensajeBodyAttachmentId) FROM MailMensajeAdjuntos WHERE EmpresaId = @p0 AND MailMensajeId = @p1", empresaId, id);
      }

      /* A company of its own for each test. */
      public static long NewEmpresa( )
      {
         // MAX plus one starts at 1 on an empty table. The insert commits at once, so the company
         // is visible to the site and to every Bc.
         long id = Convert.ToInt64(Scalar("SELECT COALESCE(MAX(EmpresaId), 0) + 1 FROM Empresa"));
         Scalar("INSERT INTO Empresa VALUES (@p0)", id);
         return id;
      }
   }

   /* A caller of the business component, with its own context; it commits itself. */
   class Bc
   {
      /// <summary>
      /// Each Bc owns its context and so its own transaction; nothing it saves is kept until
      /// CommitDataStores is called on this context.
      /// </summary>
      public readonly IGxContext Context;
      public readonly SdtMailMensaje Sdt;
      public readonly mailmensaje_bc Trn;

      public Bc( )
      {
         // The data stores are loaded into the context before the SDT and the component are built
         // on it. SetSDT then binds the SDT to the component, so changes made to Sdt are what Save
         // and Check use.
         Context = new GxContext();
         DataStoreUtil.LoadDataStores(Context);
         Sdt = new SdtMailMensaje(Context);
         Trn = new mailmensaje_bc(Context);
         Trn.initialize();
         Trn.SetSDT(Sdt, 0);
      }

      public string[] Messages( )
      {
         // The message list is read from position 1 through its count, so two messages give items
         // 1 and 2.
         return Enumerable.Range(1, Trn.GetMessages().ItemCount).Select(i => Trn.GetMessages().getItemText(i)).ToArray();
      }

      public SdtMailMensaje_Adjuntos Attachment( long id, string fileName, string content )
      {
         // A fresh folder for each attachment lets two attachments share a file name; the file
         // name carries the name and type that the component stores.
         string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
         Directory.CreateDirectory(folder);
         SdtMailMensaje_Adjuntos item = new SdtMailMensaje_Adjuntos(Context);
         item.gxTpr_Mailmensajebodyattachmentid = id;
         item.gxTpr_Mailmensajebodyattachmentfile = Path.Combine(folder, fileName);
         File.WriteAllText(item.gxTpr_Mailmensajebodyattachmentfile, content);
         return item;
      }

      /* The caller after LoadKey of the message. */
      public static Bc Loaded( long empresaId, long id )
      {
         // Errors are not checked here; tests read Trn.Errors themselves.
         Bc bc = new Bc();
         bc.Trn.LoadKey(new object[] {empresaId, id});
         return bc;
      }

      /* Stores a message with attachments (file name, content) and returns its id. */
      public static long Insert( long empresaId, string subject, params string[] files )
      {
         Bc bc = new Bc();
         bc.Sdt.gxTpr_Empresaid = empresaId;
         bc.Sdt.gxTpr_Mailmensajesubject = subject;
         bc.Sdt.gxTpr_Mailmensajefechahoraenvio = new DateTime(2026, 12, 1, 9, 30, 0);
         // Files come as pairs of name and content, and each pair gets the next attachment id:
         // ("a.txt", "A", "b.csv", "B") gives ids 1 and 2.
         for (int i = 0; i < files.Length; i += 2)
            bc.Sdt.gxTpr_Adjuntos.Add(bc.Attachment(i / 2 + 1, files[i], files[i + 1]), 0);
         bc.Trn.Save();
         Xunit.Assert.Equal(0, bc.Trn.Errors());
         // The save is committed and the connections closed before returning, so other connections
         // can see the message. The returned id is the one Save assigned.
         bc.Context.CommitDataStores("test");
         bc.Context.CloseConnections();
         return bc.Sdt.gxTpr_Mailmensajeid;
      }
   }

   /* A browser of the site: its cookies (session), no automatic redirects. */
   class Site
   {
      public static readonly Uri Base = new Uri(ConfigurationManager.AppSettings["SiteUrl"]);
      /// <summary>
      /// The cookie container carries the session cookie from sign-in to later calls. Redirects are
      /// not followed, so tests can read a 3xx status and its Location.
      /// </summary>
      readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = Base };

      public Site( long empresaId )
      {
         // Company 0 gives a session that has not signed in.
         if (empresaId != 0)
            Get("signin.aspx?" + empresaId);
      }

      public HttpResponseMessage Send( HttpMethod method, string url, HttpContent content = null, string ajaxKey = null, string referer = null )
      {
         HttpRequestMessage request = new HttpRequestMessage(method, url) { Content = content };
         if (ajaxKey != null) request.Headers.Add("GX-Ajax-Key", ajaxKey);
         // A relative referer is resolved against the site's base address.
         if (referer != null) request.Headers.Referrer = new Uri(Base, referer);
         return http.SendAsync(request).Result;
      }

      public Page Get( string url, string referer = null )
      {
         return new Page(Send(HttpMethod.Get, url, null, null, referer));
      }

      public byte[] Download( string url )
      {
         // GetByteArrayAsync throws instead of returning when the status is not a success.
         return http.GetByteArrayAsync(url).Result;
      }

      /* Posts the page's form as the browser does, with the event and the changed fields;
         files are (field, file name, content). */
      public Page Post( Page page, string eventName, Dictionary<string, string> changes, params string[] files )
      {
         MultipartFormDataContent content = new MultipartFormDataContent();
         // Every field the page showed is sent back, with _EventName set and the changes laid over
         // it. Files come as triples: ("F", "a.txt", "A") adds one part named F with file name
         // a.txt and content A.
         Dictionary<string, string> fields = new Dictionary<string, string>(page.Fields) { ["_EventName"] = eventName };
         foreach (KeyValuePair<string, string> change in changes ?? new Dictionary<string, string>())
            fields[change.Key] = change.Value;
         foreach (KeyValuePair<string, string> field in fields)
            content.Add(new StringContent(field.Value, Encoding.UTF8), field.Key);
         for (int i = 0; i < files.Length; i += 3)
            content.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(files[i + 2])), files[i], files[i + 1]);
         // Posts to the form's action, so the page must contain a form.
         return new Page(Send(HttpMethod.Post, page.Action, content));
      }
   }

   /* What a page answered: status, redirect, the form's fields (grid lines included) and messages. */
   class Page
   {
      /// <summary>
      /// Captures the element name, its attribute text and, for a textarea, its text.
      /// </summary>
      static readonly Regex tag = new Regex("<(input|textarea|select|option)\\b([^>]*)>(?:([^<]*)</textarea>)?", RegexOptions.IgnoreCase);
      /// <summary>
      /// Matches only double-quoted values; bare attributes such as checked or selected match with
      /// an empty value.
      /// </summary>
      static readonly Regex attribute = new Regex("([\\w-]+)(?:=\"([^\"]*)\")?");
      public readonly HttpStatusCode Status;
      public readonly string Location;
      public readonly string Html;
      public readonly string Action;
      public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();
      public readonly List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();
      public readonly string[] Messages;

      public Page( HttpResponseMessage response )
      {
         Status = response.StatusCode;
         Location = response.Headers.Location == null ? null : response.Headers.Location.ToString();
         Html = response.Content.ReadAsStringAsync().Result;
         Match action = Regex.Match(Html, "<form [^>]*action=\"([^\"]*)\"");
         Action = action.Success ? WebUtility.HtmlDecode(action.Groups[1].Value) : null;
         // Options are assigned to the last select seen, and only selected options set a field, so
         // a select without a selected option gets no entry.
         string select = null;
         foreach (Match m in tag.Matches(Html))
         {
            // Attribute names are lower-cased, the first of any duplicates wins, and values are
            // HTML-decoded.
            Dictionary<string, string> a = attribute.Matches(m.Groups[2].Value).Cast<Match>().GroupBy(x => x.Groups[1].Value.ToLowerInvariant())
               .ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));
            string kind = m.Groups[1].Value.ToLowerInvariant(), name;
            a.TryGetValue("name", out name);
            if (kind == "select")
               select = name;
            else if (kind == "option" && a.ContainsKey("selected"))
               Fields[select] = a["value"];
            else if (kind == "textarea")
               Fields[name] = WebUtility.HtmlDecode(m.Groups[3].Value);
            else if (kind == "input" && name != null && (!a.ContainsKey("type") || (a["type"] != "button" && a["type"] != "reset" && (a["type"] != "checkbox" || a.ContainsKey("checked")))))
               Fields[name] = a.ContainsKey("value") ? a["value"] : "";
         }
         string grid;
         // The grid's data arrives as JSON in a hidden field. Edit cells and each row's hidden
         // fields are added to Fields, so a Post sends the grid lines back, while blob cells are
         // kept only in Rows.
         if (Fields.TryGetValue("Gridmailmensaje_adjuntosContainerData", out grid))
            foreach (Dictionary<string, object> row in Grid(grid))
            {
               foreach (Dictionary<string, object> cell in (object[])row["Cells"])
                  if ((string)cell["type"] == "edit")
                     Fields[(string)cell["name"]] = (string)cell["value"];
               foreach (KeyValuePair<string, object> hidden in (Dictionary<string, object>)row["Hidden"])
                  Fields[hidden.Key] = (string)hidden.Value;
               Rows.Add(row);
            }
         // Collects only the text of error and warning message spans, HTML-decoded.
         Messages = Regex.Matches(Html, "<span class=\"gx-(?:error|warning)-message\">([^<]*)</span>").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
      }

      public static IEnumerable<Dictionary<string, object>> Grid( string json )
      {
         // The serializer gives arrays as object[] and objects as dictionaries, which the casts
         // here and in the constructor rely on.
         return ((object[])((Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(json))["Rows"]).Cast<Dictionary<string, object>>();
      }

      /* A cell of a grid line (0-based), e.g. the file's address: Cell(0, 1, "url"). */
      public string Cell( int row, int column, string property )
      {
         // Row and column are 0-based indices into Rows and that row's cells.
         return (string)((Dictionary<string, object>)((object[])Rows[row]["Cells"])[column])[property];
      }
   }
}
