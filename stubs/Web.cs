// Stand-in for the GeneXus .NET runtime (not the real product): the web page life cycle that
// MailMensaje's generated code runs in, as System.Web handlers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Metadata;
using GeneXus.Utils;

namespace GeneXus.Http
{
   /// <summary>
   /// Imitates the page runtime on System.Web. HandlerFactory maps a requested page to a handler
   /// class under GeneXus.Programs. GXHttpHandler.ProcessRequest records the referring address for
   /// a later return, runs webExecute and closes the context's connections even when webExecute
   /// throws. A master page runs its data area's start event and events and then, unless the
   /// request is a background call, writes the headers, the form and its own frame, with GxWebStd
   /// writing each control's HTML straight to the context. Parameters come from the comma-split
   /// query string, posted values from the form, and each uploaded file is saved once per input
   /// name. Background calls are checked against a key kept in the session, and signin stores a
   /// context naming an EmpresaId in the session.
   /// </summary>
   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
   }

   /* The web session, or one of the context's own where there is no web request. */
   public class GxWebSession : IGxSession
   {
      readonly HttpSessionState session;
      readonly Dictionary<string, string> values = new Dictionary<string, string>();

      public GxWebSession( HttpSessionState session )
      {
         this.session = session;
      }

      public string Get( string key )
      {
         string value;
         if (session == null)
            return values.TryGetValue(key, out value) ? value : "";
         return (session[key] as string) ?? "";
      }

      public void Set( string key, string value )
      {
         if (session == null)
            values[key] = value;
         else
            session[key] = value;
      }
   }

   public abstract class GXHttpHandler : IHttpHandler, IRequiresSessionState
   {
      const string AjaxKeySession = "GX_AJAX_KEY";
      protected internal IGxContext context;
      public bool IsMain;
      protected bool isStatic;
      bool ajaxCallMode;
      string[] parms;
      int nextPar;
      readonly Dictionary<string, string> changedPostValues = new Dictionary<string, string>();
      readonly Dictionary<string, string> savedFiles = new Dictionary<string, string>();

      public msglist GX_msglist { get { return context.GX_msglist; } }
      public bool IsReusable { get { return false; } }

      public virtual void initialize( ) { }
      public abstract void webExecute( );
      protected virtual void createObjects( ) { }

      /* A page that returns goes back to the page that opened it: that address is kept for it. */
      public void ProcessRequest( HttpContext httpContext )
      {
         HttpRequest request = httpContext.Request;
         if (request.HttpMethod == "GET" && request.UrlReferrer != null && request.UrlReferrer.AbsolutePath != request.Path && httpContext.Session != null)
            httpContext.Session["GX_RETURN:" + request.Path] = request.UrlReferrer.ToString();
         try
         {
            webExecute();
         }
         finally
         {
            context.CloseConnections();
         }
      }

      protected object getParm( Object[] obj, int idx ) { return obj[idx]; }
      /* Output goes straight to the response, which System.Web sends when the request ends. */
      protected void flushBuffer( ) { }
      protected void enableOutput( ) { context.OutputEnabled = true; }
      protected void disableOutput( ) { context.OutputEnabled = false; }

      /* The page's parameters: the query string split at commas. */
      protected string GetNextPar( )
      {
         if (parms == null)
         {
            string query = context.HttpContext == null ? "" : context.HttpContext.Request.Url.Query.TrimStart('?');
            parms = query.Length == 0 ? new string[0] : query.Split(',').Select(p => HttpUtility.UrlDecode(p)).ToArray();
         }
         return nextPar < parms.Length ? parms[nextPar++] : "";
      }

      HttpRequest Request { get { return context.HttpContext.Request; } }

      HttpPostedFile PostedFile( string name )
      {
         HttpPostedFile file = context.HttpContext == null ? null : Request.Files[name];
         return file == null || String.IsNullOrEmpty(file.FileName) ? null : file;
      }

      /* A posted value; for a file input, the file saved in the site's temporary storage. */
      protected string cgiGet( string name )
      {
         string value;
         if (changedPostValues.TryGetValue(name, out value))
            return value;
         HttpPostedFile file = PostedFile(name);
         if (file != null)
         {
            if (!savedFiles.TryGetValue(name, out value))
            {
               value = DataStoreProvider.NewBlobFile(context);
               file.SaveAs(value);
               savedFiles[name] = value;
            }
            return value;
         }
         return context.HttpContext == null ? "" : Request.Form[name] ?? "";
      }

      protected string CGIGetFileName( string name )
      {
         HttpPostedFile file = PostedFile(name);
         return file == null ? "" : Path.GetFileNameWithoutExtension(file.FileName);
      }

      protected string CGIGetFileType( string name )
      {
         HttpPostedFile file = PostedFile(name);
         return file == null ? "" : Path.GetExtension(file.FileName).TrimStart('.');
      }

      protected void ChangePostValue( string name, string value ) { changedPostValues[name] = value; }
      protected void DeletePostValue( string name ) { changedPostValues[name] = ""; }

      protected string formatLink( string link ) { return context.convertURL(link); }
      protected string UrlEncode( string s ) { return HttpUtility.UrlEncode(s); }

      protected void setAjaxCallMode( ) { ajaxCallMode = true; }
      protected bool isAjaxCallMode( ) { return ajaxCallMode; }
      protected void setAjaxEventMode( ) { context.setAjaxRequest(); }

      string AjaxKey( )
      {
         IGxSession session = context.GetSession();
         if (String.IsNullOrEmpty(session.Get(AjaxKeySession)))
            session.Set(AjaxKeySession, Crypto.GetEncryptionKey());
         return session.Get(AjaxKeySession);
      }

      /* The page hands its client the session's AJAX key; the client sends it back in the
         GX-Ajax-Key header. A background call without it is refused with 401. */
      protected void SendAjaxEncryptionKey( )
      {
         GxWebStd.gx_hidden_field(context, AjaxKeySession, AjaxKey());
      }

      protected bool IsValidAjaxCall( bool insideAjaxCall )
      {
         if (!insideAjaxCall || Request.Headers["GX-Ajax-Key"] == AjaxKey())
            return true;
         context.HttpContext.Response.StatusCode = 401;
         context.HttpContext.Response.StatusDescription = "Invalid AJAX call";
         return false;
      }

      /* A parameter encrypted with the session's AJAX key is read in clear. */
      protected string DecryptAjaxCall( string encrypted )
      {
         string clear = Crypto.Decrypt64(encrypted, AjaxKey());
         return String.IsNullOrEmpty(clear) ? encrypted : clear;
      }

      /* Calls the page's public method of that name with the request's next parameters. */
      protected void dyncall( string methodName )
      {
         MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
         if (method == null)
            throw new HttpException(404, methodName);
         object[] args = method.GetParameters().Select(p => Convert.ChangeType(NumberOrText(GetNextPar(), p.ParameterType), p.ParameterType)).ToArray();
         method.Invoke(this, args);
      }

      static object NumberOrText( string value, Type type )
      {
         return type == typeof(string) ? (object)value : NumberUtil.Val(value, ".");
      }

      protected void AddStyleSheetFile( string src, string query ) { context.AddStyleSheetFile(src, query); }
      protected void AddThemeStyleSheetFile( string folder, string src, string query ) { context.AddStyleSheetFile(folder + src, query); }

      /* This page has no web components, and its state travels in its hidden fields. */
      protected void SendComponentObjects( ) { }
      protected void SendServerCommands( ) { }
      protected void SendState( ) { }
   }

   public abstract class GXDataArea : GXHttpHandler
   {
      public abstract short ExecuteStartEvent( );
      public abstract void DispatchEvents( );
      public abstract void RenderHtmlHeaders( );
      public abstract void RenderHtmlOpenForm( );
      public abstract void RenderHtmlContent( );
      public abstract void RenderHtmlCloseForm( );
      public abstract bool HasEnterEvent( );
      public abstract string GetPgmname( );
      public abstract string GetPgmdesc( );
      public abstract GXWebForm GetForm( );
      public abstract string GetSelfLink( );
      public abstract void initialize_properties( );
   }

   /* A master page: runs its data area's start event and events, then draws the page with its
      frame (RenderHtmlContent) around the data area. */
   public abstract class GXMasterPage : GXHttpHandler
   {
      protected GXDataArea DataArea;

      public void setDataArea( GXDataArea dataArea, bool isModal )
      {
         DataArea = dataArea;
      }

      public abstract void master_styles( );
      public abstract void RenderHtmlContent( );

      public override void webExecute( )
      {
         if (DataArea.ExecuteStartEvent() != 0)
            return;
         DataArea.DispatchEvents();
         if (DataArea.context.isAjaxRequest())
            return;
         DataArea.RenderHtmlHeaders();
         DataArea.RenderHtmlOpenForm();
         RenderHtmlContent();
         DataArea.RenderHtmlCloseForm();
         context.WriteHtmlTextNl("</body>");
         context.WriteHtmlTextNl("</html>");
      }

      /* The data area's messages, where the frame shows them. */
      protected void RenderMessages( )
      {
         context.WriteHtmlText("<div id=\"gxErrorViewer\" class=\"ErrorViewer\">");
         foreach (msglist.Item item in DataArea.context.GX_msglist.Items)
            context.WriteHtmlText("<span class=\"" + (item.type == 1 ? "gx-error-message" : "gx-warning-message") + "\">" + HttpUtility.HtmlEncode(item.text) + "</span><br/>");
         context.WriteHtmlTextNl("</div>");
      }
   }

   public class GxKeyValueList
   {
      public readonly List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();

      public void addItem( string key, string value, int idx )
      {
         Items.Add(new KeyValuePair<string, string>(key, value));
      }
   }

   public class GXWebForm
   {
      public GXWebForm( )
      {
         Meta = new GxKeyValueList();
         Metaequiv = new GxKeyValueList();
         Jscriptsrc = new GxUnknownObjectCollection();
      }

      public GxKeyValueList Meta { get; private set; }
      public GxKeyValueList Metaequiv { get; private set; }
      public GxUnknownObjectCollection Jscriptsrc { get; private set; }
      public string Caption { get; set; }
      public string Headerrawhtml { get; set; }
      public string Background { get; set; }
      public int Backcolor { get; set; }
      public string Internalname { get; set; }
   }

   /* HTML of the page and its controls. Values are HTML-encoded; disabled inputs are read-only,
      so that they are still posted. */
   public static class GxWebStd
   {
      static string Enc( string s ) { return HttpUtility.HtmlAttributeEncode(s ?? ""); }

      static string Attr( string name, string value )
      {
         return String.IsNullOrEmpty(value) ? "" : " " + name + "=\"" + Enc(value) + "\"";
      }

      static string Common( string id, string cls, string style, int visible, string events )
      {
         return Attr("id", id) + Attr("class", cls) + Attr("style", (style ?? "") + (visible == 0 ? "display:none;" : "")) + (String.IsNullOrEmpty(events) ? "" : " " + events);
      }

      /* onclick for a control that sends a server event. */
      static string OnClick( string jsonclick, string eventName )
      {
         string click = (jsonclick ?? "") + (String.IsNullOrEmpty(eventName) ? "" : "gx.evt.execEvt('', false, '" + eventName + "', this);");
         return click.Length == 0 ? "" : "onclick=\"" + Enc(click) + "\"";
      }

      public static void gx_html_headers( IGxContext context, int type, string cssFile, string title, GxKeyValueList meta, GxKeyValueList metaequiv )
      {
         context.WriteHtmlTextNl("<!DOCTYPE html>");
         context.WriteHtmlTextNl("<html>");
         context.WriteHtmlTextNl("<head>");
         context.WriteHtmlTextNl("<meta charset=\"utf-8\"/>");
         foreach (KeyValuePair<string, string> m in meta.Items)
            context.WriteHtmlTextNl("<meta" + Attr("name", m.Key) + Attr("content", m.Value) + "/>");
         foreach (KeyValuePair<string, string> m in metaequiv.Items)
            context.WriteHtmlTextNl("<meta" + Attr("http-equiv", m.Key) + Attr("content", m.Value) + "/>");
      }

      /* Headers of a background answer: never cached. */
      public static void set_html_headers( IGxContext context, int type, string cssFile, string title )
      {
         context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
      }

      /* Sends the user to context.wjLoc, or back to the page that opened this one when the page returns. */
      public static bool gx_redirect( IGxContext context )
      {
         string url = context.wjLoc;
         if (String.IsNullOrEmpty(url) && context.nUserReturn == 1 && context.HttpContext != null && context.HttpContext.Session != null)
            url = context.HttpContext.Session["GX_RETURN:" + context.HttpContext.Request.Path] as string;
         if (String.IsNullOrEmpty(url))
            return false;
         context.Redirect(url);
         return true;
      }

      /* A hidden field of the form, or of the grid row being sent. */
      public static void gx_hidden_field( IGxContext context, string name, string value )
      {
         if (context.httpAjaxContext.SendingRow != null)
            context.httpAjaxContext.SendingRow.Hidden[name] = value;
         else
            context.WriteHtmlTextNl("<input type=\"hidden\"" + Attr("name", name) + Attr("id", name) + " value=\"" + Enc(value) + "\"/>");
      }

      public static void gx_table_start( IGxContext context, string id, string cls, string style, int visible )
      {
         context.WriteHtmlTextNl("<table" + Common(id, cls, style, visible, "") + ">");
      }

      public static void gx_group_start( IGxContext context, string id, string caption, string cls, string style )
      {
         context.WriteHtmlTextNl("<fieldset" + Common(id, cls, style, 1, "") + "><legend>" + HttpUtility.HtmlEncode(caption) + "</legend>");
      }

      public static void gx_group_end( IGxContext context )
      {
         context.WriteHtmlTextNl("</fieldset>");
      }

      public static void gx_label_ctrl( IGxContext context, string id, string caption, string jsonclick, string cls, string style, int visible )
      {
         context.WriteHtmlText("<span" + Common(id, cls, style, visible, OnClick(jsonclick, "")) + ">" + HttpUtility.HtmlEncode(caption) + "</span>");
      }

      public static void gx_single_line_edit( IGxContext context, string id, string value, string tags, string jsonclick, string cls, string style, int visible, int enabled, int length, string align )
      {
         context.WriteHtmlText("<input type=\"text\"" + Attr("name", id) + Common(id, enabled == 0 ? "Readonly" + cls : cls, "text-align:" + align + ";" + style, visible, tags)
            + " value=\"" + Enc(value) + "\"" + (length > 0 ? " maxlength=\"" + length + "\"" : "") + (enabled == 0 ? " readonly" : "") + OnClick(jsonclick, "") + "/>");
      }

      public static void gx_html_textarea( IGxContext context, string id, string value, string tags, string cls, string style, int visible, int enabled, int rows, int cols )
      {
         context.WriteHtmlText("<textarea" + Attr("name", id) + Common(id, enabled == 0 ? "Readonly" + cls : cls, style, visible, tags)
            + " rows=\"" + rows + "\" cols=\"" + cols + "\"" + (enabled == 0 ? " readonly" : "") + ">" + HttpUtility.HtmlEncode(value) + "</textarea>");
      }

      public static void gx_combobox_ctrl1( IGxContext context, GeneXus.WebControls.GXCombobox combo, string id, string value, string tags, string jsonclick, string cls, string style, int visible )
      {
         context.WriteHtmlText("<select" + Attr("name", id) + Common(id, combo.Enabled == 0 ? "Readonly" + cls : cls, style, visible, tags + " " + combo.WebTags) + OnClick(jsonclick, "") + ">");
         foreach (KeyValuePair<string, string> item in combo.Items.Items)
            if (combo.Enabled != 0 || item.Key == value)
               context.WriteHtmlText("<option" + " value=\"" + Enc(item.Key) + "\"" + (item.Key == value ? " selected" : "") + ">" + HttpUtility.HtmlEncode(item.Value) + "</option>");
         context.WriteHtmlText("</select>");
      }

      /* A check box posts "1" when checked; a disabled one posts its value in a hidden field. */
      public static void gx_checkbox_ctrl( IGxContext context, GeneXus.WebControls.GXCheckbox check, string id, string value, string tags, string cls, string style, int visible )
      {
         bool on = value == "1";
         if (check.Enabled == 0)
            context.WriteHtmlText("<input type=\"hidden\"" + Attr("name", id) + " value=\"" + (on ? "1" : "0") + "\"/>");
         context.WriteHtmlText("<input type=\"checkbox\"" + (check.Enabled == 0 ? " disabled" : Attr("name", id)) + Common(id, cls, style, visible, tags + " " + check.WebTags) + " value=\"1\"" + (on ? " checked" : "") + "/>" + HttpUtility.HtmlEncode(check.Caption));
      }

      public static void gx_button_ctrl( IGxContext context, string id, string caption, string type, string jsonclick, string eventName, string cls, int visible, int enabled )
      {
         context.WriteHtmlText("<input" + Attr("type", type) + Attr("name", id) + Common(id, cls, "", visible, OnClick(jsonclick, eventName)) + " value=\"" + Enc(caption) + "\"" + (enabled == 0 ? " disabled" : "") + "/>");
      }

      /* An image button of the toolbar; without the theme's image, a link with the tooltip's text. */
      public static void gx_bitmap( IGxContext context, string id, string src, string tooltip, string jsonclick, string eventName, string cls, int visible, int enabled )
      {
         string attributes = Attr("title", tooltip) + Common(id, enabled == 0 ? cls + "Disabled" : cls, "", visible, enabled == 0 ? "" : OnClick(jsonclick, eventName));
         if (File.Exists(Path.Combine(context.GetPhysicalPath(), src)))
            context.WriteHtmlText("<img" + Attr("src", context.convertURL(src)) + Attr("alt", tooltip) + attributes + "/>");
         else
            context.WriteHtmlText("<a" + attributes + ">" + HttpUtility.HtmlEncode(tooltip) + "</a>");
      }
   }
}

