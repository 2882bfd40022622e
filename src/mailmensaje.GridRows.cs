/*
 * Renders and reads back the rows of the attachments grid of the mail-message form, and writes the
 * page head and the opening form tag. SendRow0J50 turns the current A291–A294 attribute values
 * into one GXWebRow and follows the cells with per-row hidden fields. Each control and
 * hidden-field name ends in the four-digit row index sGXsfl_99_idx. ReadRow0J50 is the postback
 * counterpart: it advances that index and reads the same names back, so the two methods must keep
 * their field names in step. ConfirmValues0J0 walks every posted row and moves ZT_-prefixed values
 * onto the Z names. RenderHtmlOpenForm emits the title, scripts, body and a form whose action
 * carries the mode and both keys.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Encryption;

namespace GeneXus.Programs
{
   public partial class mailmensaje : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Builds one attachments-grid row from the current attribute values and appends it to
      /// Gridmailmensaje_adjuntosContainer. The caller must set nGXsfl_99_idx and sGXsfl_99_idx for
      /// the row first, because every control name and hidden field written here is suffixed with
      /// sGXsfl_99_idx. A new row object is created on each call.
      /// </summary>
      protected void SendRow0J50( )
      {
         Gridmailmensaje_adjuntosRow = GXWebRow.GetNew(context);
         // Backcolorstyle picks the row styling. 0 uses suffix "Odd" and no back color. 1 uses
         // Allbackcolor with suffix "Uniform". 2 uses a fixed back color with "Odd". 3 alternates
         // by index parity. Linesclass changes only when Class is non-empty; otherwise it keeps
         // its previous value.
         if ( subGridmailmensaje_adjuntos_Backcolorstyle == 0 )
         {
            subGridmailmensaje_adjuntos_Backstyle = 0;
            if ( StringUtil.StrCmp(subGridmailmensaje_adjuntos_Class, "") != 0 )
            {
               subGridmailmensaje_adjuntos_Linesclass = subGridmailmensaje_adjuntos_Class+"Odd";
            }
         }
         else if ( subGridmailmensaje_adjuntos_Backcolorstyle == 1 )
         {
            subGridmailmensaje_adjuntos_Backstyle = 0;
            subGridmailmensaje_adjuntos_Backcolor = subGridmailmensaje_adjuntos_Allbackcolor;
            if ( StringUtil.StrCmp(subGridmailmensaje_adjuntos_Class, "") != 0 )
            {
               subGridmailmensaje_adjuntos_Linesclass = subGridmailmensaje_adjuntos_Class+"Uniform";
            }
         }
         else if ( subGridmailmensaje_adjuntos_Backcolorstyle == 2 )
         {
            subGridmailmensaje_adjuntos_Backstyle = 1;
            if ( StringUtil.StrCmp(subGridmailmensaje_adjuntos_Class, "") != 0 )
            {
               subGridmailmensaje_adjuntos_Linesclass = subGridmailmensaje_adjuntos_Class+"Odd";
            }
            subGridmailmensaje_adjuntos_Backcolor = unchecked( (int)(0xFFFFFF));
         }
         else if ( subGridmailmensaje_adjuntos_Backcolorstyle == 3 )
         {
            subGridmailmensaje_adjuntos_Backstyle = 1;
            // Example: index 4 gives 4 % 2 == 0, so Backcolor 0 and suffix "Even"; index 5 gives
            // the fixed color and suffix "Odd".
            if ( ( nGXsfl_99_idx % 2 ) == 0 )
            {
               subGridmailmensaje_adjuntos_Backcolor = 0;
               if ( StringUtil.StrCmp(subGridmailmensaje_adjuntos_Class, "") != 0 )
               {
                  subGridmailmensaje_adjuntos_Linesclass = subGridmailmensaje_adjuntos_Class+"Even";
               }
            }
            else
            {
               subGridmailmensaje_adjuntos_Backcolor = unchecked( (int)(0xFFFFFF));
               if ( StringUtil.StrCmp(subGridmailmensaje_adjuntos_Class, "") != 0 )
               {
                  subGridmailmensaje_adjuntos_Linesclass = subGridmailmensaje_adjuntos_Class+"Odd";
               }
            }
         }
         ClassString = "Attribute";
         StyleString = "";
         ROClassString = ClassString;
         // Id cell: the value string is NToC with 12 digits and no decimals, and the display text
         // uses the picture "ZZZZZZZZZZZ9". Only an enabled control gets that display text
         // left-trimmed.
         Gridmailmensaje_adjuntosRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtMailMensajeBodyAttachmentId_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A291MailMensajeBodyAttachmentId), 12, 0, ",", "")),((edtMailMensajeBodyAttachmentId_Enabled!=0) ? StringUtil.LTrim( context.localUtil.Format( (decimal)(A291MailMensajeBodyAttachmentId), "ZZZZZZZZZZZ9")) : context.localUtil.Format( (decimal)(A291MailMensajeBodyAttachmentId), "ZZZZZZZZZZZ9")),"","","","","","",edtMailMensajeBodyAttachmentId_Jsonclick,(short)0,(string)ClassString,(string)StyleString,(string)ROClassString,(short)0,(int)edtMailMensajeBodyAttachmentId_Enabled,(short)0,(string)"text",(string)"",(short)0,(string)"px",(short)17,(string)"px",(short)12,(short)0,(short)0,(short)99,(short)1,(short)1,(short)0,(bool)true,(string)"",(string)"right"});
         /* Subfile cell */
         ClassString = "Image";
         StyleString = "";
         // Client handler that sets the row's nIsMod_50 hidden field to 1 when the file control
         // changes. ReadRow0J50 later uses that flag to decide whether to take the uploaded file's
         // name and type.
         TempTags = " gxoch1=\"gx.fn.setControlValue('nIsMod_50_" + sGXsfl_99_idx + "',1);\"  onfocus=\"gx.evt.onfocus(this, 101,'',false,'"+sGXsfl_99_idx+"',99)\"";
         // The blob control's file name and type come from the stored N and T attributes.
         edtMailMensajeBodyAttachmentFile_Filename = A293MailMensajeBodyAttachmentFileN;
         edtMailMensajeBodyAttachmentFile_Filetype = "";
         edtMailMensajeBodyAttachmentFile_Filetype = A294MailMensajeBodyAttachmentFileT;
         // When a file path exists, gxblobfileaux rewrites its extension from Filetype. The only
         // case that skips this is a path that already has an extension while Filetype is "tmp".
         // On ErrCode 0, the attribute becomes the absolute name and Filetype becomes the
         // resulting extension; on any other code both keep their earlier values.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A292MailMensajeBodyAttachmentFile)) )
         {
            gxblobfileaux.Source = A292MailMensajeBodyAttachmentFile;
            if ( ! gxblobfileaux.HasExtension( ) || ( StringUtil.StrCmp(edtMailMensajeBodyAttachmentFile_Filetype, "tmp") != 0 ) )
            {
               gxblobfileaux.SetExtension(StringUtil.Trim( edtMailMensajeBodyAttachmentFile_Filetype));
            }
            if ( gxblobfileaux.ErrCode == 0 )
            {
               A292MailMensajeBodyAttachmentFile = gxblobfileaux.GetAbsoluteName();
               edtMailMensajeBodyAttachmentFile_Filetype = gxblobfileaux.GetExtension();
            }
         }
         // Blob cell. When Contenttype is empty, the content type is derived by
         // context.GetContentType from Filetype, or from the file path itself if Filetype is also
         // empty.
         Gridmailmensaje_adjuntosRow.AddColumnProperties("blob", 2, isAjaxCallMode( ), new Object[] {(string)edtMailMensajeBodyAttachmentFile_Internalname,StringUtil.RTrim( A292MailMensajeBodyAttachmentFile),context.PathToRelativeUrl( A292MailMensajeBodyAttachmentFile),""+(String.IsNullOrEmpty(StringUtil.RTrim( edtMailMensajeBodyAttachmentFile_Contenttype)) ? context.GetContentType( (String.IsNullOrEmpty(StringUtil.RTrim( edtMailMensajeBodyAttachmentFile_Filetype)) ? A292MailMensajeBodyAttachmentFile : edtMailMensajeBodyAttachmentFile_Filetype)) : edtMailMensajeBodyAttachmentFile_Contenttype),(bool)true,(string)"",(string)edtMailMensajeBodyAttachmentFile_Parameters,(short)1,(int)edtMailMensajeBodyAttachmentFile_Enabled,(short)-1,"","",(short)0,(short)-1,(short)0,"px",(short)60,"px",(short)0,(short)0,(short)0,(string)edtMailMensajeBodyAttachmentFile_Jsonclick,"",(string)StyleString,(string)ClassString,TempTags+" onchange=\"gx.evt.onchange(this)\"  onblur=\";gx.evt.onblur(101);\"","",""});
         /* Subfile cell */
         ClassString = "Attribute";
         StyleString = "";
         ROClassString = ClassString;
         // File-name cell, left-aligned, with length 200; the type cell below uses length 4.
         Gridmailmensaje_adjuntosRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtMailMensajeBodyAttachmentFileN_Internalname,StringUtil.RTrim( A293MailMensajeBodyAttachmentFileN),"","","","","","","",edtMailMensajeBodyAttachmentFileN_Jsonclick,(short)0,(string)ClassString,(string)StyleString,(string)ROClassString,(short)-1,(int)edtMailMensajeBodyAttachmentFileN_Enabled,(short)0,(string)"text",(string)"",(short)0,(string)"px",(short)17,(string)"px",(short)200,(short)0,(short)0,(short)99,(short)1,(short)1,(short)-1,(bool)true,(string)"",(string)"left"});
         /* Subfile cell */
         ClassString = "Attribute";
         StyleString = "";
         ROClassString = ClassString;
         Gridmailmensaje_adjuntosRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtMailMensajeBodyAttachmentFileT_Internalname,StringUtil.RTrim( A294MailMensajeBodyAttachmentFileT),"","","","","","","",edtMailMensajeBodyAttachmentFileT_Jsonclick,(short)0,(string)ClassString,(string)StyleString,(string)ROClassString,(short)-1,(int)edtMailMensajeBodyAttachmentFileT_Enabled,(short)0,(string)"text",(string)"",(short)0,(string)"px",(short)17,(string)"px",(short)4,(short)0,(short)0,(short)99,(short)1,(short)1,(short)-1,(bool)true,(string)"",(string)"left"});
         // The hidden fields between this call and the call with null at the end are written while
         // this row is registered as the current Ajax grid row. The null call clears that
         // registration before the row is added to the container.
         context.httpAjaxContext.ajax_sending_grid_row(Gridmailmensaje_adjuntosRow);
         // The Z values and the nRcdDeleted, nRcdExists and nIsMod flags go out per row, so that
         // ReadRow0J50 can restore them from the matching suffixed names on postback.
         GXCCtl = "Z291MailMensajeBodyAttachmentId_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(Z291MailMensajeBodyAttachmentId), 12, 0, ",", "")));
         GXCCtl = "Z356MailMensajeBodyAttachmentFileP_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.BoolToStr( Z356MailMensajeBodyAttachmentFileP));
         GXCCtl = "nRcdDeleted_50_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdDeleted_50), 4, 0, ",", "")));
         GXCCtl = "nRcdExists_50_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(nRcdExists_50), 4, 0, ",", "")));
         GXCCtl = "nIsMod_50_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(nIsMod_50), 4, 0, ",", "")));
         // Mode and both key variables are repeated on every row. ReadRow0J50 reads EmpresaId and
         // MailMensajeId back per row, so after a full pass they hold the last row's values.
         // EmpresaId is written with 18 digits and MailMensajeId with 12.
         GXCCtl = "vMODE_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( Gx_mode));
         GXCCtl = "vEMPRESAID_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV7EmpresaId), 18, 0, ",", "")));
         GXCCtl = "vMAILMENSAJEID_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV8MailMensajeId), 12, 0, ",", "")));
         // Keeps the current blob path in a hidden field. ReadRow0J50 falls back to this path when
         // the file control posts an empty value.
         GXCCtl = "gxBlobMAILMENSAJEBODYATTACHMENTFILE_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( A292MailMensajeBodyAttachmentFile));
         GXCCtl = "MAILMENSAJEBODYATTACHMENTFILE_Filetype_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( edtMailMensajeBodyAttachmentFile_Filetype));
         GXCCtl = "MAILMENSAJEBODYATTACHMENTFILE_Filename_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( edtMailMensajeBodyAttachmentFile_Filename));
         GXCCtl = "MAILMENSAJEBODYATTACHMENTFILE_Filename_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( edtMailMensajeBodyAttachmentFile_Filename));
         GXCCtl = "MAILMENSAJEBODYATTACHMENTFILE_Filetype_" + sGXsfl_99_idx;
         GxWebStd.gx_hidden_field( context, GXCCtl, StringUtil.RTrim( edtMailMensajeBodyAttachmentFile_Filetype));
         // The four enabled flags use "." as the decimal separator. They are integers, so no
         // separator appears, and CToN in ReadRow0J50 parses them as whole numbers.
         GxWebStd.gx_hidden_field( context, "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentId_Enabled), 5, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFile_Enabled), 5, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFileN_Enabled), 5, 0, ".", "")));
         GxWebStd.gx_hidden_field( context, "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx+"Enabled", StringUtil.LTrim( StringUtil.NToC( (decimal)(edtMailMensajeBodyAttachmentFileT_Enabled), 5, 0, ".", "")));
         context.httpAjaxContext.ajax_sending_grid_row(null);
         Gridmailmensaje_adjuntosContainer.AddRow(Gridmailmensaje_adjuntosRow);
      }

      /// <summary>
      /// Reads one posted grid row. It first increments nGXsfl_99_idx and then rebuilds every
      /// control name from the new suffix, so it must be called once per row, in order, starting
      /// from index 0. Example: index 6 becomes 7, and sGXsfl_99_idx becomes "0007".
      /// </summary>
      protected void ReadRow0J50( )
      {
         nGXsfl_99_idx = (short)(nGXsfl_99_idx+1);
         sGXsfl_99_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_99_idx), 4, 0), 4, "0");
         edtMailMensajeBodyAttachmentId_Internalname = "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFile_Internalname = "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFileN_Internalname = "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFileT_Internalname = "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx;
         // Enabled state comes back from the hidden fields SendRow0J50 wrote, not from the cells
         // themselves.
         edtMailMensajeBodyAttachmentId_Enabled = (int)(context.localUtil.CToN( cgiGet( "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx+"Enabled"), ",", "."));
         edtMailMensajeBodyAttachmentFile_Enabled = (int)(context.localUtil.CToN( cgiGet( "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx+"Enabled"), ",", "."));
         edtMailMensajeBodyAttachmentFileN_Enabled = (int)(context.localUtil.CToN( cgiGet( "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx+"Enabled"), ",", "."));
         edtMailMensajeBodyAttachmentFileT_Enabled = (int)(context.localUtil.CToN( cgiGet( "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx+"Enabled"), ",", "."));
         GXCCtl = "MAILMENSAJEBODYATTACHMENTFILE_Filetype_" + sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFile_Filetype = cgiGet( GXCCtl);
         GXCCtl = "MAILMENSAJEBODYATTACHMENTFILE_Filename_" + sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFile_Filename = cgiGet( GXCCtl);
         GXCCtl = "MAILMENSAJEBODYATTACHMENTFILE_Filename_" + sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFile_Filename = cgiGet( GXCCtl);
         GXCCtl = "MAILMENSAJEBODYATTACHMENTFILE_Filetype_" + sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFile_Filetype = cgiGet( GXCCtl);
         // Id and blob path come from the posted cell controls, while the Z values and state flags
         // come from their hidden fields.
         A291MailMensajeBodyAttachmentId = (long)(context.localUtil.CToN( cgiGet( edtMailMensajeBodyAttachmentId_Internalname), ",", "."));
         A292MailMensajeBodyAttachmentFile = cgiGet( edtMailMensajeBodyAttachmentFile_Internalname);
         GXCCtl = "Z291MailMensajeBodyAttachmentId_" + sGXsfl_99_idx;
         Z291MailMensajeBodyAttachmentId = (long)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
         GXCCtl = "Z356MailMensajeBodyAttachmentFileP_" + sGXsfl_99_idx;
         Z356MailMensajeBodyAttachmentFileP = StringUtil.StrToBool( cgiGet( GXCCtl));
         // A356 is set from the same posted hidden field as Z356, since no visible cell in the row
         // carries that attribute.
         GXCCtl = "Z356MailMensajeBodyAttachmentFileP_" + sGXsfl_99_idx;
         A356MailMensajeBodyAttachmentFileP = StringUtil.StrToBool( cgiGet( GXCCtl));
         GXCCtl = "nRcdDeleted_50_" + sGXsfl_99_idx;
         nRcdDeleted_50 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
         GXCCtl = "nRcdExists_50_" + sGXsfl_99_idx;
         nRcdExists_50 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
         GXCCtl = "nIsMod_50_" + sGXsfl_99_idx;
         nIsMod_50 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
         GXCCtl = "vEMPRESAID_" + sGXsfl_99_idx;
         AV7EmpresaId = (long)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
         GXCCtl = "vMAILMENSAJEID_" + sGXsfl_99_idx;
         AV8MailMensajeId = (long)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
         // Only a row that is not deleted, has nIsMod 1 (set by the client change handler) and has
         // a non-empty posted file takes its file name and type from the upload. Any other row
         // keeps the values from the Filename and Filetype hidden fields read above.
         if ( ( nRcdDeleted_50 == 0 ) && ( nIsMod_50 == 1 ) )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A292MailMensajeBodyAttachmentFile)) )
            {
               edtMailMensajeBodyAttachmentFile_Filename = (String)(CGIGetFileName(edtMailMensajeBodyAttachmentFile_Internalname));
               edtMailMensajeBodyAttachmentFile_Filetype = (String)(CGIGetFileType(edtMailMensajeBodyAttachmentFile_Internalname));
            }
         }
         // The N and T attributes are copied after the upload check, so they follow whichever
         // source was chosen for name and type.
         A294MailMensajeBodyAttachmentFileT = edtMailMensajeBodyAttachmentFile_Filetype;
         A293MailMensajeBodyAttachmentFileN = edtMailMensajeBodyAttachmentFile_Filename;
         // An empty file input means no new upload arrived. In that case the path written to the
         // gxBlob hidden field by SendRow0J50 is restored, which keeps the existing attachment.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A292MailMensajeBodyAttachmentFile)) )
         {
            GXCCtl = "gxBlobMAILMENSAJEBODYATTACHMENTFILE_" + sGXsfl_99_idx;
            A292MailMensajeBodyAttachmentFile = cgiGet( GXCCtl);
         }
      }

      /// <summary>
      /// Records the current enabled state of the type, name and Id cells as defaults. The file
      /// cell's enabled state is not recorded.
      /// </summary>
      protected void assign_properties_default( )
      {
         defedtMailMensajeBodyAttachmentFileT_Enabled = edtMailMensajeBodyAttachmentFileT_Enabled;
         defedtMailMensajeBodyAttachmentFileN_Enabled = edtMailMensajeBodyAttachmentFileN_Enabled;
         defedtMailMensajeBodyAttachmentId_Enabled = edtMailMensajeBodyAttachmentId_Enabled;
      }

      /// <summary>
      /// Walks rows 1 through nRC_Gridmailmensaje_adjuntos. For each row it replaces the posted
      /// Z291 and Z356 values with their ZT_ counterparts and then deletes the ZT_ entries. If the
      /// row count is zero or less, the loop does not run and only the names for index "0000" are
      /// set.
      /// </summary>
      protected void ConfirmValues0J0( )
      {
         nGXsfl_99_idx = 0;
         sGXsfl_99_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_99_idx), 4, 0), 4, "0");
         edtMailMensajeBodyAttachmentId_Internalname = "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFile_Internalname = "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFileN_Internalname = "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx;
         edtMailMensajeBodyAttachmentFileT_Internalname = "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx;
         while ( nGXsfl_99_idx < nRC_Gridmailmensaje_adjuntos )
         {
            nGXsfl_99_idx = (short)(nGXsfl_99_idx+1);
            sGXsfl_99_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_99_idx), 4, 0), 4, "0");
            edtMailMensajeBodyAttachmentId_Internalname = "MAILMENSAJEBODYATTACHMENTID_"+sGXsfl_99_idx;
            edtMailMensajeBodyAttachmentFile_Internalname = "MAILMENSAJEBODYATTACHMENTFILE_"+sGXsfl_99_idx;
            edtMailMensajeBodyAttachmentFileN_Internalname = "MAILMENSAJEBODYATTACHMENTFILEN_"+sGXsfl_99_idx;
            edtMailMensajeBodyAttachmentFileT_Internalname = "MAILMENSAJEBODYATTACHMENTFILET_"+sGXsfl_99_idx;
            ChangePostValue( "Z291MailMensajeBodyAttachmentId_"+sGXsfl_99_idx, cgiGet( "ZT_Z291MailMensajeBodyAttachmentId_"+sGXsfl_99_idx));
            DeletePostValue( "ZT_Z291MailMensajeBodyAttachmentId_"+sGXsfl_99_idx);
            ChangePostValue( "Z356MailMensajeBodyAttachmentFileP_"+sGXsfl_99_idx, cgiGet( "ZT_Z356MailMensajeBodyAttachmentFileP_"+sGXsfl_99_idx));
            DeletePostValue( "ZT_Z356MailMensajeBodyAttachmentFileP_"+sGXsfl_99_idx);
         }
      }

      /// <summary>
      /// Writes the HTML head entries from the form's Meta and Metaequiv collections.
      /// </summary>
      public override void RenderHtmlHeaders( )
      {
         GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv);
      }

      /// <summary>
      /// Writes the head content and opens the body and the main form. Styles, scripts and
      /// Form.Headerrawhtml must all be emitted before CloseHtmlHeader, because everything after
      /// that call goes into the body.
      /// </summary>
      public override void RenderHtmlOpenForm( )
      {
         context.WriteHtmlText( "<title>") ;
         context.SendWebValue( Form.Caption) ;
         context.WriteHtmlTextNl( "</title>") ;
         // A BASE element is emitted only when sDynURL is non-empty.
         if ( StringUtil.Len( sDynURL) > 0 )
         {
            context.WriteHtmlText( "<BASE href=\"" + sDynURL + "\" />") ;
         }
         define_styles( ) ;
         MasterPageObj.master_styles();
         // Devices that are not smart devices get the general script set. Smart devices get the
         // SD-suffixed variants instead. The calendar scripts below are added in both cases.
         if ( ! context.isSmartDevice( ) )
         {
            context.AddJavascriptSource("gxtimezone.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxcfg.js", "?2021628209153");
         }
         else
         {
            context.AddJavascriptSource("gxtimezone.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxapiSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxfxSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxhtmlSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxtypesSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxpopupSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxfrmutlSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxgridSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("JavaScripTableSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("rijndaelSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxgralSD.js", "?"+context.GetBuildNumber( 80183));
            context.AddJavascriptSource("gxcfg.js", "?"+context.GetBuildNumber( 80183));
         }
         context.AddJavascriptSource("calendar.js", "?"+context.GetBuildNumber( 80183));
         context.AddJavascriptSource("calendar-setup.js", "?"+context.GetBuildNumber( 80183));
         context.AddJavascriptSource("calendar-es.js", "?"+context.GetBuildNumber( 80183));
         context.WriteHtmlText( Form.Headerrawhtml) ;
         context.CloseHtmlHeader();
         // These keyboard handlers are attached to the body tag written just below.
         FormProcess = " onkeyup=\"gx.evt.onkeyup(event)\" onkeypress=\"gx.evt.onkeypress(event,true,false)\" onkeydown=\"gx.evt.onkeypress(null,true,false)\"" ;
         context.WriteHtmlText( "<body") ;
         // The body opens with zero opacity and the form's back color. A background image is added
         // only when Form.Background is non-empty.
         context.WriteHtmlText( " class=\"Form\"  style=\"-moz-opacity:0;opacity:0;background-color:"+context.BuildHTMLColor( Form.Backcolor)+";") ;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
         {
            context.WriteHtmlText( " background-image:url(" + context.convertURL( Form.Background)+")") ;
         }
         context.WriteHtmlText( "\""+FormProcess+">") ;
         context.skipLines(1);
         // The form action appends the mode, EmpresaId and MailMensajeId, comma-separated and
         // URL-encoded, so that a postback returns with the same mode and keys. Example: mode M,
         // EmpresaId 3 and MailMensajeId 15 give "mailmensaje.aspx?M,3,15".
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" onsubmit=\"try{return gx.csv.validForm()}catch(e){return true;}\" name=\"MAINFORM\" method=\"post\" class=\"Form\" novalidate action=\"" + formatLink("mailmensaje.aspx") +"?"+ UrlEncode(StringUtil.RTrim(Gx_mode)) + "," + UrlEncode("" +AV7EmpresaId) + "," + UrlEncode("" +AV8MailMensajeId) + "\">") ;
         // The three event fields start empty; their values are set on the client.
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }
   }

}
