/*
 * Checks that Program.BoolValue reads "0", "FALSE" and empty text as false but "2", "true" and
 * "si" as true, and that Program.ConnessioneDb is the same string as DbHelper.ConnectionString and
 * names the EldaVio.db file.
 */
using System;
using System.Text;
using Xunit;

namespace EldaVio.Tests
{
    public class ProgramTests
    {
        [Theory]
        [InlineData("0", false)]
        [InlineData("2", true)]
        [InlineData("FALSE", false)]
        [InlineData("true", true)]
        [InlineData("", false)]
        [InlineData("si", true)]
        public void BoolValue_ReadsNumbersWordsAndText(string val, bool expected)
        {
            Assert.Equal(expected, Program.BoolValue(val));
        }

        [Fact]
        public void ConnessioneDb_ReturnsTheDatabaseConnectionString()
        {
            Assert.Equal(PDTLibrary.Data.DbHelper.ConnectionString, Program.ConnessioneDb);
            Assert.Contains("EldaVio.db", Program.ConnessioneDb);
        }
    }
}
