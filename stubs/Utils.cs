// Stand-in for the GeneXus .NET runtime (not the real product): string, number and file
// helpers, message lists, collections, encryption and class loading that MailMensaje calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using GeneXus.Application;

namespace GeneXus.Utils
{
   /// <summary>
   /// Imitates runtime helpers with plain .NET. Trimming, length and comparison ignore trailing
   /// blanks. Numbers are formatted in the invariant culture, and the decimal point and thousands
   /// separator are swapped in afterwards. Message lists and collections are numbered from 1 and
   /// serialized with JavaScriptSerializer. Text is encrypted with AES under a key written as hex
   /// digits. Classes are found by name in the loaded assemblies and then in the bin folder's
   /// assemblies. GxFile changes a file's extension by renaming the file.
   /// </summary>
   public static class StringUtil
   {
      public static string LTrim( string s ) { return (s ?? "").TrimStart(' '); }
      public static string RTrim( string s ) { return (s ?? "").TrimEnd(' '); }
      public static string Trim( string s ) { return (s ?? "").Trim(' '); }
      public static int Len( string s ) { return RTrim(s).Length; }

      public static string Left( string s, int n ) { return s.Substring(0, Math.Max(0, Math.Min(n, s.Length))); }
      public static string Right( string s, int n ) { return s.Substring(s.Length - Math.Max(0, Math.Min(n, s.Length))); }

      /* Compares as GeneXus character attributes do: trailing blanks do not count. */
      public static int StrCmp( string a, string b )
      {
         return String.CompareOrdinal(RTrim(a), RTrim(b));
      }

      public static string NToC( decimal value, int length, int decimals, string decimalPoint, string thousandSep )
      {
         string text = Math.Round(value, decimals).ToString((String.IsNullOrEmpty(thousandSep) ? "F" : "N") + decimals, CultureInfo.InvariantCulture);
         text = text.Replace(",", "\u0001").Replace(".", decimalPoint).Replace("\u0001", thousandSep);
         return text.PadLeft(length);
      }

      public static string Str( decimal value, int length, int decimals )
      {
         return NToC(value, length, decimals, ".", "");
      }

      public static string LTrimStr( decimal value, int length, int decimals )
      {
         return LTrim(Str(value, length, decimals));
      }

      public static string PadL( string s, int length, string pad )
      {
         return s.PadLeft(length, pad[0]);
      }

      public static string BoolToStr( bool value ) { return value ? "true" : "false"; }

      public static bool StrToBool( string s )
      {
         s = Trim(s).ToLowerInvariant();
         return s == "true" || s == "1";
      }
   }

   public static class NumberUtil
   {
      public static decimal Val( string s, string decimalPoint )
      {
         decimal n;
         return Decimal.TryParse((s ?? "").Trim().Replace(decimalPoint, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out n) ? n : 0;
      }
   }

   public static class GXUtil
   {
      /* The text as it may stand between double quotes in JavaScript source. */
      public static string EncodeJSConstant( string s )
      {
         return new JavaScriptSerializer().Serialize(s ?? "").Trim('"');
      }
   }

   public static class FileUtil
   {
      public static string GetFileType( string path ) { return Path.GetExtension(path ?? "").TrimStart('.'); }
      public static string GetFileName( string path ) { return Path.GetFileNameWithoutExtension(path ?? ""); }
   }

   public class msglist
   {
      public class Item
      {
         public string id;
         public string text;
         public int type;
         public string att;
      }

      public readonly List<Item> Items = new List<Item>();
      public int DisplayMode { get; set; }

      public void addItem( string text, string id, int type, string att )
      {
         Items.Add(new Item { id = id, text = text, type = type, att = att });
      }

      public void addItem( string text, int type, string att )
      {
         addItem(text, "", type, att);
      }

      public void removeAllItems( ) { Items.Clear(); }
      public int ItemCount { get { return Items.Count; } }
      public string getItemText( int i ) { return Items[i - 1].text; }

      public string ToJavascriptSource( )
      {
         return new JavaScriptSerializer().Serialize(Items);
      }
   }

   public class GxUnknownObjectCollection
   {
      readonly List<object> items = new List<object>();

      public void Add( object item ) { items.Add(item); }
      public int Count { get { return items.Count; } }
      public object Item( int i ) { return items[i - 1]; }

      public string ToJSonString( )
      {
         return new JavaScriptSerializer().Serialize(items);
      }
   }

   /* The data of a business component; its levels are GXBCLevelCollection of grid items. */
   public class GxSilentTrnSdt
   {
      protected IGxContext context;

