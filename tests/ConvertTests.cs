/*
 * Checks that Convert.BigIntegersToString writes each number in decimal followed by a space,
 * trailing one included, and gives an empty string for an empty array.
 */
using System.Numerics;
using OpenKey.BackEnd;
using Xunit;

namespace OpenKey.BackEnd.Tests
{
    public class ConvertTests
    {
        [Fact]
        public void BigIntegersToStringEndsEachNumberWithASpace()
        {
            Assert.Equal("1 22 333 ", Convert.BigIntegersToString(new BigInteger[] { 1, 22, 333 }));
        }

        [Fact]
        public void BigIntegersToStringGivesEmptyStringForNoNumbers()
        {
            Assert.Equal("", Convert.BigIntegersToString(new BigInteger[0]));
        }
    }
}
