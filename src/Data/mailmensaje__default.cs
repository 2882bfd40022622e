/*
 * Supplies the SQL and the parameter and result mapping for the mailmensaje cursors over
 * MailMensaje, its attachments in MailMensajeAdjuntos, and Empresa. getCursors builds the
 * statements from the string constants, and each cursor's position in that array is the number
 * that setParameters and getResults switch on. setParameters tells SetParameters where a null flag
 * or a blob file name sits in a cursor's parameter array. getResults picks GetMessage,
 * GetAttachment or GetKeys by the column list the cursor selects.
 */
using System;
using GeneXus.Data.NTier;

namespace GeneXus.Programs
{
   /* Cursors of the web transaction mailmensaje; the statements and column layouts here are
      shared with mailmensaje_bc__default. */
   public class mailmensaje__default : IDataStoreHelper
   {
      internal const string MessageKey = " WHERE EmpresaId = @p1 AND MailMensajeId = @p2" ;
      internal const string AttachmentKey = MessageKey + " AND MailMensajeBodyAttachmentId = @p3" ;
      /// <summary>
      /// GetMessage reads these columns by position: the id is column 1, MailMensajeRefInterna is
      /// column 11 and EmpresaId is column 14.
      /// </summary>
      internal const string SelectMessage = "SELECT MailMensajeId, MailMensajeFrom, MailMensajeTo, MailMensajeFechaHoraEnvio, MailMensajeFechaHoraRecepcion, MailMensajeEntradaSalida, MailMensajeProcesado, MailMensajeSubject, MailMensajeBodyHTML, MailMensajeUniqueId, MailMensajeRefInterna, MailMensajeError, MailMensajeErrorBool, EmpresaId FROM MailMensaje" + MessageKey ;
      internal const string SelectMessageKey = "SELECT EmpresaId, MailMensajeId FROM MailMensaje" + MessageKey ;
      /// <summary>
      /// Has no WHERE of its own, so every cursor appends a key. GetAttachment reads columns 1 to 3
      /// as long keys, column 4 as a bool and column 7 as the file.
      /// </summary>
      internal const string SelectAttachments = "SELECT EmpresaId, MailMensajeId, MailMensajeBodyAttachmentId, MailMensajeBodyAttachmentFileP, MailMensajeBodyAttachmentFileT, MailMensajeBodyAttachmentFileN, MailMensajeBodyAttachmentFile FROM MailMensajeAdjuntos" ;
      internal const string SelectAttachmentKey = "SELECT EmpresaId, MailMensajeId, MailMensajeBodyAttachmentId FROM MailMensajeAdjuntos" + AttachmentKey ;
      internal const string SelectEmpresa = "SELECT EmpresaId FROM Empresa WHERE EmpresaId = @p1" ;
      internal const string InsertMessage = "INSERT INTO MailMensaje (MailMensajeId, MailMensajeFrom, MailMensajeTo, MailMensajeFechaHoraEnvio, MailMensajeFechaHoraRecepcion, MailMensajeEntradaSalida, MailMensajeProcesado, MailMensajeSubject, MailMensajeBodyHTML, MailMensajeUniqueId, MailMensajeRefInterna, MailMensajeError, MailMensajeErrorBool, EmpresaId) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)" ;
      internal const string UpdateMessage = "UPDATE MailMensaje SET MailMensajeFrom = @p1, MailMensajeTo = @p2, MailMensajeFechaHoraEnvio = @p3, MailMensajeFechaHoraRecepcion = @p4, MailMensajeEntradaSalida = @p5, MailMensajeProcesado = @p6, MailMensajeSubject = @p7, MailMensajeBodyHTML = @p8, MailMensajeUniqueId = @p9, MailMensajeRefInterna = @p10, MailMensajeError = @p11, MailMensajeErrorBool = @p12 WHERE EmpresaId = @p13 AND MailMensajeId = @p14" ;
      internal const string DeleteMessage = "DELETE FROM MailMensaje" + MessageKey ;
      internal const string InsertAttachment = "INSERT INTO MailMensajeAdjuntos (EmpresaId, MailMensajeId, MailMensajeBodyAttachmentId, MailMensajeBodyAttachmentFile, MailMensajeBodyAttachmentFileP, MailMensajeBodyAttachmentFileT, MailMensajeBodyAttachmentFileN) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7)" ;
      internal const string UpdateAttachment = "UPDATE MailMensajeAdjuntos SET MailMensajeBodyAttachmentFileP = @p1, MailMensajeBodyAttachmentFileT = @p2, MailMensajeBodyAttachmentFileN = @p3 WHERE EmpresaId = @p4 AND MailMensajeId = @p5 AND MailMensajeBodyAttachmentId = @p6" ;
      internal const string UpdateAttachmentFile = "UPDATE MailMensajeAdjuntos SET MailMensajeBodyAttachmentFile = @p1 WHERE EmpresaId = @p2 AND MailMensajeId = @p3 AND MailMensajeBodyAttachmentId = @p4" ;
      internal const string DeleteAttachment = "DELETE FROM MailMensajeAdjuntos" + AttachmentKey ;
      /// <summary>
      /// Locks the rows a SELECT reads; with NOWAIT the statement fails at once instead of waiting
      /// when another transaction holds them.
      /// </summary>
      internal const string Lock = " FOR UPDATE NOWAIT" ;

