/*
 * Gives every field of the mailmensaje page a starting value before any request handling reads it.
 * Strings become empty, dates become DateTime.MinValue, and numeric and flag buffers start at zero
 * or false. It also creates the form, the attachments grid objects, the context objects and the
 * web session. Every query result buffer is built as a one-element array and handed to a single
 * DataStoreProvider. The method finishes by setting the program name and the Procesado value, so
 * those assignments come after everything else.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.HttpHandlerFactory;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
using System.Net.Mail;
using System.Web.UI;

namespace GeneXus.Programs
{
	public partial class mailmensaje : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Fields that are read before being assigned would otherwise stay null. Later string
		/// concatenation or comparison would then throw or behave differently from the empty
		/// string, so this method is the place to add a default whenever a field is added to the
		/// class.
		/// </summary>
		public override void initialize()
		{
			// These prefix, mode, command buffer and key strings start empty. A request that
			// carries no such values therefore sees an empty string rather than null.
			sPrefix = "";
			wcpOGx_mode = "";
			scmdbuf = "";
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			GXKey = "";
			// Each A-prefixed data field gets an empty or minimum default here. A Z-prefixed field
			// with the same suffix gets the matching default further down.
			A287MailMensajeEntradaSalida = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			// The form object is created here rather than lazily, so any rendering code that runs
			// after initialize can assume Form is non-null.
			Form = new GXWebForm();
			GX_FocusControl = "";
			sStyleString = "";
			ClassString = "";
			StyleString = "";
			TempTags = "";
			bttBtn_enter_Jsonclick = "";
			bttBtn_cancel_Jsonclick = "";
			bttBtn_delete_Jsonclick = "";
			lblTextblockmailmensajefrom_Jsonclick = "";
			A283MailMensajeFrom = "";
			lblTextblockmailmensajeto_Jsonclick = "";
			A284MailMensajeTo = "";
			lblTextblockmailmensajefechahoraenvio_Jsonclick = "";
			// DateTime.MinValue is the starting value for both send and receive timestamps, in the
			// A fields here and in the Z fields below.
			A285MailMensajeFechaHoraEnvio = DateTime.MinValue;
			lblTextblockmailmensajefechahorarecepcion_Jsonclick = "";
			A286MailMensajeFechaHoraRecepcion = DateTime.MinValue;
			lblTextblockmailmensajeentradasalida_Jsonclick = "";
			lblTextblockmailmensajeprocesado_Jsonclick = "";
			lblTextblockmailmensajesubject_Jsonclick = "";
			A289MailMensajeSubject = "";
			lblTextblockmailmensajebodyhtml_Jsonclick = "";
			A290MailMensajeBodyHTML = "";
			lblTextblockmailmensajebodyhtml2_Jsonclick = "";
			A307MailMensajeError = "";
			lblTextblockmailmensajebodyhtml3_Jsonclick = "";
			// The attachments grid container is bound to the current context at construction. The
			// column and row objects are created without it.
			Gridmailmensaje_adjuntosContainer = new GXWebGrid(context);
			Gridmailmensaje_adjuntosColumn = new GXWebColumn();
			A292MailMensajeBodyAttachmentFile = "";
			A293MailMensajeBodyAttachmentFileN = "";
			A294MailMensajeBodyAttachmentFileT = "";
			sMode50 = "";
			edtMailMensajeBodyAttachmentFile_Internalname = "";
			lblTitleadjuntos_Jsonclick = "";
			imgBtn_first_Jsonclick = "";
			imgBtn_first_separator_Jsonclick = "";
			imgBtn_previous_Jsonclick = "";
			imgBtn_previous_separator_Jsonclick = "";
			imgBtn_next_Jsonclick = "";
			imgBtn_next_separator_Jsonclick = "";
			imgBtn_last_Jsonclick = "";
			imgBtn_last_separator_Jsonclick = "";
			imgBtn_select_Jsonclick = "";
			imgBtn_select_separator_Jsonclick = "";
			imgBtn_enter2_Jsonclick = "";
			imgBtn_enter2_separator_Jsonclick = "";
			imgBtn_cancel2_Jsonclick = "";
			imgBtn_cancel2_separator_Jsonclick = "";
			imgBtn_delete2_Jsonclick = "";
			imgBtn_delete2_separator_Jsonclick = "";
			// The Z-prefixed copies mirror the defaults of the A fields above. Any new A field
			// with a Z counterpart needs both defaulted here.
			Z283MailMensajeFrom = "";
			Z284MailMensajeTo = "";
			Z285MailMensajeFechaHoraEnvio = DateTime.MinValue;
			Z286MailMensajeFechaHoraRecepcion = DateTime.MinValue;
			Z287MailMensajeEntradaSalida = "";
			Z289MailMensajeSubject = "";
			Z295MailMensajeUniqueId = "";
			Z442MailMensajeRefInterna = "";
			Z307MailMensajeError = "";
			A442MailMensajeRefInterna = "";
			A295MailMensajeUniqueId = "";
			AV15Pgmname = "";
			sMode49 = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			edtMailMensajeBodyAttachmentId_Internalname = "";
			edtMailMensajeBodyAttachmentFileN_Internalname = "";
			edtMailMensajeBodyAttachmentFileT_Internalname = "";
			// This runs the loadcontext procedure immediately and keeps its result, so the context
			// is available before any event handler uses AV9Context.
			AV9Context = new loadcontext(context).executeUdp();
			// A fresh transaction context object is created per page instance, bound to the same
			// context as the rest of the page.
			AV11TrnContext = new SdtTransactionContext(context);
			// The session reference is taken once here. Later reads and writes through
			// AV12WebSession all go to this same session object.
			AV12WebSession = context.GetSession();
			Z290MailMensajeBodyHTML = "";
			// Every result buffer is a one-element array. The provider receives the array
			// reference, so a value it writes into element 0 can be read back through the field
			// without copying.
			T000J7_A282MailMensajeId = new long[1];
			T000J7_A283MailMensajeFrom = new string[] { "" };
			T000J7_A284MailMensajeTo = new string[] { "" };
			T000J7_A285MailMensajeFechaHoraEnvio = new DateTime[] { DateTime.MinValue };
			T000J7_A286MailMensajeFechaHoraRecepcion = new DateTime[] { DateTime.MinValue };
			T000J7_A287MailMensajeEntradaSalida = new string[] { "" };
			T000J7_A288MailMensajeProcesado = new short[1];
			T000J7_A289MailMensajeSubject = new string[] { "" };
			T000J7_A290MailMensajeBodyHTML = new string[] { "" };
			T000J7_A295MailMensajeUniqueId = new string[] { "" };
			T000J7_A442MailMensajeRefInterna = new string[] { "" };
			// RefInterna is the only column given a companion bool buffer, and that buffer starts
			// as false.
			T000J7_n442MailMensajeRefInterna = new bool[] { false };
			T000J7_A307MailMensajeError = new string[] { "" };
			T000J7_A326MailMensajeErrorBool = new short[1];
			T000J7_A1EmpresaId = new long[1];
			// Some buffer groups hold only EmpresaId, or EmpresaId plus MailMensajeId. Those are
			// smaller than the full-row groups, which carry all fifteen message columns.
			T000J6_A1EmpresaId = new long[1];
			T000J8_A1EmpresaId = new long[1];
			T000J9_A1EmpresaId = new long[1];
			T000J9_A282MailMensajeId = new long[1];
			T000J4_A282MailMensajeId = new long[1];
			T000J4_A283MailMensajeFrom = new string[] { "" };
			T000J4_A284MailMensajeTo = new string[] { "" };
			T000J4_A285MailMensajeFechaHoraEnvio = new DateTime[] { DateTime.MinValue };
			T000J4_A286MailMensajeFechaHoraRecepcion = new DateTime[] { DateTime.MinValue };
			T000J4_A287MailMensajeEntradaSalida = new string[] { "" };
			T000J4_A288MailMensajeProcesado = new short[1];
			T000J4_A289MailMensajeSubject = new string[] { "" };
			T000J4_A290MailMensajeBodyHTML = new string[] { "" };
			T000J4_A295MailMensajeUniqueId = new string[] { "" };
			T000J4_A442MailMensajeRefInterna = new string[] { "" };
			T000J4_n442MailMensajeRefInterna = new bool[] { false };
			T000J4_A307MailMensajeError = new string[] { "" };
			T000J4_A326MailMensajeErrorBool = new short[1];
			T000J4_A1EmpresaId = new long[1];
			T000J5_A282MailMensajeId = new long[1];
			T000J5_A283MailMensajeFrom = new string[] { "" };
			T000J5_A284MailMensajeTo = new string[] { "" };
			T000J5_A285MailMensajeFechaHoraEnvio = new DateTime[] { DateTime.MinValue };
			T000J5_A286MailMensajeFechaHoraRecepcion = new DateTime[] { DateTime.MinValue };
			T000J5_A287MailMensajeEntradaSalida = new string[] { "" };
			T000J5_A288MailMensajeProcesado = new short[1];
			T000J5_A289MailMensajeSubject = new string[] { "" };
			T000J5_A290MailMensajeBodyHTML = new string[] { "" };
			T000J5_A295MailMensajeUniqueId = new string[] { "" };
			T000J5_A442MailMensajeRefInterna = new string[] { "" };
			T000J5_n442MailMensajeRefInterna = new bool[] { false };
			T000J5_A307MailMensajeError = new string[] { "" };
			T000J5_A326MailMensajeErrorBool = new short[1];
			T000J5_A1EmpresaId = new long[1];
			T000J10_A1EmpresaId = new long[1];
			T000J10_A282MailMensajeId = new long[1];
			T000J11_A1EmpresaId = new long[1];
			T000J11_A282MailMensajeId = new long[1];
			T000J12_A282MailMensajeId = new long[1];
			T000J12_A283MailMensajeFrom = new string[] { "" };
			T000J12_A284MailMensajeTo = new string[] { "" };
			T000J12_A285MailMensajeFechaHoraEnvio = new DateTime[] { DateTime.MinValue };
			T000J12_A286MailMensajeFechaHoraRecepcion = new DateTime[] { DateTime.MinValue };
			T000J12_A287MailMensajeEntradaSalida = new string[] { "" };
			T000J12_A288MailMensajeProcesado = new short[1];
			T000J12_A289MailMensajeSubject = new string[] { "" };
			T000J12_A290MailMensajeBodyHTML = new string[] { "" };
			T000J12_A295MailMensajeUniqueId = new string[] { "" };
			T000J12_A442MailMensajeRefInterna = new string[] { "" };
			T000J12_n442MailMensajeRefInterna = new bool[] { false };
			T000J12_A307MailMensajeError = new string[] { "" };
			T000J12_A326MailMensajeErrorBool = new short[1];
			T000J12_A1EmpresaId = new long[1];
			T000J16_A1EmpresaId = new long[1];
			T000J16_A282MailMensajeId = new long[1];
			// The attachment Z fields are reset alongside the attachment buffer groups that
			// follow, which hold EmpresaId, MailMensajeId and the attachment columns.
			Z292MailMensajeBodyAttachmentFile = "";
			Z294MailMensajeBodyAttachmentFileT = "";
			Z293MailMensajeBodyAttachmentFileN = "";
			T000J17_A1EmpresaId = new long[1];
			T000J17_A282MailMensajeId = new long[1];
			T000J17_A291MailMensajeBodyAttachmentId = new long[1];
			// The bool buffer in the attachment row starts as false, in the same way as the other
			// bool buffers in this method.
			T000J17_A356MailMensajeBodyAttachmentFileP = new bool[] { false };
			T000J17_A294MailMensajeBodyAttachmentFileT = new string[] { "" };
			T000J17_A293MailMensajeBodyAttachmentFileN = new string[] { "" };
			T000J17_A292MailMensajeBodyAttachmentFile = new string[] { "" };
			T000J18_A1EmpresaId = new long[1];
			T000J18_A282MailMensajeId = new long[1];
			T000J18_A291MailMensajeBodyAttachmentId = new long[1];
			T000J3_A1EmpresaId = new long[1];
			T000J3_A282MailMensajeId = new long[1];
			T000J3_A291MailMensajeBodyAttachmentId = new long[1];
			T000J3_A356MailMensajeBodyAttachmentFileP = new bool[] { false };
			T000J3_A294MailMensajeBodyAttachmentFileT = new string[] { "" };
			T000J3_A293MailMensajeBodyAttachmentFileN = new string[] { "" };
			T000J3_A292MailMensajeBodyAttachmentFile = new string[] { "" };
			T000J2_A1EmpresaId = new long[1];
			T000J2_A282MailMensajeId = new long[1];
			T000J2_A291MailMensajeBodyAttachmentId = new long[1];
			T000J2_A356MailMensajeBodyAttachmentFileP = new bool[] { false };
			T000J2_A294MailMensajeBodyAttachmentFileT = new string[] { "" };
			T000J2_A293MailMensajeBodyAttachmentFileN = new string[] { "" };
			T000J2_A292MailMensajeBodyAttachmentFile = new string[] { "" };
			T000J23_A1EmpresaId = new long[1];
			T000J23_A282MailMensajeId = new long[1];
			T000J23_A291MailMensajeBodyAttachmentId = new long[1];
			// The grid row object is created once and reused for the attachments grid.
			Gridmailmensaje_adjuntosRow = new GXWebRow();
			subGridmailmensaje_adjuntos_Linesclass = "";
			ROClassString = "";
			// The helper file object is rooted at the application's physical path taken from the
			// context.
			gxblobfileaux = new GxFile(context.GetPhysicalPath());
			GXCCtl = "";
			sDynURL = "";
			FormProcess = "";
			T000J24_A1EmpresaId = new long[1];
			T000J28_A1EmpresaId = new long[1];
			// The output collection starts empty, not null, so callers can add to it directly.
			isValidOutput = new GxUnknownObjectCollection();
			// Inner arrays are passed in a fixed order, so inserting or removing one shifts every
			// later entry. Empty inner arrays carry no buffers but still hold their position. The
			// buffer arrays must already exist at this point, because the provider receives their
			// references, which is why they are all created above.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.mailmensaje__default(),
				new Object[][] {
					new Object[] {
					T000J2_A1EmpresaId, T000J2_A282MailMensajeId, T000J2_A291MailMensajeBodyAttachmentId, T000J2_A356MailMensajeBodyAttachmentFileP, T000J2_A294MailMensajeBodyAttachmentFileT, T000J2_A293MailMensajeBodyAttachmentFileN, T000J2_A292MailMensajeBodyAttachmentFile
					}
					, new Object[] {
					T000J3_A1EmpresaId, T000J3_A282MailMensajeId, T000J3_A291MailMensajeBodyAttachmentId, T000J3_A356MailMensajeBodyAttachmentFileP, T000J3_A294MailMensajeBodyAttachmentFileT, T000J3_A293MailMensajeBodyAttachmentFileN, T000J3_A292MailMensajeBodyAttachmentFile
					}
					, new Object[] {
					T000J4_A282MailMensajeId, T000J4_A283MailMensajeFrom, T000J4_A284MailMensajeTo, T000J4_A285MailMensajeFechaHoraEnvio, T000J4_A286MailMensajeFechaHoraRecepcion, T000J4_A287MailMensajeEntradaSalida, T000J4_A288MailMensajeProcesado, T000J4_A289MailMensajeSubject, T000J4_A290MailMensajeBodyHTML, T000J4_A295MailMensajeUniqueId,
					T000J4_A442MailMensajeRefInterna, T000J4_n442MailMensajeRefInterna, T000J4_A307MailMensajeError, T000J4_A326MailMensajeErrorBool, T000J4_A1EmpresaId
					}
					, new Object[] {
					T000J5_A282MailMensajeId, T000J5_A283MailMensajeFrom, T000J5_A284MailMensajeTo, T000J5_A285MailMensajeFechaHoraEnvio, T000J5_A286MailMensajeFechaHoraRecepcion, T000J5_A287MailMensajeEntradaSalida, T000J5_A288MailMensajeProcesado, T000J5_A289MailMensajeSubject, T000J5_A290MailMensajeBodyHTML, T000J5_A295MailMensajeUniqueId,
					T000J5_A442MailMensajeRefInterna, T000J5_n442MailMensajeRefInterna, T000J5_A307MailMensajeError, T000J5_A326MailMensajeErrorBool, T000J5_A1EmpresaId
					}
					, new Object[] {
					T000J6_A1EmpresaId
					}
					, new Object[] {
					T000J7_A282MailMensajeId, T000J7_A283MailMensajeFrom, T000J7_A284MailMensajeTo, T000J7_A285MailMensajeFechaHoraEnvio, T000J7_A286MailMensajeFechaHoraRecepcion, T000J7_A287MailMensajeEntradaSalida, T000J7_A288MailMensajeProcesado, T000J7_A289MailMensajeSubject, T000J7_A290MailMensajeBodyHTML, T000J7_A295MailMensajeUniqueId,
					T000J7_A442MailMensajeRefInterna, T000J7_n442MailMensajeRefInterna, T000J7_A307MailMensajeError, T000J7_A326MailMensajeErrorBool, T000J7_A1EmpresaId
					}
					, new Object[] {
					T000J8_A1EmpresaId
					}
					, new Object[] {
					T000J9_A1EmpresaId, T000J9_A282MailMensajeId
					}
					, new Object[] {
					T000J10_A1EmpresaId, T000J10_A282MailMensajeId
					}
					, new Object[] {
					T000J11_A1EmpresaId, T000J11_A282MailMensajeId
					}
					, new Object[] {
					T000J12_A282MailMensajeId, T000J12_A283MailMensajeFrom, T000J12_A284MailMensajeTo, T000J12_A285MailMensajeFechaHoraEnvio, T000J12_A286MailMensajeFechaHoraRecepcion, T000J12_A287MailMensajeEntradaSalida, T000J12_A288MailMensajeProcesado, T000J12_A289MailMensajeSubject, T000J12_A290MailMensajeBodyHTML, T000J12_A295MailMensajeUniqueId,
					T000J12_A442MailMensajeRefInterna, T000J12_n442MailMensajeRefInterna, T000J12_A307MailMensajeError, T000J12_A326MailMensajeErrorBool, T000J12_A1EmpresaId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					T000J16_A1EmpresaId, T000J16_A282MailMensajeId
					}
					, new Object[] {
					T000J17_A1EmpresaId, T000J17_A282MailMensajeId, T000J17_A291MailMensajeBodyAttachmentId, T000J17_A356MailMensajeBodyAttachmentFileP, T000J17_A294MailMensajeBodyAttachmentFileT, T000J17_A293MailMensajeBodyAttachmentFileN, T000J17_A292MailMensajeBodyAttachmentFile
					}
					, new Object[] {
					T000J18_A1EmpresaId, T000J18_A282MailMensajeId, T000J18_A291MailMensajeBodyAttachmentId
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
					T000J23_A1EmpresaId, T000J23_A282MailMensajeId, T000J23_A291MailMensajeBodyAttachmentId
					}
					, new Object[] {
					T000J24_A1EmpresaId
					}
					, new Object[] {
					T000J28_A1EmpresaId
					}
				}
			);
			// This overwrites the empty value set earlier. Any code that reads the program name
			// during the construction steps above would still see the empty string.
			AV15Pgmname = "MailMensaje";
			// Convert.ToInt16(false) yields 0, so a new message starts with its Procesado value at
			// 0.
			A288MailMensajeProcesado = Convert.ToInt16(false);
		}
	}

}
