/*
 * Serves a web page for one mail message record, identified by a company id and a message id. A
 * request enters through webExecute, which creates the controls on the first run and then calls
 * INITENV and INITTRN. INITTRN reads the first request parameter and either sends an AJAX call to
 * its handler and returns, or takes the parameter as the mode and reads the two keys. Unless an
 * error was flagged or AJAX call mode was set, the master page then runs with this object as its
 * data area. The fields GxWebError, Gx_mode, AV7EmpresaId, AV8MailMensajeId and A1EmpresaId carry
 * state between these steps.
 */
namespace GeneXus.Programs {
   using System;
   using GeneXus.Application;
   using GeneXus.Metadata;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Utils;
   using GeneXus.Http;
   using GeneXus.WebControls;
   using GeneXus.Encryption;
   public partial class mailmensaje : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Runs before INITTRN on every request. When GxWebError is already set it returns at once;
      /// otherwise it does nothing.
      /// </summary>
      protected void INITENV( )
      {
         if ( GxWebError != 0 )
         {
            return  ;
         }
      }

      /// <summary>
      /// Parses the request parameters that set the page's mode and keys, and prepares the session
      /// cookie and the controls. webExecute calls it after INITENV. Each AJAX branch that returns
      /// leaves GxWebError at 0 on success and at 1 when validation fails; webExecute reads this
      /// flag afterwards.
      /// </summary>
      protected void INITTRN( )
      {
         initialize_properties( ) ;
         // Reset at the start of every request, so the mode-and-keys block further down runs on
         // each path that does not return early.
         entryPointCalled = false;
         // GetNextPar reads the request parameters in order, so every later GetNextPar call in
         // this method takes the parameter after the one read before it.
         gxfirstwebparm = GetNextPar( );
         // The raw value is kept because the plain-page branch uses the parameter as sent, not the
         // output of DecryptAjaxCall.
         gxfirstwebparm_bkp = gxfirstwebparm;
         gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
         // Each recognised first parameter selects one AJAX entry point. Every branch switches the
         // AJAX mode before calling IsValidAjaxCall(true); on failure it sets GxWebError to 1 and
         // returns without running the handler.
         if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
         {
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            // The next parameter is passed to dyncall. The method returns right after, so nothing
            // below (cookie, controls, focus) runs for this call.
            dyncall( GetNextPar( )) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel5_MAILMENSAJEID") == 0 )
         {
            // NumberUtil.Val parses the text with "." as the decimal separator, and the cast to
            // long keeps the integer part. The value is read and echoed to the AJAX response
            // before the call is validated.
            AV8MailMensajeId = (long)(NumberUtil.Val( GetNextPar( ), "."));
            // Str pads the number to 12 characters with no decimals, and LTrim strips the padding.
            // For example, 345 is echoed as "345".
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV8MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(AV8MailMensajeId), 12, 0)));
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            GX5ASAMAILMENSAJEID0J49( AV8MailMensajeId) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxAggSel6_MAILMENSAJEID") == 0 )
         {
            // This aggregate-select entry reads two parameters in this order: first the mode, then
            // the company id. Both are echoed before validation.
            Gx_mode = GetNextPar( );
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
            A1EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
            // The company id is formatted to 18 characters, while the message id uses 12. The two
            // widths match the lengths used wherever each key is echoed.
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            GX6ASAMAILMENSAJEID0J49( Gx_mode, A1EmpresaId) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_15") == 0 )
         {
            // The load call needs only the company id. It is stored in A1EmpresaId, the same field
            // the aggregate-select entry uses.
            A1EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxLoad_15( A1EmpresaId) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
         {
            // Unlike the other AJAX branches, the event branch does not return. It reads one more
            // parameter and falls through, so that parameter becomes the mode in the block below.
            setAjaxEventMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxfirstwebparm = GetNextPar( );
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Gridmailmensaje_adjuntos") == 0 )
         {
            // The grid new-row call sends three values: the row count, the numeric row index and
            // the same index as text, matching the "0001" form of sGXsfl_99_idx.
            nRC_Gridmailmensaje_adjuntos = (short)(NumberUtil.Val( GetNextPar( ), "."));
            nGXsfl_99_idx = (short)(NumberUtil.Val( GetNextPar( ), "."));
            sGXsfl_99_idx = GetNextPar( );
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxnrGridmailmensaje_adjuntos_newrow( nRC_Gridmailmensaje_adjuntos, nGXsfl_99_idx, sGXsfl_99_idx) ;
            return  ;
         }
         else
         {
            // A plain page request is validated with false rather than true. If validation fails,
            // GxWebError is set to 1, which stops webExecute from rendering the master page.
            if ( ! IsValidAjaxCall( false) )
            {
               GxWebError = 1;
               return  ;
            }
            // The undecrypted first parameter is restored here, so the mode assigned below is
            // exactly the value that arrived in the request.
            gxfirstwebparm = gxfirstwebparm_bkp;
         }
         if ( ! entryPointCalled )
         {
            // The first parameter, or the one read in the event branch, becomes Gx_mode. The mode
            // is echoed to the AJAX response.
            Gx_mode = gxfirstwebparm;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
            // For the mode "viewer" no keys are read. For any other mode the next two parameters
            // are the company id and then the message id. For example, the parameters mode, "12",
            // "345" give AV7EmpresaId = 12 and AV8MailMensajeId = 345.
            if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
            {
               AV7EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV7EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(AV7EmpresaId), 18, 0)));
               AV8MailMensajeId = (long)(NumberUtil.Val( GetNextPar( ), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV8MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(AV8MailMensajeId), 12, 0)));
            }
         }
         // The GX_SESSION_ID cookie is created only when it is missing or holds only blanks. Its
         // content is the encryption key encrypted with the server key.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", 0);
         }
         // GXKey is recovered by decrypting the cookie with the server key. This runs on every
         // request that reaches this point, including the first one, where the cookie was just
         // set.
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // These control setups require createObjects to have run first. Without it,
         // cmbMailMensajeEntradaSalida and the two checkboxes would be null here.
         cmbMailMensajeEntradaSalida.Name = "MAILMENSAJEENTRADASALIDA";
         cmbMailMensajeEntradaSalida.WebTags = "";
         // The combo offers exactly two items: "E" shown as Entrada and "S" shown as Salida.
         cmbMailMensajeEntradaSalida.addItem("E", "Entrada", 0);
         cmbMailMensajeEntradaSalida.addItem("S", "Salida", 0);
         // The current value of A287MailMensajeEntradaSalida is passed through getValidValue of
         // the combo, and the result is echoed to the AJAX response. This step is skipped only if
         // the combo has no items.
         if ( cmbMailMensajeEntradaSalida.ItemCount > 0 )
         {
            A287MailMensajeEntradaSalida = cmbMailMensajeEntradaSalida.getValidValue(A287MailMensajeEntradaSalida);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A287MailMensajeEntradaSalida", A287MailMensajeEntradaSalida);
         }
         // Both checkboxes get an empty caption, which is also pushed to the client as the Caption
         // property. Their CheckedValue is set to "0".
         chkMailMensajeProcesado.Name = "MAILMENSAJEPROCESADO";
         chkMailMensajeProcesado.WebTags = "";
         chkMailMensajeProcesado.Caption = "";
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkMailMensajeProcesado_Internalname, "Caption", chkMailMensajeProcesado.Caption);
         chkMailMensajeProcesado.CheckedValue = "0";
         chkMailMensajeErrorBool.Name = "MAILMENSAJEERRORBOOL";
         chkMailMensajeErrorBool.WebTags = "";
         chkMailMensajeErrorBool.Caption = "";
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkMailMensajeErrorBool_Internalname, "Caption", chkMailMensajeErrorBool.Caption);
         chkMailMensajeErrorBool.CheckedValue = "0";
         // These two meta entries are added to the page header that the form produces.
         Form.Meta.addItem("generator", "GeneXus C# 10_2_5-80183", 0) ;
         Form.Meta.addItem("description", "Mail Mensaje", 0) ;
         // wjLoc is cleared here. It is non-empty later only if the master page sets it, and
         // webExecute then redirects to it instead of writing the JSON response.
         context.wjLoc = "";
         context.nUserReturn = 0;
         context.wbHandled = 0;
         // Initial focus goes to the company id field, and the focus is also sent in the AJAX
         // response.
         GX_FocusControl = edtEmpresaId_Internalname;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
         wbErr = false;
         // The theme is set here as well as in the constructor without parameters. This covers
         // objects built with a caller's context, whose constructor does not set a theme.
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Used when the page is the entry point. It builds its own context, loads the data stores
      /// and marks itself as main.
      /// </summary>
      public mailmensaje( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Used when another object runs this page. It shares the caller's context and data stores
      /// and is not marked as main.
      /// </summary>
      public mailmensaje( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Stores the mode and both keys, then runs the normal web pipeline. INITTRN later reassigns
      /// Gx_mode from the first request parameter and, unless that parameter is "viewer", also both
      /// keys from the next parameters.
      /// </summary>
      public void execute( string aP0_Gx_mode ,
                           long aP1_EmpresaId ,
                           long aP2_MailMensajeId )
      {
         this.Gx_mode = aP0_Gx_mode;
         this.AV7EmpresaId = aP1_EmpresaId;
         this.AV8MailMensajeId = aP2_MailMensajeId;
         executePrivate();
      }

      void executePrivate( )
      {
         // The page is marked as non-static before webExecute runs.
         isStatic = false;
         webExecute();
      }

      /// <summary>
      /// Creates the combo and checkbox objects that INITTRN configures. It runs once, guarded by
      /// the initialized check in webExecute.
      /// </summary>
      protected override void createObjects( )
      {
         cmbMailMensajeEntradaSalida = new GXCombobox();
         chkMailMensajeProcesado = new GXCheckbox();
         chkMailMensajeErrorBool = new GXCheckbox();
      }

      /// <summary>
      /// Main request pipeline. It runs first-time setup, INITENV and INITTRN in order, then
      /// renders through the master page. cleanup runs at the end on every path, including error
      /// and AJAX call paths.
      /// </summary>
      public override void webExecute( )
      {
         // The controls and the initial state are built only while initialized is 0, so repeated
         // runs on the same object skip this setup.
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         INITENV( ) ;
         INITTRN( ) ;
         // Rendering is skipped when INITTRN flagged an error or switched to AJAX call mode. In
         // those cases the AJAX handler has already produced the response.
         if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
         {
            // The master page gets a new context that shares this request's handle, data stores
            // and HTTP context.
            MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("appmasterpage", "GeneXus.Programs.appmasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
            // The master page then runs with this object as its data area.
            MasterPageObj.setDataArea(this,false);
            MasterPageObj.webExecute();
            // This step runs only for AJAX requests after the master page has finished. It writes
            // either the JSON response or a redirect.
            if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
            {
               enableOutput();
               if ( ! context.isAjaxRequest( ) )
               {
                  context.GX_webresponse.AppendHeader("Cache-Control", "max-age=0");
               }
               // With no pending location, the collected JSON response is written to the output.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
               {
                  context.GX_webresponse.AddString(context.getJSONResponse( ));
               }
               else
               {
                  // For a redirect, output is turned off before the headers are rendered, and any
                  // queued AJAX commands are dispatched after the redirect.
                  if ( context.isAjaxRequest( ) )
                  {
                     disableOutput();
                  }
                  RenderHtmlHeaders( ) ;
                  context.Redirect( context.wjLoc );
                  context.DispatchAjaxCommands();
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// Output is turned off for AJAX requests, and the form is drawn only when no redirect is
      /// pending. The standard buttons are disabled and the enabled states and captions are set
      /// before the main table is written.
      /// </summary>
      protected void Draw( )
      {
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( ! GxWebStd.gx_redirect( context) )
         {
            disable_std_buttons( ) ;
            enableDisable( ) ;
            set_caption( ) ;
            wb_table1_2_0J49( true) ;
         }
      }

      /// <summary>
      /// Called with the main table's generation flag. It has no body.
      /// </summary>
      protected void wb_table1_2_0J49e( bool wbgen )
      {
      }

      /// <summary>
      /// Current row index of the attachments grid, kept both as a number and as four-digit text.
      /// The two must stay in step: index 1 matches "0001". The grid new-row AJAX call sets both.
      /// </summary>
      private short nGXsfl_99_idx=1 ;
      private string sGXsfl_99_idx="0001" ;
      /// <summary>
      /// Error flag for the request. Any non-zero value stops INITENV and prevents webExecute from
      /// rendering. INITTRN sets it to 1 when AJAX validation fails.
      /// </summary>
      private short GxWebError ;
      /// <summary>
      /// Row count for the attachments grid, received from the grid new-row AJAX call.
      /// </summary>
      private short nRC_Gridmailmensaje_adjuntos ;
      /// <summary>
      /// Receives the result of SetCookie when the session cookie is created.
      /// </summary>
      private short gxcookieaux ;
      private short IsConfirmed ;
      private short IsModified ;
      private short AnyError ;
      private short nKeyPressed ;
      private short initialized ;
      private short A288MailMensajeProcesado ;
      private short A326MailMensajeErrorBool ;
      private short subGridmailmensaje_adjuntos_Backcolorstyle ;
      private short subGridmailmensaje_adjuntos_Allowselection ;
      private short subGridmailmensaje_adjuntos_Allowhovering ;
      private short subGridmailmensaje_adjuntos_Allowcollapsing ;
      private short subGridmailmensaje_adjuntos_Collapsed ;
      private short nBlankRcdCount50 ;
      private short nRcdExists_50 ;
      private short RcdFound50 ;
      private short nIsMod_50 ;
      private short nBlankRcdUsr50 ;
      private short Z288MailMensajeProcesado ;
      private short Z326MailMensajeErrorBool ;
      private short Gx_BScreen ;
      private short RcdFound49 ;
      private short nRcdDeleted_50 ;
      private short GX_JID ;
      private short subGridmailmensaje_adjuntos_Backstyle ;
      private short gxajaxcallmode ;
      private short i288MailMensajeProcesado ;
      private short wbTemp ;
      private int trnEnded ;
      private int bttBtn_enter_Visible ;
      private int bttBtn_cancel_Visible ;
      private int bttBtn_delete_Visible ;
      private int edtMailMensajeFrom_Enabled ;
      private int edtMailMensajeTo_Enabled ;
      private int edtMailMensajeFechaHoraEnvio_Enabled ;
      private int edtMailMensajeFechaHoraRecepcion_Enabled ;
      private int edtMailMensajeSubject_Enabled ;
      private int edtMailMensajeBodyHTML_Enabled ;
      private int edtMailMensajeError_Enabled ;
      private int edtMailMensajeBodyAttachmentId_Enabled ;
      private int edtMailMensajeBodyAttachmentFile_Enabled ;
      private int edtMailMensajeBodyAttachmentFileN_Enabled ;
      private int edtMailMensajeBodyAttachmentFileT_Enabled ;
      private int subGridmailmensaje_adjuntos_Selectioncolor ;
      private int subGridmailmensaje_adjuntos_Hoveringcolor ;
      private int fRowAdded ;
      private int tblTablecampos_Visible ;
      private int edtEmpresaId_Enabled ;
      private int edtMailMensajeId_Enabled ;
      private int imgBtn_first_Visible ;
      private int imgBtn_first_separator_Visible ;
      private int imgBtn_previous_Visible ;
      private int imgBtn_previous_separator_Visible ;
      private int imgBtn_next_Visible ;
      private int imgBtn_next_separator_Visible ;
      private int imgBtn_last_Visible ;
      private int imgBtn_last_separator_Visible ;
      private int imgBtn_select_Visible ;
      private int imgBtn_select_separator_Visible ;
      private int imgBtn_enter2_Visible ;
      private int imgBtn_enter2_Enabled ;
      private int imgBtn_enter2_separator_Visible ;
      private int imgBtn_cancel2_Visible ;
      private int imgBtn_cancel2_separator_Visible ;
      private int imgBtn_delete2_Visible ;
      private int imgBtn_delete2_Enabled ;
      private int imgBtn_delete2_separator_Visible ;
      private int GRIDMAILMENSAJE_ADJUNTOS_nFirstRecordOnPage ;
      private int subGridmailmensaje_adjuntos_Backcolor ;
      private int subGridmailmensaje_adjuntos_Allbackcolor ;
      private int defedtMailMensajeBodyAttachmentFileT_Enabled ;
      private int defedtMailMensajeBodyAttachmentFileN_Enabled ;
      private int defedtMailMensajeBodyAttachmentId_Enabled ;
      private int idxLst ;
      /// <summary>
      /// AV7EmpresaId and AV8MailMensajeId hold the keys from execute or from the request.
      /// A1EmpresaId holds the company id parsed for the aggregate-select and load AJAX calls.
      /// </summary>
      private long wcpOAV7EmpresaId ;
      private long wcpOAV8MailMensajeId ;
      /// <summary>
      /// Message key, parsed with NumberUtil.Val and echoed as text up to 12 characters wide.
      /// </summary>
      private long AV8MailMensajeId ;
      private long A1EmpresaId ;
      /// <summary>
      /// Company key, echoed as text up to 18 characters wide.
      /// </summary>
      private long AV7EmpresaId ;
      private long A291MailMensajeBodyAttachmentId ;
      private long A282MailMensajeId ;
      private long Z1EmpresaId ;
      private long Z282MailMensajeId ;
      private long Z291MailMensajeBodyAttachmentId ;
      private long AV13insertEmpresaId ;
      private long GXt_int1 ;
      private string sPrefix ;
      private string wcpOGx_mode ;
      private string scmdbuf ;
      /// <summary>
      /// First request parameter. It may be replaced by the output of DecryptAjaxCall, by the next
      /// parameter in the event branch, or by the raw value stored in gxfirstwebparm_bkp.
      /// </summary>
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      /// <summary>
      /// Page mode, taken from execute or from the request. The value "viewer" means no key
      /// parameters are read.
      /// </summary>
      private string Gx_mode ;
      /// <summary>
      /// Decrypted content of the GX_SESSION_ID cookie, set on each request that gets past the AJAX
      /// dispatch in INITTRN.
      /// </summary>
      private string GXKey ;
      /// <summary>
      /// Direction code of the message, limited by the combo to "E" or "S" when it is normalized in
      /// INITTRN.
      /// </summary>
      private string A287MailMensajeEntradaSalida ;
      private string chkMailMensajeProcesado_Internalname ;
      private string chkMailMensajeErrorBool_Internalname ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      private string GX_FocusControl ;
      private string edtEmpresaId_Internalname ;
      private string sStyleString ;
      private string tblTablemain_Internalname ;
      private string ClassString ;
      private string StyleString ;
      private string grpGroupdata_Internalname ;
      private string tblTable1_Internalname ;
      private string TempTags ;
      private string bttBtn_enter_Internalname ;
      private string bttBtn_enter_Jsonclick ;
      private string bttBtn_cancel_Internalname ;
      private string bttBtn_cancel_Jsonclick ;
      private string bttBtn_delete_Internalname ;
      private string bttBtn_delete_Jsonclick ;
      private string tblTable2_Internalname ;
      private string lblTextblockmailmensajefrom_Internalname ;
      private string lblTextblockmailmensajefrom_Jsonclick ;
      private string edtMailMensajeFrom_Internalname ;
      private string edtMailMensajeFrom_Jsonclick ;
      private string lblTextblockmailmensajeto_Internalname ;
      private string lblTextblockmailmensajeto_Jsonclick ;
      private string edtMailMensajeTo_Internalname ;
      private string edtMailMensajeTo_Jsonclick ;
      private string lblTextblockmailmensajefechahoraenvio_Internalname ;
      private string lblTextblockmailmensajefechahoraenvio_Jsonclick ;
      private string edtMailMensajeFechaHoraEnvio_Internalname ;
      private string edtMailMensajeFechaHoraEnvio_Jsonclick ;
      private string lblTextblockmailmensajefechahorarecepcion_Internalname ;
      private string lblTextblockmailmensajefechahorarecepcion_Jsonclick ;
      private string edtMailMensajeFechaHoraRecepcion_Internalname ;
      private string edtMailMensajeFechaHoraRecepcion_Jsonclick ;
      private string lblTextblockmailmensajeentradasalida_Internalname ;
      private string lblTextblockmailmensajeentradasalida_Jsonclick ;
      private string cmbMailMensajeEntradaSalida_Internalname ;
      private string cmbMailMensajeEntradaSalida_Jsonclick ;
      private string lblTextblockmailmensajeprocesado_Internalname ;
      private string lblTextblockmailmensajeprocesado_Jsonclick ;
      private string lblTextblockmailmensajesubject_Internalname ;
      private string lblTextblockmailmensajesubject_Jsonclick ;
      private string edtMailMensajeSubject_Internalname ;
      private string lblTextblockmailmensajebodyhtml_Internalname ;
      private string lblTextblockmailmensajebodyhtml_Jsonclick ;
      private string edtMailMensajeBodyHTML_Internalname ;
      private string lblTextblockmailmensajebodyhtml2_Internalname ;
      private string lblTextblockmailmensajebodyhtml2_Jsonclick ;
      private string edtMailMensajeError_Internalname ;
      private string lblTextblockmailmensajebodyhtml3_Internalname ;
      private string lblTextblockmailmensajebodyhtml3_Jsonclick ;
      private string sMode50 ;
      private string edtMailMensajeBodyAttachmentFile_Internalname ;
      private string tblTable3_Internalname ;
      private string lblTitleadjuntos_Internalname ;
      private string lblTitleadjuntos_Jsonclick ;
      private string tblTablecampos_Internalname ;
      private string edtEmpresaId_Jsonclick ;
      private string edtMailMensajeId_Internalname ;
      private string edtMailMensajeId_Jsonclick ;
      private string tblTabletoolbar_Internalname ;
      private string divSectiontoolbar_Internalname ;
      private string imgBtn_first_Internalname ;
      private string imgBtn_first_Jsonclick ;
      private string imgBtn_first_separator_Internalname ;
      private string imgBtn_first_separator_Jsonclick ;
      private string imgBtn_previous_Internalname ;
      private string imgBtn_previous_Jsonclick ;
      private string imgBtn_previous_separator_Internalname ;
      private string imgBtn_previous_separator_Jsonclick ;
      private string imgBtn_next_Internalname ;
      private string imgBtn_next_Jsonclick ;
      private string imgBtn_next_separator_Internalname ;
      private string imgBtn_next_separator_Jsonclick ;
      private string imgBtn_last_Internalname ;
      private string imgBtn_last_Jsonclick ;
      private string imgBtn_last_separator_Internalname ;
      private string imgBtn_last_separator_Jsonclick ;
      private string imgBtn_select_Internalname ;
      private string imgBtn_select_Jsonclick ;
      private string imgBtn_select_separator_Internalname ;
      private string imgBtn_select_separator_Jsonclick ;
      private string imgBtn_enter2_Internalname ;
      private string imgBtn_enter2_Jsonclick ;
      private string imgBtn_enter2_separator_Internalname ;
      private string imgBtn_enter2_separator_Jsonclick ;
      private string imgBtn_cancel2_Internalname ;
      private string imgBtn_cancel2_Jsonclick ;
      private string imgBtn_cancel2_separator_Internalname ;
      private string imgBtn_cancel2_separator_Jsonclick ;
      private string imgBtn_delete2_Internalname ;
      private string imgBtn_delete2_Jsonclick ;
      private string imgBtn_delete2_separator_Internalname ;
      private string imgBtn_delete2_separator_Jsonclick ;
      private string Z287MailMensajeEntradaSalida ;
      private string AV15Pgmname ;
      private string sMode49 ;
      private string sEvt ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string sEvtType ;
      private string edtMailMensajeBodyAttachmentId_Internalname ;
      private string edtMailMensajeBodyAttachmentFileN_Internalname ;
      private string edtMailMensajeBodyAttachmentFileT_Internalname ;
      private string edtMailMensajeBodyAttachmentFile_Filetype ;
      private string edtMailMensajeBodyAttachmentFile_Filename ;
      private string subGridmailmensaje_adjuntos_Class ;
      private string subGridmailmensaje_adjuntos_Linesclass ;
      private string ROClassString ;
      private string edtMailMensajeBodyAttachmentId_Jsonclick ;
      private string edtMailMensajeBodyAttachmentFile_Contenttype ;
      private string edtMailMensajeBodyAttachmentFile_Parameters ;
      private string edtMailMensajeBodyAttachmentFile_Jsonclick ;
      private string edtMailMensajeBodyAttachmentFileN_Jsonclick ;
      private string edtMailMensajeBodyAttachmentFileT_Jsonclick ;
      private string GXCCtl ;
      private string sDynURL ;
      private string FormProcess ;
      private string subGridmailmensaje_adjuntos_Internalname ;
      private DateTime A285MailMensajeFechaHoraEnvio ;
      private DateTime A286MailMensajeFechaHoraRecepcion ;
      private DateTime Z285MailMensajeFechaHoraEnvio ;
      private DateTime Z286MailMensajeFechaHoraRecepcion ;
      /// <summary>
      /// Cleared at the start of INITTRN. While it is false, the mode and keys are read from the
      /// request parameters.
      /// </summary>
      private bool entryPointCalled ;
      private bool wbErr ;
      private bool n442MailMensajeRefInterna ;
      private bool A356MailMensajeBodyAttachmentFileP ;
      private bool Z356MailMensajeBodyAttachmentFileP ;
      private bool AV10IsAuthorized ;
      private bool returnInSub ;
      private bool Gx_longc ;
      private string A290MailMensajeBodyHTML ;
      private string Z290MailMensajeBodyHTML ;
      private string A283MailMensajeFrom ;
      private string A284MailMensajeTo ;
      private string A289MailMensajeSubject ;
      private string A307MailMensajeError ;
      private string A293MailMensajeBodyAttachmentFileN ;
      private string A294MailMensajeBodyAttachmentFileT ;
      private string Z283MailMensajeFrom ;
      private string Z284MailMensajeTo ;
      private string Z289MailMensajeSubject ;
      private string Z295MailMensajeUniqueId ;
      private string Z442MailMensajeRefInterna ;
      private string Z307MailMensajeError ;
      private string A442MailMensajeRefInterna ;
      private string A295MailMensajeUniqueId ;
      private string Z294MailMensajeBodyAttachmentFileT ;
      private string Z293MailMensajeBodyAttachmentFileN ;
      private string A292MailMensajeBodyAttachmentFile ;
      private string Z292MailMensajeBodyAttachmentFile ;
      private IGxSession AV12WebSession ;
      private GxUnknownObjectCollection isValidOutput ;
      private global::GxFile gxblobfileaux ;
      private GXMasterPage MasterPageObj ;
      private GXWebGrid Gridmailmensaje_adjuntosContainer ;
      private GXWebRow Gridmailmensaje_adjuntosRow ;
      private GXWebColumn Gridmailmensaje_adjuntosColumn ;
      /// <summary>
      /// Default data store, obtained from the context in both constructors.
      /// </summary>
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Controls created in createObjects and configured in INITTRN. They are null until
      /// createObjects has run.
      /// </summary>
      private GXCombobox cmbMailMensajeEntradaSalida ;
      private GXCheckbox chkMailMensajeProcesado ;
      private GXCheckbox chkMailMensajeErrorBool ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Arrays that share a T000Jn prefix are declared together. Each array's type matches the A
      /// field of the same name: long ids, string text, DateTime timestamps, short flags, and bool
      /// arrays whose n-prefixed names pair with the nullable reference field.
      /// </summary>
      private long[] T000J7_A282MailMensajeId ;
      private string[] T000J7_A283MailMensajeFrom ;
      private string[] T000J7_A284MailMensajeTo ;
      private DateTime[] T000J7_A285MailMensajeFechaHoraEnvio ;
      private DateTime[] T000J7_A286MailMensajeFechaHoraRecepcion ;
      private string[] T000J7_A287MailMensajeEntradaSalida ;
      private short[] T000J7_A288MailMensajeProcesado ;
      private string[] T000J7_A289MailMensajeSubject ;
      private string[] T000J7_A290MailMensajeBodyHTML ;
      private string[] T000J7_A295MailMensajeUniqueId ;
      private string[] T000J7_A442MailMensajeRefInterna ;
      private bool[] T000J7_n442MailMensajeRefInterna ;
      private string[] T000J7_A307MailMensajeError ;
      private short[] T000J7_A326MailMensajeErrorBool ;
      private long[] T000J7_A1EmpresaId ;
      private long[] T000J6_A1EmpresaId ;
      private long[] T000J8_A1EmpresaId ;
      private long[] T000J9_A1EmpresaId ;
      private long[] T000J9_A282MailMensajeId ;
      private long[] T000J5_A282MailMensajeId ;
      private string[] T000J5_A283MailMensajeFrom ;
      private string[] T000J5_A284MailMensajeTo ;
      private DateTime[] T000J5_A285MailMensajeFechaHoraEnvio ;
      private DateTime[] T000J5_A286MailMensajeFechaHoraRecepcion ;
      private string[] T000J5_A287MailMensajeEntradaSalida ;
      private short[] T000J5_A288MailMensajeProcesado ;
      private string[] T000J5_A289MailMensajeSubject ;
      private string[] T000J5_A290MailMensajeBodyHTML ;
      private string[] T000J5_A295MailMensajeUniqueId ;
      private string[] T000J5_A442MailMensajeRefInterna ;
      private bool[] T000J5_n442MailMensajeRefInterna ;
      private string[] T000J5_A307MailMensajeError ;
      private short[] T000J5_A326MailMensajeErrorBool ;
      private long[] T000J5_A1EmpresaId ;
      private long[] T000J10_A1EmpresaId ;
      private long[] T000J10_A282MailMensajeId ;
      private long[] T000J11_A1EmpresaId ;
      private long[] T000J11_A282MailMensajeId ;
      private long[] T000J12_A282MailMensajeId ;
      private string[] T000J12_A283MailMensajeFrom ;
      private string[] T000J12_A284MailMensajeTo ;
      private DateTime[] T000J12_A285MailMensajeFechaHoraEnvio ;
      private DateTime[] T000J12_A286MailMensajeFechaHoraRecepcion ;
      private string[] T000J12_A287MailMensajeEntradaSalida ;
      private short[] T000J12_A288MailMensajeProcesado ;
      private string[] T000J12_A289MailMensajeSubject ;
      private string[] T000J12_A290MailMensajeBodyHTML ;
      private string[] T000J12_A295MailMensajeUniqueId ;
      private string[] T000J12_A442MailMensajeRefInterna ;
      private bool[] T000J12_n442MailMensajeRefInterna ;
      private string[] T000J12_A307MailMensajeError ;
      private short[] T000J12_A326MailMensajeErrorBool ;
      private long[] T000J12_A1EmpresaId ;
      private long[] T000J16_A1EmpresaId ;
      private long[] T000J16_A282MailMensajeId ;
      private long[] T000J17_A1EmpresaId ;
      private long[] T000J17_A282MailMensajeId ;
      private long[] T000J17_A291MailMensajeBodyAttachmentId ;
      private bool[] T000J17_A356MailMensajeBodyAttachmentFileP ;
      private string[] T000J17_A294MailMensajeBodyAttachmentFileT ;
      private string[] T000J17_A293MailMensajeBodyAttachmentFileN ;
      private string[] T000J17_A292MailMensajeBodyAttachmentFile ;
      private long[] T000J18_A1EmpresaId ;
      private long[] T000J18_A282MailMensajeId ;
      private long[] T000J18_A291MailMensajeBodyAttachmentId ;
      private long[] T000J3_A1EmpresaId ;
      private long[] T000J3_A282MailMensajeId ;
      private long[] T000J3_A291MailMensajeBodyAttachmentId ;
      private bool[] T000J3_A356MailMensajeBodyAttachmentFileP ;
      private string[] T000J3_A294MailMensajeBodyAttachmentFileT ;
      private string[] T000J3_A293MailMensajeBodyAttachmentFileN ;
      private string[] T000J3_A292MailMensajeBodyAttachmentFile ;
      private long[] T000J2_A1EmpresaId ;
      private long[] T000J2_A282MailMensajeId ;
      private long[] T000J2_A291MailMensajeBodyAttachmentId ;
      private bool[] T000J2_A356MailMensajeBodyAttachmentFileP ;
      private string[] T000J2_A294MailMensajeBodyAttachmentFileT ;
      private string[] T000J2_A293MailMensajeBodyAttachmentFileN ;
      private string[] T000J2_A292MailMensajeBodyAttachmentFile ;
      private long[] T000J23_A1EmpresaId ;
      private long[] T000J23_A282MailMensajeId ;
      private long[] T000J23_A291MailMensajeBodyAttachmentId ;
      private long[] T000J24_A1EmpresaId ;
      private long[] T000J28_A1EmpresaId ;
      private long[] T000J4_A282MailMensajeId ;
      private string[] T000J4_A283MailMensajeFrom ;
      private string[] T000J4_A284MailMensajeTo ;
      private DateTime[] T000J4_A285MailMensajeFechaHoraEnvio ;
      private DateTime[] T000J4_A286MailMensajeFechaHoraRecepcion ;
      private string[] T000J4_A287MailMensajeEntradaSalida ;
      private short[] T000J4_A288MailMensajeProcesado ;
      private string[] T000J4_A289MailMensajeSubject ;
      private string[] T000J4_A290MailMensajeBodyHTML ;
      private string[] T000J4_A295MailMensajeUniqueId ;
      private string[] T000J4_A442MailMensajeRefInterna ;
      private string[] T000J4_A307MailMensajeError ;
      private short[] T000J4_A326MailMensajeErrorBool ;
      private long[] T000J4_A1EmpresaId ;
      private bool[] T000J4_n442MailMensajeRefInterna ;
      /// <summary>
      /// Page form whose Meta collection receives the generator and description entries in INITTRN.
      /// </summary>
      private GXWebForm Form ;
      private SdtContext AV9Context ;
      private SdtTransactionContext AV11TrnContext ;
   }

}
