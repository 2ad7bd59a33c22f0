/*
 * Miller–Rabin primality testing with its modular helpers: IsPrime runs 20 random-base rounds,
 * each exponentiating through FastPow, while ExtendedEuclidean separately returns Bézout
 * coefficients for two numbers.
 */
using System;
using System.Numerics;

namespace OpenKey.BackEnd
{
    public static class Algorithm
    {
        public static bool IsPrime(BigInteger n)
        {
            if (n <= 1) return false;
            if (n == 2 || n == 3) return true;
            if (n % 2 == 0) return false;

            int s = 0;
            // Writes n - 1 as 2^s * r with r odd; for n = 13, 12 = 2^2 * 3 gives s = 2 and r = 3.
            BigInteger r = n - 1;
            while (r % 2 == 0)
            {
                s += 1;
                r /= 2;
            }

            Random rand = new Random();
            for (int i = 0; i < 20; i++)
            {
                int temp;
                BigInteger a = rand.Next(2, int.TryParse(n.ToString(), out temp) ? temp - 2 : 998); // Cлучайное число от 2 до n-2
                BigInteger x = FastPow(a, r, n);
                // The round passes if a^r is 1 or n - 1; otherwise at most s - 1 squarings must
                // reach n - 1, and reaching 1 first proves n composite.
                if (x != 1 && x != n - 1)
                {
                    for (int j = 0; j < s - 1; j++)
                    {
                        x = x * x % n;
                        if (x == 1) return false;
                        if (x == n - 1)
                        {
                            break;
                        }
                    }
                    if (x != n - 1) return false;
                }
            }
            return true;
        }

        public static BigInteger FastPow(BigInteger a, BigInteger z, BigInteger n)
        {
            BigInteger res = 1;
            // Square-and-multiply: while the exponent is even it halves and a squares, and each
            // odd step moves a into res; 3^5 mod 7 yields 5.
            while (z != 0)
            {
                while (z % 2 == 0)
                {
                    z /= 2;
                    a = a * a % n;
                }

                z -= 1;
                res = res * a % n;
            }
            return res;
        }

        public static (BigInteger x, BigInteger y) ExtendedEuclidean(BigInteger a, BigInteger b)
        {
            BigInteger ra = a, rb = b, x0 = 1, y0 = 0, x1 = 0, y1 = 1;

            // Stops once the remainder is 1, giving a*x + b*y = 1 for coprime inputs.
            while (rb > 1)
            {
                (BigInteger q, BigInteger r) = (ra / rb, ra % rb);

                BigInteger x = x0 - q * x1;
                BigInteger y = y0 - q * y1;

                ra = rb;
                rb = r;
                x0 = x1;
                x1 = x;
                y0 = y1;
                y1 = y;
            }

            return (x1, y1);
        }
    }
}