namespace GeneXus.HttpHandlerFactory
{
   /* Maps <name>.aspx to the handler class GeneXus.Programs.<name>. */
   public class HandlerFactory : IHttpHandlerFactory
   {
      public IHttpHandler GetHandler( HttpContext context, string requestType, string url, string pathTranslated )
      {
         Type t = ClassLoader.FindType("GeneXus.Programs." + Path.GetFileNameWithoutExtension(url));
         if (t == null || !typeof(IHttpHandler).IsAssignableFrom(t))
            throw new HttpException(404, "Not found");
         return (IHttpHandler)Activator.CreateInstance(t);
      }

      public void ReleaseHandler( IHttpHandler handler ) { }
   }
}

namespace GeneXus.Programs
{
   /* Sign-in stand-in (the larger application's login is not part of this code):
      signin.aspx?<EmpresaId> keeps in the session the signed-in context that loadcontext reads. */
   public class signin : GeneXus.Http.GXHttpHandler
   {
      public signin( )
      {
         context = new GxContext();
      }

      public override void webExecute( )
      {
         long empresaId = (long)NumberUtil.Val(GetNextPar(), ".");
         context.GetSession().Set("Context", "<Context><EmpresaId>" + empresaId + "</EmpresaId></Context>");
         context.ResponseContentType("text/plain; charset=utf-8");
         context.WriteHtmlText("Sesión iniciada para la empresa " + empresaId);
      }
   }
}
