using System.IO;
using Xunit;

namespace DBX_to_PST.Tests
{
    public class DBXTests
    {
        [Fact]
        public void ParseCountsTheMessagesAndExtractGivesEachBackByteForByte()
        {
            string extracted = Path.GetTempFileName();
            using (DBXToPSTConvertor.DBX objDBX = new DBXToPSTConvertor.DBX())
            {
                Assert.Equal(12, objDBX.Parse(Path.Combine("data", "Inbox.dbx")));
                for (int index = 0; index < 12; index++)
                {
                    objDBX.Extract(index, extracted);
                    Assert.Equal(File.ReadAllBytes(Path.Combine("data", (index + 1).ToString("00") + ".eml")), File.ReadAllBytes(extracted));
                }
            }
            File.Delete(extracted);
        }

        [Fact]
        public void AFileThatIsNotAMessageStoreHoldsNoMessages()
        {
            using (DBXToPSTConvertor.DBX objDBX = new DBXToPSTConvertor.DBX())
            {
                Assert.Equal(0, objDBX.Parse(Path.Combine("data", "01.eml")));
            }
        }
    }
}
