// Part of the stand-in for pdftron.SDF.SecurityHandler (the pdftron PDF library is not served): tells whether a
// password is the owner password of the standard security handler, by the algorithms of the PDF specification
// (ISO 32000, 7.6.3.3-7.6.3.4 for revisions 2-4, 7.6.4.3 for revisions 5 and 6). PdfPig opens a file with either
// password but does not say which one it was.
namespace pdftron.SDF
{
  using System;
  using System.Linq;
  using System.Security.Cryptography;
  using System.Text;

  internal static class StandardSecurity
  {
    private static readonly byte[] Padding =
    {
      0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
      0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A
    };

    public static bool IsOwnerPassword(Obj encrypt, Obj trailer, string password)
    {
      try
      {
        int revision = (int)(encrypt.FindObj("R")?.Number ?? 0);
        byte[] o = encrypt.FindObj("O")?.RawBytes;
        byte[] u = encrypt.FindObj("U")?.RawBytes;
        if (o == null || u == null)
          return false;

        if (revision >= 5)
        {
          var pw = Encoding.UTF8.GetBytes(password ?? string.Empty).Take(127).ToArray();
          var salt = o.Skip(32).Take(8).ToArray();
          var hash = revision == 5 ? Sha(256, Concat(pw, salt, u.Take(48).ToArray())) : Hash2B(pw, salt, u.Take(48).ToArray());
          return hash.Take(32).SequenceEqual(o.Take(32));
        }

        if (revision < 2)
          return false;

        int length = revision == 2 ? 5 : (int)(encrypt.FindObj("Length")?.Number ?? 40) / 8;
        byte[] id0 = trailer?.FindObj("ID") is Obj ids && ids.Count > 0 ? ids[0].RawBytes : new byte[0];
        long p = (long)(encrypt.FindObj("P")?.Number ?? 0);
        var encryptMetadata = encrypt.FindObj("EncryptMetadata");
        bool metadataEncrypted = encryptMetadata == null || encryptMetadata.ObjKind != Obj.Kind.Bool || encryptMetadata.Bool;

        // Algorithm 7: the owner key decrypts /O to the padded user password, which must then pass algorithm 6.
        using (var md5 = MD5.Create())
        {
          byte[] hash = md5.ComputeHash(Pad(password));
          if (revision >= 3)
            for (int i = 0; i < 50; i++)
              hash = md5.ComputeHash(hash, 0, length);
          byte[] key = hash.Take(length).ToArray();

          byte[] userPassword = o.Take(32).ToArray();
          if (revision == 2)
            userPassword = Rc4(key, userPassword);
          else
            for (int i = 19; i >= 0; i--)
              userPassword = Rc4(key.Select(b => (byte)(b ^ i)).ToArray(), userPassword);

          return IsUserPassword(userPassword, o, u, p, id0, revision, length, metadataEncrypted);
        }
      }
      catch (Exception)
      {
        return false;
      }
    }

    // Algorithm 6 with the key of algorithm 2 and the /U value of algorithm 4 (revision 2) or 5 (revision 3 and 4).
    private static bool IsUserPassword(byte[] paddedPassword, byte[] o, byte[] u, long p, byte[] id0, int revision, int length, bool metadataEncrypted)
    {
      using (var md5 = MD5.Create())
      {
        var input = Concat(paddedPassword.Take(32).ToArray(), o.Take(32).ToArray(),
          new[] { (byte)p, (byte)(p >> 8), (byte)(p >> 16), (byte)(p >> 24) }, id0,
          revision >= 4 && !metadataEncrypted ? new byte[] { 0xFF, 0xFF, 0xFF, 0xFF } : new byte[0]);
        byte[] hash = md5.ComputeHash(input);
        if (revision >= 3)
          for (int i = 0; i < 50; i++)
            hash = md5.ComputeHash(hash, 0, length);
        byte[] key = hash.Take(length).ToArray();

        if (revision == 2)
          return Rc4(key, Padding).SequenceEqual(u.Take(32));

        byte[] value = Rc4(key, md5.ComputeHash(Concat(Padding, id0)));
        for (int i = 1; i <= 19; i++)
          value = Rc4(key.Select(b => (byte)(b ^ i)).ToArray(), value);
        return value.Take(16).SequenceEqual(u.Take(16));
      }
    }

    private static byte[] Pad(string password)
    {
      var bytes = Encoding.GetEncoding(28591).GetBytes(password ?? string.Empty).Take(32).ToArray();
      return Concat(bytes, Padding.Take(32 - bytes.Length).ToArray());
    }

    private static byte[] Hash2B(byte[] password, byte[] salt, byte[] userKey)
    {
      byte[] k = Sha(256, Concat(password, salt, userKey));
      byte[] e;
      int round = 0;
      do
      {
        var k1 = Enumerable.Repeat(Concat(password, k, userKey), 64).SelectMany(b => b).ToArray();
        using (var aes = Aes.Create())
        {
          aes.Mode = CipherMode.CBC;
          aes.Padding = PaddingMode.None;
          aes.Key = k.Take(16).ToArray();
          aes.IV = k.Skip(16).Take(16).ToArray();
          using (var encryptor = aes.CreateEncryptor())
            e = encryptor.TransformFinalBlock(k1, 0, k1.Length);
        }
        int mod = e.Take(16).Sum(b => b) % 3;
        k = Sha(mod == 0 ? 256 : mod == 1 ? 384 : 512, e);
        round++;
      }
      while (round < 64 || e[e.Length - 1] > round - 32);
      return k.Take(32).ToArray();
    }

    private static byte[] Sha(int bits, byte[] data)
    {
      using (HashAlgorithm sha = bits == 256 ? SHA256.Create() : bits == 384 ? (HashAlgorithm)SHA384.Create() : SHA512.Create())
        return sha.ComputeHash(data);
    }

    private static byte[] Rc4(byte[] key, byte[] data)
    {
      var s = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
      for (int i = 0, j = 0; i < 256; i++)
      {
        j = (j + s[i] + key[i % key.Length]) & 0xFF;
        var t = s[i]; s[i] = s[j]; s[j] = t;
      }
      var result = new byte[data.Length];
      for (int n = 0, i = 0, j = 0; n < data.Length; n++)
      {
        i = (i + 1) & 0xFF;
        j = (j + s[i]) & 0xFF;
        var t = s[i]; s[i] = s[j]; s[j] = t;
        result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 0xFF]);
      }
      return result;
    }

    private static byte[] Concat(params byte[][] parts)
    {
      return parts.SelectMany(part => part).ToArray();
    }
  }
}
