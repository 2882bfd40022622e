/*
 * Holds a message and its attachment lines in memory for the business component, each field beside
 * a _Z copy of its read value. MailMensajeRefInterna is the only field with an _N flag, and its
 * setter clears that flag. Attachment lines keep their own Mode and Modified state and carry only
 * their attachment id, not the company or message key.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   /* Data of the business component MailMensaje: a message and its attachments (Adjuntos). */
   public class SdtMailMensaje : GxSilentTrnSdt
   {
      public SdtMailMensaje( IGxContext context ) : base(context)
      {
         // Starts with an empty attachment collection; the setter is private, so no other class
         // can replace the collection object.
         gxTpr_Adjuntos = new GXBCLevelCollection<SdtMailMensaje_Adjuntos>();
      }

      public string gxTpr_Mode { get; set; } = "";
      public long gxTpr_Empresaid { get; set; }
      public long gxTpr_Mailmensajeid { get; set; }
      public string gxTpr_Mailmensajefrom { get; set; } = "";
      public string gxTpr_Mailmensajeto { get; set; } = "";
      public DateTime gxTpr_Mailmensajefechahoraenvio { get; set; }
      public DateTime gxTpr_Mailmensajefechahorarecepcion { get; set; }
      public string gxTpr_Mailmensajeentradasalida { get; set; } = "";
      public short gxTpr_Mailmensajeprocesado { get; set; }
      public string gxTpr_Mailmensajesubject { get; set; } = "";
      public string gxTpr_Mailmensajebodyhtml { get; set; } = "";
      public string gxTpr_Mailmensajeuniqueid { get; set; } = "";
      public string gxTpr_Mailmensajeerror { get; set; } = "";
      public short gxTpr_Mailmensajeerrorbool { get; set; }
      public GXBCLevelCollection<SdtMailMensaje_Adjuntos> gxTpr_Adjuntos { get; private set; }

      /* Giving a value makes the reference no longer null. */
      public string gxTpr_Mailmensajerefinterna
      {
         get {
            return gxTv_SdtMailMensaje_Mailmensajerefinterna ;
         }

         // Any assignment, even "", sets _N to 0. This setter never sets _N back, so marking the
         // value null needs _N to be set after the value.
         set {
            gxTv_SdtMailMensaje_Mailmensajerefinterna = value;
            gxTpr_Mailmensajerefinterna_N = 0;
         }

      }

      /// <summary>
      /// 0 when the reference holds a value; the message cursors bind and read a null flag for this
      /// column.
      /// </summary>
      public short gxTpr_Mailmensajerefinterna_N { get; set; }

      /* Values as they were read, for the optimistic concurrency check. */
      public long gxTpr_Empresaid_Z { get; set; }
      public long gxTpr_Mailmensajeid_Z { get; set; }
      public string gxTpr_Mailmensajefrom_Z { get; set; } = "";
      public string gxTpr_Mailmensajeto_Z { get; set; } = "";
      public DateTime gxTpr_Mailmensajefechahoraenvio_Z { get; set; }
      public DateTime gxTpr_Mailmensajefechahorarecepcion_Z { get; set; }
      public string gxTpr_Mailmensajeentradasalida_Z { get; set; } = "";
      public short gxTpr_Mailmensajeprocesado_Z { get; set; }
      public string gxTpr_Mailmensajesubject_Z { get; set; } = "";
      /// <summary>
      /// MailMensajeBodyHTML has no _Z copy.
      /// </summary>
      public string gxTpr_Mailmensajeuniqueid_Z { get; set; } = "";
      public string gxTpr_Mailmensajerefinterna_Z { get; set; } = "";
      public string gxTpr_Mailmensajeerror_Z { get; set; } = "";
      public short gxTpr_Mailmensajeerrorbool_Z { get; set; }

      /// <summary>
      /// Backing field of gxTpr_Mailmensajerefinterna; it starts empty while _N starts at 0.
      /// </summary>
      private string gxTv_SdtMailMensaje_Mailmensajerefinterna = "" ;
   }

   /* A line of the level Adjuntos; the file is the name of a file on the server. */
   public class SdtMailMensaje_Adjuntos : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      public SdtMailMensaje_Adjuntos( IGxContext context ) : base(context)
      {
      }

      public string gxTpr_Mode { get; set; } = "";
      public short gxTpr_Modified { get; set; }
      public long gxTpr_Mailmensajebodyattachmentid { get; set; }
      /// <summary>
      /// Name of a file on the server, bound as a blob by the attachment insert and the file update
      /// cursors.
      /// </summary>
      public string gxTpr_Mailmensajebodyattachmentfile { get; set; } = "";
      /// <summary>
      /// Read from column 4 of the attachment selects as a bool.
      /// </summary>
      public bool gxTpr_Mailmensajebodyattachmentfileprocesado { get; set; }
      public string gxTpr_Mailmensajebodyattachmentfiletype { get; set; } = "";
      public string gxTpr_Mailmensajebodyattachmentfilename { get; set; } = "";
      /// <summary>
      /// The file has no _Z copy; only the id, the processed flag, the type and the name keep read
      /// values.
      /// </summary>
      public long gxTpr_Mailmensajebodyattachmentid_Z { get; set; }
      public bool gxTpr_Mailmensajebodyattachmentfileprocesado_Z { get; set; }
      public string gxTpr_Mailmensajebodyattachmentfiletype_Z { get; set; } = "";
      public string gxTpr_Mailmensajebodyattachmentfilename_Z { get; set; } = "";
   }
}
