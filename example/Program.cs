/*
 * Encrypts the UTF-8 bytes of a command-line message, one number per byte, with the key set in
 * Encryption's static fields, then prints the ciphertext and the decrypted text.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Text;
using OpenKey.BackEnd;

// dotnet run --project example -- P Q B MESSAGE
BigInteger p = BigInteger.Parse(args[0]), q = BigInteger.Parse(args[1]);
if (!Algorithm.IsPrime(p) || !Algorithm.IsPrime(q))
{
    Console.Error.WriteLine("p and q must be prime");
    return 1;
}

Encryption.p = p;
Encryption.q = q;
Encryption.b = BigInteger.Parse(args[2]);
Encryption.plaintext = Encoding.UTF8.GetBytes(args[3]).Select(x => new BigInteger(x)).ToArray();
Encryption.Encrypt();
Console.WriteLine(OpenKey.BackEnd.Convert.BigIntegersToString(Encryption.ciphertext));

// Decrypt reads plaintext and writes ciphertext, so the encrypted numbers are fed back in.
Encryption.plaintext = Encryption.ciphertext;
Encryption.Decrypt();
Console.WriteLine(Encoding.UTF8.GetString(Encryption.ciphertext.Select(x => (byte)x).ToArray()));
return 0;
