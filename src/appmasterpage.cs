/*
 * Renders the frame around a data area. master_styles writes the inline style sheet.
 * RenderHtmlContent writes a header holding the data area's program description, then the data
 * area's content, then its messages, all inside the content div.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;

namespace GeneXus.Programs
{
   /* The application's page frame: a title bar over the data area, and the data area's messages. */
   public class appmasterpage : GXMasterPage
   {
      public appmasterpage( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void master_styles( )
      {
         context.WriteHtmlTextNl( "<style type=\"text/css\">body{font-family:Verdana,Arial,sans-serif;font-size:12px;margin:0}.MasterHeader{background:#1f4e79;color:#fff;font-size:16px;padding:8px 12px}.MasterContent{padding:8px 12px}.TextBlock{font-weight:bold}.ErrorViewer{margin:8px 0}.gx-error-message{color:#c00}.gx-warning-message{color:#06c}.Grid table{border-collapse:collapse}.Grid td,.Grid th{border:1px solid #bbb;padding:2px 4px}.ImageTop{cursor:pointer;margin-right:6px}.ImageTopDisabled{opacity:.4;margin-right:6px}.ReadonlyAttribute{background:#eee}</style>") ;
      }

      public override void RenderHtmlContent( )
      {
         // HtmlEncode keeps any markup in the description from being rendered as HTML.
         context.WriteHtmlTextNl( "<div class=\"MasterHeader\">"+System.Web.HttpUtility.HtmlEncode( DataArea.GetPgmdesc( ))+"</div>") ;
         context.WriteHtmlText( "<div class=\"MasterContent\">") ;
         DataArea.RenderHtmlContent( ) ;
         RenderMessages( ) ;
         context.WriteHtmlTextNl( "</div>") ;
      }
   }
}
