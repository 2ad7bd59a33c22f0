/*
 * Checks the primality test (including a Carmichael number and a prime above int range), modular
 * powers, and that the extended Euclidean coefficients satisfy a*x + b*y = 1 in both argument
 * orders.
 */
using System.Numerics;
using OpenKey.BackEnd;
using Xunit;

namespace OpenKey.BackEnd.Tests
{
    public class AlgorithmTests
    {
        [Fact]
        public void IsPrimeAcceptsAPrime()
        {
            Assert.True(Algorithm.IsPrime(1019));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(1020)]
        [InlineData(561)] // Carmichael number
        [InlineData(1027)] // 13 * 79: n - 1 = 2 * 513, caught by the last check
        public void IsPrimeRejectsNonPrimes(int n)
        {
            Assert.False(Algorithm.IsPrime(n));
        }

        [Fact]
        public void IsPrimeAcceptsAPrimeBeyondIntRange()
        {
            // 2147483659 is above int.MaxValue, 2147483647.
            Assert.True(Algorithm.IsPrime(2147483659));
        }

        /// <summary>
        /// 3^5 = 243 = 34*7 + 5, and a zero exponent gives 1.
        /// </summary>
        [Theory]
        [InlineData(3, 5, 7, 5)]
        [InlineData(3, 0, 7, 1)]
        public void FastPowGivesModularPower(int a, int z, int n, int expected)
        {
            Assert.Equal(expected, Algorithm.FastPow(a, z, n));
        }

        [Theory]
        [InlineData(11, 19)]
        [InlineData(19, 11)]
        public void ExtendedEuclideanGivesBezoutCoefficients(int a, int b)
        {
            (BigInteger x, BigInteger y) = Algorithm.ExtendedEuclidean(a, b);
            // 11 and 19 are coprime, so the sum must be their gcd, 1; one such pair is x = 7, y =
            // -4.
            Assert.Equal(BigInteger.One, a * x + b * y);
        }
    }
}
