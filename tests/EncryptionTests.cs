using System.Linq;
using System.Numerics;
using OpenKey.BackEnd;
using Xunit;

namespace OpenKey.BackEnd.Tests
{
    // Encryption keeps its state in static fields, so all its tests stay in this one class,
    // which xunit runs one test at a time.
    public class EncryptionTests
    {
        private static void SetKey(int p, int q, int b, BigInteger[] plaintext)
        {
            Encryption.p = p;
            Encryption.q = q;
            Encryption.b = b;
            Encryption.plaintext = plaintext;
        }

        [Fact]
        public void EncryptGivesMTimesMPlusBModN()
        {
            // N = 77: 2*5 = 10, 10*13 = 130 = 53, 72*75 = 5400 = 10 (mod 77).
            SetKey(7, 11, 3, new BigInteger[] { 2, 10, 72 });
            Encryption.Encrypt();
            Assert.Equal(new BigInteger[] { 10, 53, 10 }, Encryption.ciphertext);
        }

        [Fact]
        public void DecryptRecoversEveryByte()
        {
            BigInteger[] bytes = Enumerable.Range(0, 256).Select(x => new BigInteger(x)).ToArray();
            SetKey(1019, 1031, 77, bytes);
            Encryption.Encrypt();
            Encryption.plaintext = Encryption.ciphertext;
            Encryption.Decrypt();
            Assert.Equal(bytes, Encryption.ciphertext);
        }

        [Fact]
        public void DecryptGivesZeroWhenNoRootIsUnder256()
        {
            // 26411 encrypts 1000; its four roots are 1000, 264921, 785591 and 1049512.
            SetKey(1019, 1031, 77, new BigInteger[] { 26411 });
            Encryption.Decrypt();
            Assert.Equal(new BigInteger[] { 0 }, Encryption.ciphertext);
        }
    }
}
