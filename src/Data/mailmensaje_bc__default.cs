/*
 * Builds the business component's cursors from the constants and helpers of mailmensaje__default,
 * but in a shorter list, so the positions differ: the message insert is 7 and the attachment
 * insert is 13. Its attachment insert binds the given id without the next-id subquery. BC000J19
 * reads every attachment of a message in id order.
 */
using System;
using GeneXus.Data.NTier;

namespace GeneXus.Programs
{
   /* Cursors of the business component mailmensaje_bc. */
   public class mailmensaje_bc__default : IDataStoreHelper
   {
      /// <summary>
      /// Positions in this array are the cursor numbers below; there are no next or previous
      /// navigation cursors here.
      /// </summary>
      public Cursor[] getCursors( )
      {
         return new Cursor[] {
            new Cursor("BC000J2", mailmensaje__default.SelectAttachments + mailmensaje__default.AttachmentKey + mailmensaje__default.Lock, true),
            new Cursor("BC000J3", mailmensaje__default.SelectAttachments + mailmensaje__default.AttachmentKey, true),
            new Cursor("BC000J4", mailmensaje__default.SelectMessage + mailmensaje__default.Lock, true),
            new Cursor("BC000J5", mailmensaje__default.SelectMessage, true),
            new Cursor("BC000J6", mailmensaje__default.SelectEmpresa, true),
            new Cursor("BC000J7", mailmensaje__default.SelectMessage, true),
            new Cursor("BC000J8", mailmensaje__default.SelectMessageKey, true),
            new Cursor("BC000J9", mailmensaje__default.InsertMessage, false),
            new Cursor("BC000J10", mailmensaje__default.UpdateMessage, false),
            new Cursor("BC000J11", mailmensaje__default.DeleteMessage, false),
            new Cursor("BC000J12", mailmensaje__default.SelectMessage, true),
            new Cursor("BC000J13", mailmensaje__default.SelectAttachments + mailmensaje__default.AttachmentKey, true),
            new Cursor("BC000J14", mailmensaje__default.SelectAttachmentKey, true),
            new Cursor("BC000J15", mailmensaje__default.InsertAttachment, false),
            new Cursor("BC000J16", mailmensaje__default.UpdateAttachment, false),
            new Cursor("BC000J17", mailmensaje__default.UpdateAttachmentFile, false),
            new Cursor("BC000J18", mailmensaje__default.DeleteAttachment, false),
            new Cursor("BC000J19", mailmensaje__default.SelectAttachments + mailmensaje__default.MessageKey + " ORDER BY MailMensajeBodyAttachmentId", true),
            new Cursor("BC000J20", mailmensaje__default.SelectEmpresa, true)
         };
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
            // Position 7 is InsertMessage, whose MailMensajeRefInterna null flag is parms[10].
            case 7 :
               mailmensaje__default.SetParameters( stmt, parms, 10, -1) ;
               break;
            // Position 8 is UpdateMessage, with its flag at parms[9].
            case 8 :
               mailmensaje__default.SetParameters( stmt, parms, 9, -1) ;
               break;
            // Position 13 is InsertAttachment, and parms[3] is the file name.
            case 13 :
               mailmensaje__default.SetParameters( stmt, parms, -1, 3) ;
               break;
            // Position 15 is UpdateAttachmentFile, and parms[0] is the file name.
            case 15 :
               mailmensaje__default.SetParameters( stmt, parms, -1, 0) ;
               break;
            default :
               mailmensaje__default.SetParameters( stmt, parms, -1, -1) ;
               break;
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // These all select SelectAttachments; position 17 (BC000J19) gives one row per
            // attachment of the message.
            case 0 :
            case 1 :
            case 11 :
            case 17 :
               mailmensaje__default.GetAttachment( rslt, buf) ;
               break;
            // Full message rows. Position 4 (the Empresa check) and position 6 (the key select) go
            // to GetKeys.
            case 2 :
            case 3 :
            case 5 :
            case 10 :
               mailmensaje__default.GetMessage( rslt, buf) ;
               break;
            default :
               mailmensaje__default.GetKeys( rslt, buf) ;
               break;
         }
      }
   }
}
