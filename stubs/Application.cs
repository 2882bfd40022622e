// Stand-in for the GeneXus .NET runtime (not the real product): the execution context that
// MailMensaje's generated code calls. Written from its callers; only the members they use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      int handle { get; }
      HttpContext HttpContext { get; }
      IDictionary<string, IGxDataStore> DataStores { get; }
      GxHttpAjaxContext httpAjaxContext { get; }
      GxHttpResponse GX_webresponse { get; }
      LocalUtil localUtil { get; }
      msglist GX_msglist { get; set; }
      string wjLoc { get; set; }
      int wjLocDisableFrm { get; set; }
      short nUserReturn { get; set; }
      short wbHandled { get; set; }
      string GetMessage( string id, string def );
      string GetMessage( string id, object[] args );
      IGxDataStore GetDataStore( string id );
      void CommitDataStores( string name );
      void RollbackDataStores( string name );
      void CloseConnections( );
      IGxSession GetSession( );
      string GetRequestMethod( );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
      string GetPhysicalPath( );
      string PathToRelativeUrl( string path );
      string GetContentType( string typeOrPath );
      string convertURL( string url );
      void WriteHtmlText( string s );
      void WriteHtmlTextNl( string s );
      void SendWebValue( string s );
      void skipLines( int n );
      void AddJavascriptSource( string src, string query );
      void AddStyleSheetFile( string src, string query );
      void CloseHtmlHeader( );
      string GetBuildNumber( int build );
      void SetDefaultTheme( string theme );
      string GetTheme( );
      string BuildHTMLColor( int color );
      bool isSmartDevice( );
      bool isAjaxRequest( );
      void setAjaxRequest( );
      string getJSONResponse( );
      short ResponseContentType( string type );
      void Redirect( string url );
      void DispatchAjaxCommands( );
      void setWebReturnParms( object[] parms );
      bool OutputEnabled { get; set; }
   }

   public class GxContext : IGxContext
   {
      static int lastHandle;
      static readonly Dictionary<string, string> messages = new Dictionary<string, string> {
         {"GXM_noupdate", "El registro ya existe."},
         {"GXM_recdeleted", "El registro fue eliminado por otro usuario."},
         {"GXM_waschg", "El registro de {0} fue modificado por otro usuario desde que fue leído."},
         {"GXM_lock", "El registro de {0} está bloqueado por otro usuario."},
         {"GXM_sucadded", "Los datos fueron agregados."},
         {"GXM_sucupdated", "Los datos fueron actualizados."},
         {"GXM_sucdeleted", "Los datos fueron eliminados."},
         {"GXM_unexp", "Error inesperado."},
         {"GXM_getbeforeupd", "Debe recuperar el registro antes de modificarlo."},
         {"GXM_getbeforedlt", "Debe recuperar el registro antes de eliminarlo."},
         {"GXM_keynfound", "No existe un registro con esa clave."},
         {"GXM_norectobrow", "No hay registros para recorrer."},
         {"GXM_confdelete", "Confirme la eliminación de los datos."},
         {"GXM_mustconfirm", "Confirme los datos."},
      };
      readonly IDictionary<string, IGxDataStore> dataStores;
      readonly HttpContext httpContext;
      readonly GxHttpAjaxContext ajaxContext;
      IGxSession session;
      string theme = "";
      bool ajaxRequest;
      bool headerClosed;
      string ajaxRedirect;
      readonly List<string> headerItems = new List<string>();

      public GxContext( ) : this( System.Threading.Interlocked.Increment(ref lastHandle), new Dictionary<string, IGxDataStore>(), HttpContext.Current)
      {
      }

      public GxContext( int handle, IDictionary<string, IGxDataStore> dataStores, HttpContext httpContext )
      {
         this.handle = handle;
         this.dataStores = dataStores;
         this.httpContext = httpContext;
         ajaxContext = new GxHttpAjaxContext();
         GX_webresponse = new GxHttpResponse(this);
         localUtil = new LocalUtil();
         GX_msglist = new msglist();
         wjLoc = "";
      }

      public int handle { get; private set; }
      public HttpContext HttpContext { get { return httpContext; } }
      public IDictionary<string, IGxDataStore> DataStores { get { return dataStores; } }
      public GxHttpAjaxContext httpAjaxContext { get { return ajaxContext; } }
      public GxHttpResponse GX_webresponse { get; private set; }
      public LocalUtil localUtil { get; private set; }
      public msglist GX_msglist { get; set; }
      public string wjLoc { get; set; }
      public int wjLocDisableFrm { get; set; }
      public short nUserReturn { get; set; }
      public short wbHandled { get; set; }

      /* Output is shared by every context of one request (the page and its master page). */
      object Item( string key ) { return httpContext == null ? null : httpContext.Items[key]; }
      public bool OutputEnabled
      {
         get { return Item("gxOutputOff") == null; }
         set { if (httpContext != null) { if (value) httpContext.Items.Remove("gxOutputOff"); else httpContext.Items["gxOutputOff"] = true; } }
      }

      public string GetMessage( string id, string def )
      {
         return GetMessage(id, new object[0]);
      }

      public string GetMessage( string id, object[] args )
      {
         string text;
         return messages.TryGetValue(id, out text) ? String.Format(text, args) : id;
      }

      public IGxDataStore GetDataStore( string id )
      {
         return dataStores[id];
      }

      public void CommitDataStores( string name )
      {
         foreach (IGxDataStore ds in dataStores.Values) ds.Commit();
      }

      public void RollbackDataStores( string name )
      {
         foreach (IGxDataStore ds in dataStores.Values) ds.Rollback();
      }

      public void CloseConnections( )
      {
         foreach (IGxDataStore ds in dataStores.Values) ds.Close();
      }

      public IGxSession GetSession( )
      {
         if (session == null)
            session = new GxWebSession(httpContext == null ? null : httpContext.Session);
         return session;
      }

      public string GetRequestMethod( )
      {
         return httpContext == null ? "" : httpContext.Request.HttpMethod;
      }

      public string GetCookie( string name )
      {
         HttpCookie cookie = httpContext == null ? null : httpContext.Request.Cookies[name];
         return cookie == null ? "" : cookie.Value;
      }

      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
      {
         if (httpContext == null)
            return 1;
         HttpCookie cookie = new HttpCookie(name, value) { HttpOnly = true, Secure = secure != 0 };
         if (!String.IsNullOrEmpty(path)) cookie.Path = path;
         if (!String.IsNullOrEmpty(domain)) cookie.Domain = domain;
         if (expires != DateTime.MinValue) cookie.Expires = expires;
         httpContext.Response.Cookies.Add(cookie);
         return 0;
      }

      public string GetPhysicalPath( )
      {
         return httpContext == null ? AppDomain.CurrentDomain.BaseDirectory : httpContext.Request.PhysicalApplicationPath;
      }

      public string PathToRelativeUrl( string path )
      {
         string root = Path.GetFullPath(GetPhysicalPath());
         if (String.IsNullOrEmpty(path) || !path.StartsWith(root))
            return path;
         return convertURL(path.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/'));
      }

      public string GetContentType( string typeOrPath )
      {
         string ext = typeOrPath.Contains(".") ? Path.GetExtension(typeOrPath) : "." + typeOrPath;
         return MimeMapping.GetMimeMapping("file" + ext.Trim());
      }

      public string convertURL( string url )
      {
         string appPath = httpContext == null ? "/" : httpContext.Request.ApplicationPath.TrimEnd('/') + "/";
         return url.Contains("://") || url.StartsWith("/") ? url : appPath + url;
      }

      public void WriteHtmlText( string s )
      {
         if (OutputEnabled && httpContext != null && Item("gxRedirected") == null)
            httpContext.Response.Write(s);
      }

      public void WriteHtmlTextNl( string s )
      {
         WriteHtmlText(s + "\n");
      }

      public void SendWebValue( string s )
      {
         WriteHtmlText(HttpUtility.HtmlEncode(s));
      }

      public void skipLines( int n )
      {
         for (int i = 0; i < n; i++) WriteHtmlText("\n");
      }

      /* Sources added before the header is closed go into <head>; later ones are written in place.
         Only files that the site holds are linked. */
      void AddHeaderItem( string src, string tag )
      {
         if (!File.Exists(Path.Combine(GetPhysicalPath(), src)))
            return;
         if (headerClosed)
            WriteHtmlTextNl(tag);
         else if (!headerItems.Contains(tag))
            headerItems.Add(tag);
      }

      public void AddJavascriptSource( string src, string query )
      {
         AddHeaderItem(src, "<script type=\"text/javascript\" src=\"" + convertURL(src) + query + "\"></script>");
      }

      public void AddStyleSheetFile( string src, string query )
      {
         AddHeaderItem(src, "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + convertURL(src) + query + "\"/>");
      }

      public void CloseHtmlHeader( )
      {
         foreach (string tag in headerItems) WriteHtmlTextNl(tag);
         headerItems.Clear();
         headerClosed = true;
         WriteHtmlTextNl("</head>");
      }

      public string GetBuildNumber( int build )
      {
         return build.ToString(CultureInfo.InvariantCulture);
      }

      public void SetDefaultTheme( string theme )
      {
         this.theme = theme;
      }

      public string GetTheme( )
      {
         return theme;
      }

      public string BuildHTMLColor( int color )
      {
         return "#" + (color & 0xFFFFFF).ToString("X6");
      }

      public bool isSmartDevice( )
      {
         // This stub always returns false, so every request is handled as a desktop browser. The
         // GeneXus runtime decides this from the browser that made the request.
         return false;
      }

      public bool isAjaxRequest( )
      {
         return ajaxRequest;
      }

      public void setAjaxRequest( )
      {
         ajaxRequest = true;
      }

      public string getJSONResponse( )
      {
         return new JavaScriptSerializer().Serialize(new Dictionary<string, object> {
            {"gxValues", ajaxContext.Values}, {"gxProps", ajaxContext.Props}, {"gxMessages", GX_msglist.Items}});
      }

      public short ResponseContentType( string type )
      {
         if (httpContext != null)
            httpContext.Response.ContentType = type;
         return 0;
      }

      /* A page request is sent to the new address and what it wrote is dropped; an AJAX event
         request gets the address as a command in its answer (DispatchAjaxCommands). */
      public void Redirect( string url )
      {
         if (ajaxRequest)
         {
            ajaxRedirect = convertURL(url);
            return;
         }
         if (httpContext == null || Item("gxRedirected") != null)
            return;
         httpContext.Response.Clear();
         httpContext.Response.StatusCode = 302;
         httpContext.Response.RedirectLocation = convertURL(url);
         httpContext.Items["gxRedirected"] = true;
      }

      public void DispatchAjaxCommands( )
      {
         OutputEnabled = true;
         WriteHtmlText(new JavaScriptSerializer().Serialize(new Dictionary<string, object> {
            {"gxCommands", new object[] { new Dictionary<string, string> {{"redirect", ajaxRedirect}} }}}));
      }

      /* No caller page here receives return parameters (gx_redirect goes back by address). */
      public void setWebReturnParms( object[] parms )
      {
      }
   }

   /* What an AJAX answer sends back: attribute values and control properties assigned by the
      page, and the grid row that hidden fields belong to while it is being sent. */
   public class GxHttpAjaxContext
   {
      public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
      public readonly Dictionary<string, Dictionary<string, string>> Props = new Dictionary<string, Dictionary<string, string>>();

      public GeneXus.WebControls.GXWebRow SendingRow { get; private set; }

      public void ajax_rsp_assign_attri( string cmpCtx, bool sendAjax, string name, string value )
      {
         Values[cmpCtx + name] = value;
      }

      public void ajax_rsp_assign_prop( string cmpCtx, bool sendAjax, string control, string property, string value )
      {
         Dictionary<string, string> props;
         if (!Props.TryGetValue(cmpCtx + control, out props))
            Props[cmpCtx + control] = props = new Dictionary<string, string>();
         props[property] = value;
      }

      public void ajax_sending_grid_row( GeneXus.WebControls.GXWebRow row )
      {
         SendingRow = row;
      }
   }

   public class GxHttpResponse
   {
      readonly IGxContext context;

      public GxHttpResponse( IGxContext context )
      {
         this.context = context;
      }

      public void AddString( string s )
      {
         context.WriteHtmlText(s);
      }

      public void AppendHeader( string name, string value )
      {
         if (context.HttpContext != null)
            context.HttpContext.Response.AppendHeader(name, value);
      }
   }

   /* Numbers and dates as the Spanish site shows them: day/month/year, 24-hour time. */
   public class LocalUtil
   {
      static readonly string[] dateTimeFormats = {
         "d/M/yyyy H:m:s", "d/M/yyyy H:m", "d/M/yyyy", "d/M/yy H:m:s", "d/M/yy H:m", "d/M/yy" };

      public decimal CToN( string value, string decimalPoint, string thousandSep )
      {
         if (String.IsNullOrWhiteSpace(value))
            return 0;
         if (!String.IsNullOrEmpty(thousandSep))
            value = value.Replace(thousandSep, "");
         decimal n;
         return Decimal.TryParse(value.Replace(decimalPoint, ".").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out n) ? n : 0;
      }

      public string Format( decimal value, string picture )
      {
         int decimals = picture.Contains(".") ? picture.Length - picture.IndexOf('.') - 1 : 0;
         return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(picture.Length);
      }

      public DateTime YMDHMSToT( int year, int month, int day, int hour, int minute, int second )
      {
         return new DateTime(year, month, day, hour, minute, second);
      }

      public string TToC( DateTime value, int dateLength, int timeLength, int ampm, int dateFormat, string dateSep, string timeSep, string dateTimeSep )
      {
         if (value == DateTime.MinValue)
            return "";
         string text = value.ToString("dd'" + dateSep + "'MM'" + dateSep + "'" + (dateLength >= 10 ? "yyyy" : "yy"), CultureInfo.InvariantCulture);
         if (timeLength > 0)
            text += dateTimeSep + value.ToString("HH'" + timeSep + "'mm" + (timeLength >= 8 ? "'" + timeSep + "'ss" : ""), CultureInfo.InvariantCulture);
         return text;
      }

      public DateTime CToT( string value )
      {
         DateTime t;
         return DateTime.TryParseExact((value ?? "").Trim(), dateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out t) ? t : DateTime.MinValue;
      }
   }
}
