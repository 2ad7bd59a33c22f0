using System.Numerics;

namespace OpenKey.BackEnd
{
    public static class Encryption
    {
        public static BigInteger p, q, b;
        public static BigInteger[] plaintext, ciphertext;

        /// <summary>
        /// Reads p, q, b and plaintext from the static fields and overwrites ciphertext.
        /// </summary>
        public static void Encrypt()
        {
            BigInteger N = p * q;
            ciphertext = new BigInteger[plaintext.Length];

            for (int i = 0; i < plaintext.Length; ++i)
            {
                BigInteger m = plaintext[i];

                // Каждый символ шифруется: e_i = (m_i * (m_i + b)) mod N
                ciphertext[i] = m * (m + b) % N;
            }
        }
        /// <summary>
        /// Reads the encrypted values from plaintext and writes recovered bytes into ciphertext.
        /// </summary>
        public static void Decrypt()
        {
            BigInteger N = p * q;
            ciphertext = new BigInteger[plaintext.Length];
            for (int i = 0; i < plaintext.Length; ++i)
            {
                BigInteger E = plaintext[i];

                // Вычисляем дискриминант D = b^2 + 4 * m (mod N)
                BigInteger D = (b * b + 4 * E) % N;

                // rootP = D^((p + 1) / 4) (mod p) и rootQ = D^((q + 1) / 4) (mod q)
                BigInteger rootP = Algorithm.FastPow(D, (p + 1) / 4, p);
                BigInteger rootQ = Algorithm.FastPow(D, (q + 1) / 4, q);

                // (u * p) + (v * q) = gcd(p, q)
                (BigInteger u, BigInteger v) = Algorithm.ExtendedEuclidean(p, q);

                // Четыре квадратных корня из D по модулю N
                BigInteger[] C = new BigInteger[4];
                // CRT combination: u*p is 1 mod q and 0 mod p, so C[0] is rootQ mod q and rootP mod p.
                C[0] = (u * p * rootQ + v * q * rootP) % N;
                if (C[0] < 0)
                {
                    C[0] += N;
                }
                C[1] = N - C[0];
                C[2] = (u * p * rootQ - v * q * rootP) % N;
                if (C[2] < 0)
                {
                    C[2] += N;
                }
                C[3] = N - C[2];

                // Вычисляем m = (x - b) / 2
                BigInteger[] M = new BigInteger[4];
                for (int j = 0; j < 4; ++j)
                {
                    // Adding N when C - b is odd makes the sum even, so halving is exact modulo
                    // odd N.
                    M[j] = ((C[j] - b) + ((C[j] - b) % 2 == 0 ? 0 : N)) / 2 % N;
                    if (M[j] < 0)
                    {
                        M[j] += N;
                    }
                    // The first root under 256 is taken as the byte; if none qualifies,
                    // ciphertext[i] stays 0.
                    if (M[j] < 256)
                    {
                        ciphertext[i] = M[j];
                        break;
                    }
                }
            }
        }
    }
}