      public GxSilentTrnSdt( IGxContext context )
      {
         this.context = context;
      }
   }

   public interface IGxSilentTrn
   {
   }

   public interface IGxSilentTrnGridItem
   {
      string gxTpr_Mode { get; set; }
      short gxTpr_Modified { get; set; }
   }

   public class GxContentInfo
   {
   }

   /* The lines of a business component level, numbered from 1. An added line is new
      (mode INS, modified) until its business component says otherwise. */
   public class GXBCLevelCollection<T> where T : IGxSilentTrnGridItem
   {
      readonly List<T> items = new List<T>();

      public void Add( T item, int idx )
      {
         item.gxTpr_Mode = "INS";
         item.gxTpr_Modified = 1;
         if (idx <= 0 || idx > items.Count)
            items.Add(item);
         else
            items.Insert(idx - 1, item);
      }

      public T Item( int i ) { return items[i - 1]; }
      public int Count { get { return items.Count; } }
      public void ClearCollection( ) { items.Clear(); }
      public void RemoveElement( int i ) { items.RemoveAt(i - 1); }
   }
}

namespace GeneXus.Encryption
{
   /* AES (the framework's) with a 128-bit key written as 32 hex digits; text in Base64. */
   public static class Crypto
   {
      static readonly string serverKey = GetEncryptionKey();

      public static string GetEncryptionKey( )
      {
         byte[] key = new byte[16];
         using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(key);
         return String.Concat(key.Select(b => b.ToString("x2")));
      }

      public static string GetServerKey( ) { return serverKey; }

      static ICryptoTransform Transform( string key, bool encrypt )
      {
         byte[] k = Enumerable.Range(0, 16).Select(i => Convert.ToByte(key.Substring(2 * i, 2), 16)).ToArray();
         using (Aes aes = Aes.Create())
            return encrypt ? aes.CreateEncryptor(k, new byte[16]) : aes.CreateDecryptor(k, new byte[16]);
      }

      public static string Encrypt64( string text, string key )
      {
         byte[] data = Encoding.UTF8.GetBytes(text);
         using (ICryptoTransform t = Transform(key, true))
            return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
      }

      /* Text that is not Base64 or was not encrypted with this key decrypts to "". */
      public static string Decrypt64( string text, string key )
      {
         try
         {
            byte[] data = Convert.FromBase64String(text);
            using (ICryptoTransform t = Transform(key, false))
               return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
         }
         catch (Exception e) when (e is FormatException || e is CryptographicException || e is ArgumentException)
         {
            return "";
         }
      }
   }
}

namespace GeneXus.Metadata
{
   public static class ClassLoader
   {
      /* The class by its full name, from the loaded assemblies or those in the site's bin folder. */
      public static Type FindType( string className )
      {
         foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
         {
            Type t = a.GetType(className, false, true);
            if (t != null)
               return t;
         }
         string bin = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
         foreach (string dll in Directory.GetFiles(bin.Split(';')[0], "*.dll"))
         {
            Type t = Assembly.LoadFrom(dll).GetType(className, false, true);
            if (t != null)
               return t;
         }
         return null;
      }

      public static object GetInstance( string assemblyName, string className, object[] args )
      {
         Type t = FindType(className);
         if (t == null)
            throw new TypeLoadException(className + " (" + assemblyName + ")");
         return Activator.CreateInstance(t, args);
      }
   }
}

namespace GeneXus.Procedure
{
   public class GXProcedure
   {
      protected IGxContext context;
   }
}

/* A file on the server, named relative to a base folder. */
public class GxFile
{
   readonly string baseDirectory;
   string source = "";

   public GxFile( string baseDirectory )
   {
      this.baseDirectory = baseDirectory;
   }

   public int ErrCode { get; private set; }

   public string Source
   {
      get { return source; }
      set { source = value ?? ""; ErrCode = 0; }
   }

   public string GetAbsoluteName( ) { return Path.GetFullPath(Path.Combine(baseDirectory, source)); }
   public bool HasExtension( ) { return Path.HasExtension(source); }
   public string GetExtension( ) { return Path.GetExtension(source).TrimStart('.'); }

   /* Renames the file so that it ends in the extension. */
   public void SetExtension( string extension )
   {
      if (String.IsNullOrEmpty(extension) || String.Equals(GetExtension(), extension, StringComparison.OrdinalIgnoreCase))
         return;
      string from = GetAbsoluteName();
      string to = Path.ChangeExtension(from, extension);
      try
      {
         if (!File.Exists(to))
            File.Move(from, to);
         source = to;
      }
      catch (IOException)
      {
         ErrCode = 1;
      }
   }
}