      /// <summary>
      /// Adding or removing an entry shifts every later position and so every later case below. The
      /// entries built with false are exactly the INSERT, UPDATE and DELETE statements.
      /// </summary>
      public Cursor[] getCursors( )
      {
         // T000J10 and T000J11 step to the next and the previous message in (EmpresaId,
         // MailMensajeId) order, because AND binds tighter than OR: from (3, 10) the next row is
         // (3, 11), or else the first message of company 4. In T000J19 an id of 0 becomes NULL
         // through NULLIF, so a message with attachments 1, 2 and 5 gets 6, and a message with
         // none gets 1.
         return new Cursor[] {
            new Cursor("T000J2", SelectAttachments + AttachmentKey + Lock, true),
            new Cursor("T000J3", SelectAttachments + AttachmentKey, true),
            new Cursor("T000J4", SelectMessage + Lock, true),
            new Cursor("T000J5", SelectMessage, true),
            new Cursor("T000J6", SelectEmpresa, true),
            new Cursor("T000J7", SelectMessage, true),
            new Cursor("T000J8", SelectEmpresa, true),
            new Cursor("T000J9", SelectMessageKey, true),
            new Cursor("T000J10", "SELECT EmpresaId, MailMensajeId FROM MailMensaje WHERE EmpresaId > @p1 OR EmpresaId = @p1 AND MailMensajeId > @p2 ORDER BY EmpresaId, MailMensajeId", true),
            new Cursor("T000J11", "SELECT EmpresaId, MailMensajeId FROM MailMensaje WHERE EmpresaId < @p1 OR EmpresaId = @p1 AND MailMensajeId < @p2 ORDER BY EmpresaId DESC, MailMensajeId DESC", true),
            new Cursor("T000J12", SelectMessage + Lock, true),
            new Cursor("T000J13", InsertMessage, false),
            new Cursor("T000J14", UpdateMessage, false),
            new Cursor("T000J15", DeleteMessage, false),
            new Cursor("T000J16", "SELECT EmpresaId, MailMensajeId FROM MailMensaje ORDER BY EmpresaId, MailMensajeId", true),
            new Cursor("T000J17", SelectAttachments + AttachmentKey, true),
            new Cursor("T000J18", SelectAttachmentKey, true),
            /* A new grid line has no id (0): it gets the next one of its message. */
            new Cursor("T000J19", InsertAttachment.Replace("@p3,", "COALESCE(NULLIF(@p3, 0), (SELECT COALESCE(MAX(MailMensajeBodyAttachmentId), 0) + 1 FROM MailMensajeAdjuntos" + MessageKey + ")),"), false),
            new Cursor("T000J20", UpdateAttachment, false),
            new Cursor("T000J21", UpdateAttachmentFile, false),
            new Cursor("T000J22", DeleteAttachment, false),
            new Cursor("T000J23", "SELECT EmpresaId, MailMensajeId, MailMensajeBodyAttachmentId FROM MailMensajeAdjuntos" + MessageKey + " ORDER BY MailMensajeBodyAttachmentId", true),
            new Cursor("T000J24", SelectEmpresa, true),
            /* A row when the company has no message yet: its first id is 1. */
            new Cursor("T000J28", SelectEmpresa + " AND NOT EXISTS (SELECT 1 FROM MailMensaje WHERE EmpresaId = @p1)", true)
         };
      }

