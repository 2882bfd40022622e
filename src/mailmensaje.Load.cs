/*
 * Loads, checks and confirms one mail message record and the rows of its attachment grid for a web
 * transaction form. getEqualNoModal first checks whether the key exists, then getByPrimaryKey
 * reads the row. getByPrimaryKey saves the old values through ZM0J49 and calls Load0J49 while the
 * mode is briefly set to display. CheckExtendedTable0J49 checks the company reference and the date
 * ranges, and CONFIRM_0J50 chooses insert, update or delete for each grid row. The methods share
 * Gx_mode, AnyError, the RcdFound flags, the current A fields and the old Z fields. A cursor
 * status of 101 is treated throughout as no row found.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
using GeneXus.Metadata;
using GeneXus.Http;
namespace GeneXus.Programs {
	public partial class mailmensaje : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Walks every posted row of the attachment grid, up to nRC_Gridmailmensaje_adjuntos, and
		/// decides from each row's exists, deleted and modified flags whether it is an insert, a
		/// delete or an update. IsConfirmed is set to 1 only on the insert and update paths, and
		/// only when no error was raised. Every rejected case sets AnyError. Each row's values are
		/// then written back into the post data. If the row count is zero, the loop body never runs
		/// and nothing is confirmed.
		/// </summary>
		protected void CONFIRM_0J50( )
		{
			nGXsfl_99_idx = 0;
			while ( nGXsfl_99_idx < nRC_Gridmailmensaje_adjuntos )
			{
				ReadRow0J50( ) ;
				// Rows that neither exist in the database nor were edited are not validated, but
				// their values are still written back below.
				if ( ( nRcdExists_50 != 0 ) || ( nIsMod_50 != 0 ) )
				{
					GetKey0J50( ) ;
					// The row is new and not marked deleted, so it can only be an insert. If
					// GetKey0J50 finds the key already stored, the row is rejected as a duplicate
					// key.
					if ( ( nRcdExists_50 == 0 ) && ( nRcdDeleted_50 == 0 ) )
					{
						if ( RcdFound50 == 0 )
						{
							Gx_mode = "INS";
							context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
							BeforeValidate0J50( ) ;
							if ( AnyError == 0 )
							{
								// The cursors opened by the extended check are closed straight
								// away, before AnyError is tested, so an error does not leave them
								// open.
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
							GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "EMPRESAID");
							AnyError = 1;
							GX_FocusControl = edtEmpresaId_Internalname;
							context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
						}
					}
					else
					{
						// The row existed when the form was built. If it is marked deleted, it is
						// reloaded before the delete controls run, so those controls see the
						// stored values. If it was only edited, it is validated as an update. An
						// existing row that was not touched does nothing.
						if ( RcdFound50 != 0 )
						{
							if ( nRcdDeleted_50 != 0 )
							{
								Gx_mode = "DLT";
								context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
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
									context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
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
							// The row should exist but its key is no longer stored. This is an
							// error unless the user also marked it deleted, in which case there is
							// nothing left to remove.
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
				// Writes the row's current values, old key values and state flags back under names
				// ending in the row suffix, so the next postback rebuilds the same row state.
				ChangePostValue( edtMailMensajeBodyAttachmentId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A291MailMensajeBodyAttachmentId), 12, 0, ",", ""))) ;
				ChangePostValue( edtMailMensajeBodyAttachmentFile_Internalname, StringUtil.RTrim( A292MailMensajeBodyAttachmentFile)) ;
				ChangePostValue( edtMailMensajeBodyAttachmentFileN_Internalname, StringUtil.RTrim( A293MailMensajeBodyAttachmentFileN)) ;
				ChangePostValue( edtMailMensajeBodyAttachmentFileT_Internalname, StringUtil.RTrim( A294MailMensajeBodyAttachmentFileT)) ;
				ChangePostValue( "ZT_Z291MailMensajeBodyAttachmentId_"+sGXsfl_99_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z291MailMensajeBodyAttachmentId), 12, 0, ",", ""))) ;
				ChangePostValue( "ZT_Z356MailMensajeBodyAttachmentFileP_"+sGXsfl_99_idx, StringUtil.BoolToStr( Z356MailMensajeBodyAttachmentFileP)) ;
				ChangePostValue( "nRcdDeleted_50_"+sGXsfl_99_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_50), 4, 0, ",", ""))) ;
				ChangePostValue( "nRcdExists_50_"+sGXsfl_99_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_50), 4, 0, ",", ""))) ;
				ChangePostValue( "nIsMod_50_"+sGXsfl_99_idx, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_50), 4, 0, ",", ""))) ;
				// Enabled states are posted back only for rows that were modified.
				if ( nIsMod_50 != 0 )
				{
					ChangePostValue( "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentId_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFile_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFileN_Enabled), 5, 0, ".", ""))) ;
					ChangePostValue( "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFileT_Enabled), 5, 0, ".", ""))) ;
				}
			}
		}

		protected void ResetCaption0J0( )
		{
		}

		/// <summary>
		/// Start routine: hides the field table, loads the session context and checks that the user
		/// is authorized for the list program. Setting a redirect does not stop the routine, so the
		/// transaction context is still read from the web session afterwards.
		/// </summary>
		protected void E110J2( )
		{
			/* Start Routine */
			tblTablecampos_Visible = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblTablecampos_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTablecampos_Visible), 5, 0)));
			new loadcontext(context ).execute( out  AV9Context) ;
			AV13insertEmpresaId = AV9Context.gxTpr_Empresaid;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV13insertEmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(AV13insertEmpresaId), 18, 0)));
			new isauthorized(context ).execute(  "WWMailMensaje", out  AV10IsAuthorized) ;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV10IsAuthorized", StringUtil.BoolToStr( AV10IsAuthorized));
			if ( ! AV10IsAuthorized )
			{
				context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV15Pgmname));
				context.wjLocDisableFrm = 1;
			}
			AV11TrnContext.FromXml(AV12WebSession.Get("TrnContext"), "");
			// The company key received by the form must match the company in the session context.
			// For example, a received value of 5 with a context value of 7 redirects to the
			// not-authorized page. A received value of 0 also redirects whenever the context
			// company is not 0.
			if ( AV7EmpresaId != AV9Context.gxTpr_Empresaid )
			{
				context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV15Pgmname));
				context.wjLocDisableFrm = 1;
			}
		}

		/// <summary>
		/// Runs when the transaction finishes. In delete mode, unless the caller handles deletes
		/// itself, the page is pointed at the message list. In every mode, no return parameters are
		/// set and control goes back to the caller.
		/// </summary>
		protected void E120J2( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) && ! AV11TrnContext.gxTpr_Callerondelete )
			{
				context.wjLoc = formatLink("wwmailmensaje.aspx");
				context.wjLocDisableFrm = 1;
			}
			context.setWebReturnParms(new Object[] {});
			context.wjLocDisableFrm = 1;
			context.nUserReturn = 1;
			returnInSub = true;
			if (true) return;
		}

		/// <summary>
		/// Copies old values into the Z fields. For job id 14 or 0 outside insert mode, the values
		/// come from the T000J5 buffer, so cursor 3 must already have fetched a row. In insert mode
		/// they come from the current A fields. Job id -14 copies every A field, including the key,
		/// the HTML body and the company, and is used right after Load0J49 fills them.
		/// </summary>
		protected void ZM0J49( short GX_JID )
		{
			if ( ( GX_JID == 14 ) || ( GX_JID == 0 ) )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
				{
					Z283MailMensajeFrom = T000J5_A283MailMensajeFrom[0];
					Z284MailMensajeTo = T000J5_A284MailMensajeTo[0];
					Z285MailMensajeFechaHoraEnvio = T000J5_A285MailMensajeFechaHoraEnvio[0];
					Z286MailMensajeFechaHoraRecepcion = T000J5_A286MailMensajeFechaHoraRecepcion[0];
					Z287MailMensajeEntradaSalida = T000J5_A287MailMensajeEntradaSalida[0];
					Z288MailMensajeProcesado = T000J5_A288MailMensajeProcesado[0];
					Z289MailMensajeSubject = T000J5_A289MailMensajeSubject[0];
					Z295MailMensajeUniqueId = T000J5_A295MailMensajeUniqueId[0];
					Z442MailMensajeRefInterna = T000J5_A442MailMensajeRefInterna[0];
					Z307MailMensajeError = T000J5_A307MailMensajeError[0];
					Z326MailMensajeErrorBool = T000J5_A326MailMensajeErrorBool[0];
				}
				else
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
				}
			}
			if ( GX_JID == -14 )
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
		/// Sets the screen state that does not depend on the mode. The delete button is always
		/// disabled. When a company or message key was passed in as nonzero, that key is forced
		/// into the record and its field is locked. A passed key of 0 leaves the field editable.
		/// The repeated lock blocks end in the same state as the first one.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
			imgBtn_delete2_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, imgBtn_delete2_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(imgBtn_delete2_Enabled), 5, 0)));
			if ( 0 != AV7EmpresaId )
			{
				A1EmpresaId = AV7EmpresaId;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
			}
			if ( 0 != AV7EmpresaId )
			{
				edtEmpresaId_Enabled = 0;
				context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtEmpresaId_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtEmpresaId_Enabled), 5, 0)));
			}
			else
			{
				edtEmpresaId_Enabled = 1;
				context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtEmpresaId_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtEmpresaId_Enabled), 5, 0)));
			}
			if ( 0 != AV7EmpresaId )
			{
				edtEmpresaId_Enabled = 0;
				context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtEmpresaId_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtEmpresaId_Enabled), 5, 0)));
			}
			if ( 0 != AV8MailMensajeId )
			{
				A282MailMensajeId = AV8MailMensajeId;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
			}
			if ( 0 != AV8MailMensajeId )
			{
				edtMailMensajeId_Enabled = 0;
				context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeId_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeId_Enabled), 5, 0)));
			}
			else
			{
				edtMailMensajeId_Enabled = 1;
				context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeId_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeId_Enabled), 5, 0)));
			}
			if ( 0 != AV8MailMensajeId )
			{
				edtMailMensajeId_Enabled = 0;
				context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeId_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeId_Enabled), 5, 0)));
			}
		}

		/// <summary>
		/// Sets the state that depends on the mode. In display mode the confirm button is disabled,
		/// and in every other mode it is enabled.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
			{
				imgBtn_enter2_Enabled = 0;
				context.httpAjaxContext.ajax_rsp_assign_prop("", false, imgBtn_enter2_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(imgBtn_enter2_Enabled), 5, 0)));
			}
			else
			{
				imgBtn_enter2_Enabled = 1;
				context.httpAjaxContext.ajax_rsp_assign_prop("", false, imgBtn_enter2_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(imgBtn_enter2_Enabled), 5, 0)));
			}
			// The default for processed is applied only on insert and only outside the extended
			// check, where Gx_BScreen is 0. The test already requires the value to be 0, and false
			// converts to 0, so the value stays 0 and is only sent to the client.
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && A288MailMensajeProcesado == 0 && Gx_BScreen == 0 )
			{
				A288MailMensajeProcesado = (short)(System.Convert.ToInt16(false));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A288MailMensajeProcesado", StringUtil.Str( (decimal)(A288MailMensajeProcesado), 1, 0));
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && Gx_BScreen == 0 )
			{
				AV15Pgmname = "MailMensaje";
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15Pgmname", AV15Pgmname);
			}
		}

		/// <summary>
		/// Reads the message by company and message id through cursor 5, copies each column into
		/// its A field and pushes each field to the client. It then snapshots all fields with
		/// ZM0J49(-14). If no row is found, the A fields keep their previous values and RcdFound49
		/// is left unchanged. OnLoadActions0J49 runs in both cases.
		/// </summary>
		protected void Load0J49( )
		{
			/* Using cursor T000J7 */
			pr_default.execute(5, new Object[] {A1EmpresaId, A282MailMensajeId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				RcdFound49 = 1;
				A283MailMensajeFrom = T000J7_A283MailMensajeFrom[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A283MailMensajeFrom", A283MailMensajeFrom);
				A284MailMensajeTo = T000J7_A284MailMensajeTo[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A284MailMensajeTo", A284MailMensajeTo);
				A285MailMensajeFechaHoraEnvio = T000J7_A285MailMensajeFechaHoraEnvio[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A285MailMensajeFechaHoraEnvio", context.localUtil.TToC( A285MailMensajeFechaHoraEnvio, 8, 5, 0, 3, "/", ":", " "));
				A286MailMensajeFechaHoraRecepcion = T000J7_A286MailMensajeFechaHoraRecepcion[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A286MailMensajeFechaHoraRecepcion", context.localUtil.TToC( A286MailMensajeFechaHoraRecepcion, 8, 5, 0, 3, "/", ":", " "));
				A287MailMensajeEntradaSalida = T000J7_A287MailMensajeEntradaSalida[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A287MailMensajeEntradaSalida", A287MailMensajeEntradaSalida);
				A288MailMensajeProcesado = T000J7_A288MailMensajeProcesado[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A288MailMensajeProcesado", StringUtil.Str( (decimal)(A288MailMensajeProcesado), 1, 0));
				A289MailMensajeSubject = T000J7_A289MailMensajeSubject[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A289MailMensajeSubject", A289MailMensajeSubject);
				A290MailMensajeBodyHTML = T000J7_A290MailMensajeBodyHTML[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A290MailMensajeBodyHTML", A290MailMensajeBodyHTML);
				A295MailMensajeUniqueId = T000J7_A295MailMensajeUniqueId[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A295MailMensajeUniqueId", A295MailMensajeUniqueId);
				A442MailMensajeRefInterna = T000J7_A442MailMensajeRefInterna[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A442MailMensajeRefInterna", A442MailMensajeRefInterna);
				// The null indicator for the internal reference is copied together with its value.
				n442MailMensajeRefInterna = T000J7_n442MailMensajeRefInterna[0];
				A307MailMensajeError = T000J7_A307MailMensajeError[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A307MailMensajeError", A307MailMensajeError);
				A326MailMensajeErrorBool = T000J7_A326MailMensajeErrorBool[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A326MailMensajeErrorBool", StringUtil.Str( (decimal)(A326MailMensajeErrorBool), 1, 0));
				ZM0J49( -14) ;
			}
			pr_default.close(5);
			OnLoadActions0J49( ) ;
		}

		protected void OnLoadActions0J49( )
		{
			AV15Pgmname = "MailMensaje";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15Pgmname", AV15Pgmname);
		}

		/// <summary>
		/// Validates the record beyond its own columns. Gx_BScreen is set to 1 before
		/// standaloneModal runs, so the insert-only defaults are not applied again during
		/// validation. Cursor 4 checks that the company exists.
		/// </summary>
		protected void CheckExtendedTable0J49( )
		{
			Gx_BScreen = 1;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
			standaloneModal( ) ;
			AV15Pgmname = "MailMensaje";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15Pgmname", AV15Pgmname);
			/* Using cursor T000J4 */
			pr_default.execute(4, new Object[] {A1EmpresaId});
			if ( (pr_default.getStatus(4) == 101) )
			{
				GX_msglist.addItem("No existe 'Empresa'.", "ForeignKeyNotFound", 1, "EMPRESAID");
				AnyError = 1;
				GX_FocusControl = edtEmpresaId_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
			}
			pr_default.close(4);
			// An empty date-time passes this test. Any other value must be on or after 1753-01-01
			// 00:00:00. For example, 1700-05-01 is reported as out of range, sets AnyError and
			// moves the focus to the send-date field.
			if ( (DateTime.MinValue==A285MailMensajeFechaHoraEnvio) || ( A285MailMensajeFechaHoraEnvio >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) )
			{
			}
			else
			{
				GX_msglist.addItem("Campo Mail Mensaje Fecha Hora Envio fuera de rango", "OutOfRange", 1, "MAILMENSAJEFECHAHORAENVIO");
				AnyError = 1;
				GX_FocusControl = edtMailMensajeFechaHoraEnvio_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
			}
			if ( (DateTime.MinValue==A286MailMensajeFechaHoraRecepcion) || ( A286MailMensajeFechaHoraRecepcion >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) )
			{
			}
			else
			{
				GX_msglist.addItem("Campo Mail Mensaje Fecha Hora Recepcion fuera de rango", "OutOfRange", 1, "MAILMENSAJEFECHAHORARECEPCION");
				AnyError = 1;
				GX_FocusControl = edtMailMensajeFechaHoraRecepcion_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
			}
		}

		/// <summary>
		/// Cursor 4 is also closed at the end of CheckExtendedTable0J49. Callers pair the two
		/// methods, as CONFIRM_0J50 does with the attachment versions.
		/// </summary>
		protected void CloseExtendedTableCursors0J49( )
		{
			pr_default.close(4);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Answers an AJAX check on the company key with a JavaScript array literal. When the
		/// company is found, the response is new Array( new Array()). When it is missing, the
		/// status is appended, giving new Array( new Array(),101), and the error message is queued
		/// as well.
		/// </summary>
		protected void gxLoad_15( long A1EmpresaId )
		{
			/* Using cursor T000J8 */
			pr_default.execute(6, new Object[] {A1EmpresaId});
			if ( (pr_default.getStatus(6) == 101) )
			{
				GX_msglist.addItem("No existe 'Empresa'.", "ForeignKeyNotFound", 1, "EMPRESAID");
				AnyError = 1;
				GX_FocusControl = edtEmpresaId_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
			}
			GxWebStd.set_html_headers( context, 0, "", "");
			context.GX_webresponse.AddString("new Array( new Array(");
			context.GX_webresponse.AddString("");
			context.GX_webresponse.AddString(")");
			if ( (pr_default.getStatus(6) == 101) )
			{
				context.GX_webresponse.AddString(",");
				context.GX_webresponse.AddString("101");
			}
			context.GX_webresponse.AddString(")");
			pr_default.close(6);
		}

		/// <summary>
		/// Only tests whether the key exists through cursor 7 and sets RcdFound49. It does not
		/// change any field value.
		/// </summary>
		protected void GetKey0J49( )
		{
			/* Using cursor T000J9 */
			pr_default.execute(7, new Object[] {A1EmpresaId, A282MailMensajeId});
			if ( (pr_default.getStatus(7) != 101) )
			{
				RcdFound49 = 1;
			}
			else
			{
				RcdFound49 = 0;
			}
			pr_default.close(7);
		}

		/// <summary>
		/// Fetches the record by key through cursor 3. On a hit, ZM0J49(14) runs first, reading old
		/// values from the cursor buffer before the A fields are overwritten. The key is then
		/// copied into Z, and Load0J49 runs under display mode.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor T000J5 */
			pr_default.execute(3, new Object[] {A1EmpresaId, A282MailMensajeId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				ZM0J49( 14) ;
				RcdFound49 = 1;
				A282MailMensajeId = T000J5_A282MailMensajeId[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A282MailMensajeId", StringUtil.LTrim( StringUtil.Str( (decimal)(A282MailMensajeId), 12, 0)));
				A283MailMensajeFrom = T000J5_A283MailMensajeFrom[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A283MailMensajeFrom", A283MailMensajeFrom);
				A284MailMensajeTo = T000J5_A284MailMensajeTo[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A284MailMensajeTo", A284MailMensajeTo);
				A285MailMensajeFechaHoraEnvio = T000J5_A285MailMensajeFechaHoraEnvio[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A285MailMensajeFechaHoraEnvio", context.localUtil.TToC( A285MailMensajeFechaHoraEnvio, 8, 5, 0, 3, "/", ":", " "));
				A286MailMensajeFechaHoraRecepcion = T000J5_A286MailMensajeFechaHoraRecepcion[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A286MailMensajeFechaHoraRecepcion", context.localUtil.TToC( A286MailMensajeFechaHoraRecepcion, 8, 5, 0, 3, "/", ":", " "));
				A287MailMensajeEntradaSalida = T000J5_A287MailMensajeEntradaSalida[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A287MailMensajeEntradaSalida", A287MailMensajeEntradaSalida);
				A288MailMensajeProcesado = T000J5_A288MailMensajeProcesado[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A288MailMensajeProcesado", StringUtil.Str( (decimal)(A288MailMensajeProcesado), 1, 0));
				A289MailMensajeSubject = T000J5_A289MailMensajeSubject[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A289MailMensajeSubject", A289MailMensajeSubject);
				A290MailMensajeBodyHTML = T000J5_A290MailMensajeBodyHTML[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A290MailMensajeBodyHTML", A290MailMensajeBodyHTML);
				A295MailMensajeUniqueId = T000J5_A295MailMensajeUniqueId[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A295MailMensajeUniqueId", A295MailMensajeUniqueId);
				A442MailMensajeRefInterna = T000J5_A442MailMensajeRefInterna[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A442MailMensajeRefInterna", A442MailMensajeRefInterna);
				n442MailMensajeRefInterna = T000J5_n442MailMensajeRefInterna[0];
				A307MailMensajeError = T000J5_A307MailMensajeError[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A307MailMensajeError", A307MailMensajeError);
				A326MailMensajeErrorBool = T000J5_A326MailMensajeErrorBool[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A326MailMensajeErrorBool", StringUtil.Str( (decimal)(A326MailMensajeErrorBool), 1, 0));
				A1EmpresaId = T000J5_A1EmpresaId[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A1EmpresaId", StringUtil.LTrim( StringUtil.Str( (decimal)(A1EmpresaId), 18, 0)));
				Z1EmpresaId = A1EmpresaId;
				Z282MailMensajeId = A282MailMensajeId;
				// The caller's mode is saved before display mode is set and restored afterwards.
				// The client is told of both changes, so it ends up with the original mode.
				sMode49 = Gx_mode;
				Gx_mode = "DSP";
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
				Load0J49( ) ;
				// If loading raised an error, the record is treated as not found and its non-key
				// fields are cleared.
				if ( AnyError == 1 )
				{
					RcdFound49 = 0;
					InitializeNonKey0J49( ) ;
				}
				Gx_mode = sMode49;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				// On a miss, the non-key fields are cleared and standaloneModal runs under display
				// mode. This disables the confirm button and skips the insert defaults before the
				// mode is restored.
				RcdFound49 = 0;
				InitializeNonKey0J49( ) ;
				sMode49 = Gx_mode;
				Gx_mode = "DSP";
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
				standaloneModal( ) ;
				Gx_mode = sMode49;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Both branches are empty, so the result of GetKey0J49 has no effect here. getByPrimaryKey
		/// always runs and sets RcdFound49 again from its own read.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey0J49( ) ;
			if ( RcdFound49 == 0 )
			{
			}
			else
			{
			}
			getByPrimaryKey( ) ;
		}
	}
}
