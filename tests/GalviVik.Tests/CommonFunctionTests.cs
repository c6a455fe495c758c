using System.Linq;
using System.Text;
using Xunit;
using GalviVik.CommonFunction;

namespace GalviVik.Tests
{
    public class CommonFunctionTests
    {
        [Fact]
        public void PacketFieldsAreCutAtTheirSeparators()
        {
            // A user field is "IP*display name", and the account name sits in the brackets of the
            // display name.
            string user = "10.77.0.12*Nguyễn Văn Hùng (hung)";
            Assert.Equal("10.77.0.12", CommonFunction.CommonFunction.IPStringCut(user));
            Assert.Equal("Nguyễn Văn Hùng (hung)", CommonFunction.CommonFunction.HotNameStringCut(user));
            Assert.Equal("hung", CommonFunction.CommonFunction.UserNameStringCut("Nguyễn Văn Hùng (hung)"));
            // Without a '*' there is no name part, and a name without brackets has no account, so
            // both give "".
            Assert.Equal("", CommonFunction.CommonFunction.HotNameStringCut("10.77.0.12"));
            Assert.Equal("", CommonFunction.CommonFunction.UserNameStringCut("Null"));
        }

        [Fact]
        public void ServerIdIsTheLastPartOfTheAddressInThreeDigits()
        {
            // The id is the last octet of the address, padded to three digits.
            Assert.Equal("001", CommonFunction.CommonFunction.IdStringCut("10.77.0.1"));
            Assert.Equal("045", CommonFunction.CommonFunction.IdStringCut("10.77.0.45"));
            Assert.Equal("200", CommonFunction.CommonFunction.IdStringCut("10.77.0.200"));
        }

        [Fact]
        public void FileIdHasSevenDigits()
        {
            // File ids pad to seven digits, and 9999999 is the largest that fills them.
            Assert.Equal("0000007", CommonFunction.CommonFunction.IdFormat(7));
            Assert.Equal("0012345", CommonFunction.CommonFunction.IdFormat(12345));
            Assert.Equal("9999999", CommonFunction.CommonFunction.IdFormat(9999999));
            Assert.Equal("0", CommonFunction.CommonFunction.IdFormat(10000000));
        }

        [Fact]
        public void FileOfferSplitsIntoLengthAndSender()
        {
            // The offer is the code "4", a seven-digit file id, the length up to the first '*',
            // and then the sender field.
            string offer = "4" + "0000007" + "65000*10.77.0.12*Nguyễn Văn Hùng (hung)";
            Assert.Equal("65000", CommonFunction.CommonFunction.CutFileLength(offer));
            Assert.Equal("10.77.0.12*Nguyễn Văn Hùng (hung)", CommonFunction.CommonFunction.CutSdata(offer));
        }

        [Fact]
        public void MessageFormatPutsCodeAndIdBeforeTheData()
        {
            // The code comes first, then the id, then only the first 3 of the 4 bytes, because the
            // count limits the data.
            byte[] message = CommonFunction.CommonFunction.MessageFormat("0000007", "6", 3, new byte[] { 1, 2, 3, 4 });
            Assert.Equal(Encoding.UTF8.GetBytes("60000007").Concat(new byte[] { 1, 2, 3 }), message);
        }
    }
}