      /// <summary>
      /// Chooses the null-flag or blob index by cursor position.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
            // T000J13, InsertMessage: parms[10] flags a null MailMensajeRefInterna.
            case 11 :
               SetParameters( stmt, parms, 10, -1) ;
               break;
            // T000J14, UpdateMessage: the flag is at parms[9].
            case 12 :
               SetParameters( stmt, parms, 9, -1) ;
               break;
            // T000J19, attachment insert: parms[3] is the file name for @p4.
            case 17 :
               SetParameters( stmt, parms, -1, 3) ;
               break;
            // T000J21, UpdateAttachmentFile: parms[0] is the file name for @p1.
            case 19 :
               SetParameters( stmt, parms, -1, 0) ;
               break;
            // Every other cursor binds parms[i] to parameter i+1.
            default :
               SetParameters( stmt, parms, -1, -1) ;
               break;
         }
      }

      /// <summary>
      /// Chooses the reader by column list: attachment rows, full message rows, or long key columns
      /// only.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // T000J2, T000J3 and T000J17 select SelectAttachments.
            case 0 :
            case 1 :
            case 15 :
               GetAttachment( rslt, buf) ;
               break;
            // These are T000J4, T000J5, T000J7 and T000J12. Position 4 (T000J6) selects only
            // EmpresaId and falls to default.
            case 2 :
            case 3 :
            case 5 :
            case 10 :
               GetMessage( rslt, buf) ;
               break;
            // GetKeys reads as many long columns as buf has entries, so buf must match the column
            // count of the cursor.
            default :
               GetKeys( rslt, buf) ;
               break;
         }
      }

      /* Parameters in order; parms[nullFlag] says whether the next one is null, parms[blob] is a file name. */
      internal static void SetParameters( IFieldSetter stmt ,
                                          Object[] parms ,
                                          int nullFlag ,
                                          int blob )
      {
         // idx is the statement's parameter position and advances apart from i, because a null
         // flag entry takes no position of its own.
         int idx = 1 ;
         for ( int i = 0 ; i < parms.Length ; i++ )
         {
            // With nullFlag 10: if parms[10] is true, @p11 is set null and parms[11] is skipped.
            // If it is false, nothing is written here and parms[11] fills @p11 on the next pass.
            if ( i == nullFlag )
            {
               if ( (bool)parms[i] )
               {
                  stmt.setNull( idx++) ;
                  i++ ;
               }
            }
            else if ( i == blob )
            {
               // The entry names a file for a blob column, so it is bound through SetParameterBlob
               // instead of SetParameter.
               stmt.SetParameterBlob( idx++, (string)parms[i]) ;
            }
            else
            {
               stmt.SetParameter( idx++, parms[i]) ;
            }
         }
      }

      /// <summary>
      /// Fills buf by SelectMessage's positions. Up to buf[10] the index is the column number minus
      /// one. buf[11] holds whether column 11, MailMensajeRefInterna, was null, so from buf[12] on
      /// the index equals the column number, ending with EmpresaId in buf[14].
      /// </summary>
      internal static void GetMessage( IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1) ;
         ((string[]) buf[1])[0] = rslt.getString(2) ;
         ((string[]) buf[2])[0] = rslt.getString(3) ;
         ((DateTime[]) buf[3])[0] = rslt.getDateTime(4) ;
         ((DateTime[]) buf[4])[0] = rslt.getDateTime(5) ;
         ((string[]) buf[5])[0] = rslt.getString(6) ;
         ((short[]) buf[6])[0] = rslt.getShort(7) ;
         ((string[]) buf[7])[0] = rslt.getString(8) ;
         ((string[]) buf[8])[0] = rslt.getString(9) ;
         ((string[]) buf[9])[0] = rslt.getString(10) ;
         ((string[]) buf[10])[0] = rslt.getString(11) ;
         ((bool[]) buf[11])[0] = rslt.wasNull(11) ;
         ((string[]) buf[12])[0] = rslt.getString(12) ;
         ((short[]) buf[13])[0] = rslt.getShort(13) ;
         ((long[]) buf[14])[0] = rslt.getLong(14) ;
      }

      internal static void GetAttachment( IFieldGetter rslt ,
                                          Object[] buf )
      {
         // The three-entry array shares buf's buffers, so GetKeys reads exactly columns 1 to 3 and
         // its writes land in buf.
         GetKeys( rslt, new Object[] {buf[0], buf[1], buf[2]}) ;
         ((bool[]) buf[3])[0] = rslt.getBool(4) ;
         ((string[]) buf[4])[0] = rslt.getString(5) ;
         ((string[]) buf[5])[0] = rslt.getString(6) ;
         ((string[]) buf[6])[0] = rslt.getBLOBFile(7) ;
      }

      /// <summary>
      /// Copies columns 1 to n as longs into buf[0] to buf[n-1], where n is buf.Length; each entry
      /// must be a long[].
      /// </summary>
      internal static void GetKeys( IFieldGetter rslt ,
                                    Object[] buf )
      {
         for ( int i = 0 ; i < buf.Length ; i++ )
         {
            ((long[]) buf[i])[0] = rslt.getLong(i+1) ;
         }
      }
   }
}
