/*
 * Reads who is signed in and uses that for two procedures. loadcontext parses the XML kept under
 * the session key "Context" into an SdtContext. isauthorized runs loadcontext and grants access
 * when the company id is not 0, whatever program name it is given. prcgetnextmailmensajeid reads
 * the company's highest MailMensajeId through its one cursor and adds one.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;

namespace GeneXus.Programs
{
   /* The signed-in context, from the web session (key "Context"). */
   public class loadcontext : GXProcedure
   {
      public loadcontext( IGxContext context )
      {
         this.context = context;
      }

      public void execute( out SdtContext aP0_Context )
      {
         AV8Context = new SdtContext(context);
         AV8Context.FromXml(context.GetSession().Get("Context"), "");
         aP0_Context = AV8Context;
      }

      public SdtContext executeUdp( )
      {
         // Goes through execute so that a caller can take the context as a return value.
         execute(out aP0_Context);
         return aP0_Context ;
      }

      private SdtContext AV8Context ;
      private SdtContext aP0_Context ;
   }

   /* Whether the user may use the program: a context is signed in (it has a company). */
   public class isauthorized : GXProcedure
   {
      public isauthorized( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_PgmName ,
                           out bool aP1_IsAuthorized )
      {
         new loadcontext(context ).execute( out  AV8Context) ;
         // A company id of 0 counts as nobody signed in.
         aP1_IsAuthorized = ( AV8Context.gxTpr_Empresaid != 0 );
      }

      private SdtContext AV8Context ;
   }

   /* The next MailMensajeId of a company: one more than its highest, 1 when it has none. */
   public class prcgetnextmailmensajeid : GXProcedure
   {
      public prcgetnextmailmensajeid( IGxContext context )
      {
         this.context = context;
         // Cursor 0 writes its row into the buffer array given here.
         pr_default = new DataStoreProvider(context, new prcgetnextmailmensajeid__default(),
            new Object[][] {
                new Object[] {
               P000J2_A282MailMensajeId
               }
            }
         );
      }

      public void execute( long aP0_EmpresaId ,
                           out long aP1_MailMensajeId )
      {
         /* Using cursor P000J2 */
         pr_default.execute(0, new Object[] {aP0_EmpresaId});
         // Status 101 is taken as no row, which leaves 1 as the company's first id.
         aP1_MailMensajeId = 1;
         if ( (pr_default.getStatus(0) != 101) )
         {
            // With ids 1, 4 and 9, the DESC LIMIT 1 cursor reads 9, which gives 10.
            aP1_MailMensajeId = (long)(P000J2_A282MailMensajeId[0]+1);
         }
         pr_default.close(0);
      }

      private IDataStoreProvider pr_default ;
      private long[] P000J2_A282MailMensajeId = new long[1] ;
   }

   public class prcgetnextmailmensajeid__default : IDataStoreHelper
   {
      public Cursor[] getCursors( )
      {
         return new Cursor[] {
            new Cursor("P000J2", "SELECT MailMensajeId FROM MailMensaje WHERE EmpresaId = @p1 ORDER BY MailMensajeId DESC LIMIT 1", true)
         };
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // The one parameter, the company id, binds as @p1.
         mailmensaje__default.SetParameters( stmt, parms, -1, -1) ;
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // The one column lands in P000J2_A282MailMensajeId[0].
         mailmensaje__default.GetKeys( rslt, buf) ;
      }
   }
}
