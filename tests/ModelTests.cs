/*
 * Checks three static model helpers: Common.Left for cutting text, Common's log and file writers,
 * and SerializeHelper's object and string file round trips. Each test makes its own files except
 * the log, which goes to the current day's file under the base directory.
 */
using System;
using System.IO;
using RSS.Model;
using Xunit;

namespace RSS.Tests
{
    public class ModelTests
    {
        [Fact]
        public void LeftCutsWithAndWithoutPoints()
        {
            // With points the cut keeps ten characters in all, seven letters plus three dots;
            // without points it keeps the first ten letters.
            Assert.Equal("abcdefg...", Common.Left("abcdefghijkl", 10, true));
            Assert.Equal("abcdefghij", Common.Left("abcdefghijkl", 10, false));
            Assert.Equal("abc", Common.Left("abc", 10, true));
            // With a length of three the text comes back uncut, even though it is longer than
            // three.
            Assert.Equal("abcdef", Common.Left("abcdef", 3, true));
            Assert.Null(Common.Left(null, 3, true));
        }

        [Fact]
        public void AddLogAppendsToTodaysFile()
        {
            // The log name is the current day in yyyy-MM-dd form with a .log ending, inside a Logs
            // folder under the base directory.
            string strLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            Common.AddLog("出错一");
            Common.AddLog("出错二", new InvalidOperationException("原因"));
            string strText = Common.ReadFile(strLog);
            Assert.Contains("出错一", strText);
            Assert.Contains("出错二", strText);
            Assert.Contains("原因", strText);

            string strFile = Path.GetTempFileName();
            Common.WriteFile(strFile, "a", false);
            Common.WriteFile(strFile, "b", true);
            // Each write adds a line break after its text; false overwrites the file and true
            // appends to it.
            Assert.Equal("a" + Environment.NewLine + "b" + Environment.NewLine, Common.ReadFile(strFile));
            Common.WriteFile(strFile, "c", false);
            Assert.Equal("c" + Environment.NewLine, Common.ReadFile(strFile));
            File.Delete(strFile);
        }

        [Fact]
        public void SerializeHelperRoundTrip()
        {
            string strFile = Path.GetTempFileName();
            SerializeHelper.WriteFile(SerializeHelper.SerializeObject(new object[] { "标题", 5L }), strFile);
            Assert.Equal(new object[] { "标题", 5L }, SerializeHelper.DeserializeObject(SerializeHelper.ReadFile(strFile)));
            Assert.Null(SerializeHelper.SerializeObject(null));
            Assert.Null(SerializeHelper.DeserializeObject(null));

            SerializeHelper.WriteStringToFile("内容", strFile);
            // A text of one space leaves the file as it was, so only the first line is read back.
            SerializeHelper.WriteStringToFile(" ", strFile);
            Assert.Equal("内容" + Environment.NewLine, SerializeHelper.ReadStringFromFile(strFile));
            File.Delete(strFile);
            // A missing file reads as an empty string.
            Assert.Equal("", SerializeHelper.ReadStringFromFile(strFile));
        }
    }
}
