/*
 * Handles the rows of the MailMensajeAdjuntos table inside the mailmensaje page. It loads a row by
 * its three-part key (EmpresaId, MailMensajeId, MailMensajeBodyAttachmentId), checks the row is
 * unchanged before writing, and inserts, updates or deletes it. Each step runs only while the
 * shared AnyError flag is 0, so a failure at any stage skips the later ones and is reported
 * through GX_msglist. ZM0J50 keeps the old values in the Z fields, and
 * CheckOptimisticConcurrency0J50 compares them with the database. Gx_mode ("INS", "DSP", "DLT")
 * picks the branch, and every change to it or to a control is sent to the client through
 * httpAjaxContext.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
namespace GeneXus.Programs
{
	public partial class mailmensaje : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Turns off every header field of the page and tells the client. The value sent is the
		/// number formatted and then trimmed: Str(0,5,0) gives "    0", and LTrim turns it into
		/// "0".
		/// </summary>
		protected void DisableAttributes0J49()
		{
			edtEmpresaId_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtEmpresaId_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtEmpresaId_Enabled), 5, 0)));
			edtMailMensajeId_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeId_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeId_Enabled), 5, 0)));
			edtMailMensajeFrom_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeFrom_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeFrom_Enabled), 5, 0)));
			edtMailMensajeTo_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeTo_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeTo_Enabled), 5, 0)));
			edtMailMensajeFechaHoraEnvio_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeFechaHoraEnvio_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeFechaHoraEnvio_Enabled), 5, 0)));
			edtMailMensajeFechaHoraRecepcion_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeFechaHoraRecepcion_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeFechaHoraRecepcion_Enabled), 5, 0)));
			cmbMailMensajeEntradaSalida.Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbMailMensajeEntradaSalida_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(cmbMailMensajeEntradaSalida.Enabled), 5, 0)));
			chkMailMensajeProcesado.Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkMailMensajeProcesado_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(chkMailMensajeProcesado.Enabled), 5, 0)));
			edtMailMensajeSubject_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeSubject_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeSubject_Enabled), 5, 0)));
			edtMailMensajeBodyHTML_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeBodyHTML_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeBodyHTML_Enabled), 5, 0)));
			edtMailMensajeError_Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtMailMensajeError_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtMailMensajeError_Enabled), 5, 0)));
			chkMailMensajeErrorBool.Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkMailMensajeErrorBool_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(chkMailMensajeErrorBool.Enabled), 5, 0)));
		}
		/// <summary>
		/// Keeps the Z copies used as the "before" image. For GX_JID 16 or 0 it stores the old
		/// FileP flag, taken from the just-read T000J3 row, or from the current value in insert
		/// mode. For -16, which is used after a load, it copies every key and data attribute into
		/// its Z twin.
		/// </summary>
		protected void ZM0J50( short GX_JID )
		{
			if ( ( GX_JID == 16 ) || ( GX_JID == 0 ) )
			{
				if ( ! ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
				{
					Z356MailMensajeBodyAttachmentFileP = T000J3_A356MailMensajeBodyAttachmentFileP[0];
				}
				else
				{
					Z356MailMensajeBodyAttachmentFileP = A356MailMensajeBodyAttachmentFileP;
				}
			}
			if ( GX_JID == -16 )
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
		/// <summary>
		/// The id, file name and file type cells of the grid are always turned off here; the file
		/// cell itself is turned off only in DisableAttributes0J50.
		/// </summary>
		protected void standaloneNotModal0J50( )
		{
			edtMailMensajeBodyAttachmentId_Enabled = 0;
			edtMailMensajeBodyAttachmentFileN_Enabled = 0;
			edtMailMensajeBodyAttachmentFileT_Enabled = 0;
		}
		protected void standaloneModal0J50( )
		{
		}
		/// <summary>
		/// Reads the full row for the current key through cursor 15. Status 101 is treated as no
		/// row, which leaves RcdFound50 and the attributes untouched.
		/// </summary>
		protected void Load0J50( )
		{
			/* Using cursor T000J17 */
			pr_default.execute(15, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
			if ( (pr_default.getStatus(15) != 101) )
			{
				RcdFound50 = 1;
				A356MailMensajeBodyAttachmentFileP = T000J17_A356MailMensajeBodyAttachmentFileP[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A356MailMensajeBodyAttachmentFileP", StringUtil.BoolToStr( A356MailMensajeBodyAttachmentFileP));
				A294MailMensajeBodyAttachmentFileT = T000J17_A294MailMensajeBodyAttachmentFileT[0];
				// The file control's Filetype and Filename mirror the stored type and name;
				// Insert0J50 and Update0J50 copy them back the other way before writing.
				edtMailMensajeBodyAttachmentFile_Filetype = A294MailMensajeBodyAttachmentFileT;
				A293MailMensajeBodyAttachmentFileN = T000J17_A293MailMensajeBodyAttachmentFileN[0];
				edtMailMensajeBodyAttachmentFile_Filename = A293MailMensajeBodyAttachmentFileN;
				A292MailMensajeBodyAttachmentFile = T000J17_A292MailMensajeBodyAttachmentFile[0];
				// After a hit, every loaded value becomes the new Z baseline for the concurrency
				// check.
				ZM0J50( -16) ;
			}
			// The cursor is closed even when no row was found, and OnLoadActions0J50 runs either
			// way.
			pr_default.close(15);
			OnLoadActions0J50( ) ;
		}

		protected void OnLoadActions0J50( )
		{
		}

		protected void CheckExtendedTable0J50( )
		{
			// Gx_BScreen is set to 1 and sent to the client before the modal rules run.
			Gx_BScreen = 1;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_BScreen", StringUtil.Str( (decimal)(Gx_BScreen), 1, 0));
			standaloneModal0J50( ) ;
		}

		protected void CloseExtendedTableCursors0J50( )
		{
		}

		protected void enableDisable0J50( )
		{
		}

		/// <summary>
		/// Only tests whether the key exists, through cursor 16, and sets RcdFound50 to 1 or 0
		/// without loading any data.
		/// </summary>
		protected void GetKey0J50( )
		{
			/* Using cursor T000J18 */
			pr_default.execute(16, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
			if ( (pr_default.getStatus(16) != 101) )
			{
				RcdFound50 = 1;
			}
			else
			{
				RcdFound50 = 0;
			}
			pr_default.close(16);
		}

		/// <summary>
		/// Loads by key through cursor 1, which also fills the T000J3 buffers that ZM0J50(16)
		/// reads. That is why ZM0J50 runs after execute and before the cursor is closed.
		/// </summary>
		protected void getByPrimaryKey0J50( )
		{
			/* Using cursor T000J3 */
			pr_default.execute(1, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM0J50( 16) ;
				RcdFound50 = 1;
				// Non-key fields are reset before being overwritten, so none carry over from a
				// previous row.
				InitializeNonKey0J50( ) ;
				A291MailMensajeBodyAttachmentId = T000J3_A291MailMensajeBodyAttachmentId[0];
				A356MailMensajeBodyAttachmentFileP = T000J3_A356MailMensajeBodyAttachmentFileP[0];
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A356MailMensajeBodyAttachmentFileP", StringUtil.BoolToStr( A356MailMensajeBodyAttachmentFileP));
				A294MailMensajeBodyAttachmentFileT = T000J3_A294MailMensajeBodyAttachmentFileT[0];
				edtMailMensajeBodyAttachmentFile_Filetype = A294MailMensajeBodyAttachmentFileT;
				A293MailMensajeBodyAttachmentFileN = T000J3_A293MailMensajeBodyAttachmentFileN[0];
				edtMailMensajeBodyAttachmentFile_Filename = A293MailMensajeBodyAttachmentFileN;
				A292MailMensajeBodyAttachmentFile = T000J3_A292MailMensajeBodyAttachmentFile[0];
				Z1EmpresaId = A1EmpresaId;
				Z282MailMensajeId = A282MailMensajeId;
				Z291MailMensajeBodyAttachmentId = A291MailMensajeBodyAttachmentId;
				// The mode becomes "DSP" only for the length of Load0J50 and is then put back,
				// with the client told at each switch. Whatever mode was active before, such as
				// "INS", is active again afterwards.
				sMode50 = Gx_mode;
				Gx_mode = "DSP";
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
				Load0J50( ) ;
				Gx_mode = sMode50;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
			}
			else
			{
				// When no row is found, the key stays as it is, the non-key fields are cleared,
				// and only the modal rules run in display mode.
				RcdFound50 = 0;
				InitializeNonKey0J50( ) ;
				sMode50 = Gx_mode;
				Gx_mode = "DSP";
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
				standaloneModal0J50( ) ;
				Gx_mode = sMode50;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
			}
			// Display and delete modes lock the cells of the grid row.
			if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
			{
				DisableAttributes0J50( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Skipped for inserts. Cursor 0 rereads the row and is closed later by EndLevel0J50.
		/// Status 103 means the row is locked. A missing row, or a FileP differing from its Z copy,
		/// is reported as changed by someone else. Only FileP is compared, so changes to the other
		/// columns go unnoticed.
		/// </summary>
		protected void CheckOptimisticConcurrency0J50( )
		{
			if ( ! ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
			{
				/* Using cursor T000J2 */
				pr_default.execute(0, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"MailMensajeAdjuntos"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( Z356MailMensajeBodyAttachmentFileP != T000J2_A356MailMensajeBodyAttachmentFileP[0] ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"MailMensajeAdjuntos"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Order of steps: validate, extended checks, capture the baseline, concurrency check,
		/// confirm, before-insert, then write. Any stage that sets AnyError stops the rest.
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
							// The stored type and name come from the grid's file control.
							A294MailMensajeBodyAttachmentFileT = edtMailMensajeBodyAttachmentFile_Filetype;
							A293MailMensajeBodyAttachmentFileN = edtMailMensajeBodyAttachmentFile_Filename;
							/* Using cursor T000J19 */
							pr_default.execute(17, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId, A292MailMensajeBodyAttachmentFile, A356MailMensajeBodyAttachmentFileP, A294MailMensajeBodyAttachmentFileT, A293MailMensajeBodyAttachmentFileN});
							pr_default.close(17);
							dsDefault.SmartCacheProvider.SetUpdated("MailMensajeAdjuntos") ;
							// Status 1 from the insert cursor is reported as a duplicate primary
							// key.
							if ( (pr_default.getStatus(17) == 1) )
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
					// If the concurrency check failed, the row is read again so the attributes
					// hold the values now in the database.
					Load0J50( ) ;
				}
				// EndLevel0J50 runs whether or not the write happened, so cursor 0 is closed and
				// the error reset still applies.
				EndLevel0J50( ) ;
			}
			CloseExtendedTableCursors0J50( ) ;
		}

		/// <summary>
		/// Follows the same steps as Insert0J50 but without ZM0J50(0). The check therefore compares
		/// against the Z baseline taken when the row was loaded.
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
							A294MailMensajeBodyAttachmentFileT = edtMailMensajeBodyAttachmentFile_Filetype;
							A293MailMensajeBodyAttachmentFileN = edtMailMensajeBodyAttachmentFile_Filename;
							/* Using cursor T000J20 */
							pr_default.execute(18, new Object[] {A356MailMensajeBodyAttachmentFileP, A294MailMensajeBodyAttachmentFileT, A293MailMensajeBodyAttachmentFileN, A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
							pr_default.close(18);
							dsDefault.SmartCacheProvider.SetUpdated("MailMensajeAdjuntos") ;
							if ( (pr_default.getStatus(18) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"MailMensajeAdjuntos"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							// DeferredUpdate0J50 does nothing when AnyError is already set, for
							// example after lock status 103. In that case the "GXM_unexp" message
							// is added as well.
							DeferredUpdate0J50( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// After a successful update the row is read again, so the
									// attributes and Z values match what was stored.
									getByPrimaryKey0J50( ) ;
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
				EndLevel0J50( ) ;
			}
			CloseExtendedTableCursors0J50( ) ;
		}

		/// <summary>
		/// Writes only the file content column, through cursor 19, for the current key and marks
		/// the table as changed in the smart cache.
		/// </summary>
		protected void DeferredUpdate0J50( )
		{
			if ( AnyError == 0 )
			{
				/* Using cursor T000J21 */
				pr_default.execute(19, new Object[] {A292MailMensajeBodyAttachmentFile, A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
				pr_default.close(19);
				dsDefault.SmartCacheProvider.SetUpdated("MailMensajeAdjuntos") ;
			}
		}

		/// <summary>
		/// The mode is forced to "DLT" first, so the concurrency check runs and EndLevel0J50 closes
		/// cursor 0. Unlike insert and update, delete runs no extended-table check.
		/// </summary>
		protected void Delete0J50( )
		{
			Gx_mode = "DLT";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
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
						/* Using cursor T000J22 */
						pr_default.execute(20, new Object[] {A1EmpresaId, A282MailMensajeId, A291MailMensajeBodyAttachmentId});
						pr_default.close(20);
						dsDefault.SmartCacheProvider.SetUpdated("MailMensajeAdjuntos") ;
						if ( AnyError == 0 )
						{
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			// Gx_mode is still "DLT" here, so saving and restoring it around EndLevel0J50 leaves
			// the page in delete mode.
			sMode50 = Gx_mode;
			Gx_mode = "DLT";
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
			EndLevel0J50( ) ;
			Gx_mode = sMode50;
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "Gx_mode", Gx_mode);
		}

		protected void OnDeleteControls0J50( )
		{
			standaloneModal0J50( ) ;
		}

		/// <summary>
		/// Cursor 0 is opened only by the concurrency check outside insert mode, so it is closed
		/// under the same condition. On any error, context.wjLoc is emptied and nUserReturn is set
		/// to 0.
		/// </summary>
		protected void EndLevel0J50( )
		{
			if ( ! ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
			{
				pr_default.close(0);
			}
			if ( AnyError != 0 )
			{
				 context.wjLoc = "" ;
				 context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 21 over every attachment of the current EmpresaId and MailMensajeId.
		/// Callers loop on ScanNext0J50 while RcdFound50 is 1 and finish with ScanEnd0J50. Each hit
		/// loads only the attachment id into A291.
		/// </summary>
		public void ScanStart0J50( )
		{
			/* Scan By routine */
			/* Using cursor T000J23 */
			pr_default.execute(21, new Object[] {A1EmpresaId, A282MailMensajeId});
			RcdFound50 = 0;
			if ( (pr_default.getStatus(21) != 101) )
			{
				RcdFound50 = 1;
				A291MailMensajeBodyAttachmentId = T000J23_A291MailMensajeBodyAttachmentId[0];
			}
		}

		protected void ScanNext0J50( )
		{
			/* Scan next routine */
			pr_default.readNext(21);
			// RcdFound50 is cleared before the check, so the end of data (status 101) leaves it 0
			// and ends the caller's loop.
			RcdFound50 = 0;
			if ( (pr_default.getStatus(21) != 101) )
			{
				RcdFound50 = 1;
				A291MailMensajeBodyAttachmentId = T000J23_A291MailMensajeBodyAttachmentId[0];
			}
		}

		protected void ScanEnd0J50( )
		{
			pr_default.close(21);
		}

		/// <summary>
		/// These rule hooks are empty, but the write steps still call them and then check AnyError
		/// again.
		/// </summary>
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
			edtMailMensajeBodyAttachmentId_Enabled = 0;
			edtMailMensajeBodyAttachmentFile_Enabled = 0;
			edtMailMensajeBodyAttachmentFileN_Enabled = 0;
			edtMailMensajeBodyAttachmentFileT_Enabled = 0;
		}

		/// <summary>
		/// Moves the grid row counter forward and renames each cell control after it. For example,
		/// index 6 becomes 7, Str gives "   7", LTrim gives "7", and PadL to 4 with "0" gives
		/// "0007", so the id control becomes MAILMENSAJEBODYATTACHMENTID_0007. The new names are in
		/// place before SendRow0J50 runs.
		/// </summary>
		protected void AddRow0J50( )
		{
			nGXsfl_99_idx = (short)(nGXsfl_99_idx+1);
			sGXsfl_99_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( (decimal)(nGXsfl_99_idx), 4, 0)), 4, "0");
			edtMailMensajeBodyAttachmentId_Internalname = "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx;
			edtMailMensajeBodyAttachmentFile_Internalname = "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx;
			edtMailMensajeBodyAttachmentFileN_Internalname = "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx;
			edtMailMensajeBodyAttachmentFileT_Internalname = "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx;
			SendRow0J50( ) ;
		}

	}
}
