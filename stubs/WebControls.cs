// Stand-in for the GeneXus .NET runtime (not the real product): the form's combo box, check
// box and grid. A grid is sent to the browser as JSON (ToJavascriptSource), which the client
// script gxgral.js draws: columns, and per row its cells and hidden fields.
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using GeneXus.Application;
using GeneXus.Http;

namespace GeneXus.WebControls
{
   public class GXCombobox
   {
      public GXCombobox( )
      {
         Items = new GxKeyValueList();
         Enabled = 1;
      }

      public string Name { get; set; }
      public string WebTags { get; set; }
      public int Enabled { get; set; }
      public GxKeyValueList Items { get; private set; }
      public int ItemCount { get { return Items.Items.Count; } }

      public void addItem( string value, string text, int idx )
      {
         Items.addItem(value, text, idx);
      }

      /* The value when it is one of the items, else the first item's. */
      public string getValidValue( string value )
      {
         foreach (KeyValuePair<string, string> item in Items.Items)
            if (item.Key == value)
               return value;
         return Items.Items[0].Key;
      }
   }

   public class GXCheckbox
   {
      public GXCheckbox( )
      {
         Enabled = 1;
      }

      public string Name { get; set; }
      public string WebTags { get; set; }
      public string Caption { get; set; }
      public string CheckedValue { get; set; }
      public int Enabled { get; set; }
   }

   public class GXWebColumn
   {
      public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

      public void AddObjectProperty( string name, object value )
      {
         Properties[name] = value;
      }
   }

   /* A row: per cell its kind ("edit" or "blob") and properties, and the row's hidden fields. */
   public class GXWebRow
   {
      public readonly List<Dictionary<string, object>> Cells = new List<Dictionary<string, object>>();
      public readonly Dictionary<string, string> Hidden = new Dictionary<string, string>();

      public static GXWebRow GetNew( IGxContext context )
      {
         return new GXWebRow();
      }

      /* props as the generated code passes them: [0] control name, [1] value; an edit's
         [2] shown text and [15] enabled; a blob's [2] address, [3] content type, [8] enabled
         and, third from last, its event attributes. */
      public void AddColumnProperties( string type, int count, bool ajax, object[] props )
      {
         bool blob = type == "blob";
         Cells.Add(new Dictionary<string, object> {
            {"type", type}, {"name", props[0]}, {"value", props[1]}, {"text", blob ? "" : props[2]},
            {"url", blob ? props[2] : ""}, {"contentType", blob ? props[3] : ""},
            {"enabled", Convert.ToInt32(props[blob ? 8 : 15])}, {"events", blob ? props[props.Length - 3] : ""}});
      }
   }

   public class GXWebGrid
   {
      readonly List<GXWebColumn> columns = new List<GXWebColumn>();
      readonly List<GXWebRow> rows = new List<GXWebRow>();
      readonly Dictionary<string, object> properties = new Dictionary<string, object>();

      public GXWebGrid( IGxContext context )
      {
      }

      public void AddObjectProperty( string name, object value )
      {
         properties[name] = value;
      }

      public void AddColumnProperties( GXWebColumn column )
      {
         columns.Add(column);
      }

      public void AddRow( GXWebRow row )
      {
         rows.Add(row);
      }

      public string ToJavascriptSource( )
      {
         List<object> columnList = new List<object>();
         foreach (GXWebColumn c in columns) columnList.Add(c.Properties);
         List<object> rowList = new List<object>();
         foreach (GXWebRow r in rows) rowList.Add(new Dictionary<string, object> {{"Cells", r.Cells}, {"Hidden", r.Hidden}});
         Dictionary<string, object> grid = new Dictionary<string, object>(properties);
         grid["Columns"] = columnList;
         grid["Rows"] = rowList;
         return new JavaScriptSerializer().Serialize(grid);
      }
   }
}
