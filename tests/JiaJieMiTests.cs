/*
 * Checks the string encoding and the signature check that every service call relies on. EncodeStr
 * must change the text and DecodeStr must restore it exactly, including Chinese and JSON input.
 * IFHeFa must accept a GetSign signature only when the encoded credentials it is given match the
 * ones the signature was made from.
 */
using AlneDor.Helper;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 每次服务调用都依赖的编码与签名校验
    /// </summary>
    public class JiaJieMiTests
    {
        [Theory]
        [InlineData("admin")]
        [InlineData("用户名登录#内网")]
        [InlineData("{\"UserLogin\":\"s001\",\"Grade\":\"七年级\"}")]
        public void EncodeThenDecodeGivesTheText(string text)
        {
            string encoded = JiaJieMi.EncodeStr(text);
            Assert.NotEqual(text, encoded);
            Assert.Equal(text, JiaJieMi.DecodeStr(encoded));
        }

        [Fact]
        public void SignCheckAcceptsGoodSignAndRefusesWrongOne()
        {
            string sign = JiaJieMi.GetSign("admin", "123456", "1.0.0.0", "AABBCC");
            string good = JiaJieMi.IFHeFa(sign.EncodeStr(), "admin".EncodeStr(), "123456".EncodeStr(), "1.0.0.0".EncodeStr(), "AABBCC".EncodeStr());
            // This uses the same signature with a different password, so the password is one of
            // the values the check compares.
            string wrongPassword = JiaJieMi.IFHeFa(sign.EncodeStr(), "admin".EncodeStr(), "654321".EncodeStr(), "1.0.0.0".EncodeStr(), "AABBCC".EncodeStr());
            Assert.Equal("合法", good);
            Assert.Equal("不合法", wrongPassword);
        }
    }
}
