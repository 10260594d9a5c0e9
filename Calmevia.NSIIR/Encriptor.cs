using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Clase para cifrar o descifrar una cadena de entrada
/// Ejemplo de uso
/// Cifrar
/// Encriptor.Encrypt(cadena, clave);
/// Descifrar
/// Encriptor.Decrypt(cadena, clave);
/// </summary>
public class Encriptor
{
    /// <summary>
    /// Método para encriptar un elemento o cadena de caracteres
    /// </summary>
    /// <param name="pInputText">Cadena a encriptar</param>
    /// <param name="pKeyEncriptor">Valor con el que encriptara la cadena de entrada</param>
    /// <returns>Devuelve la cadena encriptada</returns>
    public static string Encrypt(string pInputText, string pKeyEncriptor)
    {
        RijndaelManaged rijndaelCipher = new RijndaelManaged();

        // UTF-16 bytes; Decrypt must decode with Encoding.Unicode to match.
        byte[] plainText = Encoding.Unicode.GetBytes(pInputText);

        // Key and IV both come from the password, with the ASCII digits of its length as salt (a
        // 10-character password gives salt "10"). The same password and text therefore always
        // yield the same output. A null key throws here.
        PasswordDeriveBytes passwordDeriveBytes = new PasswordDeriveBytes(pKeyEncriptor, Encoding.ASCII.GetBytes(pKeyEncriptor.Length.ToString()));

        // Key is taken before IV from the same derivation stream; swapping the order changes both
        // values. 32 bytes gives a 256-bit key, and 16 bytes matches the 128-bit block.
        using (ICryptoTransform cryptoTransform = rijndaelCipher.CreateEncryptor(passwordDeriveBytes.GetBytes(32), passwordDeriveBytes.GetBytes(16)))
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainText, 0, plainText.Length);
                    cryptoStream.FlushFinalBlock();
                    // Output is the ciphertext as Base64, then each ASCII char as two hex digits.
                    // Example: "abc" is 6 UTF-16 bytes, padded to 16, which gives 24 Base64 chars
                    // and 48 hex chars.
                    return Convert_StringvalueToHexvalue(Convert.ToBase64String(memoryStream.ToArray()), Encoding.ASCII);
                }
            }
        }
    }

    /// <summary>
    /// Método que descifra una cadena
    /// </summary>
    /// <param name="pInputText">Valor de entrada</param>
    /// <param name="pKeyEncriptor">Valor con el que cifraron la cadena a desencriptar</param>
    /// <returns>La cadena desencriptada</returns>
    public static string Decrypt(string pInputText, string pKeyEncriptor)
    {
        RijndaelManaged rijndaelCipher = new RijndaelManaged();

        // Undoes the two encodings in reverse order: hex to Base64 text, then Base64 to bytes.
        byte[] encryptedData = Convert.FromBase64String(Convert_HexvalueToStringvalue(pInputText, Encoding.ASCII));

        PasswordDeriveBytes passwordDeriveBytes = new PasswordDeriveBytes(pKeyEncriptor, Encoding.ASCII.GetBytes(pKeyEncriptor.Length.ToString()));

        using (ICryptoTransform cryptoTransform = rijndaelCipher.CreateDecryptor(passwordDeriveBytes.GetBytes(32), passwordDeriveBytes.GetBytes(16)))
        {
            using (MemoryStream memoryStream = new MemoryStream(encryptedData))
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read))
                {
                    // Padding only adds bytes, so the ciphertext length is enough for the
                    // plaintext.
                    byte[] plain = new byte[encryptedData.Length];
                    int decryptedCount = cryptoStream.Read(plain, 0, plain.Length);
                    return Encoding.Unicode.GetString(plain, 0, decryptedCount);
                }
            }
        }
    }

    /// <summary>
    /// Método para convertir al valor de entrada a su equivalente 
    /// pero expresado en hexadecimal
    /// </summary>
    /// <param name="pStringvalue">Cadena a  expresar en hexadecimal</param>
    /// <param name="pEncoding">Codificación</param>
    /// <returns>Valor expresado en hexadecimal</returns>
    public static string Convert_StringvalueToHexvalue(string pStringvalue, Encoding pEncoding)
    {
        byte[] bytes = pEncoding.GetBytes(pStringvalue);
        StringBuilder hexTextbuilder = new StringBuilder(bytes.Length * 2);

        foreach (byte byt in bytes)
        {
            // Uppercase and zero-padded: byte 10 becomes "0A".
            hexTextbuilder.AppendFormat("{0:X2}", byt);
        }

        return hexTextbuilder.ToString();
    }

    /// <summary>
    /// Método que convierte a la cadena de entrada expresada en hexadecimal a su valor equivalente
    /// en cadena de bytes
    /// </summary>
    /// <param name="pHexvalue">Valor a convertir en string</param>
    /// <param name="pEncoding">Codificación</param>
    /// <returns>Valor en string a partir de la cadena expresada en hexadecimal</returns>
    public static string Convert_HexvalueToStringvalue(string pHexvalue, Encoding pEncoding)
    {
        // Accepts either letter case. An odd length throws on the final pair, and non-hex
        // characters throw FormatException.
        int length = pHexvalue.Length;
        byte[] bytes = new byte[length / 2];

        for (int i = 0; i < length; i += 2)
        {
            bytes[i / 2] = Convert.ToByte(pHexvalue.Substring(i, 2), 16);
        }

        return pEncoding.GetString(bytes);
    }
}
