/*
 * Saves and navigates mail message records keyed by the pair A1EmpresaId and A282MailMensajeId,
 * together with a nested grid of attachment rows. btn_enter and btn_delete choose between
 * Insert0J49, Update0J49 and delete. They decide by comparing the key on the form (A fields) with
 * the loaded key (Z fields), together with Gx_mode and RcdFound49. Each write path runs the rule
 * hooks, the optimistic concurrency check, one statement through a numbered pr_default cursor and
 * the attachment level, and then ends in EndLevel0J49, which commits or rolls back. AnyError is
 * the shared failure flag: once it is 1, later steps are skipped and the work is rolled back.
 */
using System;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public partial class mailmensaje : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Finds the record that follows the current key in (EmpresaId, MailMensajeId) order and
      /// loads its key; RcdFound49 ends as 1 only when such a record is taken.
      /// </summary>
      protected void move_next( )
      {
         // Reset first so that, when no next row is taken, the flag stays 0 and the current key is
         // left as it was.
         RcdFound49 = 0;
         /* Using cursor T000J10 */
         pr_default.execute(8, new Object[] {A1EmpresaId, A282MailMensajeId});
         // Status 101 is treated as no more rows in every cursor check of this class.
         if ( (pr_default.getStatus(8) != 101) )
         {
            // Skips rows whose key sorts before the current one, comparing EmpresaId first and
            // MailMensajeId second; with current (5,10) the rows (4,99) and (5,8) are passed over.
            while ( (pr_default.getStatus(8) != 101) && ( ( T000J10_A1EmpresaId[0] < A1EmpresaId ) || ( T000J10_A1EmpresaId[0] == A1EmpresaId ) && ( T000J10_A282MailMensajeId[0] < A282MailMensajeId ) ) )
            {
               pr_default.readNext(8);
            }
            // Only a strictly greater key is taken: with rows (5,8),(5,12) and current (5,10), the
            // form moves to (5,12).
            if ( (pr_default.getStatus(8) != 101) && ( ( T000J10_A1EmpresaId[0] > A1EmpresaId ) || ( T000J10_A1EmpresaId[0] == A1EmpresaId ) && ( T000J10_A282MailMensajeId[0] > A282MailMensajeId ) ) )
            {
               A1EmpresaId = T000J10_A1EmpresaId[0];
               // Str with 18 digits and 0 decimals right-aligns the number and LTrim strips the
               // padding, so 42 is sent to the browser as "42".
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
               A282MailMensajeId = T000J10_A282MailMensajeId[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
               RcdFound49 = 1;
            }
         }
         // Closed on every call so the next call reopens the cursor with the new key as its
         // parameters.
         pr_default.close(8);
      }

      /// <summary>
      /// Mirror of move_next: finds the record just before the current key and sets RcdFound49 to 1
      /// only if one is taken.
      /// </summary>
      protected void move_previous( )
      {
         RcdFound49 = 0;
         /* Using cursor T000J11 */
         pr_default.execute(9, new Object[] {A1EmpresaId, A282MailMensajeId});
         if ( (pr_default.getStatus(9) != 101) )
         {
            // Skips rows with larger keys; with current (5,10), row (5,12) is passed over and
            // (5,8) or (4,99) becomes the candidate.
            while ( (pr_default.getStatus(9) != 101) && ( ( T000J11_A1EmpresaId[0] > A1EmpresaId ) || ( T000J11_A1EmpresaId[0] == A1EmpresaId ) && ( T000J11_A282MailMensajeId[0] > A282MailMensajeId ) ) )
            {
               pr_default.readNext(9);
            }
            // Only a strictly smaller key is accepted, so the current record itself is never taken
            // as its own predecessor.
            if ( (pr_default.getStatus(9) != 101) && ( ( T000J11_A1EmpresaId[0] < A1EmpresaId ) || ( T000J11_A1EmpresaId[0] == A1EmpresaId ) && ( T000J11_A282MailMensajeId[0] < A282MailMensajeId ) ) )
            {
               A1EmpresaId = T000J11_A1EmpresaId[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
               A282MailMensajeId = T000J11_A282MailMensajeId[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
               RcdFound49 = 1;
            }
         }
         pr_default.close(9);
      }

      /// <summary>
      /// Handles the confirm action. GetKey0J49 sets RcdFound49 for the key now on the form, and
      /// the branches combine it with Gx_mode and with whether that key differs from the loaded
      /// Z1EmpresaId/Z282MailMensajeId.
      /// </summary>
      protected void btn_enter( )
      {
         nKeyPressed = 1;
         GetKey0J49( ) ;
         if ( RcdFound49 == 1 )
         {
            // In insert mode an existing row with this key is a duplicate, so nothing is written
            // and focus goes back to the key field.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "EMPRESAID");
               AnyError = 1;
               GX_FocusControl = edtEmpresaId_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            }
            else if ( ( A1EmpresaId != Z1EmpresaId ) || ( A282MailMensajeId != Z282MailMensajeId ) )
            {
               // An existing record's key was typed without loading it first; the loaded key is
               // put back on the form and the save is refused.
               A1EmpresaId = Z1EmpresaId;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
               A282MailMensajeId = Z282MailMensajeId;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "EMPRESAID");
               AnyError = 1;
               GX_FocusControl = edtEmpresaId_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            }
            else
            {
               /* Update record */
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  // Row found, key unchanged, delete mode: the record and its attachments are
                  // deleted.
                  delete( ) ;
                  AfterTrn( ) ;
                  GX_FocusControl = edtEmpresaId_Internalname;
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               }
               else
               {
                  // Row found, key unchanged, any other mode: the record is updated in place.
                  Update0J49( ) ;
                  GX_FocusControl = edtEmpresaId_Internalname;
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               }
            }
         }
         else
         {
            // No row has this key and the key differs from the loaded one, so the form holds a new
            // record to insert.
            if ( ( A1EmpresaId != Z1EmpresaId ) || ( A282MailMensajeId != Z282MailMensajeId ) )
            {
               GX_FocusControl = edtEmpresaId_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               Insert0J49( ) ;
               if ( AnyError == 1 )
               {
                  // Focus is cleared after a failed insert so no field takes it.
                  GX_FocusControl = "";
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               }
            }
            else
            {
               // Update mode with the loaded key but no stored row means the record was removed
               // after it was loaded.
               if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "EMPRESAID");
                  AnyError = 1;
                  GX_FocusControl = edtEmpresaId_Internalname;
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               }
               else
               {
                  GX_FocusControl = edtEmpresaId_Internalname;
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
                  // Key unchanged and no stored row outside update mode, for example a fresh form
                  // in insert mode, so the record is inserted.
                  Insert0J49( ) ;
                  if ( AnyError == 1 )
                  {
                     GX_FocusControl = "";
                     context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
                  }
               }
            }
         }
         // Runs after every branch above, including the ones that set AnyError.
         AfterTrn( ) ;
         if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            if ( AnyError == 0 )
            {
               // Only a successful update or delete sets nUserReturn to 1; an insert leaves it
               // unchanged.
               context.nUserReturn = (short)(1);
            }
         }
      }

      /// <summary>
      /// Deletes the loaded record only if the key on the form still matches the loaded key;
      /// otherwise it restores that key and reports that the record must be fetched before
      /// deleting.
      /// </summary>
      protected void btn_delete( )
      {
         if ( ( A1EmpresaId != Z1EmpresaId ) || ( A282MailMensajeId != Z282MailMensajeId ) )
         {
            A1EmpresaId = Z1EmpresaId;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
            A282MailMensajeId = Z282MailMensajeId;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
            GX_msglist.addItem(context.GetMessage( "GXM_getbeforedlt", ""), 1, "EMPRESAID");
            AnyError = 1;
            GX_FocusControl = edtEmpresaId_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
         }
         else
         {
            delete( ) ;
            AfterTrn( ) ;
            GX_FocusControl = edtEmpresaId_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
         }
         if ( AnyError == 0 )
         {
         }
      }

      /// <summary>
      /// Before an update or delete, reads the stored row through cursor 10 and compares it with
      /// the Z values captured at load time; in insert mode nothing is checked. Cursor 10 stays
      /// open here, and EndLevel0J49 closes it for every mode other than insert.
      /// </summary>
      protected void CheckOptimisticConcurrency0J49( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor T000J12 */
            pr_default.execute(10, new Object[] {A1EmpresaId, A282MailMensajeId});
            // Status 103 is reported as the row being locked by another session.
            if ( (pr_default.getStatus(10) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"MailMensaje"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_longc = false;
               // A missing row (status 101) or any difference in From, To, send time, receive time
               // or direction marks the record as changed since it was loaded.
               if ( (pr_default.getStatus(10) == 101) || ( StringUtil.StrCmp(Z283MailMensajeFrom, T000J12_A283MailMensajeFrom[0]) != 0 ) || ( StringUtil.StrCmp(Z284MailMensajeTo, T000J12_A284MailMensajeTo[0]) != 0 ) || ( Z285MailMensajeFechaHoraEnvio != T000J12_A285MailMensajeFechaHoraEnvio[0] ) || ( Z286MailMensajeFechaHoraRecepcion != T000J12_A286MailMensajeFechaHoraRecepcion[0] ) || ( StringUtil.StrCmp(Z287MailMensajeEntradaSalida, T000J12_A287MailMensajeEntradaSalida[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( ! Gx_longc && ( Z288MailMensajeProcesado != T000J12_A288MailMensajeProcesado[0] ) || ( StringUtil.StrCmp(Z289MailMensajeSubject, T000J12_A289MailMensajeSubject[0]) != 0 ) || ( StringUtil.StrCmp(Z295MailMensajeUniqueId, T000J12_A295MailMensajeUniqueId[0]) != 0 ) || ( StringUtil.StrCmp(Z442MailMensajeRefInterna, T000J12_A442MailMensajeRefInterna[0]) != 0 ) || ( StringUtil.StrCmp(Z307MailMensajeError, T000J12_A307MailMensajeError[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               // Gx_longc carries the earlier comparisons; if it is set, or the error flag column
               // differs, the change is reported and the save stops.
               if ( Gx_longc || ( Z326MailMensajeErrorBool != T000J12_A326MailMensajeErrorBool[0] ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"MailMensaje"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
               else
               {
               }
            }
         }
      }

      /// <summary>
      /// Inserts the record. Each step runs only while AnyError is 0, in this order: validation
      /// hooks, extended checks, the concurrency check, AfterConfirm0J49, the insert statement and
      /// the attachment rows. EndLevel0J49 then commits or rolls back.
      /// </summary>
      protected void Insert0J49( )
      {
         BeforeValidate0J49( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J49( ) ;
         }
         if ( AnyError == 0 )
         {
            // ZM0J49(0) is called only on the insert path; neither Update0J49 nor delete calls it.
            ZM0J49( 0) ;
            // In insert mode this call checks nothing, because CheckOptimisticConcurrency0J49
            // skips INS.
            CheckOptimisticConcurrency0J49( ) ;
            if ( AnyError == 0 )
            {
               // Must run before the insert: it replaces A282MailMensajeId with the next id for
               // this EmpresaId, and that value is what the statement writes.
               AfterConfirm0J49( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0J49( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor T000J13 */
                     pr_default.execute(11, new Object[] {A282MailMensajeId, A283MailMensajeFrom, A284MailMensajeTo, A285MailMensajeFechaHoraEnvio, A286MailMensajeFechaHoraRecepcion, A287MailMensajeEntradaSalida, A288MailMensajeProcesado, A289MailMensajeSubject, A290MailMensajeBodyHTML, A295MailMensajeUniqueId, n442MailMensajeRefInterna, A442MailMensajeRefInterna, A307MailMensajeError, A326MailMensajeErrorBool, A1EmpresaId});
                     // The insert on cursor 11 passes MailMensajeId first and EmpresaId last, with
                     // n442MailMensajeRefInterna just before RefInterna as its null indicator; the
                     // cursor is closed right after execution.
                     pr_default.close(11);
                     // Marks the MailMensaje table as updated in the smart cache provider, for
                     // cached queries that read it.
                     dsDefault.SmartCacheProvider.SetUpdated("MailMensaje");
                     // Status 1 after the insert is reported as a duplicate primary key.
                     if ( (pr_default.getStatus(11) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Attachment rows are written only after the parent row has been
                           // inserted without error.
                           ProcessLevel0J49( ) ;
                           if ( AnyError == 0 )
                           {
                              GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "");
                              ResetCaption0J0( ) ;
                           }
                        }
                     }
                  }
                  else
                  {
                     // Reached when a before-insert rule has set AnyError.
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               // When the concurrency check fails, Load0J49 is called and no insert is made.
               Load0J49( ) ;
            }
            EndLevel0J49( ) ;
         }
         // Runs even when validation failed, so cursors opened by CheckExtendedTable0J49 are
         // released on every path.
         CloseExtendedTableCursors0J49( ) ;
      }

      /// <summary>
      /// Updates the loaded record in the same order as Insert0J49, but without assigning a new id;
      /// the key pair is passed last, after all data columns.
      /// </summary>
      protected void Update0J49( )
      {
         BeforeValidate0J49( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J49( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J49( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J49( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0J49( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor T000J14 */
                     pr_default.execute(12, new Object[] {A283MailMensajeFrom, A284MailMensajeTo, A285MailMensajeFechaHoraEnvio, A286MailMensajeFechaHoraRecepcion, A287MailMensajeEntradaSalida, A288MailMensajeProcesado, A289MailMensajeSubject, A290MailMensajeBodyHTML, A295MailMensajeUniqueId, n442MailMensajeRefInterna, A442MailMensajeRefInterna, A307MailMensajeError, A326MailMensajeErrorBool, A1EmpresaId, A282MailMensajeId});
                     pr_default.close(12);
                     dsDefault.SmartCacheProvider.SetUpdated("MailMensaje");
                     // With status 103 the lock message is added, and because AnyError is then 1,
                     // the generic unexpected-error message below is added as well.
                     if ( (pr_default.getStatus(12) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"MailMensaje"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0J49( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           ProcessLevel0J49( ) ;
                           if ( AnyError == 0 )
                           {
                              // nUserReturn 1 asks for a return after a successful update;
                              // EndLevel0J49 puts it back to 0 if an error appears before the
                              // commit.
                              if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
                              {
                                 if ( AnyError == 0 )
                                 {
                                    context.nUserReturn = (short)(1);
                                 }
                              }
                           }
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0J49( ) ;
         }
         CloseExtendedTableCursors0J49( ) ;
      }

      protected void DeferredUpdate0J49( )
      {
      }

      /// <summary>
      /// Deletes the loaded record. Attachment rows of level 0J50 are read and deleted one by one
      /// before the parent row, so the parent is removed only after its attachments.
      /// </summary>
      protected void delete( )
      {
         BeforeValidate0J49( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J49( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0J49( ) ;
            AfterConfirm0J49( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0J49( ) ;
               if ( AnyError == 0 )
               {
                  // ScanStart0J50 and ScanNext0J50 set RcdFound50, and the loop stops when it
                  // becomes 0.
                  ScanStart0J50( ) ;
                  while ( RcdFound50 != 0 )
                  {
                     getByPrimaryKey0J50( ) ;
                     Delete0J50( ) ;
                     ScanNext0J50( ) ;
                  }
                  ScanEnd0J50( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor T000J15 */
                     pr_default.execute(13, new Object[] {A1EmpresaId, A282MailMensajeId});
                     pr_default.close(13);
                     dsDefault.SmartCacheProvider.SetUpdated("MailMensaje");
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
                           {
                              if ( AnyError == 0 )
                              {
                                 context.nUserReturn = (short)(1);
                              }
                           }
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
         }
         // EndLevel0J49 runs in DLT mode so that it closes cursor 10, which the concurrency check
         // opened. The caller's mode is saved in sMode49 and put back afterwards; ProcessLevel0J49
         // uses the same field.
         sMode49 = Gx_mode;
         Gx_mode = "DLT";
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
         EndLevel0J49( ) ;
         Gx_mode = sMode49;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
      }

      protected void OnDeleteControls0J49( )
      {
         // standaloneModal runs first; AV15Pgmname is set only if it raised no error.
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            AV15Pgmname = "MailMensaje";
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15Pgmname", AV15Pgmname);
         }
      }

      /// <summary>
      /// Walks the posted attachment grid rows and applies each row's insert, update or delete.
      /// nGXsfl_99_idx is not advanced in this loop, so ReadRow0J50 must move it forward for the
      /// loop to stop at nRC_Gridmailmensaje_adjuntos.
      /// </summary>
      protected void ProcessNestedLevel0J50( )
      {
         nGXsfl_99_idx = 0;
         while ( nGXsfl_99_idx < nRC_Gridmailmensaje_adjuntos )
         {
            ReadRow0J50( ) ;
            // Rows that neither exist in the database nor were edited get no database action, but
            // their values are still posted back below.
            if ( ( nRcdExists_50 != 0 ) || ( nIsMod_50 != 0 ) )
            {
               standaloneNotModal0J50( ) ;
               GetKey0J50( ) ;
               // A row not yet stored and not marked deleted is inserted in INS mode.
               if ( ( nRcdExists_50 == 0 ) && ( nRcdDeleted_50 == 0 ) )
               {
                  Gx_mode = "INS";
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
                  Insert0J50( ) ;
               }
               else
               {
                  if ( RcdFound50 != 0 )
                  {
                     // A stored row marked deleted (exists 1, deleted 1) is deleted. A stored row
                     // that was edited (exists 1, modified 1, deleted 0) is updated.
                     if ( ( nRcdDeleted_50 != 0 ) && ( nRcdExists_50 != 0 ) )
                     {
                        Gx_mode = "DLT";
                        context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
                        Delete0J50( ) ;
                     }
                     else if ( ( nIsMod_50 != 0 ) && ( nRcdExists_50 != 0 ) )
                     {
                        Gx_mode = "UPD";
                        context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
                        Update0J50( ) ;
                     }
                  }
                  else
                  {
                     // GetKey0J50 found no stored row for a row that was expected to exist; unless
                     // the user also deleted it in the grid, the record-deleted error is raised. A
                     // grid row flagged deleted with no stored row passes without any action.
                     if ( nRcdDeleted_50 == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "EMPRESAID");
                        AnyError = 1;
                        GX_FocusControl = edtEmpresaId_Internalname;
                        context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
                     }
                  }
               }
            }
            // Writes the row's current values, old Z values and state flags back into the posted
            // form under names suffixed with sGXsfl_99_idx, so the next round trip sees the row as
            // this pass left it.
            ChangePostValue( edtMailMensajeBodyAttachmentId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A291MailMensajeBodyAttachmentId), 12, 0, ",", ""))) ;
            ChangePostValue( edtMailMensajeBodyAttachmentFile_Internalname, StringUtil.RTrim( A292MailMensajeBodyAttachmentFile)) ;
            ChangePostValue( edtMailMensajeBodyAttachmentFileN_Internalname, StringUtil.RTrim( A293MailMensajeBodyAttachmentFileN)) ;
            ChangePostValue( edtMailMensajeBodyAttachmentFileT_Internalname, StringUtil.RTrim( A294MailMensajeBodyAttachmentFileT)) ;
            ChangePostValue( "ZT_"+"Z291MailMensajeBodyAttachmentId_"+sGXsfl_99_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z291MailMensajeBodyAttachmentId), 12, 0, ",", ""))) ;
            ChangePostValue( "ZT_"+"Z356MailMensajeBodyAttachmentFileP_"+sGXsfl_99_idx, StringUtil.BoolToStr( Z356MailMensajeBodyAttachmentFileP)) ;
            ChangePostValue( "nRcdDeleted_50_"+sGXsfl_99_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_50), 4, 0, ",", ""))) ;
            ChangePostValue( "nRcdExists_50_"+sGXsfl_99_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_50), 4, 0, ",", ""))) ;
            ChangePostValue( "nIsMod_50_"+sGXsfl_99_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_50), 4, 0, ",", ""))) ;
            // Enabled states are posted only for rows the user edited.
            if ( nIsMod_50 != 0 )
            {
               ChangePostValue( "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentId_Enabled), 5, 0, ".", ""))) ;
               ChangePostValue( "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFile_Enabled), 5, 0, ".", ""))) ;
               ChangePostValue( "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFileN_Enabled), 5, 0, ".", ""))) ;
               ChangePostValue( "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFileT_Enabled), 5, 0, ".", ""))) ;
            }
         }
         InitAll0J50( ) ;
         if ( AnyError == 0 )
         {
         }
         // The flags are reset so the last grid row's state does not carry over into the next
         // processing.
         nRcdExists_50 = 0;
         nIsMod_50 = 0;
         nRcdDeleted_50 = 0;
      }

      /// <summary>
      /// Runs the attachment level between the parent write and the commit. The nested level sets
      /// Gx_mode for each row, so the parent mode is saved in sMode49 and restored afterwards.
      /// </summary>
      protected void ProcessLevel0J49( )
      {
         /* Save parent mode. */
         sMode49 = Gx_mode;
         ProcessNestedLevel0J50( ) ;
         if ( AnyError != 0 )
         {
         }
         /* Restore parent mode. */
         Gx_mode = sMode49;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
      }

      protected void EndLevel0J49( )
      {
         // Cursor 10 is opened only by the concurrency check, which does not run in insert mode.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            pr_default.close(10);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0J49( ) ;
         }
         // On success cursors 9, 8, 1 and 0 are closed before the MailMensaje data stores are
         // committed, and trnEnded records the completion; on error the same cursors are closed
         // and the work is rolled back.
         if ( AnyError == 0 )
         {
            pr_default.close(9);
            pr_default.close(8);
            pr_default.close(1);
            pr_default.close(0);
            context.CommitDataStores("MailMensaje");
            if ( AnyError == 0 )
            {
               ConfirmValues0J0( ) ;
            }
            trnEnded = 1;
         }
         else
         {
            pr_default.close(9);
            pr_default.close(8);
            pr_default.close(1);
            pr_default.close(0);
            context.RollbackDataStores("MailMensaje");
         }
         // IsModified is cleared whether the transaction committed or rolled back.
         IsModified = 0;
         // A failure clears context.wjLoc and resets nUserReturn to 0, cancelling a return set
         // earlier by Update0J49 or delete.
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = (short)(0);
         }
      }

      /// <summary>
      /// Starts a scan with cursor 14, which takes no parameters, and loads the first key;
      /// RcdFound49 stays 0 when there are no rows. ScanNext0J49 reads further rows from the same
      /// cursor.
      /// </summary>
      public void ScanStart0J49( )
      {
         /* Scan By routine */
         /* Using cursor T000J16 */
         pr_default.execute(14);
         RcdFound49 = 0;
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound49 = 1;
            A1EmpresaId = T000J16_A1EmpresaId[0];
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
            A282MailMensajeId = T000J16_A282MailMensajeId[0];
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
         }
      }

      protected void ScanNext0J49( )
      {
         /* Scan next routine */
         pr_default.readNext(14);
         RcdFound49 = 0;
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound49 = 1;
            A1EmpresaId = T000J16_A1EmpresaId[0];
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
            A282MailMensajeId = T000J16_A282MailMensajeId[0];
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
         }
      }

      protected void ScanEnd0J49( )
      {
      }

      /// <summary>
      /// In insert mode, replaces A282MailMensajeId with the value returned by
      /// prcgetnextmailmensajeid for the current A1EmpresaId; in other modes the loaded id is kept.
      /// </summary>
      protected void AfterConfirm0J49( )
      {
         /* After Confirm Rules */
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            GXt_int1 = A282MailMensajeId;
            new prcgetnextmailmensajeid(context).execute( A1EmpresaId, out  GXt_int1) ;
            // A1EmpresaId is sent to the browser again along with the new id.
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
            A282MailMensajeId = GXt_int1;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
         }
      }

      /// <summary>
      /// Empty rule hooks; the save paths and EndLevel0J49 call them at fixed points, and a rule
      /// added here that sets AnyError stops the save at that point.
      /// </summary>
      protected void BeforeInsert0J49( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0J49( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0J49( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0J49( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0J49( )
      {
         /* Before Validate Rules */
      }

   }

}
