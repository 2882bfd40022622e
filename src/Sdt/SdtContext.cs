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
         string sValue = ElementText( sXML, "EmpresaId") ;
         gxTpr_Empresaid = (long)(NumberUtil.Val( sValue, "."));
         return sValue != null ;
      }

      /* The text of an element under the root; null when there is no XML. */
      internal static string ElementText( string sXML ,
                                          string sElement )
      {
         if ( String.IsNullOrEmpty( sXML) )
         {
            return null ;
         }
         XmlDocument doc = new XmlDocument();
         doc.LoadXml( sXML);
         return doc.DocumentElement[sElement]?.InnerText ?? "" ;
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
         string sValue = SdtContext.ElementText( sXML, "CallerOnDelete") ;
         gxTpr_Callerondelete = StringUtil.StrToBool( sValue);
         return sValue != null ;
      }
   }
}
