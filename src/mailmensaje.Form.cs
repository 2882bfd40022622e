/*
 * Code for a web form that edits one stored mail message and the attachment lines that belong to
 * it. On a POST, standaloneStartup copies the posted fields into the current A values, copies the
 * hidden saved Z values, and restores the mode and counters the page was sent with. Process then
 * decodes the posted event name and calls the matching button routine. Enter runs CONFIRM_0J0,
 * which checks the message first and then its attachments, and runs btn_enter only if no error was
 * raised. The wb_ routines write the HTML: the toolbar, the key fields, the message fields and the
 * attachments grid. The routines share the state Gx_mode, AnyError, IsConfirmed, nKeyPressed and
 * RcdFound49, so the order of the calls decides what each one sees.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Programs
{
   public partial class mailmensaje : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// The Start event runs before anything is read, so a check it makes, such as on the key in
      /// the address, can stop the request before posted data is used.
      /// </summary>
      protected void standaloneStartup( )
      {
         /* Execute user event: Start */
         E110J2 ();
         assign_properties_default( ) ;
         // If Start or the defaults raised an error, nothing is read and no record is fetched.
         if ( AnyError == 0 )
         {
            // A POST carries the form back with its own values and mode; any other method is a
            // first view, whose mode comes from the request and whose record is loaded by key.
            if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
            {
               /* Read variables values. */
               A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
               A282MailMensajeId = (long)(context.localUtil.CToN( cgiGet( edtMailMensajeId_Internalname), ",", "."));
               A283MailMensajeFrom = cgiGet( edtMailMensajeFrom_Internalname);
               A284MailMensajeTo = cgiGet( edtMailMensajeTo_Internalname);
               // Both dates are parsed back from the text that wb_table4_40_0J49 wrote with TToC
               // into the same controls.
               A285MailMensajeFechaHoraEnvio = context.localUtil.CToT( cgiGet( edtMailMensajeFechaHoraEnvio_Internalname));
               A286MailMensajeFechaHoraRecepcion = context.localUtil.CToT( cgiGet( edtMailMensajeFechaHoraRecepcion_Internalname));
               A287MailMensajeEntradaSalida = cgiGet( cmbMailMensajeEntradaSalida_Internalname);
               // A checkbox counts as ticked only when its posted value is "1". A browser does not
               // post an unticked checkbox, so a missing value gives 0.
               A288MailMensajeProcesado = (short)(((StringUtil.StrCmp(cgiGet( chkMailMensajeProcesado_Internalname), "1")==0) ? 1 : 0));
               A289MailMensajeSubject = cgiGet( edtMailMensajeSubject_Internalname);
               A290MailMensajeBodyHTML = cgiGet( edtMailMensajeBodyHTML_Internalname);
               A307MailMensajeError = cgiGet( edtMailMensajeError_Internalname);
               A326MailMensajeErrorBool = (short)(((StringUtil.StrCmp(cgiGet( chkMailMensajeErrorBool_Internalname), "1")==0) ? 1 : 0));
               // These three values have no visible control and come back from hidden fields.
               A295MailMensajeUniqueId = cgiGet( "MAILMENSAJEUNIQUEID");
               A442MailMensajeRefInterna = cgiGet( "MAILMENSAJEREFINTERNA");
               A356MailMensajeBodyAttachmentFileP = StringUtil.StrToBool( cgiGet( "MAILMENSAJEBODYATTACHMENTFILEP"));
               /* Read saved values. */
               Z1EmpresaId = (long)(context.localUtil.CToN( cgiGet( "Z1EmpresaId"), ",", "."));
               Z282MailMensajeId = (long)(context.localUtil.CToN( cgiGet( "Z282MailMensajeId"), ",", "."));
               Z283MailMensajeFrom = cgiGet( "Z283MailMensajeFrom");
               Z284MailMensajeTo = cgiGet( "Z284MailMensajeTo");
               Z285MailMensajeFechaHoraEnvio = context.localUtil.CToT( cgiGet( "Z285MailMensajeFechaHoraEnvio"));
               Z286MailMensajeFechaHoraRecepcion = context.localUtil.CToT( cgiGet( "Z286MailMensajeFechaHoraRecepcion"));
               Z287MailMensajeEntradaSalida = cgiGet( "Z287MailMensajeEntradaSalida");
               // The saved checkbox values come back as numbers. The current values above are read
               // from the checkbox text instead.
               Z288MailMensajeProcesado = (short)(context.localUtil.CToN( cgiGet( "Z288MailMensajeProcesado"), ",", "."));
               Z289MailMensajeSubject = cgiGet( "Z289MailMensajeSubject");
               Z295MailMensajeUniqueId = cgiGet( "Z295MailMensajeUniqueId");
               Z442MailMensajeRefInterna = cgiGet( "Z442MailMensajeRefInterna");
               Z307MailMensajeError = cgiGet( "Z307MailMensajeError");
               Z326MailMensajeErrorBool = (short)(context.localUtil.CToN( cgiGet( "Z326MailMensajeErrorBool"), ",", "."));
               // This carries over whether the previous post passed confirmation. set_caption and
               // the Enter path depend on it.
               IsConfirmed = (short)(context.localUtil.CToN( cgiGet( "IsConfirmed"), ",", "."));
               IsModified = (short)(context.localUtil.CToN( cgiGet( "IsModified"), ",", "."));
               // The mode is taken from the page as it was sent, not worked out again, so a POST
               // keeps the mode of the view that was drawn.
               Gx_mode = cgiGet( "Mode");
               // This is the number of attachment lines the browser posted. wb_grid_99_0J50 uses
               // it to redraw those lines when a save fails.
               nRC_Gridmailmensaje_adjuntos = (short)(context.localUtil.CToN( cgiGet( "nRC_Gridmailmensaje_adjuntos"), ",", "."));
               Gx_BScreen = (short)(context.localUtil.CToN( cgiGet( "vGXBSCREEN"), ",", "."));
               AV15Pgmname = cgiGet( "vPGMNAME");
               /* The key parameters (vEMPRESAID, vMAILMENSAJEID) stay those of the address, which the Start event checked. */
               standaloneNotModal( ) ;
            }
            else
            {
               // On a first view the record is fetched only in update, delete or display mode.
               // Insert mode has no stored record to load.
               standaloneNotModal( ) ;
               if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) )
               {
                  getEqualNoModal( ) ;
               }
               // standaloneModal runs after getEqualNoModal, so it sees the loaded record.
               standaloneModal( ) ;
            }
         }
      }

      protected void Process( )
      {
         // Events are handled only when no redirect address has been set.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            /* Read Transaction buttons. */
            sEvt = cgiGet( "_EventName");
            EvtGridId = cgiGet( "_EventGridId");
            EvtRowId = cgiGet( "_EventRowId");
            if ( StringUtil.Len( sEvt) > 0 )
            {
               // An event name such as "EENTER." is split into its first letter as the type, and
               // the rest. "E" events must end with ".", which is removed to leave "ENTER". The
               // names match the event strings that the toolbar images and buttons are drawn with.
               // A name without the final "." or not listed here does nothing.
               sEvtType = StringUtil.Left( sEvt, 1);
               sEvt = StringUtil.Right( sEvt, StringUtil.Len( sEvt)-1);
               if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
               {
                  sEvtType = StringUtil.Right( sEvt, 1);
                  if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                  {
                     sEvt = StringUtil.Left( sEvt, StringUtil.Len( sEvt)-1);
                     if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                     {
                        context.wbHandled = 1;
                        // nKeyPressed 1 records that Enter was pressed. If saving then fails,
                        // wb_grid_99_0J50 redraws the posted attachment lines instead of the
                        // stored ones.
                        nKeyPressed = 1;
                        CONFIRM_0J0( ) ;
                        // btn_enter runs only if both levels of CONFIRM_0J0 passed.
                        if ( AnyError == 0 )
                        {
                           btn_enter( ) ;
                        }
                     }
                     else if ( StringUtil.StrCmp(sEvt, "FIRST") == 0 )
                     {
                        context.wbHandled = 1;
                        btn_first( ) ;
                     }
                     else if ( StringUtil.StrCmp(sEvt, "PREVIOUS") == 0 )
                     {
                        context.wbHandled = 1;
                        btn_previous( ) ;
                     }
                     else if ( StringUtil.StrCmp(sEvt, "NEXT") == 0 )
                     {
                        context.wbHandled = 1;
                        btn_next( ) ;
                     }
                     else if ( StringUtil.StrCmp(sEvt, "LAST") == 0 )
                     {
                        context.wbHandled = 1;
                        btn_last( ) ;
                     }
                     else if ( StringUtil.StrCmp(sEvt, "DELETE") == 0 )
                     {
                        context.wbHandled = 1;
                        btn_delete( ) ;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// The message is checked first: delete mode runs the delete checks, and other modes check
      /// the related tables and close their cursors. The attachment lines are checked only if the
      /// message passed.
      /// </summary>
      protected void CONFIRM_0J0( )
      {
         BeforeValidate0J49( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0J49( ) ;
            }
            else
            {
               CheckExtendedTable0J49( ) ;
               CloseExtendedTableCursors0J49( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            /* Save parent mode. */
            sMode49 = Gx_mode;
            CONFIRM_0J50( ) ;
            if ( AnyError == 0 )
            {
               // IsConfirmed becomes 1 only when both the message and every attachment line
               // passed.
               IsConfirmed = 1;
            }
            /* Restore parent mode. */
            Gx_mode = sMode49;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
         }
      }

      protected void AfterTrn( )
      {
         // This does nothing unless a transaction has just ended. Clearing trnEnded and
         // IsConfirmed makes the next post start a new confirmation.
         if ( trnEnded == 1 )
         {
            /* Execute user event: After Trn */
            E120J2 ();
            trnEnded = 0;
            IsConfirmed = 0;
            // After an insert the fields are cleared so the next message can be typed. In other
            // modes the saved record stays on screen.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               /* Clear variables for new insertion. */
               InitAll0J49( ) ;
            }
            // The standalone values are worked out again for the state after the transaction.
            standaloneNotModal( ) ;
            standaloneModal( ) ;
         }
      }

      /// <summary>
      /// Insert mode hides only Delete, since nothing is stored yet. Update shows every button.
      /// Delete mode hides Delete, keeps Confirm so the deletion can be confirmed, and makes the
      /// fields read-only. Display mode hides both Delete and Confirm and makes the fields
      /// read-only.
      /// </summary>
      protected void disable_std_buttons( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            bttBtn_delete_Visible = 0;
            imgBtn_delete2_Visible = 0;
            imgBtn_delete2_separator_Visible = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            bttBtn_delete_Visible = 0;
            imgBtn_delete2_Visible = 0;
            imgBtn_delete2_separator_Visible = 0;
            if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
            {
               bttBtn_enter_Visible = 0;
               imgBtn_enter2_Visible = 0;
               imgBtn_enter2_separator_Visible = 0;
            }
            DisableAttributes0J49( ) ;
         }
      }

      protected void set_caption( )
      {
         // This shows a message only after a confirmation that raised no error, asking the user to
         // confirm once more. The text depends on whether the pending action is a deletion.
         if ( ( IsConfirmed == 1 ) && ( AnyError == 0 ) )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_confdelete", ""), 0, "");
            }
            else
            {
               GX_msglist.addItem(context.GetMessage( "GXM_mustconfirm", ""), 0, "");
            }
         }
      }

      protected void btn_first( )
      {
         // The scan is opened and closed straight away. The first record it positions on, shown by
         // RcdFound49, is what AfterBrowse0J49 displays.
         ScanStart0J49( ) ;
         ScanEnd0J49( ) ;
         AfterBrowse0J49( ) ;
      }

      protected void btn_previous( )
      {
         move_previous( ) ;
         AfterBrowse0J49( ) ;
      }

      protected void btn_next( )
      {
         move_next( ) ;
         AfterBrowse0J49( ) ;
      }

      protected void btn_last( )
      {
         ScanStart0J49( ) ;
         // With no records RcdFound49 stays 0, and AfterBrowse0J49 reports that there is nothing
         // to browse.
         if ( RcdFound49 != 0 )
         {
            while ( RcdFound49 != 0 )
            {
               // The loop keeps reading until ScanNext0J49 finds no further record.
               ScanNext0J49( ) ;
            }
            // The loop always ends with RcdFound49 at 0. Setting it back to 1 makes
            // AfterBrowse0J49 treat the last record read as found instead of reporting no records.
            RcdFound49 = 1;
         }
         ScanEnd0J49( ) ;
         AfterBrowse0J49( ) ;
      }

      /* Shows the record the toolbar moved to, in update mode; without one, the current record stays. */
      protected void AfterBrowse0J49( )
      {
         // nKeyPressed 2 marks a browse, which is not Enter, so the grid shows the stored lines of
         // the record moved to. IsConfirmed is cleared so any pending confirmation is dropped.
         nKeyPressed = 2;
         IsConfirmed = 0;
         if ( RcdFound49 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_norectobrow", ""), 0, "");
         }
         else
         {
            // Any record reached by browsing opens in update mode, whatever the mode was before.
            Gx_mode = "UPD";
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
         }
         getByPrimaryKey( ) ;
         // Focus goes to the first editable field, because the key fields come before it.
         GX_FocusControl = edtMailMensajeFrom_Internalname;
      }

      /// <summary>
      /// The grid line index is added to each attachment control's name so every line has its own
      /// names. This must run again whenever sGXsfl_99_idx changes, before a line is read or
      /// written.
      /// </summary>
      protected void SubsflControlProps_992( )
      {
         edtMailMensajeBodyAttachmentId_Internalname = "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFile_Internalname = "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFileN_Internalname = "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFileT_Internalname = "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx;
      }

      /* The attachments grid is not paged: all its lines are on one page. */
      protected int subGridmailmensaje_adjuntos_Recordsperpage( )
      {
         return -1 ;
      }

      protected void wb_table1_2_0J49( bool wbgen )
      {
         // With wbgen false no HTML is written, but the closing routine is still called and told
         // so.
         if ( wbgen )
         {
            /* Table start */
            GxWebStd.gx_table_start( context, tblTablemain_Internalname, "TableBorder100x100", "", 1);
            context.WriteHtmlText( "<tr><td>") ;
            wb_table2_5_0J49( ) ;
            context.WriteHtmlText( "</td></tr><tr><td>") ;
            wb_table3_28_0J49( ) ;
            context.WriteHtmlText( "</td></tr><tr><td>") ;
            // The data fields and the attachments are drawn inside one titled group, after the
            // toolbar and the key fields.
            GxWebStd.gx_group_start( context, grpGroupdata_Internalname, "Mail Mensaje", "Group", "");
            wb_table4_40_0J49( ) ;
            GxWebStd.gx_group_end( context);
            context.WriteHtmlTextNl( "</td></tr></table>") ;
            wb_table1_2_0J49e( true) ;
         }
         else
         {
            wb_table1_2_0J49e( false) ;
         }
      }

      /* Toolbar */
      protected void wb_table2_5_0J49( )
      {
         context.WriteHtmlText( "<div id=\""+divSectiontoolbar_Internalname+"\" class=\"Toolbar\">") ;
         GxWebStd.gx_table_start( context, tblTabletoolbar_Internalname, "ToolbarMain", "", 1);
         context.WriteHtmlText( "<tr><td>") ;
         ClassString = "ImageTop";
         // Each clickable image carries the same event string as its button, and Process decodes
         // it. Separator images have no event.
         GxWebStd.gx_bitmap( context, imgBtn_first_Internalname, "first.gif", "Primero", imgBtn_first_Jsonclick, "EFIRST.", ClassString, imgBtn_first_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_first_separator_Internalname, "separator.gif", "", imgBtn_first_separator_Jsonclick, "", ClassString, imgBtn_first_separator_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_previous_Internalname, "previous.gif", "Anterior", imgBtn_previous_Jsonclick, "EPREVIOUS.", ClassString, imgBtn_previous_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_previous_separator_Internalname, "separator.gif", "", imgBtn_previous_separator_Jsonclick, "", ClassString, imgBtn_previous_separator_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_next_Internalname, "next.gif", "Siguiente", imgBtn_next_Jsonclick, "ENEXT.", ClassString, imgBtn_next_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_next_separator_Internalname, "separator.gif", "", imgBtn_next_separator_Jsonclick, "", ClassString, imgBtn_next_separator_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_last_Internalname, "last.gif", "Último", imgBtn_last_Jsonclick, "ELAST.", ClassString, imgBtn_last_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_last_separator_Internalname, "separator.gif", "", imgBtn_last_separator_Jsonclick, "", ClassString, imgBtn_last_separator_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_select_Internalname, "select.gif", "Seleccionar", imgBtn_select_Jsonclick, "ESELECT.", ClassString, imgBtn_select_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_select_separator_Internalname, "separator.gif", "", imgBtn_select_separator_Jsonclick, "", ClassString, imgBtn_select_separator_Visible, 1);
         // Confirm and Delete also take an Enabled flag; their visibility comes from
         // disable_std_buttons.
         GxWebStd.gx_bitmap( context, imgBtn_enter2_Internalname, "enter.gif", "Confirmar", imgBtn_enter2_Jsonclick, "EENTER.", ClassString, imgBtn_enter2_Visible, imgBtn_enter2_Enabled);
         GxWebStd.gx_bitmap( context, imgBtn_enter2_separator_Internalname, "separator.gif", "", imgBtn_enter2_separator_Jsonclick, "", ClassString, imgBtn_enter2_separator_Visible, 1);
         /* No code required for Cancel: it resets the form. */
         imgBtn_cancel2_Jsonclick = "document.getElementById('MAINFORM').reset();";
         GxWebStd.gx_bitmap( context, imgBtn_cancel2_Internalname, "cancel.gif", "Cancelar", imgBtn_cancel2_Jsonclick, "", ClassString, imgBtn_cancel2_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_cancel2_separator_Internalname, "separator.gif", "", imgBtn_cancel2_separator_Jsonclick, "", ClassString, imgBtn_cancel2_separator_Visible, 1);
         GxWebStd.gx_bitmap( context, imgBtn_delete2_Internalname, "delete.gif", "Eliminar", imgBtn_delete2_Jsonclick, "EDELETE.", ClassString, imgBtn_delete2_Visible, imgBtn_delete2_Enabled);
         GxWebStd.gx_bitmap( context, imgBtn_delete2_separator_Internalname, "separator.gif", "", imgBtn_delete2_separator_Jsonclick, "", ClassString, imgBtn_delete2_separator_Visible, 1);
         context.WriteHtmlTextNl( "</td></tr></table></div>") ;
      }

      /* Key fields */
      protected void wb_table3_28_0J49( )
      {
         GxWebStd.gx_table_start( context, tblTablecampos_Internalname, "Table", "", tblTablecampos_Visible);
         context.WriteHtmlText( "<tr><td>") ;
         // The focus and blur handlers pass the number 31 for this edit and 34 for the next one.
         // The key values are written with no decimals, at most 18 and 12 digits wide.
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 31,'',false,'',0)\"";
         GxWebStd.gx_single_line_edit( context, edtEmpresaId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A1EmpresaId), 18, 0, ",", "")), TempTags+" onchange=\"gx.evt.onchange(this)\"  onblur=\"gx.evt.onblur(this,31);\"", edtEmpresaId_Jsonclick, "Attribute", "", 1, edtEmpresaId_Enabled, 18, "right");
         context.WriteHtmlText( "</td><td>") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 34,'',false,'',0)\"";
         GxWebStd.gx_single_line_edit( context, edtMailMensajeId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A282MailMensajeId), 12, 0, ",", "")), TempTags+" onchange=\"gx.evt.onchange(this)\"  onblur=\"gx.evt.onblur(this,34);\"", edtMailMensajeId_Jsonclick, "Attribute", "", 1, edtMailMensajeId_Enabled, 12, "right");
         context.WriteHtmlTextNl( "</td></tr></table>") ;
      }

      /* Message fields, attachments and buttons */
      protected void wb_table4_40_0J49( )
      {
         GxWebStd.gx_table_start( context, tblTable1_Internalname, "Table", "", 1);
         context.WriteHtmlText( "<tr><td>") ;
         GxWebStd.gx_table_start( context, tblTable2_Internalname, "Table", "", 1);
         // The same class and style apply to every control in this table.
         ClassString = "Attribute";
         StyleString = "";
         // Each wb_label_0J49 call sets TempTags for the control that follows it, so a label must
         // be written before its control.
         wb_label_0J49( lblTextblockmailmensajefrom_Internalname, "Mail Mensaje From", lblTextblockmailmensajefrom_Jsonclick) ;
         GxWebStd.gx_single_line_edit( context, edtMailMensajeFrom_Internalname, A283MailMensajeFrom, TempTags, edtMailMensajeFrom_Jsonclick, ClassString, StyleString, 1, edtMailMensajeFrom_Enabled, 0, "left");
         wb_label_0J49( lblTextblockmailmensajeto_Internalname, "Mail Mensaje To", lblTextblockmailmensajeto_Jsonclick) ;
         GxWebStd.gx_single_line_edit( context, edtMailMensajeTo_Internalname, A284MailMensajeTo, TempTags, edtMailMensajeTo_Jsonclick, ClassString, StyleString, 1, edtMailMensajeTo_Enabled, 0, "left");
         wb_label_0J49( lblTextblockmailmensajefechahoraenvio_Internalname, "Mail Mensaje Fecha Hora Envio", lblTextblockmailmensajefechahoraenvio_Jsonclick) ;
         // Date length 10 and time length 8 give the date with a four-digit year plus hours,
         // minutes and seconds. That is 10 + 1 + 8 = 19 characters, the width given here.
         GxWebStd.gx_single_line_edit( context, edtMailMensajeFechaHoraEnvio_Internalname, context.localUtil.TToC( A285MailMensajeFechaHoraEnvio, 10, 8, 0, 3, "/", ":", " "), TempTags, edtMailMensajeFechaHoraEnvio_Jsonclick, ClassString, StyleString, 1, edtMailMensajeFechaHoraEnvio_Enabled, 19, "right");
         wb_label_0J49( lblTextblockmailmensajefechahorarecepcion_Internalname, "Mail Mensaje Fecha Hora Recepcion", lblTextblockmailmensajefechahorarecepcion_Jsonclick) ;
         GxWebStd.gx_single_line_edit( context, edtMailMensajeFechaHoraRecepcion_Internalname, context.localUtil.TToC( A286MailMensajeFechaHoraRecepcion, 10, 8, 0, 3, "/", ":", " "), TempTags, edtMailMensajeFechaHoraRecepcion_Jsonclick, ClassString, StyleString, 1, edtMailMensajeFechaHoraRecepcion_Enabled, 19, "right");
         wb_label_0J49( lblTextblockmailmensajeentradasalida_Internalname, "Mail Mensaje Entrada Salida", lblTextblockmailmensajeentradasalida_Jsonclick) ;
         GxWebStd.gx_combobox_ctrl1( context, cmbMailMensajeEntradaSalida, cmbMailMensajeEntradaSalida_Internalname, StringUtil.RTrim( A287MailMensajeEntradaSalida), TempTags, cmbMailMensajeEntradaSalida_Jsonclick, ClassString, StyleString, 1);
         wb_label_0J49( lblTextblockmailmensajeprocesado_Internalname, "Mail Mensaje Procesado", lblTextblockmailmensajeprocesado_Jsonclick) ;
         // The checkbox value is written as "1" or "0", the same text standaloneStartup compares
         // against "1".
         GxWebStd.gx_checkbox_ctrl( context, chkMailMensajeProcesado, chkMailMensajeProcesado_Internalname, StringUtil.Str( (decimal)(A288MailMensajeProcesado), 1, 0), TempTags, ClassString, StyleString, 1);
         wb_label_0J49( lblTextblockmailmensajesubject_Internalname, "Mail Mensaje Subject", lblTextblockmailmensajesubject_Jsonclick) ;
         GxWebStd.gx_html_textarea( context, edtMailMensajeSubject_Internalname, A289MailMensajeSubject, TempTags, ClassString, StyleString, 1, edtMailMensajeSubject_Enabled, 2, 80);
         wb_label_0J49( lblTextblockmailmensajebodyhtml_Internalname, "Mail Mensaje Body HTML", lblTextblockmailmensajebodyhtml_Jsonclick) ;
         GxWebStd.gx_html_textarea( context, edtMailMensajeBodyHTML_Internalname, A290MailMensajeBodyHTML, TempTags, ClassString, StyleString, 1, edtMailMensajeBodyHTML_Enabled, 10, 80);
         wb_label_0J49( lblTextblockmailmensajebodyhtml2_Internalname, "Mail Mensaje Error", lblTextblockmailmensajebodyhtml2_Jsonclick) ;
         GxWebStd.gx_html_textarea( context, edtMailMensajeError_Internalname, A307MailMensajeError, TempTags, ClassString, StyleString, 1, edtMailMensajeError_Enabled, 3, 80);
         wb_label_0J49( lblTextblockmailmensajebodyhtml3_Internalname, "Mail Mensaje Error Bool", lblTextblockmailmensajebodyhtml3_Jsonclick) ;
         GxWebStd.gx_checkbox_ctrl( context, chkMailMensajeErrorBool, chkMailMensajeErrorBool_Internalname, StringUtil.Str( (decimal)(A326MailMensajeErrorBool), 1, 0), TempTags, ClassString, StyleString, 1);
         context.WriteHtmlTextNl( "</td></tr></table>") ;
         context.WriteHtmlText( "</td></tr><tr><td>") ;
         GxWebStd.gx_table_start( context, tblTable3_Internalname, "Table", "", 1);
         context.WriteHtmlText( "<tr><td>") ;
         GxWebStd.gx_label_ctrl( context, lblTitleadjuntos_Internalname, "Adjuntos", lblTitleadjuntos_Jsonclick, "SubTitle", "", 1);
         context.WriteHtmlText( "</td></tr><tr><td>") ;
         // The attachments grid goes in its own table below the message fields.
         wb_grid_99_0J50( ) ;
         context.WriteHtmlTextNl( "</td></tr></table>") ;
         context.WriteHtmlText( "</td></tr><tr><td>") ;
         // This Confirm button posts "EENTER.", the same event as the toolbar image, so both go
         // through CONFIRM_0J0.
         GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "Confirmar", "button", bttBtn_enter_Jsonclick, "EENTER.", "BtnEnter", bttBtn_enter_Visible, 1);
         /* No code required for Cancel button. It is implemented as the Reset button. */
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "Cancelar", "reset", bttBtn_cancel_Jsonclick, "", "BtnCancel", bttBtn_cancel_Visible, 1);
         GxWebStd.gx_button_ctrl( context, bttBtn_delete_Internalname, "Eliminar", "button", bttBtn_delete_Jsonclick, "EDELETE.", "BtnDelete", bttBtn_delete_Visible, 1);
         context.WriteHtmlTextNl( "</td></tr></table>") ;
      }

      /* A label cell followed by the cell of its control. */
      protected void wb_label_0J49( string sInternalname ,
                                    string sCaption ,
                                    string sJsonclick )
      {
         // This opens a row with a label cell, then opens the control's cell, which the caller
         // fills.
         context.WriteHtmlText( "<tr><td class=\"td5\">") ;
         GxWebStd.gx_label_ctrl( context, sInternalname, sCaption, sJsonclick, "TextBlock", "", 1);
         context.WriteHtmlText( "</td><td>") ;
         // Focus number 0 is used for every labelled control.
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 0,'',false,'',0)\" onchange=\"gx.evt.onchange(this)\"  onblur=\"gx.evt.onblur(this,0);\"";
      }

      /* The attachments grid: sent in its hidden ContainerData field, which the client draws. */
      protected void wb_grid_99_0J50( )
      {
         Gridmailmensaje_adjuntosContainer.AddObjectProperty("GridName", "Gridmailmensaje_adjuntos");
         Gridmailmensaje_adjuntosContainer.AddObjectProperty("Class", subGridmailmensaje_adjuntos_Class);
         // The four column titles follow the four per-line control names set in
         // SubsflControlProps_992.
         foreach ( string sTitle in new string[] {"Id", "Archivo", "Nombre", "Tipo"} )
         {
            Gridmailmensaje_adjuntosColumn = new GXWebColumn();
            Gridmailmensaje_adjuntosColumn.AddObjectProperty("Title", sTitle);
            Gridmailmensaje_adjuntosContainer.AddColumnProperties(Gridmailmensaje_adjuntosColumn);
         }
         // The line index starts at 0 for each drawing of the grid.
         nGXsfl_99_idx = 0;
         // Only a failed Enter redraws the lines as they were posted, so the user's input is not
         // lost. A browse or a successful save shows the stored lines.
         if ( ( nKeyPressed == 1 ) && ( AnyError != 0 ) )
         {
            /* The posted lines are kept when the save failed. */
            while ( nGXsfl_99_idx < nRC_Gridmailmensaje_adjuntos )
            {
               ReadRow0J50( ) ;
               nGXsfl_99_idx = (short)(nGXsfl_99_idx-1);
               AddRow0J50( ) ;
            }
         }
         else
         {
            /* Stored lines, then blank lines to add new ones. */
            nRcdExists_50 = 1;
            nIsMod_50 = 0;
            nRcdDeleted_50 = 0;
            ScanStart0J50( ) ;
            while ( RcdFound50 != 0 )
            {
               init_level_properties50( ) ;
               getByPrimaryKey0J50( ) ;
               AddRow0J50( ) ;
               ScanNext0J50( ) ;
            }
            ScanEnd0J50( ) ;
            // Five blank lines are added only in insert or update mode. Display and delete modes
            // show only the stored lines.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
            {
               // nRcdExists_50 0 marks the blank lines as new, unlike the stored lines above.
               nRcdExists_50 = 0;
               nBlankRcdCount50 = 5;
               while ( nBlankRcdCount50 > 0 )
               {
                  InitAll0J50( ) ;
                  init_level_properties50( ) ;
                  // The saved key and flag are set to their empty values for each blank line.
                  Z291MailMensajeBodyAttachmentId = 0;
                  Z356MailMensajeBodyAttachmentFileP = false;
                  AddRow0J50( ) ;
                  nBlankRcdCount50 = (short)(nBlankRcdCount50-1);
               }
            }
         }
         // The whole grid is sent as script data in a hidden field. The empty div that follows is
         // where the client builds the grid.
         GxWebStd.gx_hidden_field( context, "Gridmailmensaje_adjuntosContainerData", Gridmailmensaje_adjuntosContainer.ToJavascriptSource());
         context.WriteHtmlText( "<div id=\"Gridmailmensaje_adjuntosContainerDiv\" class=\"Grid\"></div>") ;
      }

      private short subGridmailmensaje_adjuntos_Islastpage ;
   }
}
