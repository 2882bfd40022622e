/*
 * Drives the page's background calls over HTTP the same way its client script does. Each test gets
 * a fresh company, a signed-in Site for it and the session key read from the insert page. It then
 * sends GET queries carrying that key and checks the exact answer text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;
using Xunit;

namespace MailMensaje.Tests
{
   /* The page's background services, called as its client calls them (session key in GX-Ajax-Key). */
   public class AjaxTests
   {
      readonly long empresa = Db.NewEmpresa();
      readonly Site site;
      readonly string key;

      /// <summary>
      /// xUnit builds a new instance for each test, so the company, session and key are never
      /// shared between tests.
      /// </summary>
      public AjaxTests( )
      {
         site = new Site(empresa);
         key = site.Get("mailmensaje.aspx?INS," + empresa + ",0").Fields["GX_AJAX_KEY"];
      }

      /// <summary>
      /// Fails the test unless the status is 200, and returns the body unparsed, so assertions
      /// compare the literal answer text.
      /// </summary>
      string Call( string query )
      {
         HttpResponseMessage response = site.Send(HttpMethod.Get, "mailmensaje.aspx?" + query, null, key);
         Assert.Equal(HttpStatusCode.OK, response.StatusCode);
         return response.Content.ReadAsStringAsync().Result;
      }

      [Fact]
      public void ValidEmpresaidAnswersTheMessagesOfTheCheck( )
      {
         Assert.Equal("[\"[]\"]", Call("dyncall,Valid_Empresaid," + empresa));
         string answer = Call("dyncall,Valid_Empresaid," + (empresa + 1000000));
         JavaScriptSerializer json = new JavaScriptSerializer();
         // The answer is an array whose first item is itself a JSON string holding the message
         // list, so it is decoded twice; for the existing company that string is an empty list.
         object[] messages = (object[])json.DeserializeObject((string)((object[])json.DeserializeObject(answer))[0]);
         Assert.Equal("No existe 'Empresa'.", ((Dictionary<string, object>)messages.Single())["text"]);
      }

      [Fact]
      public void GxLoad15AnswersNotFoundForAnUnknownCompany( )
      {
         Assert.Equal("new Array( new Array())", Call("gxajaxExecAct_gxLoad_15," + empresa));
         Assert.Equal("new Array( new Array(),101)", Call("gxajaxExecAct_gxLoad_15," + (empresa + 1000000)));
      }

      [Fact]
      public void AggSelAnswersTheIdThatSavingAssigns( )
      {
         // AggSel5 echoes its argument back. AggSel6 for a company answers its next id: 1 before
         // any message, 2 after one insert, and the next saved message indeed gets 2.
         Assert.Equal("new Array( new Array(\"7\"),101)", Call("gxajaxAggSel5_MAILMENSAJEID,7"));
         Assert.Equal("new Array( new Array(\"1\"),101)", Call("gxajaxAggSel6_MAILMENSAJEID,INS," + empresa));
         Bc.Insert(empresa, "uno");
         Assert.Equal("new Array( new Array(\"2\"),101)", Call("gxajaxAggSel6_MAILMENSAJEID,INS," + empresa));
         Assert.Equal(2, Bc.Insert(empresa, "dos"));
      }

      [Fact]
      public void NewRowAnswersABlankLineWithTheGivenIndex( )
      {
         Dictionary<string, object> row = Page.Grid(Call("gxajaxNewRow_Gridmailmensaje_adjuntos,6,6,0006")).Single();
         Dictionary<string, object> file = (Dictionary<string, object>)((object[])row["Cells"])[1];
         Assert.Equal("MAILMENSAJEBODYATTACHMENTFILE_0006", file["name"]);
         Assert.Equal(1, file["enabled"]);
         Assert.Equal("0", ((Dictionary<string, object>)row["Hidden"])["nRcdExists_50_0006"]);
      }

      [Fact]
      public void ACallWithoutTheSessionKeyIsRefused( )
      {
         Assert.Equal(HttpStatusCode.Unauthorized, site.Send(HttpMethod.Get, "mailmensaje.aspx?gxajaxExecAct_gxLoad_15," + empresa).StatusCode);
         // The key is also refused when it comes from another session signed in as the same
         // company, so it is tied to the session that read it.
         Assert.Equal(HttpStatusCode.Unauthorized, new Site(empresa).Send(HttpMethod.Get, "mailmensaje.aspx?dyncall,Valid_Empresaid," + empresa, null, key).StatusCode);
      }
   }
}
