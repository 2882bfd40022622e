/*
 * Part of a web form for a mail-message record with a grid of attachment rows: it writes the
 * form's closing HTML, resets record fields, sets up control names and defaults, and answers small
 * AJAX requests. RenderHtmlCloseForm puts the key, saved and mode values into hidden fields so the
 * next post brings them back. The InitAll and InitializeNonKey methods clear the message level
 * (0J49) and the attachment level (0J50), and most steps also push the new value into the AJAX
 * response. GX5ASAMAILMENSAJEID0J49, GX6ASAMAILMENSAJEID0J49, gxnrGridmailmensaje_adjuntos_newrow
 * and Valid_Empresaid each write their answer straight to the web response. cleanup closes
 * database cursors and, for the main program only, the connections.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;

namespace GeneXus.Programs
{
	public partial class mailmensaje : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		public override void RenderHtmlCloseForm( )
		{
			// Numbers are converted to decimal, formatted with no decimals and left-trimmed;
			// strings are right-trimmed. Each hidden field is posted back with the form, so these
			// Z-prefixed values come back on the next request.
			GxWebStd.gx_hidden_field( context, "Z1EmpresaId", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z1EmpresaId), 18, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z282MailMensajeId", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z282MailMensajeId), 12, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z283MailMensajeFrom", StringUtil.RTrim( Z283MailMensajeFrom));
			GxWebStd.gx_hidden_field( context, "Z284MailMensajeTo", StringUtil.RTrim( Z284MailMensajeTo));
			// Both date-times use the same TToC layout, with "/" between date parts, ":" between
			// time parts and a space between date and time.
			GxWebStd.gx_hidden_field( context, "Z285MailMensajeFechaHoraEnvio", context.localUtil.TToC( Z285MailMensajeFechaHoraEnvio, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z286MailMensajeFechaHoraRecepcion", context.localUtil.TToC( Z286MailMensajeFechaHoraRecepcion, 10, 8, 0, 0, "/", ":", " "));
			GxWebStd.gx_hidden_field( context, "Z287MailMensajeEntradaSalida", StringUtil.RTrim( Z287MailMensajeEntradaSalida));
			GxWebStd.gx_hidden_field( context, "Z288MailMensajeProcesado", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z288MailMensajeProcesado), 1, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Z289MailMensajeSubject", StringUtil.RTrim( Z289MailMensajeSubject));
			GxWebStd.gx_hidden_field( context, "Z295MailMensajeUniqueId", StringUtil.RTrim( Z295MailMensajeUniqueId));
			GxWebStd.gx_hidden_field( context, "Z442MailMensajeRefInterna", StringUtil.RTrim( Z442MailMensajeRefInterna));
			GxWebStd.gx_hidden_field( context, "Z307MailMensajeError", StringUtil.RTrim( Z307MailMensajeError));
			GxWebStd.gx_hidden_field( context, "Z326MailMensajeErrorBool", StringUtil.LTrim( StringUtil.NToC( (decimal)(Z326MailMensajeErrorBool), 1, 0, ",", "")));
			// IsConfirmed, IsModified and the mode travel as hidden fields, so the form's state
			// lasts across posts without being stored on the server.
			GxWebStd.gx_hidden_field( context, "IsConfirmed", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsConfirmed), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "IsModified", StringUtil.LTrim( StringUtil.NToC( (decimal)(IsModified), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "Mode", StringUtil.RTrim( Gx_mode));
			// The grid row count is taken from nGXsfl_99_idx, the current row index, and not from
			// a separate counter.
			GxWebStd.gx_hidden_field( context, "nRC_Gridmailmensaje_adjuntos", StringUtil.LTrim( StringUtil.NToC( (decimal)(nGXsfl_99_idx), 4, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vEMPRESAID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7EmpresaId), 18, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vMAILMENSAJEID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV8MailMensajeId), 12, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "vGXBSCREEN", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gx_BScreen), 1, 0, ",", "")));
			GxWebStd.gx_hidden_field( context, "MAILMENSAJEUNIQUEID", StringUtil.RTrim( A295MailMensajeUniqueId));
			GxWebStd.gx_hidden_field( context, "MAILMENSAJEREFINTERNA", StringUtil.RTrim( A442MailMensajeRefInterna));
			GxWebStd.gx_hidden_field( context, "vPGMNAME", StringUtil.RTrim( AV15Pgmname));
			GxWebStd.gx_hidden_field( context, "vMODE", StringUtil.RTrim( Gx_mode));
			// The boolean attachment flag is sent as text through StringUtil.BoolToStr, not as a
			// number like the other flags.
			GxWebStd.gx_hidden_field( context, "MAILMENSAJEBODYATTACHMENTFILEP", StringUtil.BoolToStr( A356MailMensajeBodyAttachmentFileP));
			GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
			// The encryption key, component objects, server commands and state must be written
			// before the closing form tag, so that they end up inside the form.
			SendAjaxEncryptionKey();
			SendComponentObjects();
			SendServerCommands();
			SendState();
			context.WriteHtmlTextNl( "</form>") ;
			// Scripts are added only after the form is closed.
			include_jscripts( ) ;
		}

		/// <summary>
		/// Runs standaloneStartup, then returns 1 when the request is an AJAX call and 0 otherwise;
		/// the value is also kept in gxajaxcallmode.
		/// </summary>
		public override short ExecuteStartEvent( )
		{
			standaloneStartup( ) ;
			gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
			return gxajaxcallmode ;
		}

		public override void RenderHtmlContent( )
		{
			Draw();
		}

		public override void DispatchEvents( )
		{
			Process();
		}

		public override bool HasEnterEvent( )
		{
			return true;
		}

		public override string GetPgmname( )
		{
			return "MailMensaje";
		}

		public override string GetPgmdesc( )
		{
			return "Mail Mensaje";
		}

		public override GXWebForm GetForm( )
		{
			return Form ;
		}

		public override string GetSelfLink( )
		{
			// Builds a URL to this page whose query string holds the right-trimmed mode, the
			// company id and the message id, each URL-encoded and separated by commas; for mode
			// "UPD", company 3 and message 42 the query part is "UPD,3,42".
			return formatLink("mailmensaje.aspx")+"?"+UrlEncode(StringUtil.RTrim(Gx_mode)) + "," + UrlEncode("" +AV7EmpresaId) + "," + UrlEncode("" +AV8MailMensajeId);
		}

		/// <summary>
		/// Clears every non-key message field and echoes each one through ajax_rsp_assign_attri, so
		/// that an AJAX client sees the cleared values. Strings become "", both date-times become
		/// DateTime.MinValue, and the numeric flags become 0.
		/// </summary>
		protected void InitializeNonKey0J49( )
		{
			A283MailMensajeFrom = "";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A283MailMensajeFrom", A283MailMensajeFrom);
			A284MailMensajeTo = "";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A284MailMensajeTo", A284MailMensajeTo);
			A285MailMensajeFechaHoraEnvio = (DateTime)(DateTime.MinValue);
			// Date-times go to the AJAX client in a TToC layout that differs from the one used for
			// the hidden fields in RenderHtmlCloseForm.
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A285MailMensajeFechaHoraEnvio", context.localUtil.TToC( A285MailMensajeFechaHoraEnvio, 8, 5, 0, 3, "/", ":", " "));
			A286MailMensajeFechaHoraRecepcion = (DateTime)(DateTime.MinValue);
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A286MailMensajeFechaHoraRecepcion", context.localUtil.TToC( A286MailMensajeFechaHoraRecepcion, 8, 5, 0, 3, "/", ":", " "));
			A287MailMensajeEntradaSalida = "";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A287MailMensajeEntradaSalida", A287MailMensajeEntradaSalida);
			A289MailMensajeSubject = "";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A289MailMensajeSubject", A289MailMensajeSubject);
			A290MailMensajeBodyHTML = "";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A290MailMensajeBodyHTML", A290MailMensajeBodyHTML);
			A295MailMensajeUniqueId = "";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A295MailMensajeUniqueId", A295MailMensajeUniqueId);
			A442MailMensajeRefInterna = "";
			// MailMensajeRefInterna is the only field here with a null flag, and that flag is set
			// back to false together with the value.
			n442MailMensajeRefInterna = false;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A442MailMensajeRefInterna", A442MailMensajeRefInterna);
			A307MailMensajeError = "";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A307MailMensajeError", A307MailMensajeError);
			A326MailMensajeErrorBool = 0;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A326MailMensajeErrorBool", StringUtil.Str( (decimal)(A326MailMensajeErrorBool), 1, 0));
			// Convert.ToInt16(false) is 0, so the processed flag starts at 0 like the error flag.
			A288MailMensajeProcesado = (short)(Convert.ToInt16(false));
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A288MailMensajeProcesado", StringUtil.Str( (decimal)(A288MailMensajeProcesado), 1, 0));
		}

		/// <summary>
		/// Zeroes both key fields, company and message id, and then clears the rest through
		/// InitializeNonKey0J49, so a full reset always includes the non-key fields.
		/// </summary>
		protected void InitAll0J49( )
		{
			A1EmpresaId = 0;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
			A282MailMensajeId = 0;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
			InitializeNonKey0J49( ) ;
		}

		protected void StandaloneModalInsert( )
		{
			// On insert, the processed flag is set from i288MailMensajeProcesado instead of
			// keeping whatever value is current.
			A288MailMensajeProcesado = i288MailMensajeProcesado;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A288MailMensajeProcesado", StringUtil.Str( (decimal)(A288MailMensajeProcesado), 1, 0));
		}

		/// <summary>
		/// Attachment-level reset. Only the boolean flag is echoed to the AJAX client; the file,
		/// type and name strings are cleared on the server only.
		/// </summary>
		protected void InitializeNonKey0J50( )
		{
			A292MailMensajeBodyAttachmentFile = "";
			A356MailMensajeBodyAttachmentFileP = false;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A356MailMensajeBodyAttachmentFileP", StringUtil.BoolToStr( A356MailMensajeBodyAttachmentFileP));
			A294MailMensajeBodyAttachmentFileT = "";
			A293MailMensajeBodyAttachmentFileN = "";
		}

		/// <summary>
		/// Zeroes the attachment id and then clears the attachment's other fields.
		/// </summary>
		protected void InitAll0J50( )
		{
			A291MailMensajeBodyAttachmentId = 0;
			InitializeNonKey0J50( ) ;
		}

		protected void StandaloneModalInsert0J50( )
		{
		}

		/// <summary>
		/// Adds the calendar and theme stylesheets, then registers every script listed in
		/// Form.Jscriptsrc. The loop counts from 1 up to and including Count, because the
		/// collection's Item is read with 1-based positions.
		/// </summary>
		protected void define_styles( )
		{
			AddStyleSheetFile("calendar-system.css", "?1346380");
			AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?19362921");
			idxLst = 1;
			while ( idxLst <= Form.Jscriptsrc.Count )
			{
				context.AddJavascriptSource(StringUtil.RTrim( ((String)Form.Jscriptsrc.Item(idxLst))), "?20216282091518");
				idxLst = (int)(idxLst+1);
			}
		}

		protected void include_jscripts( )
		{
			// The two shared scripts carry a query string taken from GetBuildNumber, while the
			// page's own script carries a fixed query string.
			context.AddJavascriptSource("messages.spa.js", "?"+context.GetBuildNumber( 80183));
			context.AddJavascriptSource("gxdec.js", "?"+context.GetBuildNumber( 80183));
			context.AddJavascriptSource("mailmensaje.js", "?20216282091518");
		}

		/// <summary>
		/// Sets the enabled state of three attachment columns back to their def-prefixed stored
		/// values, so one row's changes do not carry over to the next row.
		/// </summary>
		protected void init_level_properties50( )
		{
			edtMailMensajeBodyAttachmentFileT_Enabled = defedtMailMensajeBodyAttachmentFileT_Enabled;
			edtMailMensajeBodyAttachmentFileN_Enabled = defedtMailMensajeBodyAttachmentFileN_Enabled;
			edtMailMensajeBodyAttachmentId_Enabled = defedtMailMensajeBodyAttachmentId_Enabled;
		}

		/// <summary>
		/// Gives each control field its HTML id. Other code, such as Valid_Empresaid when it sets
		/// the focus, refers to controls by these ids.
		/// </summary>
		protected void init_default_properties( )
		{
			imgBtn_first_Internalname = "BTN_FIRST";
			imgBtn_first_separator_Internalname = "BTN_FIRST_SEPARATOR";
			imgBtn_previous_Internalname = "BTN_PREVIOUS";
			imgBtn_previous_separator_Internalname = "BTN_PREVIOUS_SEPARATOR";
			imgBtn_next_Internalname = "BTN_NEXT";
			imgBtn_next_separator_Internalname = "BTN_NEXT_SEPARATOR";
			imgBtn_last_Internalname = "BTN_LAST";
			imgBtn_last_separator_Internalname = "BTN_LAST_SEPARATOR";
			imgBtn_select_Internalname = "BTN_SELECT";
			imgBtn_select_separator_Internalname = "BTN_SELECT_SEPARATOR";
			imgBtn_enter2_Internalname = "BTN_ENTER2";
			imgBtn_enter2_separator_Internalname = "BTN_ENTER2_SEPARATOR";
			imgBtn_cancel2_Internalname = "BTN_CANCEL2";
			imgBtn_cancel2_separator_Internalname = "BTN_CANCEL2_SEPARATOR";
			imgBtn_delete2_Internalname = "BTN_DELETE2";
			imgBtn_delete2_separator_Internalname = "BTN_DELETE2_SEPARATOR";
			divSectiontoolbar_Internalname = "SECTIONTOOLBAR";
			tblTabletoolbar_Internalname = "TABLETOOLBAR";
			edtEmpresaId_Internalname = "EMPRESAID";
			edtMailMensajeId_Internalname = "MAILMENSAJEID";
			tblTablecampos_Internalname = "TABLECAMPOS";
			lblTextblockmailmensajefrom_Internalname = "TEXTBLOCKMAILMENSAJEFROM";
			edtMailMensajeFrom_Internalname = "MAILMENSAJEFROM";
			lblTextblockmailmensajeto_Internalname = "TEXTBLOCKMAILMENSAJETO";
			edtMailMensajeTo_Internalname = "MAILMENSAJETO";
			lblTextblockmailmensajefechahoraenvio_Internalname = "TEXTBLOCKMAILMENSAJEFECHAHORAENVIO";
			edtMailMensajeFechaHoraEnvio_Internalname = "MAILMENSAJEFECHAHORAENVIO";
			lblTextblockmailmensajefechahorarecepcion_Internalname = "TEXTBLOCKMAILMENSAJEFECHAHORARECEPCION";
			edtMailMensajeFechaHoraRecepcion_Internalname = "MAILMENSAJEFECHAHORARECEPCION";
			lblTextblockmailmensajeentradasalida_Internalname = "TEXTBLOCKMAILMENSAJEENTRADASALIDA";
			cmbMailMensajeEntradaSalida_Internalname = "MAILMENSAJEENTRADASALIDA";
			lblTextblockmailmensajeprocesado_Internalname = "TEXTBLOCKMAILMENSAJEPROCESADO";
			chkMailMensajeProcesado_Internalname = "MAILMENSAJEPROCESADO";
			lblTextblockmailmensajesubject_Internalname = "TEXTBLOCKMAILMENSAJESUBJECT";
			edtMailMensajeSubject_Internalname = "MAILMENSAJESUBJECT";
			lblTextblockmailmensajebodyhtml_Internalname = "TEXTBLOCKMAILMENSAJEBODYHTML";
			edtMailMensajeBodyHTML_Internalname = "MAILMENSAJEBODYHTML";
			lblTextblockmailmensajebodyhtml2_Internalname = "TEXTBLOCKMAILMENSAJEBODYHTML2";
			edtMailMensajeError_Internalname = "MAILMENSAJEERROR";
			lblTextblockmailmensajebodyhtml3_Internalname = "TEXTBLOCKMAILMENSAJEBODYHTML3";
			chkMailMensajeErrorBool_Internalname = "MAILMENSAJEERRORBOOL";
			lblTitleadjuntos_Internalname = "TITLEADJUNTOS";
			tblTable3_Internalname = "TABLE3";
			tblTable2_Internalname = "TABLE2";
			bttBtn_enter_Internalname = "BTN_ENTER";
			bttBtn_cancel_Internalname = "BTN_CANCEL";
			bttBtn_delete_Internalname = "BTN_DELETE";
			tblTable1_Internalname = "TABLE1";
			grpGroupdata_Internalname = "GROUPDATA";
			tblTablemain_Internalname = "TABLEMAIN";
			Form.Internalname = "TEXTBLOCKMAILMENSAJEFROM";
			subGridmailmensaje_adjuntos_Internalname = "GRIDMAILMENSAJE_ADJUNTOS";
		}

		/// <summary>
		/// Must run after init_default_properties, which it calls first, because later code relies
		/// on the internal names. It then sets the form caption, a white background and the default
		/// visibility and enabled flags.
		/// </summary>
		public override void initialize_properties( )
		{
			init_default_properties( ) ;
			Form.Headerrawhtml = "";
			Form.Background = "";
			Form.Backcolor = (int)(0xFFFFFF);
			Form.Caption = "Mail Mensaje";
			edtMailMensajeBodyAttachmentFileT_Jsonclick = "";
			edtMailMensajeBodyAttachmentFileN_Jsonclick = "";
			edtMailMensajeBodyAttachmentFile_Jsonclick = "";
			edtMailMensajeBodyAttachmentFile_Parameters = "";
			edtMailMensajeBodyAttachmentFile_Contenttype = "";
			edtMailMensajeBodyAttachmentId_Jsonclick = "";
			subGridmailmensaje_adjuntos_Class = "Grid";
			edtMailMensajeBodyAttachmentFile_Filename = "";
			edtMailMensajeBodyAttachmentFile_Filetype = "";
			imgBtn_delete2_separator_Visible = 1;
			imgBtn_delete2_Enabled = 1;
			imgBtn_delete2_Visible = 1;
			imgBtn_cancel2_separator_Visible = 1;
			imgBtn_cancel2_Visible = 1;
			imgBtn_enter2_separator_Visible = 1;
			imgBtn_enter2_Enabled = 1;
			imgBtn_enter2_Visible = 1;
			imgBtn_select_separator_Visible = 1;
			imgBtn_select_Visible = 1;
			imgBtn_last_separator_Visible = 1;
			imgBtn_last_Visible = 1;
			imgBtn_next_separator_Visible = 1;
			imgBtn_next_Visible = 1;
			imgBtn_previous_separator_Visible = 1;
			imgBtn_previous_Visible = 1;
			imgBtn_first_separator_Visible = 1;
			imgBtn_first_Visible = 1;
			edtMailMensajeId_Jsonclick = "";
			edtMailMensajeId_Enabled = 1;
			edtEmpresaId_Jsonclick = "";
			edtEmpresaId_Enabled = 1;
			tblTablecampos_Visible = 1;
			subGridmailmensaje_adjuntos_Allowcollapsing = 0;
			subGridmailmensaje_adjuntos_Allowselection = 0;
			// The attachment id, type and name columns start disabled, while the attachment file
			// column stays enabled.
			edtMailMensajeBodyAttachmentFileT_Enabled = 0;
			edtMailMensajeBodyAttachmentFileN_Enabled = 0;
			edtMailMensajeBodyAttachmentFile_Enabled = 1;
			edtMailMensajeBodyAttachmentId_Enabled = 0;
			subGridmailmensaje_adjuntos_Backcolorstyle = 2;
			chkMailMensajeErrorBool.Enabled = 1;
			edtMailMensajeError_Enabled = 1;
			edtMailMensajeBodyHTML_Enabled = 1;
			edtMailMensajeSubject_Enabled = 1;
			chkMailMensajeProcesado.Enabled = 1;
			cmbMailMensajeEntradaSalida_Jsonclick = "";
			cmbMailMensajeEntradaSalida.Enabled = 1;
			edtMailMensajeFechaHoraRecepcion_Jsonclick = "";
			edtMailMensajeFechaHoraRecepcion_Enabled = 1;
			edtMailMensajeFechaHoraEnvio_Jsonclick = "";
			edtMailMensajeFechaHoraEnvio_Enabled = 1;
			edtMailMensajeTo_Jsonclick = "";
			edtMailMensajeTo_Enabled = 1;
			edtMailMensajeFrom_Jsonclick = "";
			edtMailMensajeFrom_Enabled = 1;
			bttBtn_delete_Visible = 1;
			bttBtn_cancel_Visible = 1;
			bttBtn_enter_Visible = 1;
			chkMailMensajeErrorBool.Caption = "";
			chkMailMensajeProcesado.Caption = "";
			GX_msglist.DisplayMode = 1;
		}

		protected void dynload_actions( )
		{
		}

		/// <summary>
		/// Either branch leaves A282MailMensajeId equal to the argument, zero included. The reply
		/// is a JavaScript array literal whose inner array holds the id, with "." as the decimal
		/// point, followed by the constant 101.
		/// </summary>
		protected void GX5ASAMAILMENSAJEID0J49( long AV8MailMensajeId )
		{
			if ( (0==AV8MailMensajeId) )
			{
				A282MailMensajeId = 0;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
			}
			else
			{
				A282MailMensajeId = AV8MailMensajeId;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			context.GX_webresponse.AddString("new Array( new Array(");
			// EncodeJSConstant is applied to the id before it is placed inside double quotes in
			// the script text.
			context.GX_webresponse.AddString("\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A282MailMensajeId), 12, 0, ".", "")))+"\"");
			context.GX_webresponse.AddString(")");
			context.GX_webresponse.AddString(",");
			context.GX_webresponse.AddString(""+"101");
			context.GX_webresponse.AddString(")");
		}

		/// <summary>
		/// Gives a message id only in "INS" mode; in any other mode the current A282MailMensajeId
		/// is sent back unchanged, in the same array format as GX5ASAMAILMENSAJEID0J49.
		/// </summary>
		protected void GX6ASAMAILMENSAJEID0J49( string Gx_mode ,
		                                        long A1EmpresaId )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				/* Using cursor T000J28 */
				pr_default.execute(23, new Object[] {A1EmpresaId});
				if ( (pr_default.getStatus(23) == 101) )
				{
					// The procedure returns its result through the out parameter GXt_int1, which
					// is seeded from the current id and then copied into A282MailMensajeId.
					GXt_int1 = A282MailMensajeId;
					new prcgetnextmailmensajeid(context ).execute( A1EmpresaId, out  GXt_int1) ;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
					A282MailMensajeId = GXt_int1;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
				}
				else
				{
					A282MailMensajeId = 1;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
				}
				// Cursor 23 is closed here in every insert path, because CloseOpenCursors does not
				// close it.
				pr_default.close(23);
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			context.GX_webresponse.AddString("new Array( new Array(");
			context.GX_webresponse.AddString("\""+GXUtil.EncodeJSConstant( StringUtil.LTrim( StringUtil.NToC( (decimal)(A282MailMensajeId), 12, 0, ".", "")))+"\"");
			context.GX_webresponse.AddString(")");
			context.GX_webresponse.AddString(",");
			context.GX_webresponse.AddString(""+"101");
			context.GX_webresponse.AddString(")");
		}

		/// <summary>
		/// Writes grid rows starting at the given row number, in insert mode, and then adds the
		/// grid container as JavaScript source. The four control names get the current row suffix
		/// before the first SendRow0J50 call.
		/// </summary>
		protected void gxnrGridmailmensaje_adjuntos_newrow( short nRC_Gridmailmensaje_adjuntos ,
		                                                    short nGXsfl_99_idx ,
		                                                    string sGXsfl_99_idx )
		{
			GxWebStd.set_html_headers( context, 0, "", "");
			Gx_mode = "INS";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
			edtMailMensajeBodyAttachmentId_Internalname = "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx;
			edtMailMensajeBodyAttachmentFile_Internalname = "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx;
			edtMailMensajeBodyAttachmentFileN_Internalname = "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx;
			edtMailMensajeBodyAttachmentFileT_Internalname = "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx;
			while ( nGXsfl_99_idx <= nRC_Gridmailmensaje_adjuntos )
			{
				SendRow0J50( ) ;
				// Moves to the next row. On the last page, when the next number would go past
				// Recordsperpage, the row number goes back to 1: with 10 rows per page, row 10 is
				// followed by row 1.
				nGXsfl_99_idx = (short)(((subGridmailmensaje_adjuntos_Islastpage==1)&&(nGXsfl_99_idx+1>subGridmailmensaje_adjuntos_Recordsperpage( )) ? 1 : nGXsfl_99_idx+1));
				// The suffix is the row number padded to four digits with zeros, so row 7 becomes
				// "0007". SubsflControlProps_992 then applies that suffix to the row controls.
				sGXsfl_99_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( (decimal)(nGXsfl_99_idx), 4, 0)), 4, "0");
				SubsflControlProps_992( ) ;
			}
			context.GX_webresponse.AddString(Gridmailmensaje_adjuntosContainer.ToJavascriptSource());
			/* End function gxnrGridmailmensaje_adjuntos_newrow */
		}

		/// <summary>
		/// Checks the company id through cursor 22. On status 101 it adds a "ForeignKeyNotFound"
		/// message, sets AnyError and moves the focus to the company field. Either way the message
		/// list is sent back as JSON.
		/// </summary>
		public void Valid_Empresaid( long GX_Parm1 )
		{
			A1EmpresaId = GX_Parm1;
			pr_default.execute(22, new Object[] {A1EmpresaId});
			if ( (pr_default.getStatus(22) == 101) )
			{
				GX_msglist.addItem("No existe 'Empresa'.", "ForeignKeyNotFound", 1, "EMPRESAID");
				AnyError = 1;
				GX_FocusControl = edtEmpresaId_Internalname;
			}
			// Cursor 22 is closed on both paths, so a later validation call can run it again.
			pr_default.close(22);
			dynload_actions( ) ;
			/*  Sending validation outputs */
			isValidOutput.Add(GX_msglist.ToJavascriptSource());
			context.GX_webresponse.AddString(isValidOutput.ToJSonString());
			// The content type is set to application/json after the body is written; the value
			// returned here goes to wbTemp.
			wbTemp = context.ResponseContentType( "application/json") ;
		}

		/// <summary>
		/// Flushes the output buffer, then closes the cursors. Connections are closed only when
		/// IsMain is true, so a nested call leaves the caller's connections open.
		/// </summary>
		public void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
			// Closes cursors 21, 14, 9, 8 and 22. Cursor 23 is closed inside
			// GX6ASAMAILMENSAJEID0J49 instead.
			pr_default.close(21);
			pr_default.close(14);
			pr_default.close(9);
			pr_default.close(8);
			pr_default.close(22);
		}

	}
}
