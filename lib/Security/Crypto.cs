namespace AlneNo.SmartBatch.Security
{
   using System;
   using System.Globalization;
   using System.Security.Cryptography;
   using System.Text;
   using System.Xml;

   /// <summary>
   /// Encryption of the passwords that operations run with, and the reads of the licence file
   /// (an XML file whose root element carries the licence's attributes).
   /// </summary>
   public static class Crypto
   {
      // AES key and IV of this library, used for operation passwords only. The IV is fixed so
      // that the same password always gives the same text (a password and its confirmation
      // compare equal).
      private static readonly byte[] PasswordKey =
      {
         0x8F, 0x21, 0x47, 0xCB, 0x57, 0xB4, 0x1B, 0xF4, 0x48, 0xB0, 0x24, 0x1C, 0x61, 0x23, 0x6D, 0x64,
         0x9D, 0x41, 0x0A, 0xFE, 0xB4, 0x8B, 0x31, 0x8F, 0xDB, 0xE3, 0x7D, 0xDC, 0x67, 0x91, 0x72, 0x35
      };
      private static readonly byte[] PasswordIV =
      {
         0x0E, 0x67, 0xC2, 0xAB, 0x3B, 0x36, 0xE3, 0x74, 0x15, 0xB2, 0x50, 0xF7, 0xC2, 0xC9, 0xC9, 0xD8
      };

      /// <summary>
      /// text encrypted, as Base64.
      /// </summary>
      public static string Encrypt(string text)
      {
         using (Aes aes = Aes.Create())
         using (ICryptoTransform transform = aes.CreateEncryptor(PasswordKey, PasswordIV))
         {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(transform.TransformFinalBlock(plain, 0, plain.Length));
         }
      }

      /// <summary>
      /// The text that Encrypt turned into encrypted.
      /// </summary>
      public static string Decrypt(string encrypted)
      {
         using (Aes aes = Aes.Create())
         using (ICryptoTransform transform = aes.CreateDecryptor(PasswordKey, PasswordIV))
         {
            byte[] cipher = Convert.FromBase64String(encrypted);
            return Encoding.UTF8.GetString(transform.TransformFinalBlock(cipher, 0, cipher.Length));
         }
      }

      /// <summary>
      /// Whether the licence file carries the product's signature. The key that checks it is
      /// not part of this library, so no file is accepted.
      /// </summary>
      public static bool XmlSignatureVerify(string licenseFile)
      {
         return false;
      }

      /// <summary>
      /// The licence's attribute name; null when it has none.
      /// </summary>
      public static string GetAttribute(string licenseFile, string name)
      {
         XmlDocument doc = new XmlDocument();
         doc.Load(licenseFile);
         return doc.DocumentElement.GetAttributeNode(name)?.Value;
      }

      /// <summary>
      /// The licence's "ExpireDate" (yyyy-MM-dd).
      /// </summary>
      public static DateTime GetExpireDate(string licenseFile)
      {
         return DateTime.ParseExact(GetAttribute(licenseFile, "ExpireDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// The licence's "ComputerName": the computer it is for, or "*" for any.
      /// </summary>
      public static string GetComputerName(string licenseFile)
      {
         return GetAttribute(licenseFile, "ComputerName");
      }
   }
}
