/*
 * Pins the behavior of Tool's text, hashing, file and parsing helpers with fixed inputs and
 * expected outputs; none of these tests touches the database.
 */
using System.IO;
using Xunit;

namespace GaoKao.Tests
{
    public class ToolTests
    {
        [Fact]
        public void GetStringFormat_CutsOnlyLongerText()
        {
            // Text longer than the limit keeps that many characters plus "...", text at the limit
            // is kept as it is, and null gives "".
            Assert.Equal("abc...", Tool.GetStringFormat("abcdef", 3));
            Assert.Equal("abc", Tool.GetStringFormat("abc", 3));
            Assert.Equal("", Tool.GetStringFormat(null, 3));
        }

        [Fact]
        public void MD5_WritesEachByteWithoutLeadingZero()
        {
            // The first digest byte is below 0x10 and is written as one digit, so the expected
            // text has 31 characters, not 32.
            Assert.Equal("cc175b9c0f1b6a831c399e269772661", Tool.MD5("a"));
        }

        [Fact]
        public void GetTiClass_NamesTheFourTypes()
        {
            Assert.Equal("单选题", Tool.GetTiClass("1"));
            Assert.Equal("多项/不定项", Tool.GetTiClass("2"));
            Assert.Equal("判断题", Tool.GetTiClass("3"));
            Assert.Equal("综合题", Tool.GetTiClass("4"));
            Assert.Equal("", Tool.GetTiClass("5"));
        }

        [Fact]
        public void ReadFile_GivesTheWholeFile()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "first\nlast\n");
            Assert.Equal("first\nlast\n", Tool.ReadFile(path));
            File.Delete(path);
            // Once the file is gone, ReadFile gives "" instead of throwing.
            Assert.Equal("", Tool.ReadFile(path));
        }

        [Fact]
        public void GetContent_CutsBetweenMarkers()
        {
            // With last argument 1 both markers are kept, and with 2 they are dropped. With 12 and
            // an end marker that is absent, everything after the start marker comes back.
            Assert.Equal("<b>c</b>", Tool.GetContent("a<b>c</b>d", "<b>", "</b>", 1));
            Assert.Equal("c", Tool.GetContent("a<b>c</b>d", "<b>", "</b>", 2));
            Assert.Equal("c</b>d", Tool.GetContent("a<b>c</b>d", "<b>", "<i>", 12));
            // A start marker that is absent gives "无！". An end marker found only before the start
            // gives "无", as does last argument 4 on the two-block text.
            Assert.Equal("无！", Tool.GetContent("a<b>c</b>d", "<i>", "</b>", 1));
            Assert.Equal("无", Tool.GetContent("</b>a<b>c", "<b>", "</b>", 1));
            Assert.Equal("x", Tool.GetContent("<b>x</b><b>y", "<b>", "</b>", 2));
            Assert.Equal("无", Tool.GetContent("<b>x</b><b>y", "<b>", "</b>", 4));
        }

        [Fact]
        public void GetValue_GivesTheFirstMatch()
        {
            // Only the first bracketed value comes back, and text with no match gives the empty
            // string.
            Assert.Equal("1", Tool.GetValue("[1][2]", "\\[", "\\]"));
            Assert.Equal("", Tool.GetValue("none", "\\[", "\\]"));
        }

        [Fact]
        public void HtmlToText_DoublesQuotes_TextToHtml_GivesSymbols()
        {
            Assert.Equal("it''s", Tool.HtmlToText("it's"));
            // Each chr(n) token and each HTML entity turns into a single symbol, and a carriage
            // return becomes <br> followed by two full-width spaces.
            Assert.Equal("'|%><()<br>　　", Tool.TextToHtml("chr(222)chr(16)chr(15)&gt;&lt;chr(88)chr(99)\r"));
        }

        [Fact]
        public void TextToRtf_ReadsRtfToTextBack()
        {
            // RtfToText writes each character's code followed by "|", with A as 65, and TextToRtf
            // turns that list back into the text.
            Assert.Equal("65|66|", Tool.RtfToText("AB"));
            Assert.Equal("AB", Tool.TextToRtf(Tool.RtfToText("AB")));
        }

        [Fact]
        public void DeleteFile_RemovesAFile_QuietWhenMissing()
        {
            string path = Path.GetTempFileName();
            Tool.DeleteFile(path);
            Assert.False(File.Exists(path));
            // The second call, on a file that is already gone, must not throw.
            Tool.DeleteFile(path);
        }
    }
}
