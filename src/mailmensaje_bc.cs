/*
 * Loads, validates and saves one MailMensaje header row together with its Adjuntos attachment
 * rows, moving values between the SdtMailMensaje object held in bcMailMensaje and private fields.
 * The A-prefixed fields hold the values being worked on and the Z-prefixed fields hold the values
 * last read, which the concurrency checks compare against a fresh read before writing. Callers
 * bind an object with SetSDT, then call LoadKey to fill it from the store, Save to insert, update
 * or delete, or Check to run the same validation and roll back. The Gx_mode string (INS, UPD, DLT,
 * DSP) steers each step and is saved into sMode49 or sMode50 and restored around nested work,
 * while AnyError, set to 1 by a failed step, stops the steps after it and is reported by Errors.
 * Cursor access goes through pr_default by index, and each cursor fills one-element arrays such as
 * BC000J5_A282MailMensajeId that the methods copy from element 0.
 */
using System;
using System.Diagnostics;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
   /// <summary>
   /// Keeps one header record and its attachment rows in private fields between calls, so order
   /// matters: initialize builds pr_default and the cursor buffers, SetSDT binds the
   /// SdtMailMensaje, and only then can LoadKey, Save or Check run. Every method reads and writes
   /// the same fields, including Gx_mode, AnyError and the attachment index, so calls on one
   /// instance must not overlap.
   /// </summary>
   public class mailmensaje_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Creates and owns a fresh context, loads its data stores and picks the Default store;
      /// IsMain set to true makes cleanup close this context's connections. pr_default, the message
      /// lists and the cursor buffers are not created here but in initialize.
      /// </summary>
      public mailmensaje_bc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Joins a caller's context instead of creating one, so the work shares that context's data
      /// stores; IsMain false keeps cleanup from closing connections that belong to the caller.
      /// </summary>
      public mailmensaje_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Resets an object to insert defaults while keeping its keys and mode: ReadRow0J49 pulls
      /// keys, mode and Z values from bcMailMensaje, InitializeNonKey0J49 blanks the other header
      /// fields, standaloneModal applies the INS default for Procesado, and AddRow0J49 writes the
      /// result back. Writing back before reading would overwrite the caller's keys with whatever
      /// the fields held from earlier work.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0J49( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0J49( ) ;
         standaloneModal( ) ;
         AddRow0J49( ) ;
      }

      /// <summary>
      /// Acts only once per finished transaction: trnEnded is set to 1 by EndLevel0J49 on success
      /// and cleared here, so the second call Save makes after a delete finds 0 and does nothing.
      /// After an insert it promotes the row to UPD, so the same object can be saved again as an
      /// update.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E110J2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               // The Z keys must follow the newly assigned key, because Save treats A keys that
               // differ from Z keys as a key change. Example: AfterConfirm0J49 assigns
               // MailMensajeId 12 while Z282MailMensajeId still holds the caller's value, say 0;
               // without this copy the next Save in UPD mode would find row 12, compare 12 with 0
               // and fail with GXM_getbeforeupd.
               Z1EmpresaId = A1EmpresaId;
               Z282MailMensajeId = A282MailMensajeId;
               SetMode( "UPD") ;
            }
         }
      }

      public override string ToString( )
      {
         return "" ;
      }

      public GxContentInfo GetContentInfo( )
      {
         return null;
      }

      public bool Reindex( )
      {
         return true;
      }

      /// <summary>
      /// Validates the header and its attachments without writing. In DLT mode only the delete
      /// controls run; otherwise CheckExtendedTable0J49 checks the Empresa foreign key and both
      /// date ranges and, if they pass, ZM0J49(6) copies the attachment fields into their Z copies.
      /// The attachment pass runs only when the header passed, and IsConfirmed becomes 1 only when
      /// both passed.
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
               if ( AnyError == 0 )
               {
                  ZM0J49( 6) ;
               }
               CloseExtendedTableCursors0J49( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            // CONFIRM_0J50 overwrites Gx_mode with each attachment row's mode, so the header mode
            // is saved here and put back afterwards; without it insert_Check would leave Gx_mode
            // holding the last row's mode.
            sMode49 = Gx_mode;
            CONFIRM_0J50( ) ;
            if ( AnyError == 0 )
            {
               /* Restore parent mode. */
               Gx_mode = sMode49;
               IsConfirmed = 1;
            }
            /* Restore parent mode. */
            Gx_mode = sMode49;
         }
      }

      /// <summary>
      /// Walks the Adjuntos collection by 1-based position: the index starts at 0 and ReadRow0J50
      /// adds one before reading, so with Count 2 the loop reads items 1 and 2 and stops when the
      /// index equals Count. Each row's fields, mode and Modified flag are loaded into the shared
      /// attachment fields, checked against the store by key, and written back with VarsToRow50. An
      /// empty collection does nothing.
      /// </summary>
      protected void CONFIRM_0J50( )
      {
         nGXsfl_50_idx = 0;
         while ( nGXsfl_50_idx < bcMailMensaje.gxTpr_Adjuntos.Count )
         {
            ReadRow0J50( ) ;
            // A blank row mode is replaced by INS when RcdFound50 is 0 and by UPD otherwise.
            if ( StringUtil.RTrim( Gx_mode) == "" )
            {
               if ( RcdFound50 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // New rows never marked as modified are skipped entirely: they are not looked up,
            // validated or written back, so an untouched new row in the collection produces no
            // error.
            if ( ! ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( nIsMod_50 == 0 ) ) )
            {
               // Sets RcdFound50 from whether a stored row with this EmpresaId, MailMensajeId and
               // MailMensajeBodyAttachmentId exists; the branches below depend on it.
               GetKey0J50( ) ;
               if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
               {
                  // An INS row passes only when its key is free; an existing key is reported as
                  // DuplicatePrimaryKey and sets AnyError.
                  if ( RcdFound50 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate0J50( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable0J50( ) ;
                        CloseExtendedTableCursors0J50( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // For a row that exists, DLT reloads it and runs the delete controls, while any
                  // other mode is validated only when the row is marked modified. For a row that
                  // does not exist, a DLT request passes without a message, and any other mode is
                  // reported with GXM_recdeleted.
                  if ( RcdFound50 != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey0J50( ) ;
                        Load0J50( ) ;
                        BeforeValidate0J50( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls0J50( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_50 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate0J50( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable0J50( ) ;
                              CloseExtendedTableCursors0J50( ) ;
                              if ( AnyError == 0 )
                              {
                                 IsConfirmed = 1;
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Writes the possibly changed mode and fields back into the same collection item,
               // including Modified from nIsMod_50, so the caller sees the outcome per row.
               VarsToRow50( ((SdtMailMensaje_Adjuntos)bcMailMensaje.gxTpr_Adjuntos.Item(nGXsfl_50_idx))) ;
            }
         }
      }

      /// <summary>
      /// Start event run from initialize: loadcontext fills AV9Context and its Empresaid is kept in
      /// AV13insertEmpresaId.
      /// </summary>
      protected void E120J2( )
      {
         new loadcontext(context ).execute(  out  AV9Context) ;
         AV13insertEmpresaId = AV9Context.gxTpr_Empresaid ;
      }

      protected void E110J2( )
      {
      }

      /// <summary>
      /// Copies current A values into the Z copies that the concurrency checks later compare
      /// against the store. The group id picks which: 5 or 0 copies the header non-key fields plus
      /// the attachment fields, 6 or 0 copies only the attachment fields, and -5, used right after
      /// a read, also copies both keys and MailMensajeBodyHTML. Any other id copies nothing.
      /// Example: Insert0J49 passes 0, so the first two groups both run.
      /// </summary>
      protected void ZM0J49( short GX_JID )
      {
         if ( ( GX_JID == 5 ) || ( GX_JID == 0 ) )
         {
            Z283MailMensajeFrom = A283MailMensajeFrom;
            Z284MailMensajeTo = A284MailMensajeTo;
            Z285MailMensajeFechaHoraEnvio = A285MailMensajeFechaHoraEnvio;
            Z286MailMensajeFechaHoraRecepcion = A286MailMensajeFechaHoraRecepcion;
            Z287MailMensajeEntradaSalida = A287MailMensajeEntradaSalida;
            Z288MailMensajeProcesado = A288MailMensajeProcesado;
            Z289MailMensajeSubject = A289MailMensajeSubject;
            Z295MailMensajeUniqueId = A295MailMensajeUniqueId;
            Z442MailMensajeRefInterna = A442MailMensajeRefInterna;
            Z307MailMensajeError = A307MailMensajeError;
            Z326MailMensajeErrorBool = A326MailMensajeErrorBool;
            Z291MailMensajeBodyAttachmentId = A291MailMensajeBodyAttachmentId;
            Z293MailMensajeBodyAttachmentFileN = A293MailMensajeBodyAttachmentFileN;
            Z294MailMensajeBodyAttachmentFileT = A294MailMensajeBodyAttachmentFileT;
            Z356MailMensajeBodyAttachmentFileP = A356MailMensajeBodyAttachmentFileP;
         }
         if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
         {
            Z291MailMensajeBodyAttachmentId = A291MailMensajeBodyAttachmentId;
            Z293MailMensajeBodyAttachmentFileN = A293MailMensajeBodyAttachmentFileN;
            Z294MailMensajeBodyAttachmentFileT = A294MailMensajeBodyAttachmentFileT;
            Z356MailMensajeBodyAttachmentFileP = A356MailMensajeBodyAttachmentFileP;
         }
         if ( GX_JID == -5 )
         {
            Z282MailMensajeId = A282MailMensajeId;
            Z283MailMensajeFrom = A283MailMensajeFrom;
            Z284MailMensajeTo = A284MailMensajeTo;
            Z285MailMensajeFechaHoraEnvio = A285MailMensajeFechaHoraEnvio;
            Z286MailMensajeFechaHoraRecepcion = A286MailMensajeFechaHoraRecepcion;
            Z287MailMensajeEntradaSalida = A287MailMensajeEntradaSalida;
            Z288MailMensajeProcesado = A288MailMensajeProcesado;
            Z289MailMensajeSubject = A289MailMensajeSubject;
            Z290MailMensajeBodyHTML = A290MailMensajeBodyHTML;
            Z295MailMensajeUniqueId = A295MailMensajeUniqueId;
            Z442MailMensajeRefInterna = A442MailMensajeRefInterna;
            Z307MailMensajeError = A307MailMensajeError;
            Z326MailMensajeErrorBool = A326MailMensajeErrorBool;
            Z1EmpresaId = A1EmpresaId;
         }
      }

      /// <summary>
      /// Gx_BScreen at 0 lets standaloneModal apply its insert default; CheckExtendedTable0J50
      /// raises it to 1 only around its own call.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      protected void standaloneModal( )
      {
         // (false)?1:0 evaluates to 0, so an inserting header whose Procesado is 0 keeps 0; in
         // other modes, or when Gx_BScreen is not 0, Procesado is left as it is.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (A288MailMensajeProcesado==0) && ( Gx_BScreen == 0 ) )
         {
            A288MailMensajeProcesado = (short)((false)?1:0);
         }
      }

      /// <summary>
      /// Reads the header by EmpresaId and MailMensajeId through cursor 5; any status other than
      /// 101 counts as found, the row's columns are copied into the A fields, and ZM0J49(-5) makes
      /// them the new Z baseline. With status 101 both the fields and RcdFound49 keep their
      /// previous values. The cursor is closed before OnLoadActions0J49 runs.
      /// </summary>
      protected void Load0J49( )
      {
         /* Using cursor BC000J7 */
         pr_default.execute(5, new Object[] {A1EmpresaId, A282MailMensajeId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound49 = 1;
            A283MailMensajeFrom = BC000J7_A283MailMensajeFrom[0];
            A284MailMensajeTo = BC000J7_A284MailMensajeTo[0];
            A285MailMensajeFechaHoraEnvio = BC000J7_A285MailMensajeFechaHoraEnvio[0];
            A286MailMensajeFechaHoraRecepcion = BC000J7_A286MailMensajeFechaHoraRecepcion[0];
            A287MailMensajeEntradaSalida = BC000J7_A287MailMensajeEntradaSalida[0];
            A288MailMensajeProcesado = BC000J7_A288MailMensajeProcesado[0];
            A289MailMensajeSubject = BC000J7_A289MailMensajeSubject[0];
            A290MailMensajeBodyHTML = BC000J7_A290MailMensajeBodyHTML[0];
            A295MailMensajeUniqueId = BC000J7_A295MailMensajeUniqueId[0];
            A442MailMensajeRefInterna = BC000J7_A442MailMensajeRefInterna[0];
            n442MailMensajeRefInterna = BC000J7_n442MailMensajeRefInterna[0];
            A307MailMensajeError = BC000J7_A307MailMensajeError[0];
            A326MailMensajeErrorBool = BC000J7_A326MailMensajeErrorBool[0];
            ZM0J49( -5) ;
         }
         pr_default.close(5);
         OnLoadActions0J49( ) ;
      }

      protected void OnLoadActions0J49( )
      {
      }

      /// <summary>
      /// Runs all three checks even after one fails, so several messages can be queued at once. The
      /// Empresa lookup uses cursor 4 with A1EmpresaId and treats status 101 as a missing parent,
      /// reported against EMPRESAID. Each date must be DateTime.MinValue or not earlier than
      /// 1753-01-01 00:00:00: MinValue passes, 1753-01-01 passes, and 1752-12-31 23:59:59 fails
      /// with OutOfRange.
      /// </summary>
      protected void CheckExtendedTable0J49( )
      {
         standaloneModal( ) ;
         /* Using cursor BC000J6 */
         pr_default.execute(4, new Object[] {A1EmpresaId});
         if ( (pr_default.getStatus(4) == 101) )
         {
            GX_msglist.addItem("No existe 'Empresa'.", "ForeignKeyNotFound", 1, "EMPRESAID");
            AnyError = 1;
         }
         pr_default.close(4);
         if ( ! ( ( DateTime.MinValue == A285MailMensajeFechaHoraEnvio ) || ( A285MailMensajeFechaHoraEnvio >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) ) )
         {
            GX_msglist.addItem("Campo Mail Mensaje Fecha Hora Envio fuera de rango", "OutOfRange", 1, "");
            AnyError = 1;
         }
         if ( ! ( ( DateTime.MinValue == A286MailMensajeFechaHoraRecepcion ) || ( A286MailMensajeFechaHoraRecepcion >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) ) )
         {
            GX_msglist.addItem("Campo Mail Mensaje Fecha Hora Recepcion fuera de rango", "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      protected void CloseExtendedTableCursors0J49( )
      {
         pr_default.close(4);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence check only: sets RcdFound49 to 1 or 0 from cursor 6 without copying any columns,
      /// which is why Save and Check can call it before deciding between insert, update and delete.
      /// </summary>
      protected void GetKey0J49( )
      {
         /* Using cursor BC000J8 */
         pr_default.execute(6, new Object[] {A1EmpresaId, A282MailMensajeId});
         if ( (pr_default.getStatus(6) != 101) )
         {
            RcdFound49 = 1;
         }
         else
         {
            RcdFound49 = 0;
         }
         pr_default.close(6);
      }

      /// <summary>
      /// Loads the stored header into the A fields and makes them the Z baseline. ZM0J49(5) first
      /// saves the pre-read values into Z, then the columns from cursor 3 replace the A fields, and
      /// Load0J49 reads the row again through cursor 5 and, via ZM0J49(-5), sets Z to the stored
      /// values. Gx_mode is held at DSP during the load and restored afterwards. If AnyError is 1
      /// at that point, the row is treated as not found and its non-key fields are cleared.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000J5 */
         pr_default.execute(3, new Object[] {A1EmpresaId, A282MailMensajeId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM0J49( 5) ;
            RcdFound49 = 1;
            A282MailMensajeId = BC000J5_A282MailMensajeId[0];
            A283MailMensajeFrom = BC000J5_A283MailMensajeFrom[0];
            A284MailMensajeTo = BC000J5_A284MailMensajeTo[0];
            A285MailMensajeFechaHoraEnvio = BC000J5_A285MailMensajeFechaHoraEnvio[0];
            A286MailMensajeFechaHoraRecepcion = BC000J5_A286MailMensajeFechaHoraRecepcion[0];
            A287MailMensajeEntradaSalida = BC000J5_A287MailMensajeEntradaSalida[0];
            A288MailMensajeProcesado = BC000J5_A288MailMensajeProcesado[0];
            A289MailMensajeSubject = BC000J5_A289MailMensajeSubject[0];
            A290MailMensajeBodyHTML = BC000J5_A290MailMensajeBodyHTML[0];
            A295MailMensajeUniqueId = BC000J5_A295MailMensajeUniqueId[0];
            A442MailMensajeRefInterna = BC000J5_A442MailMensajeRefInterna[0];
            n442MailMensajeRefInterna = BC000J5_n442MailMensajeRefInterna[0];
            A307MailMensajeError = BC000J5_A307MailMensajeError[0];
            A326MailMensajeErrorBool = BC000J5_A326MailMensajeErrorBool[0];
            A1EmpresaId = BC000J5_A1EmpresaId[0];
            Z1EmpresaId = A1EmpresaId;
            Z282MailMensajeId = A282MailMensajeId;
            sMode49 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0J49( ) ;
            if ( AnyError == 1 )
            {
               RcdFound49 = 0;
               InitializeNonKey0J49( ) ;
            }
            Gx_mode = sMode49;
         }
         else
         {
            // No stored row: RcdFound49 becomes 0 and the non-key fields go back to their
            // defaults, keeping the keys already in the fields.
            RcdFound49 = 0;
            InitializeNonKey0J49( ) ;
            sMode49 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode49;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Chooses UPD when the key exists and INS when it does not, then loads the row; on INS the
      /// load finds nothing and leaves the non-key fields at their defaults.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0J49( ) ;
         if ( RcdFound49 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
         }
         getByPrimaryKey( ) ;
      }

      /// <summary>
      /// Runs the full validation without writing and then clears IsConfirmed, so a check never
      /// leaves the transaction marked as confirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0J0( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Shares the insert path; CONFIRM_0J0 branches on Gx_mode, so the mode set by the caller
      /// decides which checks apply.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Also shares the insert path; with Gx_mode DLT, CONFIRM_0J0 runs the delete controls
      /// instead of the extended-table checks.
      /// </summary>
      protected void delete_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Rereads the stored header through cursor 2 before an update or delete and compares it with
      /// the Z baseline; inserts skip the check. Status 103 is reported as RecordIsLocked. Status
      /// 101, which the other lookups treat as no row, or any difference in From, To, both dates,
      /// EntradaSalida, Procesado, Subject, UniqueId, RefInterna, Error or ErrorBool is reported as
      /// RecordWasChanged. MailMensajeBodyHTML is not compared. Cursor 2 is left open here and
      /// closed by EndLevel0J49.
      /// </summary>
      protected void CheckOptimisticConcurrency0J49( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC000J4 */
            pr_default.execute(2, new Object[] {A1EmpresaId, A282MailMensajeId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"MailMensaje"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            // Gx_longc carries the result across the three conditions, so one difference anywhere
            // is enough. Example: Z289MailMensajeSubject is "A" but the stored subject is now "B";
            // the second condition sets Gx_longc and the third reports the change.
            Gx_longc = false;
            if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z283MailMensajeFrom, BC000J4_A283MailMensajeFrom[0]) != 0 ) || ( StringUtil.StrCmp(Z284MailMensajeTo, BC000J4_A284MailMensajeTo[0]) != 0 ) || ( Z285MailMensajeFechaHoraEnvio != BC000J4_A285MailMensajeFechaHoraEnvio[0] ) || ( Z286MailMensajeFechaHoraRecepcion != BC000J4_A286MailMensajeFechaHoraRecepcion[0] ) || ( StringUtil.StrCmp(Z287MailMensajeEntradaSalida, BC000J4_A287MailMensajeEntradaSalida[0]) != 0 ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( Z288MailMensajeProcesado != BC000J4_A288MailMensajeProcesado[0] ) || ( StringUtil.StrCmp(Z289MailMensajeSubject, BC000J4_A289MailMensajeSubject[0]) != 0 ) || ( StringUtil.StrCmp(Z295MailMensajeUniqueId, BC000J4_A295MailMensajeUniqueId[0]) != 0 ) || ( StringUtil.StrCmp(Z442MailMensajeRefInterna, BC000J4_A442MailMensajeRefInterna[0]) != 0 ) || ( StringUtil.StrCmp(Z307MailMensajeError, BC000J4_A307MailMensajeError[0]) != 0 ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( Z326MailMensajeErrorBool != BC000J4_A326MailMensajeErrorBool[0] ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"MailMensaje"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
         }
         return  ;
      }

      /// <summary>
      /// Inserts the header and then its attachments. Order matters: validation first, then
      /// ZM0J49(0) copies every field into Z, then AfterConfirm0J49 replaces MailMensajeId with a
      /// new value before cursor 7 inserts, so the attachments written by ProcessLevel0J49 carry
      /// the new key. A failure at any step sets AnyError and skips the rest, though EndLevel0J49
      /// still runs once validation has passed.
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
            ZM0J49( 0) ;
            CheckOptimisticConcurrency0J49( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J49( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0J49( ) ;
                  if ( AnyError == 0 )
                  {
                     // Parameter order must match cursor 7: MailMensajeId first, the null flag
                     // n442MailMensajeRefInterna just before RefInterna, and EmpresaId last. The
                     // MailMensaje cache entry is marked as updated whatever status the insert
                     // returns; status 1 is reported as DuplicatePrimaryKey.
                     pr_default.execute(7, new Object[] {A282MailMensajeId, A283MailMensajeFrom, A284MailMensajeTo, A285MailMensajeFechaHoraEnvio, A286MailMensajeFechaHoraRecepcion, A287MailMensajeEntradaSalida, A288MailMensajeProcesado, A289MailMensajeSubject, A290MailMensajeBodyHTML, A295MailMensajeUniqueId, n442MailMensajeRefInterna, A442MailMensajeRefInterna, A307MailMensajeError, A326MailMensajeErrorBool, A1EmpresaId});
                     pr_default.close(7);
                     dsDefault.SmartCacheProvider.SetUpdated("MailMensaje");
                     if ( (pr_default.getStatus(7) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Attachments are written only after the header insert succeeded, so no
                           // child row is written for a rejected header.
                           ProcessLevel0J49( ) ;
                           if ( AnyError == 0 )
                           {
                              GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "");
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
            else
            {
               Load0J49( ) ;
            }
            EndLevel0J49( ) ;
         }
         CloseExtendedTableCursors0J49( ) ;
      }

      /// <summary>
      /// Updates the header, then its attachments, then rereads the header. The key is not
      /// reassigned because AfterConfirm0J49 acts only in INS mode, and the concurrency check
      /// against the Z baseline runs before cursor 8 writes.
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
                     // Cursor 8 takes the non-key values first and EmpresaId and MailMensajeId
                     // last as the row to update; MailMensajeBodyHTML is written with the rest.
                     // Status 103 is reported as RecordIsLocked.
                     pr_default.execute(8, new Object[] {A283MailMensajeFrom, A284MailMensajeTo, A285MailMensajeFechaHoraEnvio, A286MailMensajeFechaHoraRecepcion, A287MailMensajeEntradaSalida, A288MailMensajeProcesado, A289MailMensajeSubject, A290MailMensajeBodyHTML, A295MailMensajeUniqueId, n442MailMensajeRefInterna, A442MailMensajeRefInterna, A307MailMensajeError, A326MailMensajeErrorBool, A1EmpresaId, A282MailMensajeId});
                     pr_default.close(8);
                     dsDefault.SmartCacheProvider.SetUpdated("MailMensaje");
                     if ( (pr_default.getStatus(8) == 103) )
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
                              // Rereading after a successful update refreshes the A fields and the
                              // Z baseline, so a second Save on the same object compares against
                              // what was just stored.
                              getByPrimaryKey( ) ;
                              GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "");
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
      /// Deletes the header together with its attachments. After the concurrency check, cursor 17
      /// scans every attachment of this header, each one is loaded with getByPrimaryKey0J50 and
      /// removed with Delete0J50, and only then does cursor 9 remove the header, so the header goes
      /// last.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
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
                  ScanKeyStart0J50( ) ;
                  while ( RcdFound50 != 0 )
                  {
                     getByPrimaryKey0J50( ) ;
                     Delete0J50( ) ;
                     ScanKeyNext0J50( ) ;
                  }
                  ScanKeyEnd0J50( ) ;
                  // A failed attachment delete sets AnyError and keeps the header.
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(9, new Object[] {A1EmpresaId, A282MailMensajeId});
                     pr_default.close(9);
                     dsDefault.SmartCacheProvider.SetUpdated("MailMensaje");
                     if ( AnyError == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), 0, "");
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
         // EndLevel0J49 runs with DLT so it closes cursor 2 from the concurrency check; the
         // previous mode is restored afterwards.
         sMode49 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0J49( ) ;
         Gx_mode = sMode49;
      }

      protected void OnDeleteControls0J49( )
      {
         standaloneModal( ) ;
      }

      /// <summary>
      /// Writes each changed attachment row and then tidies the collection in two passes. The first
      /// pass sends each row that is not an untouched new one to Insert0J50, Delete0J50 or
      /// Update0J50 according to its mode and writes the key back. The second pass, run only when
      /// nothing failed, drops the deleted rows from the collection and reloads the rest from the
      /// store in UPD mode. Afterwards the shared attachment fields and flags are reset so the
      /// header steps that follow see no row data.
      /// </summary>
      protected void ProcessNestedLevel0J50( )
      {
         nGXsfl_50_idx = 0;
         while ( nGXsfl_50_idx < bcMailMensaje.gxTpr_Adjuntos.Count )
         {
            ReadRow0J50( ) ;
            if ( StringUtil.RTrim( Gx_mode) == "" )
            {
               if ( RcdFound50 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ! ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( nIsMod_50 == 0 ) ) )
            {
               standaloneNotModal0J50( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  Gx_mode = "INS";
                  Insert0J50( ) ;
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                  {
                     Gx_mode = "DLT";
                     Delete0J50( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update0J50( ) ;
                  }
               }
            }
            // Writes the row's MailMensajeBodyAttachmentId back to the item even for skipped rows,
            // whose value is the one just read from that item.
            KeyVarsToRow50( ((SdtMailMensaje_Adjuntos)bcMailMensaje.gxTpr_Adjuntos.Item(nGXsfl_50_idx))) ;
         }
         if ( AnyError == 0 )
         {
            nGXsfl_50_idx = 0;
            while ( nGXsfl_50_idx < bcMailMensaje.gxTpr_Adjuntos.Count )
            {
               ReadRow0J50( ) ;
               if ( StringUtil.RTrim( Gx_mode) == "" )
               {
                  if ( RcdFound50 == 0 )
                  {
                     Gx_mode = "INS";
                  }
                  else
                  {
                     Gx_mode = "UPD";
                  }
               }
               // Removing an item shifts the later items down one place, so the index steps back
               // by one and the next ReadRow0J50 reads the item that moved into the freed
               // position. Example: rows A(UPD), B(DLT), C(UPD): index 1 refreshes A, index 2
               // removes B and drops back to 1, the next read at 2 reaches C, and the loop ends
               // with Count 2.
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  bcMailMensaje.gxTpr_Adjuntos.RemoveElement(nGXsfl_50_idx);
                  nGXsfl_50_idx = (short)(nGXsfl_50_idx-1);
               }
               else
               {
                  // Surviving rows become UPD and are refreshed from the store, so the caller's
                  // collection matches what was written, including each row's Z values.
                  Gx_mode = "UPD";
                  getByPrimaryKey0J50( ) ;
                  VarsToRow50( ((SdtMailMensaje_Adjuntos)bcMailMensaje.gxTpr_Adjuntos.Item(nGXsfl_50_idx))) ;
               }
            }
         }
         // Clears the attachment key and fields plus nRcdExists_50, nIsMod_50 and Gxremove50 so no
         // row state carries into the next call.
         InitAll0J50( ) ;
         nRcdExists_50 = 0;
         nIsMod_50 = 0;
         Gxremove50 = 0;
      }

      /// <summary>
      /// Each attachment row sets Gx_mode to its own mode, so the header mode is saved before the
      /// nested pass and put back after it; Update0J49 relies on this when it calls getByPrimaryKey
      /// next.
      /// </summary>
      protected void ProcessLevel0J49( )
      {
         /* Save parent mode. */
         sMode49 = Gx_mode;
         ProcessNestedLevel0J50( ) ;
         /* Restore parent mode. */
         Gx_mode = sMode49;
      }

      /// <summary>
      /// Finishes a header step. Cursor 2 is opened by CheckOptimisticConcurrency0J49 only outside
      /// INS mode, so it is closed only then. On success trnEnded is set to 1 for AfterTrn to pick
      /// up; on failure the context's wjLoc and nUserReturn are cleared. IsModified is reset either
      /// way.
      /// </summary>
      protected void EndLevel0J49( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(2);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0J49( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 10 with the two header keys and copies the first row, if any, into the A
      /// fields. RcdFound49 is reset to 0 first, so status 101 leaves it at 0. The cursor stays
      /// open for ScanKeyNext0J49 and is closed by ScanKeyEnd0J49; LoadKey relies on this pairing.
      /// </summary>
      public void ScanKeyStart0J49( )
      {
         /* Scan By routine */
         /* Using cursor BC000J12 */
         pr_default.execute(10, new Object[] {A1EmpresaId, A282MailMensajeId});
         RcdFound49 = 0;
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound49 = 1;
            A282MailMensajeId = BC000J12_A282MailMensajeId[0];
            A283MailMensajeFrom = BC000J12_A283MailMensajeFrom[0];
            A284MailMensajeTo = BC000J12_A284MailMensajeTo[0];
            A285MailMensajeFechaHoraEnvio = BC000J12_A285MailMensajeFechaHoraEnvio[0];
            A286MailMensajeFechaHoraRecepcion = BC000J12_A286MailMensajeFechaHoraRecepcion[0];
            A287MailMensajeEntradaSalida = BC000J12_A287MailMensajeEntradaSalida[0];
            A288MailMensajeProcesado = BC000J12_A288MailMensajeProcesado[0];
            A289MailMensajeSubject = BC000J12_A289MailMensajeSubject[0];
            A290MailMensajeBodyHTML = BC000J12_A290MailMensajeBodyHTML[0];
            A295MailMensajeUniqueId = BC000J12_A295MailMensajeUniqueId[0];
            A442MailMensajeRefInterna = BC000J12_A442MailMensajeRefInterna[0];
            n442MailMensajeRefInterna = BC000J12_n442MailMensajeRefInterna[0];
            A307MailMensajeError = BC000J12_A307MailMensajeError[0];
            A326MailMensajeErrorBool = BC000J12_A326MailMensajeErrorBool[0];
            A1EmpresaId = BC000J12_A1EmpresaId[0];
         }
      }

      /// <summary>
      /// Advances cursor 10 and reloads the fields; RcdFound49 is cleared first so the end of the
      /// scan leaves it at 0.
      /// </summary>
      protected void ScanKeyNext0J49( )
      {
         /* Scan next routine */
         pr_default.readNext(10);
         RcdFound49 = 0;
         ScanKeyLoad0J49( ) ;
      }

      protected void ScanKeyLoad0J49( )
      {
         // Gx_mode is held at DSP while the row is copied and then restored.
         sMode49 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound49 = 1;
            A282MailMensajeId = BC000J12_A282MailMensajeId[0];
            A283MailMensajeFrom = BC000J12_A283MailMensajeFrom[0];
            A284MailMensajeTo = BC000J12_A284MailMensajeTo[0];
            A285MailMensajeFechaHoraEnvio = BC000J12_A285MailMensajeFechaHoraEnvio[0];
            A286MailMensajeFechaHoraRecepcion = BC000J12_A286MailMensajeFechaHoraRecepcion[0];
            A287MailMensajeEntradaSalida = BC000J12_A287MailMensajeEntradaSalida[0];
            A288MailMensajeProcesado = BC000J12_A288MailMensajeProcesado[0];
            A289MailMensajeSubject = BC000J12_A289MailMensajeSubject[0];
            A290MailMensajeBodyHTML = BC000J12_A290MailMensajeBodyHTML[0];
            A295MailMensajeUniqueId = BC000J12_A295MailMensajeUniqueId[0];
            A442MailMensajeRefInterna = BC000J12_A442MailMensajeRefInterna[0];
            n442MailMensajeRefInterna = BC000J12_n442MailMensajeRefInterna[0];
            A307MailMensajeError = BC000J12_A307MailMensajeError[0];
            A326MailMensajeErrorBool = BC000J12_A326MailMensajeErrorBool[0];
            A1EmpresaId = BC000J12_A1EmpresaId[0];
         }
         Gx_mode = sMode49;
      }

      protected void ScanKeyEnd0J49( )
      {
         pr_default.close(10);
      }

      /// <summary>
      /// Only inserts get a new MailMensajeId: prcgetnextmailmensajeid receives EmpresaId and
      /// returns the value through GXt_int1, which replaces whatever id the caller set. Example: a
      /// caller saving with MailMensajeId 0 finds the returned id in bcMailMensaje after Save,
      /// because AfterTrn and VarsToRow49 write it back. Updates and deletes keep their id.
      /// </summary>
      protected void AfterConfirm0J49( )
      {
         /* After Confirm Rules */
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            GXt_int1 = A282MailMensajeId;
            new prcgetnextmailmensajeid(context ).execute(  A1EmpresaId,  out GXt_int1) ;
            A282MailMensajeId = GXt_int1;
         }
      }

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

      protected void DisableAttributes0J49( )
      {
      }

      /// <summary>
      /// Copies attachment-level A values into Z copies. Group 7 or 0 copies
      /// MailMensajeBodyAttachmentFileP together with the header non-key fields; -7, used after a
      /// read, copies the three key parts and every attachment column.
      /// CheckOptimisticConcurrency0J50 compares only the FileP copy.
      /// </summary>
      protected void ZM0J50( short GX_JID )
      {
         if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
         {
            Z356MailMensajeBodyAttachmentFileP = A356MailMensajeBodyAttachmentFileP;
            Z283MailMensajeFrom = A283MailMensajeFrom;
            Z284MailMensajeTo = A284MailMensajeTo;
            Z285MailMensajeFechaHoraEnvio = A285MailMensajeFechaHoraEnvio;
            Z286MailMensajeFechaHoraRecepcion = A286MailMensajeFechaHoraRecepcion;
            Z287MailMensajeEntradaSalida = A287MailMensajeEntradaSalida;
            Z288MailMensajeProcesado = A288MailMensajeProcesado;
            Z289MailMensajeSubject = A289MailMensajeSubject;
            Z295MailMensajeUniqueId = A295MailMensajeUniqueId;
            Z442MailMensajeRefInterna = A442MailMensajeRefInterna;
            Z307MailMensajeError = A307MailMensajeError;
            Z326MailMensajeErrorBool = A326MailMensajeErrorBool;
         }
         if ( GX_JID == -7 )
         {
            Z1EmpresaId = A1EmpresaId;
            Z282MailMensajeId = A282MailMensajeId;
            Z291MailMensajeBodyAttachmentId = A291MailMensajeBodyAttachmentId;
            Z292MailMensajeBodyAttachmentFile = A292MailMensajeBodyAttachmentFile;
            Z356MailMensajeBodyAttachmentFileP = A356MailMensajeBodyAttachmentFileP;
            Z294MailMensajeBodyAttachmentFileT = A294MailMensajeBodyAttachmentFileT;
            Z293MailMensajeBodyAttachmentFileN = A293MailMensajeBodyAttachmentFileN;
         }
      }

      protected void standaloneNotModal0J50( )
      {
      }

      protected void standaloneModal0J50( )
      {
      }

      /// <summary>
      /// Reads one attachment by its three-part key through cursor 11; when found, the stored type
      /// and name also fill the _Filetype and _Filename companions of the file field, and
      /// ZM0J50(-7) makes the row the Z baseline. With status 101 the fields and RcdFound50 are
      /// left unchanged.
      /// </summary>
      protected void Load0J50( )
      {
         /* Using cursor BC000J13 */
         pr_default.execute(11, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound50 = 1;
            A356MailMensajeBodyAttachmentFileP = BC000J13_A356MailMensajeBodyAttachmentFileP[0];
            A294MailMensajeBodyAttachmentFileT = BC000J13_A294MailMensajeBodyAttachmentFileT[0];
            A292MailMensajeBodyAttachmentFile_Filetype = A294MailMensajeBodyAttachmentFileT;
            A293MailMensajeBodyAttachmentFileN = BC000J13_A293MailMensajeBodyAttachmentFileN[0];
            A292MailMensajeBodyAttachmentFile_Filename = A293MailMensajeBodyAttachmentFileN;
            A292MailMensajeBodyAttachmentFile = BC000J13_A292MailMensajeBodyAttachmentFile[0];
            ZM0J50( -7) ;
         }
         pr_default.close(11);
         OnLoadActions0J50( ) ;
      }

      protected void OnLoadActions0J50( )
      {
      }

      /// <summary>
      /// Gx_BScreen is 1 only for the duration of standaloneModal0J50 and back to 0 afterwards, so
      /// the header's standaloneModal default still applies later.
      /// </summary>
      protected void CheckExtendedTable0J50( )
      {
         Gx_BScreen = 1;
         standaloneModal0J50( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0J50( )
      {
      }

      protected void enableDisable0J50( )
      {
      }

      /// <summary>
      /// Existence check for one attachment key through cursor 12; sets RcdFound50 to 1 or 0
      /// without copying columns.
      /// </summary>
      protected void GetKey0J50( )
      {
         /* Using cursor BC000J14 */
         pr_default.execute(12, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
         if ( (pr_default.getStatus(12) != 101) )
         {
            RcdFound50 = 1;
         }
         else
         {
            RcdFound50 = 0;
         }
         pr_default.close(12);
      }

      /// <summary>
      /// Loads one attachment into the shared fields: ZM0J50(7) saves pre-read values into Z, the
      /// non-key fields are cleared, the columns from cursor 1 are copied, the Z keys are set, and
      /// Load0J50 reads the row again in DSP mode to set the full Z baseline. When the key is not
      /// found the non-key fields are cleared and the key is kept.
      /// </summary>
      protected void getByPrimaryKey0J50( )
      {
         /* Using cursor BC000J3 */
         pr_default.execute(1, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0J50( 7) ;
            RcdFound50 = 1;
            InitializeNonKey0J50( ) ;
            A291MailMensajeBodyAttachmentId = BC000J3_A291MailMensajeBodyAttachmentId[0];
            A356MailMensajeBodyAttachmentFileP = BC000J3_A356MailMensajeBodyAttachmentFileP[0];
            A294MailMensajeBodyAttachmentFileT = BC000J3_A294MailMensajeBodyAttachmentFileT[0];
            A292MailMensajeBodyAttachmentFile_Filetype = A294MailMensajeBodyAttachmentFileT;
            A293MailMensajeBodyAttachmentFileN = BC000J3_A293MailMensajeBodyAttachmentFileN[0];
            A292MailMensajeBodyAttachmentFile_Filename = A293MailMensajeBodyAttachmentFileN;
            A292MailMensajeBodyAttachmentFile = BC000J3_A292MailMensajeBodyAttachmentFile[0];
            Z1EmpresaId = A1EmpresaId;
            Z282MailMensajeId = A282MailMensajeId;
            Z291MailMensajeBodyAttachmentId = A291MailMensajeBodyAttachmentId;
            sMode50 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J50( ) ;
            Load0J50( ) ;
            Gx_mode = sMode50;
         }
         else
         {
            RcdFound50 = 0;
            InitializeNonKey0J50( ) ;
            sMode50 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J50( ) ;
            Gx_mode = sMode50;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes0J50( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Rereads one attachment through cursor 0 before an update or delete; inserts skip it.
      /// Status 103 is reported as RecordIsLocked, while status 101 or a stored FileP flag
      /// different from Z356MailMensajeBodyAttachmentFileP is reported as RecordWasChanged. Name,
      /// type and file content are not compared. Cursor 0 is closed by EndLevel0J50.
      /// </summary>
      protected void CheckOptimisticConcurrency0J50( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC000J2 */
            pr_default.execute(0, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"MailMensajeAdjuntos"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            if ( (pr_default.getStatus(0) == 101) || ( Z356MailMensajeBodyAttachmentFileP != BC000J2_A356MailMensajeBodyAttachmentFileP[0] ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"MailMensajeAdjuntos"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
         }
         return  ;
      }

      /// <summary>
      /// Validates and inserts one attachment. No key is generated here:
      /// MailMensajeBodyAttachmentId comes from the collection item through RowToVars50, and the
      /// header keys from the header fields. Cursor 13 takes EmpresaId, MailMensajeId and the
      /// attachment id first, then the file, FileP, type and name; status 1 is reported as
      /// DuplicatePrimaryKey.
      /// </summary>
      protected void Insert0J50( )
      {
         BeforeValidate0J50( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J50( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0J50( 0) ;
            CheckOptimisticConcurrency0J50( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J50( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0J50( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(13, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId, A292MailMensajeBodyAttachmentFile, A356MailMensajeBodyAttachmentFileP, A294MailMensajeBodyAttachmentFileT, A293MailMensajeBodyAttachmentFileN});
                     pr_default.close(13);
                     dsDefault.SmartCacheProvider.SetUpdated("MailMensajeAdjuntos");
                     if ( (pr_default.getStatus(13) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               Load0J50( ) ;
            }
            EndLevel0J50( ) ;
         }
         CloseExtendedTableCursors0J50( ) ;
      }

      /// <summary>
      /// Updates one attachment in two writes: cursor 14 stores FileP, type and name by the
      /// three-part key, then DeferredUpdate0J50 stores the file itself through cursor 15.
      /// DeferredUpdate0J50 checks AnyError itself, so a lock reported on status 103 also stops the
      /// file write. On success the row is reread so its Z values match the store.
      /// </summary>
      protected void Update0J50( )
      {
         BeforeValidate0J50( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J50( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J50( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J50( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0J50( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(14, new Object[] {A356MailMensajeBodyAttachmentFileP, A294MailMensajeBodyAttachmentFileT, A293MailMensajeBodyAttachmentFileN, A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
                     pr_default.close(14);
                     dsDefault.SmartCacheProvider.SetUpdated("MailMensajeAdjuntos");
                     if ( (pr_default.getStatus(14) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"MailMensajeAdjuntos"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0J50( ) ;
                     if ( AnyError == 0 )
                     {
                        getByPrimaryKey0J50( ) ;
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0J50( ) ;
         }
         CloseExtendedTableCursors0J50( ) ;
      }

      /// <summary>
      /// Writes the file column separately from the other attachment columns, and only while no
      /// error has been recorded.
      /// </summary>
      protected void DeferredUpdate0J50( )
      {
         if ( AnyError == 0 )
         {
            pr_default.execute(15, new Object[] {A292MailMensajeBodyAttachmentFile, A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
            pr_default.close(15);
            dsDefault.SmartCacheProvider.SetUpdated("MailMensajeAdjuntos");
         }
      }

      /// <summary>
      /// Deletes one attachment by its three-part key through cursor 16 after the concurrency
      /// check. Gx_mode is left at DLT afterwards.
      /// </summary>
      protected void Delete0J50( )
      {
         Gx_mode = "DLT";
         BeforeValidate0J50( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J50( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0J50( ) ;
            AfterConfirm0J50( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0J50( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(16, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
                  pr_default.close(16);
                  dsDefault.SmartCacheProvider.SetUpdated("MailMensajeAdjuntos");
                  if ( AnyError != 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         sMode50 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0J50( ) ;
         Gx_mode = sMode50;
      }

      protected void OnDeleteControls0J50( )
      {
         standaloneModal0J50( ) ;
         /* No delete mode formulas found. */
      }

      /// <summary>
      /// Closes cursor 0 from CheckOptimisticConcurrency0J50 unless inserting, and clears wjLoc and
      /// nUserReturn on error. Unlike EndLevel0J49 it does not set trnEnded, so finishing an
      /// attachment does not end the transaction.
      /// </summary>
      protected void EndLevel0J50( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 17 with only the header keys, so it walks every attachment of that header;
      /// the first row, if any, fills the attachment fields. delete and LoadKey pair it with
      /// ScanKeyNext0J50 and ScanKeyEnd0J50.
      /// </summary>
      public void ScanKeyStart0J50( )
      {
         /* Scan By routine */
         /* Using cursor BC000J19 */
         pr_default.execute(17, new Object[] {A1EmpresaId, A282MailMensajeId});
         RcdFound50 = 0;
         if ( (pr_default.getStatus(17) != 101) )
         {
            RcdFound50 = 1;
            A291MailMensajeBodyAttachmentId = BC000J19_A291MailMensajeBodyAttachmentId[0];
            A356MailMensajeBodyAttachmentFileP = BC000J19_A356MailMensajeBodyAttachmentFileP[0];
            A294MailMensajeBodyAttachmentFileT = BC000J19_A294MailMensajeBodyAttachmentFileT[0];
            A292MailMensajeBodyAttachmentFile_Filetype = A294MailMensajeBodyAttachmentFileT;
            A293MailMensajeBodyAttachmentFileN = BC000J19_A293MailMensajeBodyAttachmentFileN[0];
            A292MailMensajeBodyAttachmentFile_Filename = A293MailMensajeBodyAttachmentFileN;
            A292MailMensajeBodyAttachmentFile = BC000J19_A292MailMensajeBodyAttachmentFile[0];
         }
      }

      protected void ScanKeyNext0J50( )
      {
         /* Scan next routine */
         pr_default.readNext(17);
         RcdFound50 = 0;
         ScanKeyLoad0J50( ) ;
      }

      protected void ScanKeyLoad0J50( )
      {
         // Held at DSP while the attachment row is copied, then restored.
         sMode50 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(17) != 101) )
         {
            RcdFound50 = 1;
            A291MailMensajeBodyAttachmentId = BC000J19_A291MailMensajeBodyAttachmentId[0];
            A356MailMensajeBodyAttachmentFileP = BC000J19_A356MailMensajeBodyAttachmentFileP[0];
            A294MailMensajeBodyAttachmentFileT = BC000J19_A294MailMensajeBodyAttachmentFileT[0];
            A292MailMensajeBodyAttachmentFile_Filetype = A294MailMensajeBodyAttachmentFileT;
            A293MailMensajeBodyAttachmentFileN = BC000J19_A293MailMensajeBodyAttachmentFileN[0];
            A292MailMensajeBodyAttachmentFile_Filename = A293MailMensajeBodyAttachmentFileN;
            A292MailMensajeBodyAttachmentFile = BC000J19_A292MailMensajeBodyAttachmentFile[0];
         }
         Gx_mode = sMode50;
      }

      protected void ScanKeyEnd0J50( )
      {
         pr_default.close(17);
      }

      protected void AfterConfirm0J50( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert0J50( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0J50( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0J50( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0J50( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0J50( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0J50( )
      {
      }

      /// <summary>
      /// Writes the header fields into the bound object; bcMailMensaje must be set by SetSDT
      /// beforehand.
      /// </summary>
      protected void AddRow0J49( )
      {
         VarsToRow49( bcMailMensaje) ;
      }

      /// <summary>
      /// Reads the bound object's mode, values and Z values into the header fields.
      /// </summary>
      protected void ReadRow0J49( )
      {
         RowToVars49( bcMailMensaje, 1) ;
      }

      /// <summary>
      /// Appends a new collection item for an attachment just read from the store. VarsToRow50
      /// first sets the item's mode from Gx_mode, which is then forced to UPD with Modified 0,
      /// marking it as a stored row with no changes; CONFIRM_0J50 skips validation for such rows.
      /// </summary>
      protected void AddRow0J50( )
      {
         SdtMailMensaje_Adjuntos obj50 ;
         obj50 = new SdtMailMensaje_Adjuntos(context);
         VarsToRow50( obj50) ;
         bcMailMensaje.gxTpr_Adjuntos.Add(obj50, 0);
         obj50.gxTpr_Mode = "UPD";
         obj50.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Moves to the next item before reading, so the index is 1-based and callers reset it to 0
      /// to start at item 1.
      /// </summary>
      protected void ReadRow0J50( )
      {
         nGXsfl_50_idx = (short)(nGXsfl_50_idx+1);
         RowToVars50( ((SdtMailMensaje_Adjuntos)bcMailMensaje.gxTpr_Adjuntos.Item(nGXsfl_50_idx)), 1) ;
      }

      /// <summary>
      /// Defaults for each non-key header field: empty strings, DateTime.MinValue for both dates,
      /// which the range check accepts, the RefInterna null flag cleared, and 0 for ErrorBool and
      /// Procesado.
      /// </summary>
      protected void InitializeNonKey0J49( )
      {
         A283MailMensajeFrom = "";
         A284MailMensajeTo = "";
         A285MailMensajeFechaHoraEnvio = (DateTime)(DateTime.MinValue);
         A286MailMensajeFechaHoraRecepcion = (DateTime)(DateTime.MinValue);
         A287MailMensajeEntradaSalida = "";
         A289MailMensajeSubject = "";
         A290MailMensajeBodyHTML = "";
         A295MailMensajeUniqueId = "";
         A442MailMensajeRefInterna = "";
         n442MailMensajeRefInterna = false;
         A307MailMensajeError = "";
         A326MailMensajeErrorBool = 0;
         A288MailMensajeProcesado = (short)((false)?1:0);
      }

      protected void InitAll0J49( )
      {
         A1EmpresaId = 0;
         A282MailMensajeId = 0;
         InitializeNonKey0J49( ) ;
      }

      /// <summary>
      /// Copies i288MailMensajeProcesado into the current Procesado value.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A288MailMensajeProcesado = i288MailMensajeProcesado;
      }

      /// <summary>
      /// Defaults for the attachment: empty file, type and name, and FileP false. The key
      /// MailMensajeBodyAttachmentId is left as it is; InitAll0J50 clears it too.
      /// </summary>
      protected void InitializeNonKey0J50( )
      {
         A292MailMensajeBodyAttachmentFile = "";
         A356MailMensajeBodyAttachmentFileP = false;
         A294MailMensajeBodyAttachmentFileT = "";
         A293MailMensajeBodyAttachmentFileN = "";
      }

      protected void InitAll0J50( )
      {
         A291MailMensajeBodyAttachmentId = 0;
         InitializeNonKey0J50( ) ;
      }

      protected void StandaloneModalInsert0J50( )
      {
      }

      /// <summary>
      /// Copies the header fields and their Z copies into the object. The null flag becomes a short
      /// through Convert.ToInt16, so true gives 1 and false gives 0. Mode is written both first and
      /// last.
      /// </summary>
      public void VarsToRow49( SdtMailMensaje obj49 )
      {
         obj49.gxTpr_Mode = Gx_mode;
         obj49.gxTpr_Mailmensajefrom = A283MailMensajeFrom;
         obj49.gxTpr_Mailmensajeto = A284MailMensajeTo;
         obj49.gxTpr_Mailmensajefechahoraenvio = A285MailMensajeFechaHoraEnvio;
         obj49.gxTpr_Mailmensajefechahorarecepcion = A286MailMensajeFechaHoraRecepcion;
         obj49.gxTpr_Mailmensajeentradasalida = A287MailMensajeEntradaSalida;
         obj49.gxTpr_Mailmensajesubject = A289MailMensajeSubject;
         obj49.gxTpr_Mailmensajebodyhtml = A290MailMensajeBodyHTML;
         obj49.gxTpr_Mailmensajeuniqueid = A295MailMensajeUniqueId;
         obj49.gxTpr_Mailmensajerefinterna = A442MailMensajeRefInterna;
         obj49.gxTpr_Mailmensajeerror = A307MailMensajeError;
         obj49.gxTpr_Mailmensajeerrorbool = A326MailMensajeErrorBool;
         obj49.gxTpr_Mailmensajeprocesado = A288MailMensajeProcesado;
         obj49.gxTpr_Empresaid = A1EmpresaId;
         obj49.gxTpr_Mailmensajeid = A282MailMensajeId;
         obj49.gxTpr_Empresaid_Z = Z1EmpresaId;
         obj49.gxTpr_Mailmensajeid_Z = Z282MailMensajeId;
         obj49.gxTpr_Mailmensajefrom_Z = Z283MailMensajeFrom;
         obj49.gxTpr_Mailmensajeto_Z = Z284MailMensajeTo;
         obj49.gxTpr_Mailmensajefechahoraenvio_Z = Z285MailMensajeFechaHoraEnvio;
         obj49.gxTpr_Mailmensajefechahorarecepcion_Z = Z286MailMensajeFechaHoraRecepcion;
         obj49.gxTpr_Mailmensajeentradasalida_Z = Z287MailMensajeEntradaSalida;
         obj49.gxTpr_Mailmensajeprocesado_Z = Z288MailMensajeProcesado;
         obj49.gxTpr_Mailmensajesubject_Z = Z289MailMensajeSubject;
         obj49.gxTpr_Mailmensajeuniqueid_Z = Z295MailMensajeUniqueId;
         obj49.gxTpr_Mailmensajerefinterna_Z = Z442MailMensajeRefInterna;
         obj49.gxTpr_Mailmensajeerror_Z = Z307MailMensajeError;
         obj49.gxTpr_Mailmensajeerrorbool_Z = Z326MailMensajeErrorBool;
         obj49.gxTpr_Mailmensajerefinterna_N = (short)(Convert.ToInt16(n442MailMensajeRefInterna));
         obj49.gxTpr_Mode = Gx_mode;
         return  ;
      }

      public void KeyVarsToRow49( SdtMailMensaje obj49 )
      {
         obj49.gxTpr_Empresaid = A1EmpresaId;
         obj49.gxTpr_Mailmensajeid = A282MailMensajeId;
         return  ;
      }

      /// <summary>
      /// Reverse of VarsToRow49. The Z keys read here are what Save and Check compare with the
      /// current keys, so an object whose key was edited after loading is caught as a key change.
      /// RefInterna's null flag comes from the object's _N value, 0 giving false and any other
      /// value true.
      /// </summary>
      public void RowToVars49( SdtMailMensaje obj49 ,
                               int forceLoad )
      {
         Gx_mode = obj49.gxTpr_Mode;
         A283MailMensajeFrom = obj49.gxTpr_Mailmensajefrom;
         A284MailMensajeTo = obj49.gxTpr_Mailmensajeto;
         A285MailMensajeFechaHoraEnvio = obj49.gxTpr_Mailmensajefechahoraenvio;
         A286MailMensajeFechaHoraRecepcion = obj49.gxTpr_Mailmensajefechahorarecepcion;
         A287MailMensajeEntradaSalida = obj49.gxTpr_Mailmensajeentradasalida;
         A289MailMensajeSubject = obj49.gxTpr_Mailmensajesubject;
         A290MailMensajeBodyHTML = obj49.gxTpr_Mailmensajebodyhtml;
         A295MailMensajeUniqueId = obj49.gxTpr_Mailmensajeuniqueid;
         A442MailMensajeRefInterna = obj49.gxTpr_Mailmensajerefinterna;
         n442MailMensajeRefInterna = false;
         A307MailMensajeError = obj49.gxTpr_Mailmensajeerror;
         A326MailMensajeErrorBool = obj49.gxTpr_Mailmensajeerrorbool;
         A288MailMensajeProcesado = obj49.gxTpr_Mailmensajeprocesado;
         A1EmpresaId = obj49.gxTpr_Empresaid;
         A282MailMensajeId = obj49.gxTpr_Mailmensajeid;
         Z1EmpresaId = obj49.gxTpr_Empresaid_Z;
         Z282MailMensajeId = obj49.gxTpr_Mailmensajeid_Z;
         Z283MailMensajeFrom = obj49.gxTpr_Mailmensajefrom_Z;
         Z284MailMensajeTo = obj49.gxTpr_Mailmensajeto_Z;
         Z285MailMensajeFechaHoraEnvio = obj49.gxTpr_Mailmensajefechahoraenvio_Z;
         Z286MailMensajeFechaHoraRecepcion = obj49.gxTpr_Mailmensajefechahorarecepcion_Z;
         Z287MailMensajeEntradaSalida = obj49.gxTpr_Mailmensajeentradasalida_Z;
         Z288MailMensajeProcesado = obj49.gxTpr_Mailmensajeprocesado_Z;
         Z289MailMensajeSubject = obj49.gxTpr_Mailmensajesubject_Z;
         Z295MailMensajeUniqueId = obj49.gxTpr_Mailmensajeuniqueid_Z;
         Z442MailMensajeRefInterna = obj49.gxTpr_Mailmensajerefinterna_Z;
         Z307MailMensajeError = obj49.gxTpr_Mailmensajeerror_Z;
         Z326MailMensajeErrorBool = obj49.gxTpr_Mailmensajeerrorbool_Z;
         n442MailMensajeRefInterna = Convert.ToBoolean(obj49.gxTpr_Mailmensajerefinterna_N);
         Gx_mode = obj49.gxTpr_Mode;
         return  ;
      }

      /// <summary>
      /// Copies the attachment fields into a collection item; Modified comes from nIsMod_50.
      /// </summary>
      public void VarsToRow50( SdtMailMensaje_Adjuntos obj50 )
      {
         obj50.gxTpr_Mode = Gx_mode;
         obj50.gxTpr_Mailmensajebodyattachmentfile = A292MailMensajeBodyAttachmentFile;
         obj50.gxTpr_Mailmensajebodyattachmentfileprocesado = A356MailMensajeBodyAttachmentFileP;
         obj50.gxTpr_Mailmensajebodyattachmentfiletype = A294MailMensajeBodyAttachmentFileT;
         obj50.gxTpr_Mailmensajebodyattachmentfilename = A293MailMensajeBodyAttachmentFileN;
         obj50.gxTpr_Mailmensajebodyattachmentid = A291MailMensajeBodyAttachmentId;
         obj50.gxTpr_Mailmensajebodyattachmentid_Z = Z291MailMensajeBodyAttachmentId;
         obj50.gxTpr_Mailmensajebodyattachmentfilename_Z = Z293MailMensajeBodyAttachmentFileN;
         obj50.gxTpr_Mailmensajebodyattachmentfiletype_Z = Z294MailMensajeBodyAttachmentFileT;
         obj50.gxTpr_Mailmensajebodyattachmentfileprocesado_Z = Z356MailMensajeBodyAttachmentFileP;
         obj50.gxTpr_Modified = nIsMod_50;
         return  ;
      }

      public void KeyVarsToRow50( SdtMailMensaje_Adjuntos obj50 )
      {
         obj50.gxTpr_Mailmensajebodyattachmentid = A291MailMensajeBodyAttachmentId;
         return  ;
      }

      /// <summary>
      /// Reads one collection item into the attachment fields. A blank type or name is filled from
      /// the file value through FileUtil.GetFileType or FileUtil.GetFileName; blank means empty
      /// after RTrim, so a name of spaces also counts. Modified goes into nIsMod_50, which for INS
      /// rows decides whether the row is processed at all.
      /// </summary>
      public void RowToVars50( SdtMailMensaje_Adjuntos obj50 ,
                               int forceLoad )
      {
         Gx_mode = obj50.gxTpr_Mode;
         A292MailMensajeBodyAttachmentFile = obj50.gxTpr_Mailmensajebodyattachmentfile;
         A356MailMensajeBodyAttachmentFileP = obj50.gxTpr_Mailmensajebodyattachmentfileprocesado;
         A294MailMensajeBodyAttachmentFileT = (String.IsNullOrEmpty(StringUtil.RTrim( obj50.gxTpr_Mailmensajebodyattachmentfiletype)) ? FileUtil.GetFileType( A292MailMensajeBodyAttachmentFile) : obj50.gxTpr_Mailmensajebodyattachmentfiletype);
         A293MailMensajeBodyAttachmentFileN = (String.IsNullOrEmpty(StringUtil.RTrim( obj50.gxTpr_Mailmensajebodyattachmentfilename)) ? FileUtil.GetFileName( A292MailMensajeBodyAttachmentFile) : obj50.gxTpr_Mailmensajebodyattachmentfilename);
         A291MailMensajeBodyAttachmentId = obj50.gxTpr_Mailmensajebodyattachmentid;
         Z291MailMensajeBodyAttachmentId = obj50.gxTpr_Mailmensajebodyattachmentid_Z;
         Z293MailMensajeBodyAttachmentFileN = obj50.gxTpr_Mailmensajebodyattachmentfilename_Z;
         Z294MailMensajeBodyAttachmentFileT = obj50.gxTpr_Mailmensajebodyattachmentfiletype_Z;
         Z356MailMensajeBodyAttachmentFileP = obj50.gxTpr_Mailmensajebodyattachmentfileprocesado_Z;
         nIsMod_50 = obj50.gxTpr_Modified;
         return  ;
      }

      /// <summary>
      /// Loads a header and its attachments into the bound object by key. Messages go to LclMsgLst
      /// while it runs and the caller's list is restored at the end. obj[0] supplies EmpresaId and
      /// obj[1] supplies MailMensajeId.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1EmpresaId = (long)getParm(obj,0);
         A282MailMensajeId = (long)getParm(obj,1);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey0J49( ) ;
         ScanKeyStart0J49( ) ;
         // No stored row: the object is prepared for insert in INS mode, and cursor 18 checks that
         // the Empresa exists, reporting ForeignKeyNotFound when its status is 101. The final
         // check below still adds GXM_keynfound, so Errors returns 1 even though the object is
         // ready for an insert.
         if ( RcdFound49 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000J20 */
            pr_default.execute(18, new Object[] {A1EmpresaId});
            if ( (pr_default.getStatus(18) == 101) )
            {
               GX_msglist.addItem("No existe 'Empresa'.", "ForeignKeyNotFound", 1, "EMPRESAID");
               AnyError = 1;
            }
            pr_default.close(18);
         }
         else
         {
            // Stored row found: mode UPD and Z keys equal to the loaded keys, which is what Save
            // expects for an update.
            Gx_mode = "UPD";
            Z1EmpresaId = A1EmpresaId;
            Z282MailMensajeId = A282MailMensajeId;
         }
         // Makes the loaded or defaulted header values the Z baseline for the later concurrency
         // check, then writes everything into the object.
         ZM0J49( -5) ;
         OnLoadActions0J49( ) ;
         AddRow0J49( ) ;
         // The attachment collection is emptied in both cases and refilled only when the header
         // was found, so a missing header leaves it empty.
         bcMailMensaje.gxTpr_Adjuntos.ClearCollection();
         if ( RcdFound49 == 1 )
         {
            ScanKeyStart0J50( ) ;
            nGXsfl_50_idx = 1;
            while ( RcdFound50 != 0 )
            {
               // Each stored attachment gets its Z keys and, through ZM0J50(-7), its Z values,
               // plus Modified 0 before being appended.
               Z1EmpresaId = A1EmpresaId;
               Z282MailMensajeId = A282MailMensajeId;
               Z291MailMensajeBodyAttachmentId = A291MailMensajeBodyAttachmentId;
               ZM0J50( -7) ;
               OnLoadActions0J50( ) ;
               nRcdExists_50 = 1;
               nIsMod_50 = 0;
               AddRow0J50( ) ;
               nGXsfl_50_idx = (short)(nGXsfl_50_idx+1);
               ScanKeyNext0J50( ) ;
            }
            ScanKeyEnd0J50( ) ;
         }
         ScanKeyEnd0J49( ) ;
         if ( RcdFound49 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      public void Load( )
      {
      }

      /// <summary>
      /// Saves the bound object's state to the store, choosing the action from whether the key
      /// exists, the object's mode, and whether its keys still equal its Z keys. Messages collect
      /// in LclMsgLst and the caller's list is restored at the end; results, including a newly
      /// assigned MailMensajeId and the mode, are written back into the object.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         /* Full save */
         IsConfirmed = 1;
         RowToVars49( bcMailMensaje, 0) ;
         nKeyPressed = 1;
         GetKey0J49( ) ;
         // Existing row: INS is a duplicate; keys that differ from the Z keys are reset to the Z
         // values and GXM_getbeforeupd is reported; DLT deletes; any other mode updates. Example:
         // a row loaded as (1, 10) and edited to (1, 11), where (1, 11) also exists, fails here
         // and returns with keys (1, 10).
         if ( RcdFound49 == 1 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( ( A1EmpresaId != Z1EmpresaId ) || ( A282MailMensajeId != Z282MailMensajeId ) )
               {
                  A1EmpresaId = Z1EmpresaId;
                  A282MailMensajeId = Z282MailMensajeId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0J49( ) ;
               }
            }
         }
         else
         {
            // No stored row: DLT fails with GXM_getbeforeupd; with changed keys UPD fails and any
            // other mode inserts; with unchanged keys UPD fails with GXM_recdeleted and any other
            // mode inserts.
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( ( A1EmpresaId != Z1EmpresaId ) || ( A282MailMensajeId != Z282MailMensajeId ) )
               {
                  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     Insert0J49( ) ;
                  }
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     Insert0J49( ) ;
                  }
               }
            }
         }
         // AfterTrn turns a successful insert into UPD with matching Z keys before VarsToRow49
         // writes everything back; after a successful delete it was already called above, so this
         // call does nothing.
         AfterTrn( ) ;
         VarsToRow49( bcMailMensaje) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Runs the same key and mode decisions as Save but through the check methods, which validate
      /// without writing, then closes cursors 3, 1 and 18 and rolls back the MailMensaje_BC data
      /// stores before writing the fields back to the object.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars49( bcMailMensaje, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0J49( ) ;
         if ( RcdFound49 == 1 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( ( A1EmpresaId != Z1EmpresaId ) || ( A282MailMensajeId != Z282MailMensajeId ) )
               {
                  A1EmpresaId = Z1EmpresaId;
                  A282MailMensajeId = Z282MailMensajeId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete_Check( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  update_Check( ) ;
               }
            }
         }
         else
         {
            // Unlike Save, a missing row is not rejected for its keys: changed keys are checked as
            // an insert whatever the mode, and unchanged keys are checked as an insert unless the
            // mode is UPD, which fails with GXM_recdeleted. A DLT request for a missing row
            // therefore runs the insert checks.
            if ( ( A1EmpresaId != Z1EmpresaId ) || ( A282MailMensajeId != Z282MailMensajeId ) )
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
            else
            {
               if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  insert_Check( ) ;
               }
            }
         }
         pr_default.close(3);
         pr_default.close(1);
         pr_default.close(18);
         context.RollbackDataStores("MailMensaje_BC");
         VarsToRow49( bcMailMensaje) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Returns 1 when any step of the last LoadKey, Save or Check set AnyError, otherwise 0; the
      /// messages themselves come from GetMessages.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return 0 ;
         }
         return 1 ;
      }

      public msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// The object's mode wins: Gx_mode is overwritten with it before being returned.
      /// </summary>
      public String GetMode( )
      {
         Gx_mode = bcMailMensaje.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the field and the object in step so the next RowToVars49 reads the same mode.
      /// </summary>
      public void SetMode( String lMode )
      {
         Gx_mode = lMode;
         bcMailMensaje.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds the object the instance works on. For a new object a blank mode becomes INS, and
      /// sdtToBc chooses the copy direction: 1 overwrites the object with the instance's current
      /// fields through VarsToRow49, any other value loads the fields from the object through
      /// RowToVars49. Passing the already bound object copies nothing and only fills a blank mode.
      /// </summary>
      public void SetSDT( GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcMailMensaje )
         {
            bcMailMensaje = (SdtMailMensaje)(sdt);
            if ( StringUtil.StrCmp(bcMailMensaje.gxTpr_Mode, "") == 0 )
            {
               bcMailMensaje.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow49( bcMailMensaje) ;
            }
            else
            {
               RowToVars49( bcMailMensaje, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcMailMensaje.gxTpr_Mode, "") == 0 )
            {
               bcMailMensaje.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Reloads the fields from the bound object, so changes made directly on the object reach the
      /// fields before the next step.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars49( bcMailMensaje, 1) ;
      }

      public SdtMailMensaje MailMensaje_BC
      {
         get {
            return bcMailMensaje ;
         }

      }

      /// <summary>
      /// Builds the working state: initialize creates pr_default, the buffers and the message lists
      /// that the other methods need.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
      }

      protected override void createObjects( )
      {
      }

      protected void Process( )
      {
      }

      /// <summary>
      /// Closes cursors 1, 3 and 18 and, only for an instance that created its own context, that
      /// context's connections.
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
         pr_default.close(1);
         pr_default.close(3);
         pr_default.close(18);
      }

      /// <summary>
      /// Prepares the fields the other methods rely on and must run before them: strings and dates
      /// get their empty defaults, each cursor gets one-element result arrays, pr_default is
      /// created over those arrays, and the start event fills AV9Context and AV13insertEmpresaId.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         sMode49 = "";
         AV9Context = new loadcontext(context).executeUdp( );
         Z283MailMensajeFrom = "";
         A283MailMensajeFrom = "";
         Z284MailMensajeTo = "";
         A284MailMensajeTo = "";
         Z285MailMensajeFechaHoraEnvio = (DateTime)(DateTime.MinValue);
         A285MailMensajeFechaHoraEnvio = (DateTime)(DateTime.MinValue);
         Z286MailMensajeFechaHoraRecepcion = (DateTime)(DateTime.MinValue);
         A286MailMensajeFechaHoraRecepcion = (DateTime)(DateTime.MinValue);
         Z287MailMensajeEntradaSalida = "";
         A287MailMensajeEntradaSalida = "";
         Z289MailMensajeSubject = "";
         A289MailMensajeSubject = "";
         Z295MailMensajeUniqueId = "";
         A295MailMensajeUniqueId = "";
         Z442MailMensajeRefInterna = "";
         A442MailMensajeRefInterna = "";
         Z307MailMensajeError = "";
         A307MailMensajeError = "";
         Z293MailMensajeBodyAttachmentFileN = "";
         A293MailMensajeBodyAttachmentFileN = "";
         Z294MailMensajeBodyAttachmentFileT = "";
         A294MailMensajeBodyAttachmentFileT = "";
         Z290MailMensajeBodyHTML = "";
         A290MailMensajeBodyHTML = "";
         // Each cursor's current row is read from element 0 of these arrays by the load methods;
         // the arrays must exist before pr_default is built because it receives them.
         BC000J7_A282MailMensajeId = new long[1] ;
         BC000J7_A283MailMensajeFrom = new String[] {""} ;
         BC000J7_A284MailMensajeTo = new String[] {""} ;
         BC000J7_A285MailMensajeFechaHoraEnvio = new DateTime[] {DateTime.MinValue} ;
         BC000J7_A286MailMensajeFechaHoraRecepcion = new DateTime[] {DateTime.MinValue} ;
         BC000J7_A287MailMensajeEntradaSalida = new String[] {""} ;
         BC000J7_A288MailMensajeProcesado = new short[1] ;
         BC000J7_A289MailMensajeSubject = new String[] {""} ;
         BC000J7_A290MailMensajeBodyHTML = new String[] {""} ;
         BC000J7_A295MailMensajeUniqueId = new String[] {""} ;
         BC000J7_A442MailMensajeRefInterna = new String[] {""} ;
         BC000J7_n442MailMensajeRefInterna = new bool[] {false} ;
         BC000J7_A307MailMensajeError = new String[] {""} ;
         BC000J7_A326MailMensajeErrorBool = new short[1] ;
         BC000J7_A1EmpresaId = new long[1] ;
         BC000J6_A1EmpresaId = new long[1] ;
         BC000J8_A1EmpresaId = new long[1] ;
         BC000J8_A282MailMensajeId = new long[1] ;
         BC000J5_A282MailMensajeId = new long[1] ;
         BC000J5_A283MailMensajeFrom = new String[] {""} ;
         BC000J5_A284MailMensajeTo = new String[] {""} ;
         BC000J5_A285MailMensajeFechaHoraEnvio = new DateTime[] {DateTime.MinValue} ;
         BC000J5_A286MailMensajeFechaHoraRecepcion = new DateTime[] {DateTime.MinValue} ;
         BC000J5_A287MailMensajeEntradaSalida = new String[] {""} ;
         BC000J5_A288MailMensajeProcesado = new short[1] ;
         BC000J5_A289MailMensajeSubject = new String[] {""} ;
         BC000J5_A290MailMensajeBodyHTML = new String[] {""} ;
         BC000J5_A295MailMensajeUniqueId = new String[] {""} ;
         BC000J5_A442MailMensajeRefInterna = new String[] {""} ;
         BC000J5_n442MailMensajeRefInterna = new bool[] {false} ;
         BC000J5_A307MailMensajeError = new String[] {""} ;
         BC000J5_A326MailMensajeErrorBool = new short[1] ;
         BC000J5_A1EmpresaId = new long[1] ;
         BC000J4_A282MailMensajeId = new long[1] ;
         BC000J4_A283MailMensajeFrom = new String[] {""} ;
         BC000J4_A284MailMensajeTo = new String[] {""} ;
         BC000J4_A285MailMensajeFechaHoraEnvio = new DateTime[] {DateTime.MinValue} ;
         BC000J4_A286MailMensajeFechaHoraRecepcion = new DateTime[] {DateTime.MinValue} ;
         BC000J4_A287MailMensajeEntradaSalida = new String[] {""} ;
         BC000J4_A288MailMensajeProcesado = new short[1] ;
         BC000J4_A289MailMensajeSubject = new String[] {""} ;
         BC000J4_A290MailMensajeBodyHTML = new String[] {""} ;
         BC000J4_A295MailMensajeUniqueId = new String[] {""} ;
         BC000J4_A442MailMensajeRefInterna = new String[] {""} ;
         BC000J4_n442MailMensajeRefInterna = new bool[] {false} ;
         BC000J4_A307MailMensajeError = new String[] {""} ;
         BC000J4_A326MailMensajeErrorBool = new short[1] ;
         BC000J4_A1EmpresaId = new long[1] ;
         BC000J12_A282MailMensajeId = new long[1] ;
         BC000J12_A283MailMensajeFrom = new String[] {""} ;
         BC000J12_A284MailMensajeTo = new String[] {""} ;
         BC000J12_A285MailMensajeFechaHoraEnvio = new DateTime[] {DateTime.MinValue} ;
         BC000J12_A286MailMensajeFechaHoraRecepcion = new DateTime[] {DateTime.MinValue} ;
         BC000J12_A287MailMensajeEntradaSalida = new String[] {""} ;
         BC000J12_A288MailMensajeProcesado = new short[1] ;
         BC000J12_A289MailMensajeSubject = new String[] {""} ;
         BC000J12_A290MailMensajeBodyHTML = new String[] {""} ;
         BC000J12_A295MailMensajeUniqueId = new String[] {""} ;
         BC000J12_A442MailMensajeRefInterna = new String[] {""} ;
         BC000J12_n442MailMensajeRefInterna = new bool[] {false} ;
         BC000J12_A307MailMensajeError = new String[] {""} ;
         BC000J12_A326MailMensajeErrorBool = new short[1] ;
         BC000J12_A1EmpresaId = new long[1] ;
         Z292MailMensajeBodyAttachmentFile = "";
         A292MailMensajeBodyAttachmentFile = "";
         BC000J13_A1EmpresaId = new long[1] ;
         BC000J13_A282MailMensajeId = new long[1] ;
         BC000J13_A291MailMensajeBodyAttachmentId = new long[1] ;
         BC000J13_A356MailMensajeBodyAttachmentFileP = new bool[] {false} ;
         BC000J13_A294MailMensajeBodyAttachmentFileT = new String[] {""} ;
         BC000J13_A293MailMensajeBodyAttachmentFileN = new String[] {""} ;
         BC000J13_A292MailMensajeBodyAttachmentFile = new String[] {""} ;
         A292MailMensajeBodyAttachmentFile_Filetype = "";
         A292MailMensajeBodyAttachmentFile_Filename = "";
         BC000J14_A1EmpresaId = new long[1] ;
         BC000J14_A282MailMensajeId = new long[1] ;
         BC000J14_A291MailMensajeBodyAttachmentId = new long[1] ;
         BC000J3_A1EmpresaId = new long[1] ;
         BC000J3_A282MailMensajeId = new long[1] ;
         BC000J3_A291MailMensajeBodyAttachmentId = new long[1] ;
         BC000J3_A356MailMensajeBodyAttachmentFileP = new bool[] {false} ;
         BC000J3_A294MailMensajeBodyAttachmentFileT = new String[] {""} ;
         BC000J3_A293MailMensajeBodyAttachmentFileN = new String[] {""} ;
         BC000J3_A292MailMensajeBodyAttachmentFile = new String[] {""} ;
         sMode50 = "";
         BC000J2_A1EmpresaId = new long[1] ;
         BC000J2_A282MailMensajeId = new long[1] ;
         BC000J2_A291MailMensajeBodyAttachmentId = new long[1] ;
         BC000J2_A356MailMensajeBodyAttachmentFileP = new bool[] {false} ;
         BC000J2_A294MailMensajeBodyAttachmentFileT = new String[] {""} ;
         BC000J2_A293MailMensajeBodyAttachmentFileN = new String[] {""} ;
         BC000J2_A292MailMensajeBodyAttachmentFile = new String[] {""} ;
         BC000J19_A1EmpresaId = new long[1] ;
         BC000J19_A282MailMensajeId = new long[1] ;
         BC000J19_A291MailMensajeBodyAttachmentId = new long[1] ;
         BC000J19_A356MailMensajeBodyAttachmentFileP = new bool[] {false} ;
         BC000J19_A294MailMensajeBodyAttachmentFileT = new String[] {""} ;
         BC000J19_A293MailMensajeBodyAttachmentFileN = new String[] {""} ;
         BC000J19_A292MailMensajeBodyAttachmentFile = new String[] {""} ;
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         BC000J20_A1EmpresaId = new long[1] ;
         // The outer array's position is the cursor index used with execute: position 3 holds the
         // BC000J5 arrays read by getByPrimaryKey after execute(3), position 5 the BC000J7 arrays
         // for Load0J49. Positions 7 to 9 and 13 to 16, used for the header and attachment insert,
         // update, file and delete cursors, have no result arrays. Reordering these entries would
         // send columns into the wrong fields.
         pr_default = new DataStoreProvider(context, new mailmensaje_bc__default(),
            new Object[][]{
                new Object[] {
               BC000J2_A1EmpresaId, BC000J2_A282MailMensajeId, BC000J2_A291MailMensajeBodyAttachmentId, BC000J2_A356MailMensajeBodyAttachmentFileP, BC000J2_A294MailMensajeBodyAttachmentFileT, BC000J2_A293MailMensajeBodyAttachmentFileN, BC000J2_A292MailMensajeBodyAttachmentFile
               }
               , new Object[] {
               BC000J3_A1EmpresaId, BC000J3_A282MailMensajeId, BC000J3_A291MailMensajeBodyAttachmentId, BC000J3_A356MailMensajeBodyAttachmentFileP, BC000J3_A294MailMensajeBodyAttachmentFileT, BC000J3_A293MailMensajeBodyAttachmentFileN, BC000J3_A292MailMensajeBodyAttachmentFile
               }
               , new Object[] {
               BC000J4_A282MailMensajeId, BC000J4_A283MailMensajeFrom, BC000J4_A284MailMensajeTo, BC000J4_A285MailMensajeFechaHoraEnvio, BC000J4_A286MailMensajeFechaHoraRecepcion, BC000J4_A287MailMensajeEntradaSalida, BC000J4_A288MailMensajeProcesado, BC000J4_A289MailMensajeSubject, BC000J4_A290MailMensajeBodyHTML, BC000J4_A295MailMensajeUniqueId,
               BC000J4_A442MailMensajeRefInterna, BC000J4_n442MailMensajeRefInterna, BC000J4_A307MailMensajeError, BC000J4_A326MailMensajeErrorBool, BC000J4_A1EmpresaId
               }
               , new Object[] {
               BC000J5_A282MailMensajeId, BC000J5_A283MailMensajeFrom, BC000J5_A284MailMensajeTo, BC000J5_A285MailMensajeFechaHoraEnvio, BC000J5_A286MailMensajeFechaHoraRecepcion, BC000J5_A287MailMensajeEntradaSalida, BC000J5_A288MailMensajeProcesado, BC000J5_A289MailMensajeSubject, BC000J5_A290MailMensajeBodyHTML, BC000J5_A295MailMensajeUniqueId,
               BC000J5_A442MailMensajeRefInterna, BC000J5_n442MailMensajeRefInterna, BC000J5_A307MailMensajeError, BC000J5_A326MailMensajeErrorBool, BC000J5_A1EmpresaId
               }
               , new Object[] {
               BC000J6_A1EmpresaId
               }
               , new Object[] {
               BC000J7_A282MailMensajeId, BC000J7_A283MailMensajeFrom, BC000J7_A284MailMensajeTo, BC000J7_A285MailMensajeFechaHoraEnvio, BC000J7_A286MailMensajeFechaHoraRecepcion, BC000J7_A287MailMensajeEntradaSalida, BC000J7_A288MailMensajeProcesado, BC000J7_A289MailMensajeSubject, BC000J7_A290MailMensajeBodyHTML, BC000J7_A295MailMensajeUniqueId,
               BC000J7_A442MailMensajeRefInterna, BC000J7_n442MailMensajeRefInterna, BC000J7_A307MailMensajeError, BC000J7_A326MailMensajeErrorBool, BC000J7_A1EmpresaId
               }
               , new Object[] {
               BC000J8_A1EmpresaId, BC000J8_A282MailMensajeId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000J12_A282MailMensajeId, BC000J12_A283MailMensajeFrom, BC000J12_A284MailMensajeTo, BC000J12_A285MailMensajeFechaHoraEnvio, BC000J12_A286MailMensajeFechaHoraRecepcion, BC000J12_A287MailMensajeEntradaSalida, BC000J12_A288MailMensajeProcesado, BC000J12_A289MailMensajeSubject, BC000J12_A290MailMensajeBodyHTML, BC000J12_A295MailMensajeUniqueId,
               BC000J12_A442MailMensajeRefInterna, BC000J12_n442MailMensajeRefInterna, BC000J12_A307MailMensajeError, BC000J12_A326MailMensajeErrorBool, BC000J12_A1EmpresaId
               }
               , new Object[] {
               BC000J13_A1EmpresaId, BC000J13_A282MailMensajeId, BC000J13_A291MailMensajeBodyAttachmentId, BC000J13_A356MailMensajeBodyAttachmentFileP, BC000J13_A294MailMensajeBodyAttachmentFileT, BC000J13_A293MailMensajeBodyAttachmentFileN, BC000J13_A292MailMensajeBodyAttachmentFile
               }
               , new Object[] {
               BC000J14_A1EmpresaId, BC000J14_A282MailMensajeId, BC000J14_A291MailMensajeBodyAttachmentId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000J19_A1EmpresaId, BC000J19_A282MailMensajeId, BC000J19_A291MailMensajeBodyAttachmentId, BC000J19_A356MailMensajeBodyAttachmentFileP, BC000J19_A294MailMensajeBodyAttachmentFileT, BC000J19_A293MailMensajeBodyAttachmentFileN, BC000J19_A292MailMensajeBodyAttachmentFile
               }
               , new Object[] {
               BC000J20_A1EmpresaId
               }
            }
         );
         // Procesado's Z copy starts at 0, the same default InitializeNonKey0J49 gives the current
         // value.
         Z288MailMensajeProcesado = (short)((false)?1:0);
         INITTRN( ) ;
         /* Execute user event: Start */
         E120J2 ();
         // Leaves Gx_BScreen at 0 so standaloneModal can apply the Procesado insert default.
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by the confirm passes and by Save; insert_Check clears it again, so after Check
      /// it is 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Error flag shared by every step: 1 after any failure, reset to 0 only at the start of
      /// LoadKey, Save and Check, and checked before later steps so the first failure stops the
      /// rest.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      /// <summary>
      /// Modified flag of the attachment row being processed, read from and written to each
      /// collection item.
      /// </summary>
      private short nIsMod_50 ;
      /// <summary>
      /// 1 when the last attachment lookup or scan found a row.
      /// </summary>
      private short RcdFound50 ;
      private short GX_JID ;
      private short Z288MailMensajeProcesado ;
      private short A288MailMensajeProcesado ;
      private short Z326MailMensajeErrorBool ;
      private short A326MailMensajeErrorBool ;
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last header lookup or scan found a row; Save, Check and LoadKey branch on it.
      /// </summary>
      private short RcdFound49 ;
      private short nRcdExists_50 ;
      private short Gxremove50 ;
      private short i288MailMensajeProcesado ;
      /// <summary>
      /// Current position in the Adjuntos collection; loops reset it to 0 because ReadRow0J50
      /// increments it before each read.
      /// </summary>
      private short nGXsfl_50_idx=1 ;
      /// <summary>
      /// Set to 1 by EndLevel0J49 when a header step succeeds and reset to 0 by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// Each Z field holds the value last read or confirmed for its A field; Save compares the key
      /// pairs, and the concurrency checks compare the non-key pairs with the store.
      /// </summary>
      private long Z1EmpresaId ;
      private long A1EmpresaId ;
      private long Z282MailMensajeId ;
      private long A282MailMensajeId ;
      private long AV13insertEmpresaId ;
      private long Z291MailMensajeBodyAttachmentId ;
      private long A291MailMensajeBodyAttachmentId ;
      /// <summary>
      /// Carries MailMensajeId in and out of prcgetnextmailmensajeid.
      /// </summary>
      private long GXt_int1 ;
      private String scmdbuf ;
      private String PreviousTooltip ;
      private String PreviousCaption ;
      /// <summary>
      /// Current mode: INS, UPD or DLT for the requested action, DSP while rows are being read;
      /// copied to and from the object's Mode.
      /// </summary>
      private String Gx_mode ;
      /// <summary>
      /// Holds the header mode while nested or loading work changes Gx_mode; sMode50 does the same
      /// for an attachment row.
      /// </summary>
      private String sMode49 ;
      private String Z287MailMensajeEntradaSalida ;
      private String A287MailMensajeEntradaSalida ;
      private String A292MailMensajeBodyAttachmentFile_Filetype ;
      private String A292MailMensajeBodyAttachmentFile_Filename ;
      private String sMode50 ;
      private DateTime Z285MailMensajeFechaHoraEnvio ;
      private DateTime A285MailMensajeFechaHoraEnvio ;
      private DateTime Z286MailMensajeFechaHoraRecepcion ;
      private DateTime A286MailMensajeFechaHoraRecepcion ;
      private bool Z356MailMensajeBodyAttachmentFileP ;
      private bool A356MailMensajeBodyAttachmentFileP ;
      /// <summary>
      /// Null flag for MailMensajeRefInterna, passed to the insert and update cursors just before
      /// the value.
      /// </summary>
      private bool n442MailMensajeRefInterna ;
      /// <summary>
      /// Accumulates field differences inside CheckOptimisticConcurrency0J49.
      /// </summary>
      private bool Gx_longc ;
      private String Z290MailMensajeBodyHTML ;
      private String A290MailMensajeBodyHTML ;
      private String Z283MailMensajeFrom ;
      private String A283MailMensajeFrom ;
      private String Z284MailMensajeTo ;
      private String A284MailMensajeTo ;
      private String Z289MailMensajeSubject ;
      private String A289MailMensajeSubject ;
      private String Z295MailMensajeUniqueId ;
      private String A295MailMensajeUniqueId ;
      private String Z442MailMensajeRefInterna ;
      private String A442MailMensajeRefInterna ;
      private String Z307MailMensajeError ;
      private String A307MailMensajeError ;
      private String Z293MailMensajeBodyAttachmentFileN ;
      private String A293MailMensajeBodyAttachmentFileN ;
      private String Z294MailMensajeBodyAttachmentFileT ;
      private String A294MailMensajeBodyAttachmentFileT ;
      private String Z292MailMensajeBodyAttachmentFile ;
      private String A292MailMensajeBodyAttachmentFile ;
      /// <summary>
      /// The object being loaded or saved, bound by SetSDT; its Adjuntos collection holds the
      /// attachment rows.
      /// </summary>
      private SdtMailMensaje bcMailMensaje ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] BC000J7_A282MailMensajeId ;
      private String[] BC000J7_A283MailMensajeFrom ;
      private String[] BC000J7_A284MailMensajeTo ;
      private DateTime[] BC000J7_A285MailMensajeFechaHoraEnvio ;
      private DateTime[] BC000J7_A286MailMensajeFechaHoraRecepcion ;
      private String[] BC000J7_A287MailMensajeEntradaSalida ;
      private short[] BC000J7_A288MailMensajeProcesado ;
      private String[] BC000J7_A289MailMensajeSubject ;
      private String[] BC000J7_A290MailMensajeBodyHTML ;
      private String[] BC000J7_A295MailMensajeUniqueId ;
      private String[] BC000J7_A442MailMensajeRefInterna ;
      private bool[] BC000J7_n442MailMensajeRefInterna ;
      private String[] BC000J7_A307MailMensajeError ;
      private short[] BC000J7_A326MailMensajeErrorBool ;
      private long[] BC000J7_A1EmpresaId ;
      private long[] BC000J6_A1EmpresaId ;
      private long[] BC000J8_A1EmpresaId ;
      private long[] BC000J8_A282MailMensajeId ;
      private long[] BC000J5_A282MailMensajeId ;
      private String[] BC000J5_A283MailMensajeFrom ;
      private String[] BC000J5_A284MailMensajeTo ;
      private DateTime[] BC000J5_A285MailMensajeFechaHoraEnvio ;
      private DateTime[] BC000J5_A286MailMensajeFechaHoraRecepcion ;
      private String[] BC000J5_A287MailMensajeEntradaSalida ;
      private short[] BC000J5_A288MailMensajeProcesado ;
      private String[] BC000J5_A289MailMensajeSubject ;
      private String[] BC000J5_A290MailMensajeBodyHTML ;
      private String[] BC000J5_A295MailMensajeUniqueId ;
      private String[] BC000J5_A442MailMensajeRefInterna ;
      private bool[] BC000J5_n442MailMensajeRefInterna ;
      private String[] BC000J5_A307MailMensajeError ;
      private short[] BC000J5_A326MailMensajeErrorBool ;
      private long[] BC000J5_A1EmpresaId ;
      private long[] BC000J4_A282MailMensajeId ;
      private String[] BC000J4_A283MailMensajeFrom ;
      private String[] BC000J4_A284MailMensajeTo ;
      private DateTime[] BC000J4_A285MailMensajeFechaHoraEnvio ;
      private DateTime[] BC000J4_A286MailMensajeFechaHoraRecepcion ;
      private String[] BC000J4_A287MailMensajeEntradaSalida ;
      private short[] BC000J4_A288MailMensajeProcesado ;
      private String[] BC000J4_A289MailMensajeSubject ;
      private String[] BC000J4_A290MailMensajeBodyHTML ;
      private String[] BC000J4_A295MailMensajeUniqueId ;
      private String[] BC000J4_A442MailMensajeRefInterna ;
      private bool[] BC000J4_n442MailMensajeRefInterna ;
      private String[] BC000J4_A307MailMensajeError ;
      private short[] BC000J4_A326MailMensajeErrorBool ;
      private long[] BC000J4_A1EmpresaId ;
      private long[] BC000J12_A282MailMensajeId ;
      private String[] BC000J12_A283MailMensajeFrom ;
      private String[] BC000J12_A284MailMensajeTo ;
      private DateTime[] BC000J12_A285MailMensajeFechaHoraEnvio ;
      private DateTime[] BC000J12_A286MailMensajeFechaHoraRecepcion ;
      private String[] BC000J12_A287MailMensajeEntradaSalida ;
      private short[] BC000J12_A288MailMensajeProcesado ;
      private String[] BC000J12_A289MailMensajeSubject ;
      private String[] BC000J12_A290MailMensajeBodyHTML ;
      private String[] BC000J12_A295MailMensajeUniqueId ;
      private String[] BC000J12_A442MailMensajeRefInterna ;
      private bool[] BC000J12_n442MailMensajeRefInterna ;
      private String[] BC000J12_A307MailMensajeError ;
      private short[] BC000J12_A326MailMensajeErrorBool ;
      private long[] BC000J12_A1EmpresaId ;
      private long[] BC000J13_A1EmpresaId ;
      private long[] BC000J13_A282MailMensajeId ;
      private long[] BC000J13_A291MailMensajeBodyAttachmentId ;
      private bool[] BC000J13_A356MailMensajeBodyAttachmentFileP ;
      private String[] BC000J13_A294MailMensajeBodyAttachmentFileT ;
      private String[] BC000J13_A293MailMensajeBodyAttachmentFileN ;
      private String[] BC000J13_A292MailMensajeBodyAttachmentFile ;
      private long[] BC000J14_A1EmpresaId ;
      private long[] BC000J14_A282MailMensajeId ;
      private long[] BC000J14_A291MailMensajeBodyAttachmentId ;
      private long[] BC000J3_A1EmpresaId ;
      private long[] BC000J3_A282MailMensajeId ;
      private long[] BC000J3_A291MailMensajeBodyAttachmentId ;
      private bool[] BC000J3_A356MailMensajeBodyAttachmentFileP ;
      private String[] BC000J3_A294MailMensajeBodyAttachmentFileT ;
      private String[] BC000J3_A293MailMensajeBodyAttachmentFileN ;
      private String[] BC000J3_A292MailMensajeBodyAttachmentFile ;
      private long[] BC000J2_A1EmpresaId ;
      private long[] BC000J2_A282MailMensajeId ;
      private long[] BC000J2_A291MailMensajeBodyAttachmentId ;
      private bool[] BC000J2_A356MailMensajeBodyAttachmentFileP ;
      private String[] BC000J2_A294MailMensajeBodyAttachmentFileT ;
      private String[] BC000J2_A293MailMensajeBodyAttachmentFileN ;
      private String[] BC000J2_A292MailMensajeBodyAttachmentFile ;
      private long[] BC000J19_A1EmpresaId ;
      private long[] BC000J19_A282MailMensajeId ;
      private long[] BC000J19_A291MailMensajeBodyAttachmentId ;
      private bool[] BC000J19_A356MailMensajeBodyAttachmentFileP ;
      private String[] BC000J19_A294MailMensajeBodyAttachmentFileT ;
      private String[] BC000J19_A293MailMensajeBodyAttachmentFileN ;
      private String[] BC000J19_A292MailMensajeBodyAttachmentFile ;
      /// <summary>
      /// The caller's message list, parked while LoadKey, Save or Check direct messages into
      /// LclMsgLst; GetMessages returns LclMsgLst.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private long[] BC000J20_A1EmpresaId ;
      private SdtContext AV9Context ;
   }

}
