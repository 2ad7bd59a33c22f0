/*
 * Writes each number in decimal followed by one space, so the output ends with a space and an
 * empty array gives an empty string.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Text;

namespace OpenKey.BackEnd
{
    public static class Convert
    {
        public static string BigIntegersToString(BigInteger[] bigIntegers)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bigIntegers.Length; ++i)
            {
                sb.Append(bigIntegers[i].ToString() + " ");
            }
            return sb.ToString();
        }
    }
}
