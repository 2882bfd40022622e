using System;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   /* Who is signed in, as kept in the web session: <Context><EmpresaId>…</EmpresaId></Context>. */
   public class SdtContext
   {
      public SdtContext( IGxContext context )
      {
      }

      public long gxTpr_Empresaid { get; set; }

      public bool FromXml( string sXML ,
                           string sName )
      {
         if ( String.IsNullOrEmpty( sXML) )
         {
            return false ;
         }
         XmlDocument doc = new XmlDocument();
         doc.LoadXml( sXML);
         gxTpr_Empresaid = (long)(NumberUtil.Val( doc.DocumentElement["EmpresaId"]?.InnerText, "."));
         return true ;
      }
   }

   /* How the transaction was called, as its caller keeps it in the web session:
      <TransactionContext><CallerOnDelete>true</CallerOnDelete></TransactionContext>. */
   public class SdtTransactionContext
   {
      public SdtTransactionContext( IGxContext context )
      {
      }

      public bool gxTpr_Callerondelete { get; set; }

      public bool FromXml( string sXML ,
                           string sName )
      {
         if ( String.IsNullOrEmpty( sXML) )
         {
            return false ;
         }
         XmlDocument doc = new XmlDocument();
         doc.LoadXml( sXML);
         gxTpr_Callerondelete = StringUtil.StrToBool( doc.DocumentElement["CallerOnDelete"]?.InnerText);
         return true ;
      }
   }
}
